/*
 * Holds a Thrift struct with two user records (id, name and icon each), a times count, an award
 * string and a boolean, and moves it to and from a Thrift protocol. Each property setter records
 * presence in __isset. Read assigns through those setters, so presence follows what was actually
 * received, and Write emits only the fields marked present. Field IDs 1 to 9 and their wire types
 * must stay the same in Read and Write, since the other side matches on ID and type, not on name
 * or order.
 */
namespace com.think.messages {

  [System.Serializable]
  public class KingsMoBaiResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// Backing fields start at the type default (0, null or false), so a default value and a
    /// never-set value look the same here; only __isset tells them apart.
    /// </summary>
    private int _user_id;
    private string _user_name;
    private int _icon;
    private int _secend_user_id;
    private string _secend_user_name;
    private int _secend_icon;
    private int _mobai_times;
    private string _award_str;
    private bool _isCan;

    [System.Serializable]
    public struct Isset {
      public bool user_id;
      public bool user_name;
      public bool icon;
      public bool secend_user_id;
      public bool secend_user_name;
      public bool secend_icon;
      public bool mobai_times;
      public bool award_str;
      public bool isCan;
    }

    public KingsMoBaiResponse() {
    }

    public int User_id {
      get {
        return _user_id;
      }
      set {
        // The flag is set on any assignment, even of 0, so User_id = 0 goes on the wire as 0 while
        // an untouched User_id is left out.
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public string User_name {
      get {
        return _user_name;
      }
      set {
        // A null assignment still sets the flag, but Write also tests for null, so User_name =
        // null results in no field 2 being written.
        __isset.user_name = true;
        this._user_name = value;
      }
    }

    public int Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public int Secend_user_id {
      get {
        return _secend_user_id;
      }
      set {
        __isset.secend_user_id = true;
        this._secend_user_id = value;
      }
    }

    public string Secend_user_name {
      get {
        return _secend_user_name;
      }
      set {
        __isset.secend_user_name = true;
        this._secend_user_name = value;
      }
    }

    public int Secend_icon {
      get {
        return _secend_icon;
      }
      set {
        __isset.secend_icon = true;
        this._secend_icon = value;
      }
    }

    public int Mobai_times {
      get {
        return _mobai_times;
      }
      set {
        __isset.mobai_times = true;
        this._mobai_times = value;
      }
    }

    public string Award_str {
      get {
        return _award_str;
      }
      set {
        __isset.award_str = true;
        this._award_str = value;
      }
    }

    public bool IsCan {
      get {
        return _isCan;
      }
      set {
        __isset.isCan = true;
        this._isCan = value;
      }
    }


    /// <summary>
    /// Public struct field, so callers can read or change flags in place; for example, __isset.icon
    /// = false keeps Icon out of the next Write without touching its value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads field headers until a Stop marker and dispatches on field ID. Fields absent from the
    /// stream keep whatever value and flag this instance already had, so reusing an instance can
    /// carry earlier data into the result.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the struct; ReadFieldEnd is not called for it, only ReadStructEnd
        // after the loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with a different wire type, for example ID 1 arriving as a string, is
            // skipped, leaving User_id and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Secend_user_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Secend_user_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Secend_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Mobai_times = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Award_str = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCan = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 10, are skipped by their wire type so the stream stays aligned
          // for the next header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes fields in ID order 1 to 9, each only if flagged, and always ends with a Stop marker;
    /// an object with no flags set serializes as an empty struct.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsMoBaiResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; Name, Type and ID are all reassigned before each
      // WriteFieldBegin, so no values carry over between fields.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // String fields need both a set flag and a non-null value; the int and bool fields only need
      // the flag.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.secend_user_id) {
        field.Name = "secend_user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Secend_user_id);
        oprot.WriteFieldEnd();
      }
      if (Secend_user_name != null && __isset.secend_user_name) {
        field.Name = "secend_user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Secend_user_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.secend_icon) {
        field.Name = "secend_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Secend_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.mobai_times) {
        field.Name = "mobai_times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Mobai_times);
        oprot.WriteFieldEnd();
      }
      if (Award_str != null && __isset.award_str) {
        field.Name = "award_str";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Award_str);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCan) {
        field.Name = "isCan";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCan);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends Read's loop on the other side; without it, the reader would
      // treat the following bytes as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
