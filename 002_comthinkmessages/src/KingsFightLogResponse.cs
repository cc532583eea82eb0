/*
 * Holds one log entry of five optional fields (an integer id, an integer state and three strings)
 * and converts it to and from a Thrift protocol stream. Each property setter records presence in
 * the public __isset flags. Read fills fields through those setters, and Write checks the flags,
 * so it emits only fields that were assigned or read. A Read followed by a Write therefore
 * re-emits exactly the fields that arrived with the expected wire type, in ascending ID order 1 to
 * 5.
 */
namespace com.think.messages {

  [System.Serializable]
  public class KingsFightLogResponse : Thrift.Protocol.TBase {
    private int _fight_id;
    private string _fight_name;
    private string _user_name;
    private string _target_name;
    private int _state;

    /// <summary>
    /// Presence flags, one per field, all false on a new instance. A flag turns true on any
    /// assignment through the matching property, even of 0 or null, and nothing here ever resets
    /// it.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool fight_id;
      public bool fight_name;
      public bool user_name;
      public bool target_name;
      public bool state;
    }

    public KingsFightLogResponse() {
    }

    /// <summary>
    /// Assigning 0 still marks the field present, so Write sends an explicit 0 instead of omitting
    /// the field.
    /// </summary>
    public int Fight_id {
      get {
        return _fight_id;
      }
      set {
        __isset.fight_id = true;
        this._fight_id = value;
      }
    }

    public string Fight_name {
      get {
        return _fight_name;
      }
      set {
        __isset.fight_name = true;
        this._fight_name = value;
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

    public string Target_name {
      get {
        return _target_name;
      }
      set {
        __isset.target_name = true;
        this._target_name = value;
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


    /// <summary>
    /// This field is public and mutable. Clearing a flag directly makes Write drop that field while
    /// its value stays in memory.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Fields may arrive in any order and are dispatched by ID. A known ID with an unexpected wire
    /// type is skipped. For example, field 2 sent as I32 leaves Fight_name null with its flag
    /// false. A repeated ID overwrites the earlier value.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop marks the end of this struct's fields. The loop has no other normal exit, so a
        // stream without Stop ends only by an exception from the protocol.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Target_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed and discarded, so a sender with extra fields can still be
          // read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// A single TField instance is reused for every field, and its Name, Type and ID are all
    /// reassigned before each WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsFightLogResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.fight_id) {
        field.Name = "fight_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_id);
        oprot.WriteFieldEnd();
      }
      // Strings need both a non-null value and a set flag. Setting Fight_name to null sets the
      // flag, but nothing is written for it.
      if (Fight_name != null && __isset.fight_name) {
        field.Name = "fight_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_name);
        oprot.WriteFieldEnd();
      }
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (Target_name != null && __isset.target_name) {
        field.Name = "target_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Target_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends Read's loop on the receiving side, so it must follow the last
      // field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
