/*
 * Two mutable holders pass state between callers. One bundles a source file's path, name and
 * temporary path with the Domino session, database and DXL exporter, a tree root node and two
 * lists of FolderList. The other pairs an export option string and its description with a check
 * flag. Neither class runs logic of its own: each property reads or writes its backing field
 * directly, so callers may set and read values in any order.
 */
using System.Collections.Generic;

namespace PelmeVan
{
    /// <summary>
    /// No constructor is declared, so every field starts as null until a caller assigns it. Nothing
    /// here opens the session or the database, and each getter returns whatever was last set, null
    /// included.
    /// </summary>
    public class sourceFileList
    {
        private string _filePath;

        private string _fileName;

        private string _tempPath;

        private Domino.NotesSession _session;

        private Domino.NotesDatabase _database;

        private System.Windows.Forms.TreeNode _rootNode;

        private Domino.NotesDXLExporter _exporter;

        private System.Collections.Generic.List<FolderList> _folderList;

        private System.Collections.Generic.List<FolderList> _exportMessageFolderList;

        public string FilePath
        {
            get
            {
                return this._filePath;
            }
            set
            {
                this._filePath = value;
            }
        }

        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                this._fileName = value;
            }
        }

        public string tempPath
        {
            get
            {
                return this._tempPath;
            }
            set
            {
                this._tempPath = value;
            }
        }

        public Domino.NotesSession session
        {
            get
            {
                return this._session;
            }
            set
            {
                this._session = value;
            }
        }
        public Domino.NotesDatabase database
        {
            get
            {
                return this._database;
            }
            set
            {
                this._database = value;
            }
        }
        /// <summary>
        /// The setter stores the caller's TreeNode reference, so this property and the caller refer
        /// to the same node object.
        /// </summary>
        public System.Windows.Forms.TreeNode RootNode
        {
            get
            {
                return this._rootNode;
            }
            set
            {
                this._rootNode = value;
            }
        }
        public Domino.NotesDXLExporter exporter
        {
            get
            {
                return this._exporter;
            }
            set
            {
                this._exporter = value;
            }
        }
        /// <summary>
        /// FolderList and ExportMessageFolderList are separate fields of the same list type. Each
        /// setter keeps the caller's list reference, so items added or removed through either
        /// reference show up through both.
        /// </summary>
        public System.Collections.Generic.List<FolderList> FolderList
        {
            get
            {
                return this._folderList;
            }
            set
            {
                this._folderList = value;
            }
        }
        public System.Collections.Generic.List<FolderList> ExportMessageFolderList
        {
            get
            {
                return this._exportMessageFolderList;
            }
            set
            {
                this._exportMessageFolderList = value;
            }
        }
    }

    /// <summary>
    /// With no constructor, ExportOption and ExportDesc start as null and exportcheck starts as
    /// false. None of the setters validate or trim their input.
    /// </summary>
    public class ExportDataOption
    {
        private string _exportOption;

        private string _exportDesc;

        private bool _exportCheck;

        public string ExportOption
        {
            get
            {
                return this._exportOption;
            }
            set
            {
                this._exportOption = value;
            }
        }

        public string ExportDesc
        {
            get
            {
                return this._exportDesc;
            }
            set
            {
                this._exportDesc = value;
            }
        }

        public bool exportcheck
        {
            get
            {
                return this._exportCheck;
            }
            set
            {
                this._exportCheck = value;
            }
        }
    }
}
