/*
 * A three-field request, with a byte at ID 1 and integers at IDs 2 and 3, serialized to and from a
 * Thrift stream. Each setter records its field in __isset. Write sends only recorded fields, and
 * Read records exactly the fields it decodes with the expected type. None of the members is
 * nullable, so each field's presence depends on its flag alone.
 */
namespace com.think.messages {

  [System.Serializable]
  public class PayAwardRequest : Thrift.Protocol.TBase {
    private byte _type;
    private int _awardId;
    private int _generalId;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool awardId;
      public bool generalId;
    }

    public PayAwardRequest() {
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

    public int AwardId {
      get {
        return _awardId;
      }
      set {
        __isset.awardId = true;
        this._awardId = value;
      }
    }

    public int GeneralId {
      get {
        return _generalId;
      }
      set {
        __isset.generalId = true;
        this._generalId = value;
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
            // Field 1 must arrive as a byte; a peer sending it with any other type gets it
            // skipped, leaving Type and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AwardId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PayAwardRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Flag-only tests: a request built with just AwardId = 5 writes field 2 and the Stop marker,
      // and nothing for IDs 1 or 3.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.awardId) {
        field.Name = "awardId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AwardId);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reading side's field loop, which runs until it sees a
      // Stop header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
