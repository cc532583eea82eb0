/*
 * Carries one i32 field, maxHp with ID 1, and converts it to and from a Thrift protocol stream.
 * Setting MaxHp raises __isset.maxHp; Read sets it only when field 1 arrives as I32, skipping
 * everything else until the Stop marker, and Write emits the field only while the flag is set, so
 * an untouched instance serializes as an empty struct.
 */
namespace com.think.messages {

  [System.Serializable]
  public class AdvPropResponse : Thrift.Protocol.TBase {
    private int _maxHp;

    [System.Serializable]
    public struct Isset {
      public bool maxHp;
    }

    public AdvPropResponse() {
    }

    public int MaxHp {
      get {
        return _maxHp;
      }
      set {
        __isset.maxHp = true;
        this._maxHp = value;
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AdvPropResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A flagged MaxHp of 0 is still written; only the flag decides.
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
