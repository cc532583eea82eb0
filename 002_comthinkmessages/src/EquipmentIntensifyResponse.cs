/*
 * Wraps one nested BagResponse so it can travel as field 1 of a Thrift struct. Read creates a new
 * BagResponse and hands it the same protocol to read its own contents. Write delegates the same
 * way, sending the field only when it has been assigned and is non-null.
 */
namespace com.think.messages {

  [System.Serializable]
  public class EquipmentIntensifyResponse : Thrift.Protocol.TBase {
    private BagResponse _bagResponse;

    [System.Serializable]
    public struct Isset {
      public bool bagResponse;
    }

    public EquipmentIntensifyResponse() {
    }

    public BagResponse BagResponse {
      get {
        return _bagResponse;
      }
      set {
        __isset.bagResponse = true;
        this._bagResponse = value;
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new object replaces any previous one on each read, so a BagResponse obtained
              // earlier from this instance is not modified.
              BagResponse = new BagResponse();
              // The nested Read consumes the inner struct up to its own end, after which this loop
              // resumes with the next outer field.
              BagResponse.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipmentIntensifyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (BagResponse != null && __isset.bagResponse) {
        field.Name = "bagResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        BagResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
