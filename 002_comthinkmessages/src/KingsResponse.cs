/*
 * Carries a count and a user name as a two-field Thrift struct. Setters mark presence in __isset,
 * Read fills the properties so presence follows the received stream, and Write sends only the
 * marked fields.
 */
namespace com.think.messages {

  [System.Serializable]
  public class KingsResponse : Thrift.Protocol.TBase {
    private int _fight_times;
    private string _user_name;

    [System.Serializable]
    public struct Isset {
      public bool fight_times;
      public bool user_name;
    }

    public KingsResponse() {
    }

    public int Fight_times {
      get {
        return _fight_times;
      }
      set {
        // Any assignment marks the field, so Fight_times = 0 is written as 0 while an unassigned
        // Fight_times is omitted. Both read back as 0 on the other side and differ only in the
        // receiver's flag.
        __isset.fight_times = true;
        this._fight_times = value;
      }
    }

    public string User_name {
      get {
        return _user_name;
      }
      set {
        __isset.user_name = true;
        this._user_name = value;
      }
    }


    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // IDs 1 and 2 must match the IDs Write uses; any other ID, or a known ID with the wrong
        // wire type, is skipped.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_times = iprot.ReadI32();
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.fight_times) {
        field.Name = "fight_times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_times);
        oprot.WriteFieldEnd();
      }
      // User_name = null sets the flag, but the null check still keeps field 2 out of the output.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
