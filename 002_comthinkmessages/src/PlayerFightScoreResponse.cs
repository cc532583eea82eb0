/*
 * Holds a three-field message (an int index, a string icon and a byte score) and converts it to
 * and from a Thrift protocol stream. Each property setter records in __isset that its field was
 * assigned. Read fills fields through those setters, and Write emits only the fields whose flags
 * are set, so a field never assigned does not appear on the wire. Read and Write must agree on
 * field IDs 1, 2 and 3 and their wire types.
 */
namespace com.think.messages {

  [System.Serializable]
  public class PlayerFightScoreResponse : Thrift.Protocol.TBase {
    private int _index;
    private string _icon;
    /// <summary>
    /// Unsigned byte, so values run 0 to 255; it travels as a Thrift Byte field with ID 3.
    /// </summary>
    private byte _score;

    [System.Serializable]
    public struct Isset {
      public bool index;
      public bool icon;
      public bool score;
    }

    public PlayerFightScoreResponse() {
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

    public string Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public byte Score {
      get {
        return _score;
      }
      set {
        __isset.score = true;
        this._score = value;
      }
    }


    /// <summary>
    /// Public, so a caller can clear a flag to leave a field out of Write without changing its
    /// value. A flag stays true after assignment even when the value assigned is zero or default.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      // Fields may arrive in any order, and the loop ends only at the Stop marker. Fields absent
      // from the stream keep whatever value and flag the object already had, because Read clears
      // nothing first.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A matching ID with the wrong wire type is skipped rather than read, so a type
            // mismatch leaves Index unchanged instead of misreading the bytes that follow.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Index = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Icon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Score = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so extra fields from a sender with more fields do not break
          // this reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerFightScoreResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; its Name, Type and ID are all overwritten before
      // each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      // Icon must be non-null as well as flagged, so a null Icon is left out. Index and Score are
      // value types and only need their flag.
      if (Icon != null && __isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.score) {
        field.Name = "score";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Score);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
