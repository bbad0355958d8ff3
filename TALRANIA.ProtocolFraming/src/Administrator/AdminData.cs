using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;


namespace TALRANIA.ProtocolFraming.Administrator
{
    /// <summary>
    /// Administrator data
    /// </summary>
    public class AdminData : IFramingData
    {

        #region Fields

        /// <summary>
        /// Kept as text because the wire form is text. Conversion to a number happens only in
        /// TypedPacketType.
        /// </summary>
        private string _SequenceNumber;
        private string _PacketType;
        /// <summary>
        /// The index of a field here is its position on the wire. Subclasses read and write fixed
        /// indexes into this list.
        /// </summary>
        private List<String> _Fields = new List<string>();

        #endregion

        #region Constructors

        /// <summary>
        /// Generic constructor with the different parameters set up
        /// </summary>
        /// <param name="fieldCount">Number of expected fields</param>
        /// <param name="packetType">Administrator data packet type</param>
        public AdminData(int fieldCount, AdminDataType packetType)
        {
            // The packet type is stored as invariant-culture text, so "2" is the same on every
            // machine.
            this.SequenceNumber = "0";
            this.PacketType = Convert.ToString((int)packetType, CultureInfo.InvariantCulture);

            // The fields are filled with empty strings so the fixed-index properties of the
            // subclasses can be set before any value arrives.
            for (int i = 0; i < fieldCount; i++)
            {
                this.Fields.Add(""); 
            }
            
        }

        /// <summary>
        /// Copy constructor. Keeps all data.
        /// </summary>
        /// <param name="source">Administrator Data to copy</param>
        public AdminData(AdminData source)
        {
            // The field strings are copied into a new list, so adding fields to the copy leaves
            // the source unchanged.
            this.SequenceNumber = source.SequenceNumber;
            this.PacketType = source.PacketType;
            for (int i = 0; i < source.Fields.Count; i++)
            {
                _Fields.Add(source.Fields[i]);
            }
        }

        /// <summary>
        /// Default constructor. Sets the sequencenumber to "0".
        /// </summary>
        public AdminData()
        {
            this.SequenceNumber = "0";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sequence number
        /// </summary>
        public string SequenceNumber
        {
            get { return _SequenceNumber; }
            set { _SequenceNumber = value; }
        }

        /// <summary>
        /// Packet type
        /// </summary>
        public string PacketType
        {
            get { return _PacketType; }
            set { _PacketType = value; }
        }

        /// <summary>
        /// Data fields
        /// </summary>
        public Collection<String> Fields
        {
            // Each call returns a new Collection that wraps the same list. Writes through it
            // change this message, but its Add also grows the field list.
            get { return new Collection<String>(this._Fields); }
        }

        /// <summary>
        /// Retrieve/set PacketType as a strongly typed AdminDataType
        /// </summary>
        public AdminDataType TypedPacketType
        {
            get
            {
                // Throws FormatException if PacketType is empty or not a number, for example right
                // after Clear. A number with no matching AdminDataType member is cast without any
                // check.
                return (AdminDataType)Convert.ToInt32(this.PacketType, CultureInfo.InvariantCulture);
            }
            set
            {
                PacketType = Convert.ToString((int)value, CultureInfo.InvariantCulture);
            }
        }

        #endregion
      
        #region Methods

        /// <summary>
        /// Adds a data field to the data packet
        /// </summary>
        /// <param name="dataField">Value of the data field</param>
        public void AddField(string dataField)
        {
            this._Fields.Add(dataField);
        }

        /// <summary>
        /// Read only. Returns the number of fields in the data part
        /// </summary>
        public int DataLength
        {
            get { return this._Fields.Count; }
        }

        /// <summary>
        /// Clears the data contents and sets the sequencenumber 
        /// to an empty string.
        /// </summary>
        public void Clear()
        {
            // Unlike the default constructor, Clear leaves the sequence number empty and not "0".
            SequenceNumber = "";
            PacketType = "";
            this._Fields.Clear();
        }

        #endregion
    }

