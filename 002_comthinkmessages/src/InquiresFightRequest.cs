/*
 * Wraps a single fight id for Thrift transport. The setter flags the id, Write emits it as field 1
 * only when it is flagged, and Read restores it, flag included, from a decoded stream. An instance
 * whose id was never assigned writes only the stop marker.
 */
namespace com.think.messages {

  [System.Serializable]
  public class InquiresFightRequest : Thrift.Protocol.TBase {
    private int _fight_id;

    [System.Serializable]
    public struct Isset {
      public bool fight_id;
    }

    public InquiresFightRequest() {
    }

    public int Fight_id {
      get {
        return _fight_id;
      }
      set {
        __isset.fight_id = true;
        this._fight_id = value;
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
            // A field 1 with any wire type other than I32 is skipped, and Fight_id keeps its
            // previous value and flag.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field ids are skipped by type, so messages carrying extra fields still decode.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InquiresFightRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The check is on the flag rather than the value, so an id of 0 is still sent once it has
      // been assigned.
      if (__isset.fight_id) {
        field.Name = "fight_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
