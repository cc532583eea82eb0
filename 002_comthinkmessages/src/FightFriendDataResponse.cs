/*
 * Carries a ten-field record to and from a Thrift protocol: an id, a name, several short and int
 * values including Hp and MaxHp, and a byte. Each property setter stores the value and raises its
 * flag in __isset. Write sends flagged fields in ID order 1 to 10, also requires Role_name to be
 * non-null, and closes with a Stop marker. Read assigns each recognized field through the same
 * setters until Stop, so a fresh instance that is read can be written back carrying exactly the
 * fields it received.
 */
namespace com.think.messages {

  [System.Serializable]
  public class FightFriendDataResponse : Thrift.Protocol.TBase {
    private int _role_instance_id;
    private string _role_name;
    /// <summary>
    /// Category is a short and travels as I16, while Category_type below is an int sent as I32. The
    /// two wire types must stay as they are on both sides, or the peer skips the value.
    /// </summary>
    private short _category;
    private int _category_type;
    /// <summary>
    /// Image and Icon are 16-bit here, so values outside -32768 to 32767 cannot be stored or sent.
    /// </summary>
    private short _image;
    private short _icon;
    /// <summary>
    /// Hp and MaxHp are stored and sent separately, and each is flagged on its own, so one can be
    /// written without the other.
    /// </summary>
    private int _hp;
    private int _maxHp;
    private short _dander;
    /// <summary>
    /// An unsigned byte, 0 to 255, sent with the Byte wire type as field 10.
    /// </summary>
    private byte _ordnance_type;

    /// <summary>
    /// One flag per field, false after construction. Write consults these flags, so a value left at
    /// its default is not sent unless it was assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool role_instance_id;
      public bool role_name;
      public bool category;
      public bool category_type;
      public bool image;
      public bool icon;
      public bool hp;
      public bool maxHp;
      public bool dander;
      public bool ordnance_type;
    }

    public FightFriendDataResponse() {
    }

    public int Role_instance_id {
      get {
        return _role_instance_id;
      }
      set {
        __isset.role_instance_id = true;
        this._role_instance_id = value;
      }
    }

    public string Role_name {
      get {
        return _role_name;
      }
      // Assigning null raises the flag too; Write's null check then leaves the name out.
      set {
        __isset.role_name = true;
        this._role_name = value;
      }
    }

    public short Category {
      get {
        return _category;
      }
      set {
        __isset.category = true;
        this._category = value;
      }
    }

    public int Category_type {
      get {
        return _category_type;
      }
      set {
        __isset.category_type = true;
        this._category_type = value;
      }
    }

    public short Image {
      get {
        return _image;
      }
      set {
        __isset.image = true;
        this._image = value;
      }
    }

    public short Icon {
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

    public short Dander {
      get {
        return _dander;
      }
      set {
        __isset.dander = true;
        this._dander = value;
      }
    }

    public byte Ordnance_type {
      get {
        return _ordnance_type;
      }
      set {
        __isset.ordnance_type = true;
        this._ordnance_type = value;
      }
    }


    /// <summary>
    /// A public field rather than a property, so callers can clear one flag in place, for example
    /// __isset.hp = false, to drop that value from the next Write.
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
        // Each case accepts exactly one wire type. Anything else, including an unknown ID, is
        // passed to Skip, which consumes the value so the next field starts in the right place.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Role_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Role_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Category = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Category_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Image = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Icon = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Dander = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 10 is the only one read with ReadByte. A value sent as I16 or I32 under this ID
          // is skipped, leaving Ordnance_type unchanged.
          case 10:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Ordnance_type = iprot.ReadByte();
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
      // Values and flags for fields not in the stream remain from before the Read; using a new
      // instance avoids carrying them into the next Write.
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightFriendDataResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused throughout. Each block sets Name, Type and ID before WriteFieldBegin,
      // and that ID and type must match the corresponding case in Read.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.role_instance_id) {
        field.Name = "role_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Role_instance_id);
        oprot.WriteFieldEnd();
      }
      // Both the null check and the flag must pass, so a name that was never set, or was set to
      // null, is omitted.
      if (Role_name != null && __isset.role_name) {
        field.Name = "role_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Role_name);
        oprot.WriteFieldEnd();
      }
      // A Category of 0 that was explicitly assigned is written, because the flag, not the value,
      // decides inclusion.
      if (__isset.category) {
        field.Name = "category";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Category);
        oprot.WriteFieldEnd();
      }
      if (__isset.category_type) {
        field.Name = "category_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Category_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Image);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.dander) {
        field.Name = "dander";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Dander);
        oprot.WriteFieldEnd();
      }
      if (__isset.ordnance_type) {
        field.Name = "ordnance_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Ordnance_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
