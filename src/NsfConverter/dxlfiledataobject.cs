/*
 * Plain data holders: a key/value pair, and a list of such pairs that the constructor creates
 * empty so callers can add to it directly.
 */
using System.Collections.Generic;

namespace NsfConverter
{
    public class NodeDataValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class dxlfiledataobject
    {
        public List<NodeDataValue> dxldata { get; set; }
        public dxlfiledataobject()
        {
            dxldata = new List<NodeDataValue>();
        }
    }
}
