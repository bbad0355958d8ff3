/*
 * Holds one back-office packet as header strings (Instruct, SequenceNumber, PacketType) plus an
 * ordered list of string fields, with one subclass per packet kind. Each subclass constructor sets
 * SequenceNumber to "0" and PacketType to the decimal text of its EnumBackOfficeFrame value. The
 * parameterless constructors of BODataReady, BODataCompany and BODataOffice also add one empty
 * slot per field index, so their named properties can read and write by position. Fields wraps the
 * private list without copying it, so adding or assigning through it changes the packet itself.
 * BackOfficeFraming fills a BackOfficeData while parsing and serializes one in CreateFrame.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.BackOffice
{
  /// <summary>
  /// Base packet type. The parser reuses one instance through Clear and hands copies to subscribers
  /// through the copy constructor.
  /// </summary>
  public class BackOfficeData : IFramingData
  {
    /// <summary>
    /// Header letters gathered by the parser. CreateFrame does not write this value.
    /// </summary>
    private string _Instruct;

    #region Decorative members

    public string Instruct
    {
      get { return _Instruct; }
      set { _Instruct = value; }
    }

    /// <summary>
    /// Stored as text, not a number, because the parser appends characters to it. The parameterless
    /// constructor leaves it null until Clear or a subclass sets it.
    /// </summary>
    public string SequenceNumber
    {
      get { return _SequenceNumber; }
      set { _SequenceNumber = value; }
    }

    public string PacketType
    {
      get { return _PacketType; }
      set { _PacketType = value; }
    }
 
    #endregion Decorative members

    #region Essential members

    private  string _SequenceNumber;
    private  string _PacketType;

    /// <summary>
    /// Each get builds a new Collection&lt;string&gt; that wraps _Fields rather than copying it.
    /// Add, Clear and index assignment through the result therefore change this packet, and an
    /// index outside 0..Count-1 throws ArgumentOutOfRangeException.
    /// </summary>
    public Collection<string> Fields
    {
      get { return new Collection<string>(_Fields); }
    }
    /// <summary>
    /// Field values in wire order: index i holds the i-th STX-terminated field of the packet body.
    /// </summary>
    private  List<string> _Fields = new List<string>();
    #endregion Essential members

    #region Private API
    /// <summary>
    /// SequenceNumber and PacketType stay null here. The list is new, so the Clear call finds
    /// nothing to remove.
    /// </summary>
    public BackOfficeData()
    {
      Instruct = "";
      _Fields.Clear();
    }

    /// <summary>
    /// Copies the header strings and field references into this instance's own list. Later Clear or
    /// AddField calls on the source, which the parser makes between frames, leave the copy
    /// unchanged. A null source throws NullReferenceException.
    /// </summary>
    public BackOfficeData(BackOfficeData source)
    {
      Instruct = source.Instruct;
      SequenceNumber = source.SequenceNumber;
      PacketType = source.PacketType;
      _Fields.Clear();
      _Fields.AddRange(source.Fields);      
    }

    /// <summary>
    /// Sets every header string to empty, Instruct included, and drops all fields. The parser calls
    /// this when a frame body starts, so appends begin from empty text.
    /// </summary>
    public void Clear()
    {
      this.Instruct = "";
      this.SequenceNumber = "";
      this.PacketType = "";
      _Fields.Clear();
    }

    /// <summary>
    /// Appends at the end, so the order of calls decides each field's index. A null value is stored
    /// as given.
    /// </summary>
    public void AddField(string dataField)
    {
      this._Fields.Add(dataField);
    }

    /// <summary>
    /// Field count, read through a new Fields wrapper on each call.
    /// </summary>
    public int DataLength
    {
      get { return Fields.Count; }
    }
    #endregion Private API
  } // class

  /// <summary>
  /// Ready packet. The sequence number is always "0" and the packet type is the numeric value of
  /// EnumBackOfficeFrame.Ready.
  /// </summary>
  public class BODataReady : BackOfficeData
  {
    /// <summary>
    /// Takes the source's fields as they are, without padding, then overwrites the header with the
    /// Ready values. UserId and ComputerName work only if the source already holds a field at their
    /// indexes.
    /// </summary>
    public BODataReady(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Ready, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Creates max_Ready empty fields; for example, a max_Ready value of 2 gives the fields "" and
    /// "". Every BOReady index below max_Ready can then be assigned without growing the list.
    /// </summary>
    public BODataReady()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Ready, CultureInfo.InvariantCulture);
      
      // Fields wraps _Fields, so adding to this local fills the packet's own list.
      Collection<string> fields = Fields;
      for (int i = 0; (i < (int)BOReady.max_Ready); i++)
      {
        fields.Add("");
      }
    }

    #region Packet Field Properties
    #region Ready Fields
    /// <summary>
    /// Reads and writes slot BOReady.UserId in place. The slot must exist, which the parameterless
    /// constructor ensures.
    /// </summary>
    public string UserId
    {
      get { return Fields[(int)BOReady.UserId]; }
      set { Fields[(int)BOReady.UserId] = value; }
    }

    public string ComputerName
    {
      get { return Fields[(int)BOReady.ComputerName]; }
      set { Fields[(int)BOReady.ComputerName] = value; }
    }
    #endregion Ready Fields
    #endregion Packet Field Properties
  } // class

  /// <summary>
  /// Header-only packet: no field slots are created. Any fields come from a copied source or from
  /// AddField calls.
  /// </summary>
  public class BODataHeartbeat : BackOfficeData
  {
    public BODataHeartbeat(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Heartbeat, CultureInfo.InvariantCulture);
    }

    public BODataHeartbeat()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Heartbeat, CultureInfo.InvariantCulture);
    } 
  } // class

  /// <summary>
  /// Same pattern as BODataHeartbeat, with the Disconnected packet type and no pre-filled fields.
  /// </summary>
  public class BODataDisconnected : BackOfficeData
  {
    public BODataDisconnected(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Disconnected, CultureInfo.InvariantCulture);
    }

    public BODataDisconnected()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Disconnected, CultureInfo.InvariantCulture);
    }
  } // class

  public class BODataError : BackOfficeData
  {
    public BODataError(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Error, CultureInfo.InvariantCulture);
    }

    public BODataError()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Error, CultureInfo.InvariantCulture);
    }
  } // class

  public class BODataIsDBConnected : BackOfficeData
  {
    public BODataIsDBConnected(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.IsDBConnected, CultureInfo.InvariantCulture);
    }

    public BODataIsDBConnected()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.IsDBConnected, CultureInfo.InvariantCulture);
    }
  } // class

  public class BODataRTConnected : BackOfficeData
  {
    public BODataRTConnected(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.RTConnected, CultureInfo.InvariantCulture);
    }

    public BODataRTConnected()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.RTConnected, CultureInfo.InvariantCulture);
    }
  } // class

  /// <summary>
  /// PacketType comes from the BOConnected enum member.
  /// </summary>
  public class BODataConnected : BackOfficeData
  {
    public BODataConnected(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.BOConnected, CultureInfo.InvariantCulture);
    }

    public BODataConnected()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.BOConnected, CultureInfo.InvariantCulture);
    }
  } // class

  public class BODataRTDisconnected : BackOfficeData
  {
    public BODataRTDisconnected(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.RTDisconnected, CultureInfo.InvariantCulture);
    }

    public BODataRTDisconnected()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.RTDisconnected, CultureInfo.InvariantCulture);
    }
  } // class

  public class BODataBODisconnected : BackOfficeData
  {
    public BODataBODisconnected(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.BODisconnected, CultureInfo.InvariantCulture);
    }

    public BODataBODisconnected()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.BODisconnected, CultureInfo.InvariantCulture);
    }
  } // class

  /// <summary>
  /// The Copy* packet classes create no field slots, so callers add fields in wire order with
  /// AddField.
  /// </summary>
  public class BODataCopyMaster : BackOfficeData
  {
    public BODataCopyMaster(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.CopyMaster, CultureInfo.InvariantCulture);
    }

    public BODataCopyMaster()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.CopyMaster, CultureInfo.InvariantCulture);
    }
  } // class

  public class BODataCopyClientPosition : BackOfficeData
  {
    public BODataCopyClientPosition(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.CopyClientPosition, CultureInfo.InvariantCulture);
    }

    public BODataCopyClientPosition()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.CopyClientPosition, CultureInfo.InvariantCulture);
    }
  } // class

  public class BODataCopyTransaction : BackOfficeData
  {
    public BODataCopyTransaction(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.CopyTransaction, CultureInfo.InvariantCulture);
    }

    public BODataCopyTransaction()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.CopyTransaction, CultureInfo.InvariantCulture);
    }
  } // class

  public class BODataCopyClosePrice : BackOfficeData
  {
    public BODataCopyClosePrice(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.CopyClosePrice, CultureInfo.InvariantCulture);
    }

    public BODataCopyClosePrice()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.CopyClosePrice, CultureInfo.InvariantCulture);
    }
  } // class

  /// <summary>
  /// Company packet. The parameterless constructor creates a slot for each BOCompany index, and
  /// each property maps to one slot.
  /// </summary>
  public class BODataCompany : BackOfficeData
  {
    public BODataCompany(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Company, CultureInfo.InvariantCulture);
    }

    public BODataCompany()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Company, CultureInfo.InvariantCulture);
      
      Collection<string> fields = Fields;
      // Adds one empty string per index from 0 up to, but not including, max_company.
      for (int i = 0; (i < (int)BOCompany.max_company); i++)
      {
        fields.Add("");
      }
    }

    #region Packet Field Properties
    #region Company Fields
    /// <summary>
    /// A data field slot, separate from the inherited Instruct header string.
    /// </summary>
    public string Instruction
    {
      get { return Fields[(int)BOCompany.Instruction]; }
      set { Fields[(int)BOCompany.Instruction] = value; }
    }

    public string Id
    {
      get { return Fields[(int)BOCompany.Id]; }
      set { Fields[(int)BOCompany.Id] = value; }
    }

    public string Code
    {
      get { return Fields[(int)BOCompany.Code]; }
      set { Fields[(int)BOCompany.Code] = value; }
    }

    public string Name
    {
      get { return Fields[(int)BOCompany.Name]; }
      set { Fields[(int)BOCompany.Name] = value; }
    }

    public string Nickname
    {
      get { return Fields[(int)BOCompany.Nickname]; }
      set { Fields[(int)BOCompany.Nickname] = value; }
    }

    public string Address
    {
      get { return Fields[(int)BOCompany.Address]; }
      set { Fields[(int)BOCompany.Address] = value; }
    }

    public string Director
    {
      get { return Fields[(int)BOCompany.Director]; }
      set { Fields[(int)BOCompany.Director] = value; }
    }

    public string MaxLogOnEntry
    {
      get { return Fields[(int)BOCompany.MaxLogOnEntry]; }
      set { Fields[(int)BOCompany.MaxLogOnEntry] = value; }
    }

    public string PasswordCharacterType
    {
      get { return Fields[(int)BOCompany.PasswordCharacterType]; }
      set { Fields[(int)BOCompany.PasswordCharacterType] = value; }
    }

    /// <summary>
    /// Stored as text like every field; nothing here checks that the value is numeric.
    /// </summary>
    public string MinimumPasswordLengt
    {
      get { return Fields[(int)BOCompany.MinimumPasswordLengt]; }
      set { Fields[(int)BOCompany.MinimumPasswordLengt] = value; }
    }

    public string ChangePasswordAtFirstLogOn
    {
      get { return Fields[(int)BOCompany.ChangePasswordAtFirstLogOn]; }
      set { Fields[(int)BOCompany.ChangePasswordAtFirstLogOn] = value; }
    }

    public string PasswordExpiredDays
    {
      get { return Fields[(int)BOCompany.PasswordExpiredDays]; }
      set { Fields[(int)BOCompany.PasswordExpiredDays] = value; }
    }

    public string PasswordExpireLevel
    {
      get { return Fields[(int)BOCompany.PasswordExpireLevel]; }
      set { Fields[(int)BOCompany.PasswordExpireLevel] = value; }
    }

    public string UserId
    {
      get { return Fields[(int)BOCompany.UserId]; }
      set { Fields[(int)BOCompany.UserId] = value; }
    }
    #endregion Company Fields
    #endregion Packet Field Properties
  } // class

  /// <summary>
  /// Office packet, built the same way as BODataCompany but using BOOffice indexes.
  /// </summary>
  public class BODataOffice : BackOfficeData
  {
    public BODataOffice(BackOfficeData source)
      : base(source)
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Office, CultureInfo.InvariantCulture);
    }

    public BODataOffice()
      : base()
    {
      SequenceNumber = "0";
      PacketType = System.Convert.ToString((int)EnumBackOfficeFrame.Office, CultureInfo.InvariantCulture);
      
      Collection<string> fields = Fields;
      // Adds one empty slot per BOOffice index below max_Office. Without these slots the property
      // setters below would throw.
      for (int i = 0; (i < (int)BOOffice.max_Office); i++)
      {
        fields.Add("");
      }
    }

    #region Packet Field Properties
    #region Office Fields
    /// <summary>
    /// A data field slot at BOOffice.Instruction, not the inherited Instruct header.
    /// </summary>
    public string Instruction
    {
      get { return Fields[(int)BOOffice.Instruction]; }
      set { Fields[(int)BOOffice.Instruction] = value; }
    }
    public string OfficeId
    {
      get { return Fields[(int)BOOffice.OfficeId]; }
      set { Fields[(int)BOOffice.OfficeId] = value; }
    }

    public string OfficeName
    {
      get { return Fields[(int)BOOffice.OfficeName]; }
      set { Fields[(int)BOOffice.OfficeName] = value; }
    }

    public string Address
    {
      get { return Fields[(int)BOOffice.Address]; }
      set { Fields[(int)BOOffice.Address] = value; }
    }

    public string City
    {
      get { return Fields[(int)BOOffice.City]; }
      set { Fields[(int)BOOffice.City] = value; }
    }

    public string Country
    {
      get { return Fields[(int)BOOffice.Country]; }
      set { Fields[(int)BOOffice.Country] = value; }
    }

    public string Zip
    {
      get { return Fields[(int)BOOffice.Zip]; }
      set { Fields[(int)BOOffice.Zip] = value; }
    }

    public string Phone
    {
      get { return Fields[(int)BOOffice.Phone]; }
      set { Fields[(int)BOOffice.Phone] = value; }
    }

    public string Fax
    {
      get { return Fields[(int)BOOffice.Fax]; }
      set { Fields[(int)BOOffice.Fax] = value; }
    }

    public string Email
    {
      get { return Fields[(int)BOOffice.Email]; }
      set { Fields[(int)BOOffice.Email] = value; }
    }

    public string Manager
    {
      get { return Fields[(int)BOOffice.Manager]; }
      set { Fields[(int)BOOffice.Manager] = value; }
    }

    public string PaymentInstruction
    {
      get { return Fields[(int)BOOffice.PaymentInstruction]; }
      set { Fields[(int)BOOffice.PaymentInstruction] = value; }
    }

    /// <summary>
    /// Each subclass maps UserId to its own enum's index, so the same property name can point at
    /// different positions in Ready, Company and Office packets.
    /// </summary>
    public string UserId
    {
      get { return Fields[(int)BOOffice.UserId]; }
      set { Fields[(int)BOOffice.UserId] = value; }
    }
    #endregion Office Fields
    #endregion Packet Field Properties
  } // class
}//namespace
