/*
 * Moves an integer id and a name across a Thrift protocol as one struct. Write emits field 1 (I32)
 * and field 2 (String) in id order and ends with a Stop marker. Read consumes field headers until
 * Stop and matches each one by id and wire type. The setters and the public __isset flags tie the
 * two together: a field goes out only once its flag is raised, and Read raises flags by assigning
 * through the setters.
 */
namespace com.think.messages {

  [System.Serializable]
  public class FriendResponse : Thrift.Protocol.TBase {
    private int _user_id;
    private string _userName;

    [System.Serializable]
    public struct Isset {
      public bool user_id;
      public bool userName;
    }

    public FriendResponse() {
    }

    public int User_id {
      get {
        return _user_id;
      }
      set {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public string UserName {
      get {
        return _userName;
      }
      set {
        __isset.userName = true;
        this._userName = value;
      }
    }


    /// <summary>
    /// All flags start false because Isset is a struct; a caller can clear one directly to keep
    /// that field off the wire without losing its value.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field with id 1 but another wire type is skipped, so User_id keeps whatever value
            // and flag it had before Read.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An explicit User_id = 0 is written, while an unset one is omitted though its value is also
      // 0, so the receiver can tell the two apart.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Setting UserName to null still raises its flag, but this test keeps field 2 off the wire.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
