/*
 * Carries a request of five numbered fields (a byte Type, an int Server_id, a string Name and two
 * bytes, Sex and Icon) and converts it to and from a Thrift protocol stream. Setters raise flags
 * in __isset. Write emits fields 1 to 5 in order but only when they are flagged, and Name must
 * also be non-null. Read assigns through the setters so the flags show what arrived.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ServerRequest : Thrift.Protocol.TBase {
    private byte _type;
    private int _server_id;
    private string _name;
    private byte _sex;
    private byte _icon;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool server_id;
      public bool name;
      public bool sex;
      public bool icon;
    }

    public ServerRequest() {
    }

    public byte Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public int Server_id {
      get {
        return _server_id;
      }
      set {
        __isset.server_id = true;
        this._server_id = value;
      }
    }

    public string Name {
      get {
        return _name;
      }
      set {
        __isset.name = true;
        this._name = value;
      }
    }

    public byte Sex {
      get {
        return _sex;
      }
      set {
        __isset.sex = true;
        this._sex = value;
      }
    }

    public byte Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Server_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // A name sent under a non-String type is skipped, so Name stays as it was and its flag
          // is not raised.
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Sex = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Icon = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServerRequest");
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
      if (__isset.server_id) {
        field.Name = "server_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Server_id);
        oprot.WriteFieldEnd();
      }
      // Name is omitted when null even if it is flagged, so a receiver cannot tell a null name
      // from one never assigned.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex) {
        field.Name = "sex";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Icon);
        oprot.WriteFieldEnd();
      }
      // Example: assigning Server_id = 3, Name = "a" and Sex = 1 produces fields 2, 3 and 4 in
      // that order, then stop. Fields 1 and 5 are absent.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
