// Stand-in for ObjectListView (namespace BrightIdeasSoftware): FastObjectListView
// shows one row per added object, each cell being the value of its column's AspectName member.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public int ButtonMaxWidth { get; set; }
        public bool Groupable { get; set; }
        public bool HeaderCheckBoxUpdatesRowCheckBoxes { get; set; }
        public Color HeaderForeColor { get; set; }
        public bool FillsFreeSpace { get; set; }
    }

    public class FastObjectListView : ListView, ISupportInitialize
    {
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool CellEditUseWholeCell { get; set; }
        public string CheckedAspectName { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }

        // Kept as a flag only: rows are real ListViewItems, which a virtual-mode ListView refuses.
        public new bool VirtualMode { get; set; }

        /// <summary>
        /// With several rows selected this gives the first selected row's object, where
        /// ObjectListView gives null.
        /// </summary>
        public object SelectedObject => SelectedItems.Count > 0 ? SelectedItems[0].Tag : null;

        public List<object> SelectedObjects => SelectedItems.Cast<ListViewItem>().Select(i => i.Tag).ToList();

        public void AddObject(object o)
        {
            ShowAllColumns();
            var cells = new string[System.Math.Max(1, Columns.Count)];
            for (int i = 0; i < Columns.Count; i++)
                cells[i] = Aspect(o, (Columns[i] as OLVColumn)?.AspectName);
            Items.Add(new ListViewItem(cells) { Tag = o });
        }

        public void ClearObjects() => Items.Clear();

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => ShowAllColumns();

        // Columns given only through AllColumns are shown once the list has none of its own.
        private void ShowAllColumns()
        {
            if (Columns.Count == 0 && AllColumns.Count > 0)
                Columns.AddRange(AllColumns.ToArray());
        }

        /// <summary>
        /// Reads only a public property or field named exactly so, so a dotted AspectName, which
        /// ObjectListView follows member by member, leaves the cell empty here.
        /// </summary>
        private static string Aspect(object o, string name)
        {
            if (o == null || string.IsNullOrEmpty(name)) return "";
            var t = o.GetType();
            var p = t.GetProperty(name);
            var v = p != null ? p.GetValue(o, null) : t.GetField(name)?.GetValue(o);
            return v?.ToString() ?? "";
        }
    }
}
