/*
 * Carries a ten-field request, a byte code, one bool and eight int values, and serialises it as a
 * Thrift struct with IDs 1 to 10. Every setter records presence in __isset. Write emits exactly
 * the fields whose flags are set, in ascending ID order, so a sender fills only the fields that
 * matter for a given request. Read accepts fields in any order and keeps a value only when its
 * wire type matches. It skips everything else, so unset fields keep their defaults and false
 * flags. ToString prints all ten values regardless of presence.
 */
namespace com.think.messages {

  [System.Serializable]
  public class RpgDungeonRequest : Thrift.Protocol.TBase {
    private byte _type;
    private int _dungeonId;
    private int _dungeonMapID;
    private int _general_id;
    private bool _ischecked;
    private int _award_id;
    private int _borrow_general_id;
    private int _event_award;
    private int _skill_id;
    private int _action_id;

    /// <summary>
    /// One flag per field. Every field here is a value type, so the flag alone decides whether a
    /// field is sent, and no null check is involved.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool dungeonId;
      public bool dungeonMapID;
      public bool general_id;
      public bool ischecked;
      public bool award_id;
      public bool borrow_general_id;
      public bool event_award;
      public bool skill_id;
      public bool action_id;
    }

    public RpgDungeonRequest() {
    }

    public byte Type {
      get {
        return _type;
      }
      set {
        // Copying properties from another instance marks them present here even if the source
        // never had them set, since its getters still return defaults.
        __isset.type = true;
        this._type = value;
      }
    }

    public int DungeonId {
      get {
        return _dungeonId;
      }
      set {
        __isset.dungeonId = true;
        this._dungeonId = value;
      }
    }

    public int DungeonMapID {
      get {
        return _dungeonMapID;
      }
      set {
        __isset.dungeonMapID = true;
        this._dungeonMapID = value;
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

    public bool Ischecked {
      get {
        return _ischecked;
      }
      set {
        // Assigning false still counts as present, so Write sends field 5 with false. To omit the
        // field, its flag must stay or be set false.
        __isset.ischecked = true;
        this._ischecked = value;
      }
    }

    public int Award_id {
      get {
        return _award_id;
      }
      set {
        __isset.award_id = true;
        this._award_id = value;
      }
    }

    public int Borrow_general_id {
      get {
        return _borrow_general_id;
      }
      set {
        __isset.borrow_general_id = true;
        this._borrow_general_id = value;
      }
    }

    public int Event_award {
      get {
        return _event_award;
      }
      set {
        __isset.event_award = true;
        this._event_award = value;
      }
    }

    public int Skill_id {
      get {
        return _skill_id;
      }
      set {
        __isset.skill_id = true;
        this._skill_id = value;
      }
    }

    public int Action_id {
      get {
        return _action_id;
      }
      set {
        __isset.action_id = true;
        this._action_id = value;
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
        // The switch handles each ID on its own, so the order of fields on the wire need not match
        // ID order.
        switch (field.ID)
        {
          case 1:
            // Field 1 is taken only as Byte. For example, an I32 arriving under ID 1 is skipped
            // and Type stays unset.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // ID 5 is the only Bool field. A Bool sent under any of the int IDs is skipped in
              // the same way.
              Ischecked = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Borrow_general_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Event_award = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Action_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs below 1 or above 10 are skipped, so a peer that adds fields does not break this
          // reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after both the accepted and the skipped paths, which keeps the
        // protocol's field framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RpgDungeonRequest");
      oprot.WriteStructBegin(struc);
      // The same TField is reused. Each block sets all three of Name, Type and ID, so no value
      // carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with only DungeonId = 7 and General_id = 3 assigned, the output is field 2 (I32
      // 7), field 4 (I32 3), then Stop.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.ischecked) {
        field.Name = "ischecked";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Ischecked);
        oprot.WriteFieldEnd();
      }
      if (__isset.award_id) {
        field.Name = "award_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.borrow_general_id) {
        field.Name = "borrow_general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Borrow_general_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.event_award) {
        field.Name = "event_award";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Event_award);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill_id) {
        field.Name = "skill_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_id);
        oprot.WriteFieldEnd();
      }
      // This is the highest ID and is written last, keeping field IDs in ascending order before
      // Stop.
      if (__isset.action_id) {
        field.Name = "action_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Action_id);
        oprot.WriteFieldEnd();
      }
      // Stop must follow the last field so that Read's loop ends at this struct's end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RpgDungeonRequest(");
      // Unset ints print as 0 and Ischecked as False, so ToString cannot tell unset fields from
      // assigned defaults. Check __isset to tell them apart.
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",DungeonMapID: ");
      __sb.Append(DungeonMapID);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Ischecked: ");
      __sb.Append(Ischecked);
      __sb.Append(",Award_id: ");
      __sb.Append(Award_id);
      __sb.Append(",Borrow_general_id: ");
      __sb.Append(Borrow_general_id);
      __sb.Append(",Event_award: ");
      __sb.Append(Event_award);
      __sb.Append(",Skill_id: ");
      __sb.Append(Skill_id);
      __sb.Append(",Action_id: ");
      __sb.Append(Action_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
