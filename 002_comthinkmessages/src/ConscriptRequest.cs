/*
 * Wraps a single optional byte under Thrift field ID 1. Assigning Type raises __isset.type, Write
 * emits the field only when that flag is set, and Read sets it back through the property.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ConscriptRequest : Thrift.Protocol.TBase {
    private byte _type;

    [System.Serializable]
    public struct Isset {
      public bool type;
    }

    public ConscriptRequest() {
    }

    public byte Type {
      get {
        return _type;
      }
      set {
        // The flag is raised even when the value is 0, so an explicit 0 is still sent.
        __isset.type = true;
        this._type = value;
      }
    }


    /// <summary>
    /// If Type was never assigned, Write produces an empty struct holding only the Stop marker.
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
          case 1:
            // Any other wire type under ID 1, and any other ID, is skipped, leaving Type at its
            // prior value.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ConscriptRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
