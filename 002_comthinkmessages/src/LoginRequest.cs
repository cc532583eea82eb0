/*
 * Carries a one-byte type code and three strings (user name, password and extra) as a Thrift
 * struct and moves them to and from a protocol. Setters mark presence in __isset, Read assigns
 * through them as fields arrive, and Write sends only marked fields with IDs 1 to 4.
 */
namespace com.think.messages {

  [System.Serializable]
  public class LoginRequest : Thrift.Protocol.TBase {
    /// <summary>
    /// A byte, so the type code is limited to 0 through 255 and travels as a Thrift Byte rather
    /// than an I32.
    /// </summary>
    private byte _type;
    private string _userName;
    private string _password;
    private string _extra;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool userName;
      public bool password;
      public bool extra;
    }

    public LoginRequest() {
    }

    public byte Type {
      get {
        return _type;
      }
      set {
        // Setting Type to 0 still marks it, so 0 is sent rather than omitted.
        __isset.type = true;
        this._type = value;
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

    public string Password {
      get {
        return _password;
      }
      set {
        __isset.password = true;
        this._password = value;
      }
    }

    public string Extra {
      get {
        return _extra;
      }
      set {
        __isset.extra = true;
        this._extra = value;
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
        switch (field.ID)
        {
          case 1:
            // Field 1 is accepted only as TType.Byte; an I32 for the same ID is skipped, and Type
            // stays unset.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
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
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Password = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Extra = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd is called after every non-Stop field, including skipped ones, which keeps
        // the protocol's field framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoginRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // Each of the three string fields needs a non-null value and a set flag; UserName = null
      // marks the field yet leaves it out.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      if (Password != null && __isset.password) {
        field.Name = "password";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Password);
        oprot.WriteFieldEnd();
      }
      if (Extra != null && __isset.extra) {
        field.Name = "extra";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Extra);
        oprot.WriteFieldEnd();
      }
      // Stop is written even when no field was, so an empty LoginRequest still round-trips as a
      // valid struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
