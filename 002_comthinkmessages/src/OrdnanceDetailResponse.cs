/*
 * Holds a two-field message, a string at field ID 1 and a 32-bit integer at ID 2, and converts it
 * to and from a Thrift protocol stream. Each property setter marks its slot in __isset. Read fills
 * the properties through those setters, and Write emits only the marked fields, so a value reaches
 * the stream only after it has been assigned or decoded.
 */
namespace com.think.messages {

  [System.Serializable]
  public class OrdnanceDetailResponse : Thrift.Protocol.TBase {
    private string _exclusive_general;
    private int _price;

    [System.Serializable]
    public struct Isset {
      public bool exclusive_general;
      public bool price;
    }

    public OrdnanceDetailResponse() {
    }

    public string Exclusive_general {
      get {
        return _exclusive_general;
      }
      set {
        __isset.exclusive_general = true;
        this._exclusive_general = value;
      }
    }

    public int Price {
      get {
        return _price;
      }
      set {
        __isset.price = true;
        this._price = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag by hand drops that field from the next Write, even
    /// though the backing value stays.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop header ends the struct; any field ID or type not matched below is skipped, so
        // unknown fields don't derail decoding.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Exclusive_general = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Price = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OrdnanceDetailResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null string is left out even when its flag is set, e.g. Exclusive_general = null marks
      // the flag but writes nothing.
      if (Exclusive_general != null && __isset.exclusive_general) {
        field.Name = "exclusive_general";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Exclusive_general);
        oprot.WriteFieldEnd();
      }
      // An int field depends on the flag alone: Price = 0 sets it, so ID 2 goes out with value 0,
      // while a never-assigned Price is omitted.
      if (__isset.price) {
        field.Name = "price";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Price);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
