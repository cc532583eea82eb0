/*
 * Pairs a one-byte type value with a general id and moves them over a Thrift protocol. Each setter
 * marks its flag. Write emits the flagged fields as byte field 1 and I32 field 2, then the stop
 * marker. Read decodes headers until that marker and assigns matching fields through the setters,
 * so their flags are set as well.
 */
namespace com.think.messages {

  [System.Serializable]
  public class InvestitureRequest : Thrift.Protocol.TBase {
    /// <summary>
    /// Stored as a byte, so only 0 to 255 fit, and it goes on the wire with the Thrift Byte type.
    /// </summary>
    private byte _type;
    private int _general_id;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool general_id;
    }

    public InvestitureRequest() {
    }

    public byte Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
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


    /// <summary>
    /// A public struct field, so a flag can be cleared in place to keep that field out of the next
    /// Write.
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
            // A type field sent with any wire type other than Byte is skipped, and Type keeps its
            // previous value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InvestitureRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and its Name, Type and ID are all overwritten before
      // each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the reader's loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
