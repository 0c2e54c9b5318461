/*
 * Plain data holders for a converted document. Most classes keep their values in private fields
 * behind get/set properties that store and return them with no checks or conversions.
 * dxlfiledataobject groups one file's name, document type, key/value nodes, attachments and
 * message bodies, and its node list is what GetFieldValue reads. AppointmentDT, messageBody and
 * AttachmentFal carry strings, plus one byte array. Reference values are stored as given, so a
 * list or array read back is the same object that was assigned, and changes made through it show
 * in the holder.
 */
namespace PelmeVan
{
    using System.Collections.Generic;

    /// <summary>
    /// Every list property starts null until assigned, so code reading dxldata, attachmentref,
    /// Attachments or Body must assign them or check for null first.
    /// </summary>
    public class dxlfiledataobject
    {
        private string _filename;
        private string _doctype;
        /// <summary>
        /// This is the node list that GetFieldValue searches when pulling out a single field.
        /// </summary>
        private List<NodeDataValue> _dxldata;
        /// <summary>
        /// Typed as a list of AttachmentRef, whose instances hold no data, so its entries carry
        /// nothing beyond their presence.
        /// </summary>
        private List<AttachmentRef> _attachmentref;
        private List<AttachmentFal> _attachments;
        private List<messageBody> _body;

        public string filename
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
            }
        }

        public string doctype
        {
            get
            {
                return _doctype;
            }
            set
            {
                _doctype = value;
            }
        }

        public List<NodeDataValue> dxldata
        {
            get
            {
                return _dxldata;
            }
            set
            {
                _dxldata = value;
            }
        }

        public List<AttachmentRef> attachmentref
        {
            get
            {
                return _attachmentref;
            }
            set
            {
                _attachmentref = value;
            }
        }

        public List<AttachmentFal> Attachments
        {
            get
            {
                return _attachments;
            }
            set
            {
                _attachments = value;
            }
        }

        public List<messageBody> Body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }
    }

    /// <summary>
    /// Holds appointment fields as raw strings. No property parses or checks the date and time
    /// text, so StartDateTime and the separate date and time parts can disagree unless the code
    /// that fills them keeps them consistent.
    /// </summary>
    public class AppointmentDT
    {
        private string _startDateTime;
        private string _endDateTime;
        private string _stareDate;
        private string _endDate;
        private string _startTime;
        private string _endTime;
        private string _location;
        private string _enterSendTo;
        private string _enterCopyTo;
        private string _enterBlindCopyTo;

        public string StartDateTime
        {
            get
            {
                return _startDateTime;
            }
            set
            {
                _startDateTime = value;
            }
        }

        public string EndDateTime
        {
            get
            {
                return _endDateTime;
            }
            set
            {
                _endDateTime = value;
            }
        }

        public string StareDate
        {
            get
            {
                return _stareDate;
            }
            set
            {
                _stareDate = value;
            }
        }

        public string EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }

        public string StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }

        public string EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
            }
        }

        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
            }
        }

        /// <summary>
        /// Each of the three recipient properties holds a single string; nothing here splits it
        /// into separate entries.
        /// </summary>
        public string EnterSendTo
        {
            get
            {
                return _enterSendTo;
            }
            set
            {
                _enterSendTo = value;
            }
        }

        public string EnterCopyTo
        {
            get
            {
                return _enterCopyTo;
            }
            set
            {
                _enterCopyTo = value;
            }
        }

        public string EnterBlindCopyTo
        {
            get
            {
                return _enterBlindCopyTo;
            }
            set
            {
                _enterBlindCopyTo = value;
            }
        }
    }

    /// <summary>
    /// One body part of a message: the text plus two strings describing it. Nothing links
    /// messagetype or encoding to the text, so they mean only what the code that sets them puts
    /// there.
    /// </summary>
    public class messageBody
    {
        private string _messagetype;
        private string _messageBody;
        private string _encoding;

        public string messagetype
        {
            get
            {
                return _messagetype;
            }
            set
            {
                _messagetype = value;
            }
        }

        public string MessageBody
        {
            get
            {
                return _messageBody;
            }
            set
            {
                _messageBody = value;
            }
        }

        public string encoding
        {
            get
            {
                return _encoding;
            }
            set
            {
                _encoding = value;
            }
        }
    }

    /// <summary>
    /// Has no members, so instances carry no data of their own.
    /// </summary>
    public class AttachmentRef
    {
    }

    /// <summary>
    /// An attachment held as a name, a path and its content bytes.
    /// </summary>
    public class AttachmentFal
    {
        private string _filename;
        private byte[] _filedata;
        private string _filepath;

        public string filename
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
            }
        }

        /// <summary>
        /// The array reference is stored and returned as is, so writing into the array read from
        /// this property changes the attachment's content.
        /// </summary>
        public byte[] filedata
        {
            get
            {
                return _filedata;
            }
            set
            {
                _filedata = value;
            }
        }

        public string filepath
        {
            get
            {
                return _filepath;
            }
            set
            {
                _filepath = value;
            }
        }
    }

    /// <summary>
    /// Public fields rather than properties. Key is matched against field names and Value is the
    /// raw text. GetFieldValue lowercases Key and passes Value to Replace, so it expects both to be
    /// non-null. type selects how the fallback branch cleans the value.
    /// </summary>
    public class NodeDataValue
    {
        /// <summary>
        /// Key may carry extra text around the field name, since GetFieldValue matches it by
        /// substring.
        /// </summary>
        public string Key;
        public string Value;
        /// <summary>
        /// GetFieldValue compares type with == against one literal, an exact case-sensitive match;
        /// a null type never matches, so that node goes through SetMessageBody.
        /// </summary>
        public string type;
    }
}
