/*
 * Encodes one notify entry as a Thrift struct with field IDs 1 to 3: an int id, a one-byte state
 * and an int sequence. Setters record presence in __isset. Read dispatches on field ID, checks
 * each wire type before reading, and assigns through the setters. Write emits the marked fields in
 * ID order using the same IDs and types. OprationNotifyListResponse handles these entries as list
 * elements.
 */
namespace com.think.messages {

  [System.Serializable]
  public class OprationNotifyResponse : Thrift.Protocol.TBase {
    private int _opration_id;
    /// <summary>
    /// State travels as a Thrift Byte, so it carries a single byte. The field 2 branches in Read
    /// and Write must both keep the Byte type to agree with each other.
    /// </summary>
    private byte _state;
    private int _sequence;

    [System.Serializable]
    public struct Isset {
      public bool opration_id;
      public bool state;
      public bool sequence;
    }

    public OprationNotifyResponse() {
    }

    public int Opration_id {
      get {
        return _opration_id;
      }
      set {
        __isset.opration_id = true;
        this._opration_id = value;
      }
    }

    public byte State {
      get {
        return _state;
      }
      set {
        __isset.state = true;
        this._state = value;
      }
    }

    public int Sequence {
      get {
        return _sequence;
      }
      set {
        __isset.sequence = true;
        this._sequence = value;
      }
    }


    /// <summary>
    /// Presence flags. Values explicitly assigned as 0 are still marked and written.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Read stops at the Stop marker, so a message carrying only some fields leaves the others'
        // flags and values untouched.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 is accepted only with type Byte. For example, a state sent as I32 is
            // skipped, and State keeps its earlier value.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              State = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sequence = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OprationNotifyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.opration_id) {
        field.Name = "opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Opration_id);
        oprot.WriteFieldEnd();
      }
      // This flag is checked independently of the others, so a message can carry State alone.
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.sequence) {
        field.Name = "sequence";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sequence);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
