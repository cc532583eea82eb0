/*
 * Carries a quest request made of two byte values and one int, and converts it to and from a
 * Thrift protocol stream. Every setter raises its flag in __isset, and Write sends only flagged
 * fields, so a property left at its default is omitted rather than sent as zero. Read assigns
 * through the same setters, so afterwards the flags show which fields arrived.
 */
namespace com.think.messages {

  [System.Serializable]
  public class QuestRequest : Thrift.Protocol.TBase {
    private byte _type;
    private byte _questType;
    private int _questID;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool questType;
      public bool questID;
    }

    public QuestRequest() {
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

    public byte QuestType {
      get {
        return _questType;
      }
      set {
        __isset.questType = true;
        this._questType = value;
      }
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


    public Isset __isset;

    /// <summary>
    /// Reads fields until the Stop marker. An unknown ID, or a known ID with an unexpected wire
    /// type, is skipped and leaves that property and its flag unchanged. Nothing is reset
    /// beforehand, so a reused instance keeps its earlier values for fields absent from this input.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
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
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              QuestID = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, which works because each block sets Name, Type and
      // ID before WriteFieldBegin. Example: with only QuestID = 7 assigned, the output is field 3
      // as I32 7, then the stop marker.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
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
      if (__isset.questID) {
        field.Name = "questID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QuestID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
