namespace PelmeVan
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds one exported item: its file name, document type, the flat key/value nodes read from
    /// it, and its bodies and attachments. None of the lists is created here, so each stays null
    /// until a caller assigns it.
    /// </summary>
    public class dxlfiledataobject
    {
        private string _filename;
        private string _doctype;
        /// <summary>
        /// This is the node list that GetFieldValue searches when pulling out a single field.
        /// </summary>
        private List<NodeDataValue> _dxldata;
        private List<AttachmentRef> _attachmentref;
        private List<AttachmentFal> _attachments;
        private List<messageBody> _body;

        /// <summary>
        /// Setters store the given reference directly and getters return it, so callers share the
        /// same list and array instances with no copy and no validation.
        /// </summary>
        public string filename
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _filename;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _filename = value;
            }
        }

        public string doctype
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _doctype;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _doctype = value;
            }
        }

        public List<NodeDataValue> dxldata
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _dxldata;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _dxldata = value;
            }
        }

        public List<AttachmentRef> attachmentref
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _attachmentref;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _attachmentref = value;
            }
        }

        public List<AttachmentFal> Attachments
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _attachments;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _attachments = value;
            }
        }

        public List<messageBody> Body
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _body;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _body = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public dxlfiledataobject()
        {
        }
    }

    /// <summary>
    /// Appointment fields are all kept as strings exactly as extracted. Nothing here parses them,
    /// so format checks and the start-before-end ordering must happen where the values are used.
    /// </summary>
    public class AppointmentDT
    {
        /// <summary>
        /// The combined date-time values sit alongside separate date and time parts. Nothing links
        /// them, so setting one never updates the other.
        /// </summary>
        private string _startDateTime;
        private string _endDateTime;
        private string _stareDate;
        private string _endDate;
        private string _startTime;
        private string _endTime;
        private string _location;
        private string _enterSendTo;
        /// <summary>
        /// Recipient fields hold the raw extracted text, which may list several recipients in one
        /// string, and they are not split here.
        /// </summary>
        private string _enterCopyTo;
        private string _enterBlindCopyTo;

        public string StartDateTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _startDateTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _startDateTime = value;
            }
        }

        public string EndDateTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _endDateTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _endDateTime = value;
            }
        }

        public string StareDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _stareDate;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _stareDate = value;
            }
        }

        public string EndDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _endDate;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _endDate = value;
            }
        }

        public string StartTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _startTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _startTime = value;
            }
        }

        public string EndTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _endTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _endTime = value;
            }
        }

        public string Location
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _location;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _location = value;
            }
        }

        public string EnterSendTo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _enterSendTo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _enterSendTo = value;
            }
        }

        public string EnterCopyTo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _enterCopyTo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _enterCopyTo = value;
            }
        }

        public string EnterBlindCopyTo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _enterBlindCopyTo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _enterBlindCopyTo = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AppointmentDT()
        {
        }
    }

    /// <summary>
    /// One body part of an item. The type and encoding are free-form strings passed through
    /// untouched, so an item can carry several bodies in its Body list.
    /// </summary>
    public class messageBody
    {
        private string _messagetype;
        private string _messageBody;
        private string _encoding;

        public string messagetype
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _messagetype;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _messagetype = value;
            }
        }

        public string MessageBody
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _messageBody;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _messageBody = value;
            }
        }

        public string encoding
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _encoding;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _encoding = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public messageBody()
        {
        }
    }

    /// <summary>
    /// Has no members beyond its constructor, so instances carry no data of their own.
    /// </summary>
    public class AttachmentRef
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AttachmentRef()
        {
        }
    }

    /// <summary>
    /// An attachment can carry its content in memory as filedata, a path to it as filepath, or
    /// both. No member enforces that either one is set.
    /// </summary>
    public class AttachmentFal
    {
        private string _filename;
        /// <summary>
        /// The byte array is stored by reference, so changes made through a held array show through
        /// this object.
        /// </summary>
        private byte[] _filedata;
        private string _filepath;

        public string filename
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _filename;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _filename = value;
            }
        }

        public byte[] filedata
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _filedata;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _filedata = value;
            }
        }

        public string filepath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _filepath;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _filepath = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AttachmentFal()
        {
        }
    }

    /// <summary>
    /// Public fields rather than properties. Key is matched against field names and Value is the
    /// raw text. GetFieldValue lowercases Key and passes Value to Replace, so it expects both to be
    /// non-null. type selects how the fallback branch cleans the value.
    /// </summary>
    public class NodeDataValue
    {
        public string Key;
        public string Value;
        public string type;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NodeDataValue()
        {
        }
    }
}
