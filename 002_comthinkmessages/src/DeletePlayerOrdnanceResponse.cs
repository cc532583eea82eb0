/*
 * Serializes an optional int and an optional bool under Thrift field IDs 1 and 2. Setters raise
 * flags in __isset, Write emits only flagged fields followed by Stop, and Read assigns incoming
 * fields through the setters.
 */
namespace com.think.messages {

  [System.Serializable]
  public class DeletePlayerOrdnanceResponse : Thrift.Protocol.TBase {
    private int _instanceId;
    private bool _isPickup;

    [System.Serializable]
    public struct Isset {
      public bool instanceId;
      public bool isPickup;
    }

    public DeletePlayerOrdnanceResponse() {
    }

    public int InstanceId {
      get {
        return _instanceId;
      }
      set {
        __isset.instanceId = true;
        this._instanceId = value;
      }
    }

    public bool IsPickup {
      get {
        return _isPickup;
      }
      set {
        __isset.isPickup = true;
        this._isPickup = value;
      }
    }


    /// <summary>
    /// Both members are value types, so the flag is the only way to tell "not sent" apart from 0 or
    /// false.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Earlier values survive a Read when their field is absent. If an ID repeats in one stream,
    /// the last value read overwrites the first.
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
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // An ID 2 field with any type other than Bool is skipped, and IsPickup keeps its prior
            // state.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsPickup = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DeletePlayerOrdnanceResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      // IsPickup = false is still written when flagged, since only the flag is tested.
      if (__isset.isPickup) {
        field.Name = "isPickup";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsPickup);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the reader's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
