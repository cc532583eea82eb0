/*
 * Holds a 16-bit Type, a 32-bit InstanceId and a one-byte Cell, and converts them to and from a
 * Thrift protocol stream at field IDs 1, 2 and 3. Setters raise flags in __isset, and Write sends
 * only flagged fields. Read assigns through the setters and skips unknown IDs or mismatched types.
 */
namespace com.think.messages {

  [System.Serializable]
  public class BloodyBattleRequest : Thrift.Protocol.TBase {
    private short _type;
    private int _instanceId;
    private byte _cell;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool instanceId;
      public bool cell;
    }

    public BloodyBattleRequest() {
    }

    /// <summary>
    /// Type is a short sent as I16. It is not an enum here, so any value from -32768 to 32767
    /// passes through unchanged.
    /// </summary>
    public short Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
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

    /// <summary>
    /// Cell is an unsigned byte sent as Thrift type Byte.
    /// </summary>
    public byte Cell {
      get {
        return _cell;
      }
      set {
        __isset.cell = true;
        this._cell = value;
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
            // Only an I16 field is accepted at ID 1. An I32 sent for Type is skipped, and the flag
            // stays as it was.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Type = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Cell = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BloodyBattleRequest");
      oprot.WriteStructBegin(struc);
      // Example: a request with only InstanceId = 5 assigned writes field 2 alone, followed by the
      // stop marker.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.cell) {
        field.Name = "cell";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Cell);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field list for Read's loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
