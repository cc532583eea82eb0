/*
 * Carries a general id and a recruit flag over a Thrift protocol and tracks which of the two
 * values have been assigned. Each property setter marks its flag in __isset. Write emits only the
 * flagged fields, in field-id order, and then a stop marker. Read walks field headers until that
 * stop marker, assigns matching fields through the same setters and skips anything else. Decoding
 * into a fresh instance therefore reproduces both the values and which of them were present.
 */
namespace com.think.messages {

  [System.Serializable]
  public class GeneralsOperationRequest : Thrift.Protocol.TBase {
    private int _general_id;
    private bool _isRecruit;

    /// <summary>
    /// One flag per field, and all start false, so a new instance serializes as an empty struct
    /// until a property is assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool general_id;
      public bool isRecruit;
    }

    public GeneralsOperationRequest() {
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

    public bool IsRecruit {
      get {
        return _isRecruit;
      }
      set {
        __isset.isRecruit = true;
        this._isRecruit = value;
      }
    }


    /// <summary>
    /// This is a public struct field, so callers can clear a flag in place (for example
    /// request.__isset.isRecruit = false) to leave that value out of the next Write.
    /// </summary>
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
          // Field 1 is accepted only with an I32 wire type. Any other type is skipped so the
          // reader stays aligned on the next field header.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsRecruit = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralsOperationRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.isRecruit) {
        field.Name = "isRecruit";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsRecruit);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
