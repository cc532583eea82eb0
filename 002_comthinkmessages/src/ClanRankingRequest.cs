/*
 * Carries a one-byte value and two ints under field IDs 1 to 3 through a Thrift protocol. Setters
 * flag each value in __isset. Read walks headers until the stop marker, assigning through those
 * setters only when the wire type matches, and Write emits flagged values in ID order.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ClanRankingRequest : Thrift.Protocol.TBase {
    /// <summary>
    /// Travels with wire type Byte; Read ignores ID 1 if its header says any other type.
    /// </summary>
    private byte _type;
    private int _index;
    private int _clan;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool index;
      public bool clan;
    }

    public ClanRankingRequest() {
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

    public int Index {
      get {
        return _index;
      }
      set {
        __isset.index = true;
        this._index = value;
      }
    }

    public int Clan {
      get {
        return _clan;
      }
      set {
        __isset.clan = true;
        this._clan = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag here leaves the value out of the next Write.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Loops until a Stop-typed header; fields may come in any order, and a later duplicate
        // overwrites the earlier one.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Index = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Any ID other than 1 to 3 is skipped, so extra fields in the input do not disturb the
            // read.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanRankingRequest");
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
      // A flagged Index of 0 is still written: setting Index = 0 sends field 2 with value 0, while
      // never setting it sends nothing.
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan) {
        field.Name = "clan";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan);
        oprot.WriteFieldEnd();
      }
      // Closes the field list so the reader's loop stops here.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
