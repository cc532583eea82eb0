/*
 * Sends an optional byte type (ID 1) and an optional 32-bit skill_group_id (ID 2) as a Thrift
 * struct and reads them back. Assigning a property marks it present. Write emits only marked
 * fields, type before skill_group_id, then the stop marker. Read assigns each field whose wire
 * type matches, using the same setters.
 */
namespace com.think.messages {

  [System.Serializable]
  public class UniqueSkillRequest : Thrift.Protocol.TBase {
    private byte _type;
    private int _skill_group_id;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool skill_group_id;
    }

    public UniqueSkillRequest() {
    }

    /// <summary>
    /// A caller holding an int must narrow it to a byte (0 to 255) before assigning it.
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

    public int Skill_group_id {
      get {
        return _skill_group_id;
      }
      set {
        __isset.skill_group_id = true;
        this._skill_group_id = value;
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
            // Type needs a Byte header. An I32 under ID 1 is skipped rather than narrowed, so Type
            // keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill_group_id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UniqueSkillRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: new UniqueSkillRequest { Skill_group_id = 7 } writes only field 2 carrying 7,
      // because the type flag is still false.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill_group_id) {
        field.Name = "skill_group_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_group_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