    /// <summary>
    /// Administrator Log On request data packet
    /// </summary>
    public class AdminLogOn : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminLogOn()
            : base(3, AdminDataType.LogOn)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminLogOn(AdminData source)
            : base(source)
        {
            // Copying keeps the source fields as they are. The source must already have 3 fields,
            // or the properties below throw ArgumentOutOfRangeException.
            this.PacketType = Convert.ToString(0, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            // Field 0 is the user id. Fields 1 and 2 are the password and terminal id.
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// User password
        /// </summary>
        public string Password
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        /// <summary>
        /// Terminal Id
        /// </summary>
        public string TerminalId
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

        #endregion
    }

    /// <summary>
    /// Administrator Log On reply data packet
    /// </summary>
    public class AdminLogOnReply : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminLogOnReply()
            : base(2, AdminDataType.LogOnReply)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminLogOnReply(AdminData source)
            : base(source)
        {
            // The source must have at least 2 fields: user id, then result.
            this.PacketType = Convert.ToString(1, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Log On result
        /// </summary>
        public string Result
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        #endregion
    }

    /// <summary>
    /// Administrator Set Log On request data packet
    /// </summary>
    public class AdminSetLogOnPassword : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminSetLogOnPassword()
            : base(4, AdminDataType.SetLogOnPassword)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminSetLogOnPassword(AdminData source)
            : base(source)
        {
            // The layout is user id, current password, new password, terminal id. The source needs
            // 4 fields.
            this.PacketType = Convert.ToString(2, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// User password
        /// </summary>
        public string Password
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        /// <summary>
        /// New user password
        /// </summary>
        public string NewPassword
        {
            get { return this.Fields[2]; }
            set { this.Fields[2] = value; }
        }

        /// <summary>
        /// Terminal Id
        /// </summary>
        public string TerminalId
        {
            get { return this.Fields[3]; }
            set { this.Fields[3] = value; }
        }

        #endregion
    }

    /// <summary>
    /// Administrator Set Log On reply data packet
    /// </summary>
    public class AdminSetLogOnPasswordReply : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminSetLogOnPasswordReply()
            : base(2, AdminDataType.SetLogOnPasswordReply)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminSetLogOnPasswordReply(AdminData source)
            : base(source)
        {
            this.PacketType = Convert.ToString(3, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Log On result
        /// </summary>
        public string Result
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        #endregion
    }

    /// <summary>
    /// Administrator Authenticate request data packet
    /// </summary>
    public class AdminAuthenticate : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminAuthenticate()
            : base(2, AdminDataType.Authenticate)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminAuthenticate(AdminData source)
            : base(source)
        {
            // The fields are user id, then auth code, then any number of extra fields returned by
            // CaseData.
            this.PacketType = Convert.ToString(4, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Authentication code
        /// </summary>
        public string AuthCode
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        /// <summary>
        /// Remaining data fields
        /// </summary>
        public Collection<String> CaseData
        {
            get
            {
                // Needs at least 2 fields. With fewer, the array length is negative and the
                // allocation throws. With exactly 2, the result is empty.
                string[] temp = new String[this.Fields.Count - 2];
                for (int i = 0; i < temp.Length; i++)
                {
                    temp[i] = this.Fields[i + 2];
                }

                // The result is a copy, so changing it does not change the message fields.
                return new Collection<string>(temp);
            }
        }

        #endregion
    }

    /// <summary>
    /// Administrator Authenticate reply data packet
    /// </summary>
    public class AdminAuthenticateResult : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminAuthenticateResult()
            : base(2, AdminDataType.AuthenticateReply)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminAuthenticateResult(AdminData source)
            : base(source)
        {
            // The reply has 2 fields: user id and result.
            this.PacketType = Convert.ToString(5, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Authenticate result
        /// </summary>
        public string Result
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        #endregion
    }

    /// <summary>
    /// Administrator Get Authentication code packet
    /// </summary>
    public class AdminGetAuthentication : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminGetAuthentication()
            : base(1, AdminDataType.GetAuthenticationCode)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminGetAuthentication(AdminData source)
            : base(source)
        {
            // The request has the user id first, followed by any number of extra fields.
            this.PacketType = Convert.ToString(6, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Remaining data fields
        /// </summary>
        public Collection<String> CaseData
        {
            get
            {
                // Needs at least one field. With 3 fields, CaseData holds fields 1 and 2.
                string[] temp = new String[this.Fields.Count - 1];
                for (int i = 0; i < temp.Length; i++)
                {
                    temp[i] = this.Fields[i + 1];
                }

                return new Collection<string>(temp);
            }
        }

        #endregion
    }

    /// <summary>
    /// Administrator Get Authentication code reply data packet
    /// </summary>
    public class AdminGetAuthenticationReply : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminGetAuthenticationReply()
            : base(2, AdminDataType.GetAuthenticationCodeReply)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminGetAuthenticationReply(AdminData source)
            : base(source)
        {
            // The reply has user id, then the auth code.
            this.PacketType = Convert.ToString(7, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Authentication code
        /// </summary>
        public string AuthCode
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        #endregion
    }


    /// <summary>
    /// Administrator Set Authentication code packet
    /// </summary>
    public class AdminSetAuthentication : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminSetAuthentication()
            : base(2, AdminDataType.SetAuthenticationCode)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminSetAuthentication(AdminData source)
            : base(source)
        {
            // The layout is the same as Authenticate: user id, auth code, extra fields.
            this.PacketType = Convert.ToString(8, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Authentication code
        /// </summary>
        public string AuthCode
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        /// <summary>
        /// Remaining data fields
        /// </summary>
        public Collection<String> CaseData
        {
            get
            {
                // Needs at least 2 fields, or the negative array length throws. With 4 fields,
                // this returns fields 2 and 3.
                string[] temp = new String[this.Fields.Count - 2];
                for (int i = 0; i < temp.Length; i++)
                {
                    temp[i] = this.Fields[i + 2];
                }

                return new Collection<string>(temp);
            }
        }

        #endregion
    }

    /// <summary>
    /// Administrator Set Authentication code reply data packet
    /// </summary>
    public class AdminSetAuthenticationReply : AdminData
    {
        #region Constructors

        /// <summary>
        /// Constructor. Sets up the correct data and initialises datafields to
        /// empty strings.
        /// </summary>
        public AdminSetAuthenticationReply()
            : base(2, AdminDataType.SetAuthenticationCodeReply)
        { }

        /// <summary>
        /// Copy constructor. Sets up the correct packet type and keeps
        /// the data fields of the source.
        /// </summary>
        /// <param name="source">Administrator Data packet to copy</param>
        public AdminSetAuthenticationReply(AdminData source)
            : base(source)
        {
            // The reply has user id, then result.
            this.PacketType = Convert.ToString(9, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Set Authenticate Result
        /// </summary>
        public string Result
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }

        #endregion
    }

}
