/*
 * Carries a question request of a byte type, a question ID and an answer ID, and converts it to
 * and from a Thrift protocol stream. Setters raise flags in __isset, Write emits only flagged
 * fields, and Read assigns through the setters so the flags show what arrived.
 */
namespace com.think.messages {

  [System.Serializable]
  public class QuestionRequest : Thrift.Protocol.TBase {
    private byte _type;
    private int _questionId;
    private int _answer_id;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool questionId;
      public bool answer_id;
    }

    public QuestionRequest() {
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

    public int QuestionId {
      get {
        return _questionId;
      }
      set {
        __isset.questionId = true;
        this._questionId = value;
      }
    }

    public int Answer_id {
      get {
        return _answer_id;
      }
      set {
        __isset.answer_id = true;
        this._answer_id = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Consumes fields until Stop. A field whose wire type differs from the expected Byte or I32 is
    /// skipped instead of read, as are unknown IDs. Earlier values are not cleared, so a reused
    /// instance keeps previous values for fields absent from this input.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              QuestionId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Answer_id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestionRequest");
      oprot.WriteStructBegin(struc);
      // The single TField is refilled for each field before WriteFieldBegin. Example: assigning
      // Type = 1 and Answer_id = 4 gives field 1 (Byte 1), field 3 (I32 4), then stop, and field 2
      // is absent.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.questionId) {
        field.Name = "questionId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QuestionId);
        oprot.WriteFieldEnd();
      }
      if (__isset.answer_id) {
        field.Name = "answer_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Answer_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
