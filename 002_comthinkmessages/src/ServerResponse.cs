/*
 * Carries one server entry (an ID, a name, an int state and two bool flags, IsNewServer and
 * IsHasRole) and converts it to and from a Thrift protocol stream. ServerListResponse nests these
 * in its lists and calls Read and Write here once per element. Setters raise flags in __isset.
 * Write emits only flagged fields, and the name must also be non-null. Read fills properties
 * through the setters.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ServerResponse : Thrift.Protocol.TBase {
    private int _server_id;
    private string _server_name;
    private int _state;
    private bool _isNewServer;
    private bool _isHasRole;

    [System.Serializable]
    public struct Isset {
      public bool server_id;
      public bool server_name;
      public bool state;
      public bool isNewServer;
      public bool isHasRole;
    }

    public ServerResponse() {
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

    public string Server_name {
      get {
        return _server_name;
      }
      set {
        __isset.server_name = true;
        this._server_name = value;
      }
    }

    public int State {
      get {
        return _state;
      }
      set {
        __isset.state = true;
        this._state = value;
      }
    }

    public bool IsNewServer {
      get {
        return _isNewServer;
      }
      set {
        __isset.isNewServer = true;
        this._isNewServer = value;
      }
    }

    public bool IsHasRole {
      get {
        return _isHasRole;
      }
      set {
        __isset.isHasRole = true;
        this._isHasRole = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// ServerListResponse calls this once per list element, so it must consume exactly one struct
    /// up to its Stop marker. That is what leaves the stream aligned for the next element. Unknown
    /// IDs and wrong wire types are skipped.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Server_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Server_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields 4 and 5 are read only under the Bool wire type. Otherwise they stay false and
          // unflagged.
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsNewServer = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsHasRole = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServerResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.server_id) {
        field.Name = "server_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Server_id);
        oprot.WriteFieldEnd();
      }
      // The name goes out only when it is both flagged and non-null.
      if (Server_name != null && __isset.server_name) {
        field.Name = "server_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Server_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      // Example: if IsNewServer is assigned false and IsHasRole is never touched, field 4 is
      // written as Bool false and nothing is written for field 5. Read on that output leaves
      // IsHasRole false with its flag unset.
      if (__isset.isNewServer) {
        field.Name = "isNewServer";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsNewServer);
        oprot.WriteFieldEnd();
      }
      if (__isset.isHasRole) {
        field.Name = "isHasRole";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsHasRole);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends this struct. When the struct is nested in a list, this marker is what
      // lets the reader move on to the next element.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
