/*
 * Carries a quest's ID, type, name, description, target progress text and state, and converts it
 * to and from a Thrift protocol stream. Each setter raises its flag in __isset. Write uses those
 * flags, plus a non-null test for the three strings, to decide which of the six numbered fields to
 * emit. Read fills properties through the setters, so afterwards the flags mirror what arrived.
 * Field numbers 1 to 6 and their wire types must agree between Read and Write, because Read
 * matches on ID and type and not on the names written.
 */
namespace com.think.messages {

  [System.Serializable]
  public class QuestResponse : Thrift.Protocol.TBase {
    private int _questID;
    private byte _questType;
    private string _questName;
    private string _questDesc;
    private string _questTargetProgressDesc;
    private byte _questState;

    [System.Serializable]
    public struct Isset {
      public bool questID;
      public bool questType;
      public bool questName;
      public bool questDesc;
      public bool questTargetProgressDesc;
      public bool questState;
    }

    public QuestResponse() {
    }

    public int QuestID {
      get {
        return _questID;
      }
      set {
        __isset.questID = true;
        this._questID = value;
      }
    }

    public byte QuestType {
      get {
        return _questType;
      }
      set {
        __isset.questType = true;
        this._questType = value;
      }
    }

    public string QuestName {
      get {
        return _questName;
      }
      set {
        __isset.questName = true;
        this._questName = value;
      }
    }

    public string QuestDesc {
      get {
        return _questDesc;
      }
      set {
        __isset.questDesc = true;
        this._questDesc = value;
      }
    }

    public string QuestTargetProgressDesc {
      get {
        return _questTargetProgressDesc;
      }
      set {
        __isset.questTargetProgressDesc = true;
        this._questTargetProgressDesc = value;
      }
    }

    public byte QuestState {
      get {
        return _questState;
      }
      set {
        __isset.questState = true;
        this._questState = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Read stops only at the Stop marker, so the input must contain one. Fields may arrive in any
    /// order, and a repeated ID overwrites the earlier value.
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
              QuestID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Strings are accepted only under the String wire type. Any other type for IDs 3 to 5 is
          // skipped, and the property stays null if it was never set.
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestTargetProgressDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestState = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole according to their type, which lets this reader accept
          // input carrying fields it has no property for.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.questID) {
        field.Name = "questID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QuestID);
        oprot.WriteFieldEnd();
      }
      if (__isset.questType) {
        field.Name = "questType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestType);
        oprot.WriteFieldEnd();
      }
      // A string field needs both its flag and a non-null value. Assigning null raises the flag
      // but still leaves field 3 out, and the same holds for fields 4 and 5 below.
      if (QuestName != null && __isset.questName) {
        field.Name = "questName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestName);
        oprot.WriteFieldEnd();
      }
      if (QuestDesc != null && __isset.questDesc) {
        field.Name = "questDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestDesc);
        oprot.WriteFieldEnd();
      }
      if (QuestTargetProgressDesc != null && __isset.questTargetProgressDesc) {
        field.Name = "questTargetProgressDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestTargetProgressDesc);
        oprot.WriteFieldEnd();
      }
      if (__isset.questState) {
        field.Name = "questState";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestState);
        oprot.WriteFieldEnd();
      }
      // Example: with only QuestID = 12 and QuestState = 2 assigned, the output is field 1 (I32
      // 12), field 6 (Byte 2), then the stop marker, and Read on that output flags just those two.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
