/*
 * Carries a single int IsOpen across a Thrift protocol. Write emits field 1 only when the IsOpen
 * setter has flagged it in __isset, and Read fills it back through that setter until it reaches
 * the Stop field.
 */
namespace com.think.messages {

  [System.Serializable]
  public class EquipWashBaseResponse : Thrift.Protocol.TBase {
    private int _isOpen;

    [System.Serializable]
    public struct Isset {
      public bool isOpen;
    }

    public EquipWashBaseResponse() {
    }

    public int IsOpen {
      get {
        return _isOpen;
      }
      set {
        // Assigning any value, 0 included, sets the flag. So IsOpen = 0 is still written, while an
        // untouched instance writes an empty struct.
        __isset.isOpen = true;
        this._isOpen = value;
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
              IsOpen = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Read never clears state first: if the stream lacks field 1, IsOpen keeps whatever value
        // and flag the instance already had.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipWashBaseResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.isOpen) {
        field.Name = "isOpen";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IsOpen);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
