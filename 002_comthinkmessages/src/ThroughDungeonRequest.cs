/*
 * Carries four optional values as a Thrift struct: a byte type and three 32-bit integers,
 * dungeonId, dungeonMapID and general_id, under IDs 1 to 4. Each setter sets the matching __isset
 * flag. Read loops over incoming fields until the stop marker, routing each by ID and type check
 * through those setters. Write emits only flagged fields, in ID order, before writing the stop
 * marker.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ThroughDungeonRequest : Thrift.Protocol.TBase {
    private byte _type;
    private int _dungeonId;
    private int _dungeonMapID;
    private int _general_id;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool dungeonId;
      public bool dungeonMapID;
      public bool general_id;
    }

    public ThroughDungeonRequest() {
    }

    /// <summary>
    /// Held as a C# byte (0 to 255) and carried under the Byte wire type when both reading and
    /// writing.
    /// </summary>
    public byte Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public int DungeonId {
      get {
        return _dungeonId;
      }
      set {
        __isset.dungeonId = true;
        this._dungeonId = value;
      }
    }

    public int DungeonMapID {
      get {
        return _dungeonMapID;
      }
      set {
        __isset.dungeonMapID = true;
        this._dungeonMapID = value;
      }
    }

    public int General_id {
      get {
        return _general_id;
      }
      set {
        __isset.general_id = true;
        this._general_id = value;
      }
    }


    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header. The ID picks the target, and the declared type
        // must match exactly, otherwise the value is skipped.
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
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 to 4 are skipped by their type, so a sender that includes extra
          // fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every non-stop field, whether matched or skipped, so each ReadFieldBegin is
        // paired with an end call.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ThroughDungeonRequest");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for all four headers; each block overwrites its name, type
      // and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      // Example: after setting only DungeonId = 5 and General_id = 9, Write emits fields 2 and 4,
      // then the stop marker; Type and DungeonMapID are left out.
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
