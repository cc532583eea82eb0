/*
 * Carries five integer fields of a plunder-garrison reply as Thrift field IDs 1 to 5 and converts
 * them to and from a protocol. Each setter raises the matching __isset flag. Read assigns through
 * the setters, so only fields found in the stream with type I32 become flagged. Write emits
 * exactly the flagged fields, in ID order. Every field is a value type, so Write needs no null
 * checks, and an unflagged field on a new instance reads as 0.
 */
namespace com.think.messages {

  [System.Serializable]
  public class PlunderGarrisonResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// These default to 0. Presence is told by __isset, not by the value.
    /// </summary>
    private int _user_id;
    private int _mapId;
    private int _general_soul;
    private int _coerce_general_soul;
    private int _consume_gold;

    [System.Serializable]
    public struct Isset {
      public bool user_id;
      public bool mapId;
      public bool general_soul;
      public bool coerce_general_soul;
      public bool consume_gold;
    }

    public PlunderGarrisonResponse() {
    }

    public int User_id {
      get {
        return _user_id;
      }
      set {
        // Assigning through the property, even the value 0, marks the field for writing. Assigning
        // the backing field inside the class would not raise the flag.
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public int MapId {
      get {
        return _mapId;
      }
      set {
        __isset.mapId = true;
        this._mapId = value;
      }
    }

    public int General_soul {
      get {
        return _general_soul;
      }
      set {
        __isset.general_soul = true;
        this._general_soul = value;
      }
    }

    public int Coerce_general_soul {
      get {
        return _coerce_general_soul;
      }
      set {
        __isset.coerce_general_soul = true;
        this._coerce_general_soul = value;
      }
    }

    public int Consume_gold {
      get {
        return _consume_gold;
      }
      set {
        __isset.consume_gold = true;
        this._consume_gold = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Read keeps whatever values and flags the object already had, and fields missing from the
    /// stream are not cleared. The loop ends only at a Stop field.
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
            // A field 1 with a wire type other than I32 is skipped rather than converted, leaving
            // User_id and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Coerce_general_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skip consumes the whole value of an unknown field, nested or not, so the reader stays
          // positioned at the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlunderGarrisonResponse");
      oprot.WriteStructBegin(struc);
      // This single TField is refilled for every field written.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.mapId) {
        field.Name = "mapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MapId);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_soul) {
        field.Name = "general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_soul);
        oprot.WriteFieldEnd();
      }
      if (__isset.coerce_general_soul) {
        field.Name = "coerce_general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Coerce_general_soul);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_gold) {
        field.Name = "consume_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_gold);
        oprot.WriteFieldEnd();
      }
      // The stop marker is written even when no flag is raised, so an empty instance serializes to
      // a struct holding only this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
