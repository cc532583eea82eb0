/*
 * Holds seven values and converts them to and from a Thrift protocol stream: two integer IDs, a
 * name, an icon number, current and maximum hit points, and a one-byte cell. Setters raise flags
 * in __isset. Write emits only flagged fields, and the name only when it is also non-null. Read
 * fills fields by ID 1 to 7 through the setters. BloodyBattleResponse reads and writes lists of
 * these, calling Read and Write once per element.
 */
namespace com.think.messages {

  [System.Serializable]
  public class BloodyBattleEmbattleResponse : Thrift.Protocol.TBase {
    private int _instanceId;
    private int _objectID;
    private string _general_name;
    private int _icon;
    private int _hp;
    private int _maxHp;
    private byte _cell;

    [System.Serializable]
    public struct Isset {
      public bool instanceId;
      public bool objectID;
      public bool general_name;
      public bool icon;
      public bool hp;
      public bool maxHp;
      public bool cell;
    }

    public BloodyBattleEmbattleResponse() {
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

    public int ObjectID {
      get {
        return _objectID;
      }
      set {
        __isset.objectID = true;
        this._objectID = value;
      }
    }

    public string General_name {
      get {
        return _general_name;
      }
      set {
        __isset.general_name = true;
        this._general_name = value;
      }
    }

    public int Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public int Hp {
      get {
        return _hp;
      }
      // Hp and MaxHp are stored independently; nothing here keeps Hp within 0 to MaxHp.
      set {
        __isset.hp = true;
        this._hp = value;
      }
    }

    public int MaxHp {
      get {
        return _maxHp;
      }
      set {
        __isset.maxHp = true;
        this._maxHp = value;
      }
    }

    /// <summary>
    /// Cell is an unsigned byte, so it holds 0 to 255, and it travels as Thrift type Byte, not I32.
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


    /// <summary>
    /// Public flag set; Write consults it field by field.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Each call consumes exactly one struct up to its own Stop field, which lets a list reader
    /// call Read repeatedly on the same stream.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ObjectID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // The name must arrive as String; a different type at ID 3 is skipped.
            if (field.Type == Thrift.Protocol.TType.String) {
              General_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // ID 7 must carry type Byte. An I32 sent here is skipped, not narrowed, so Cell keeps
            // its prior value.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Cell = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped, including any nested content.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BloodyBattleEmbattleResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused across all fields; each block sets its own Name, Type and ID first.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.objectID) {
        field.Name = "objectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ObjectID);
        oprot.WriteFieldEnd();
      }
      // A null name is omitted even when flagged, so a reader sees no field 3 and a freshly
      // created reader object keeps General_name as null.
      if (General_name != null && __isset.general_name) {
        field.Name = "general_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(General_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      // Cell is written with WriteByte to match the Byte type that Read checks for at ID 7.
      if (__isset.cell) {
        field.Name = "cell";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Cell);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field list that Read's loop waits for.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
