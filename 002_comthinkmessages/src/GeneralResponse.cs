/*
 * Describes one unit in full and converts it to and from a Thrift protocol. The data covers
 * identifiers, display text, numeric stats, three nested sub-structs and two lists. Every property
 * setter raises the matching __isset flag, and Write checks those flags in id order 1 to 29 to
 * choose what to emit. Read consumes field headers until a Stop marker and assigns accepted values
 * back through the setters. Fields 23 to 25 and each element of field 26 are handled by their own
 * types' Read and Write, which must each consume or produce exactly one struct so the outer loop
 * stays aligned.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class GeneralResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// The getters return these unconditionally, so an unset int reads as 0 and an unset reference
    /// as null, just like a received zero, unless __isset is checked.
    /// </summary>
    private int _general_id;
    private int _general_instance_id;
    private string _name;
    private int _icon;
    private int _level;
    private int _exp;
    private int _upgradeNeedExp;
    private int _general_type;
    private int _star_lvl;
    /// <summary>
    /// Soldiers_type and Cell are the one-byte fields, read with ReadByte and written with
    /// WriteByte under wire type Byte; as C# bytes they hold only 0 to 255.
    /// </summary>
    private byte _soldiers_type;
    private string _category;
    private string _category_intro;
    private string _specialty;
    private int _specialty_type;
    private string _general_intro;
    private string _tacticsName;
    private string _tactics_intro;
    private int _tactics_icon;
    private string _short_desc;
    private int _attack_type;
    private int _attack_type2;
    private byte _cell;
    /// <summary>
    /// The nested structs and both lists are held by reference; the setters store the given object
    /// as is, so later changes a caller makes to it show up in the next Write.
    /// </summary>
    private BasePropResponse _baseProp;
    private AdvPropResponse _advProp;
    private GeneralPeirasmosResponse _generalPeirasmos;
    private List<BagResponse> _equipmentOnBody;
    private int _exchangePrice;
    private string _investitureName;
    private List<int> _potential;

    /// <summary>
    /// There are twenty-nine flags, one per wire field; on a new instance all are false, so Write
    /// on an untouched object emits only a Stop marker inside an empty struct.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool general_id;
      public bool general_instance_id;
      public bool name;
      public bool icon;
      public bool level;
      public bool exp;
      public bool upgradeNeedExp;
      public bool general_type;
      public bool star_lvl;
      public bool soldiers_type;
      public bool category;
      public bool category_intro;
      public bool specialty;
      public bool specialty_type;
      public bool general_intro;
      public bool tacticsName;
      public bool tactics_intro;
      public bool tactics_icon;
      public bool short_desc;
      public bool attack_type;
      public bool attack_type2;
      public bool cell;
      public bool baseProp;
      public bool advProp;
      public bool generalPeirasmos;
      public bool equipmentOnBody;
      public bool exchangePrice;
      public bool investitureName;
      public bool potential;
    }

    /// <summary>
    /// Every field stays at its default and every flag false, so nothing is sent until properties
    /// are assigned.
    /// </summary>
    public GeneralResponse() {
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

    public int General_instance_id {
      get {
        return _general_instance_id;
      }
      set {
        __isset.general_instance_id = true;
        this._general_instance_id = value;
      }
    }

    /// <summary>
    /// Assigning null here still raises the name flag; Write's null test then keeps field 3 out, so
    /// the receiver sees it as absent rather than empty.
    /// </summary>
    public string Name {
      get {
        return _name;
      }
      set {
        __isset.name = true;
        this._name = value;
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

    public int Level {
      get {
        return _level;
      }
      set {
        __isset.level = true;
        this._level = value;
      }
    }

    public int Exp {
      get {
        return _exp;
      }
      set {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public int UpgradeNeedExp {
      get {
        return _upgradeNeedExp;
      }
      set {
        __isset.upgradeNeedExp = true;
        this._upgradeNeedExp = value;
      }
    }

    public int General_type {
      get {
        return _general_type;
      }
      set {
        __isset.general_type = true;
        this._general_type = value;
      }
    }

    public int Star_lvl {
      get {
        return _star_lvl;
      }
      set {
        __isset.star_lvl = true;
        this._star_lvl = value;
      }
    }

    public byte Soldiers_type {
      get {
        return _soldiers_type;
      }
      set {
        __isset.soldiers_type = true;
        this._soldiers_type = value;
      }
    }

    public string Category {
      get {
        return _category;
      }
      set {
        __isset.category = true;
        this._category = value;
      }
    }

    public string Category_intro {
      get {
        return _category_intro;
      }
      set {
        __isset.category_intro = true;
        this._category_intro = value;
      }
    }

    public string Specialty {
      get {
        return _specialty;
      }
      set {
        __isset.specialty = true;
        this._specialty = value;
      }
    }

    public int Specialty_type {
      get {
        return _specialty_type;
      }
      set {
        __isset.specialty_type = true;
        this._specialty_type = value;
      }
    }

    public string General_intro {
      get {
        return _general_intro;
      }
      set {
        __isset.general_intro = true;
        this._general_intro = value;
      }
    }

    public string TacticsName {
      get {
        return _tacticsName;
      }
      set {
        __isset.tacticsName = true;
        this._tacticsName = value;
      }
    }

    public string Tactics_intro {
      get {
        return _tactics_intro;
      }
      set {
        __isset.tactics_intro = true;
        this._tactics_intro = value;
      }
    }

    public int Tactics_icon {
      get {
        return _tactics_icon;
      }
      set {
        __isset.tactics_icon = true;
        this._tactics_icon = value;
      }
    }

    public string Short_desc {
      get {
        return _short_desc;
      }
      set {
        __isset.short_desc = true;
        this._short_desc = value;
      }
    }

    public int Attack_type {
      get {
        return _attack_type;
      }
      set {
        __isset.attack_type = true;
        this._attack_type = value;
      }
    }

    public int Attack_type2 {
      get {
        return _attack_type2;
      }
      set {
        __isset.attack_type2 = true;
        this._attack_type2 = value;
      }
    }

    public byte Cell {
      get {
        return _cell;
      }
      set {
        __isset.cell = true;
        this._cell = value;
      }
    }

    public BasePropResponse BaseProp {
      get {
        return _baseProp;
      }
      set {
        __isset.baseProp = true;
        this._baseProp = value;
      }
    }

    public AdvPropResponse AdvProp {
      get {
        return _advProp;
      }
      set {
        __isset.advProp = true;
        this._advProp = value;
      }
    }

    public GeneralPeirasmosResponse GeneralPeirasmos {
      get {
        return _generalPeirasmos;
      }
      set {
        __isset.generalPeirasmos = true;
        this._generalPeirasmos = value;
      }
    }

    /// <summary>
    /// Every element must be non-null, because Write calls Write on each one.
    /// </summary>
    public List<BagResponse> EquipmentOnBody {
      get {
        return _equipmentOnBody;
      }
      set {
        __isset.equipmentOnBody = true;
        this._equipmentOnBody = value;
      }
    }

    public int ExchangePrice {
      get {
        return _exchangePrice;
      }
      set {
        __isset.exchangePrice = true;
        this._exchangePrice = value;
      }
    }

    /// <summary>
    /// Potential is declared before InvestitureName but sits at id 29, after InvestitureName at 28;
    /// the ids, not declaration order, fix the wire layout.
    /// </summary>
    public List<int> Potential {
      get {
        return _potential;
      }
      set {
        __isset.potential = true;
        this._potential = value;
      }
    }

    public string InvestitureName {
      get {
        return _investitureName;
      }
      set {
        __isset.investitureName = true;
        this._investitureName = value;
      }
    }


    /// <summary>
    /// Public and mutable: a caller can clear a flag to drop a field from the next Write while
    /// keeping its value in memory.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Read fills this object in place and does not reset it, so fields missing from the input keep
    /// earlier values and flags. Each loop pass reads one header, handles or skips its payload and
    /// calls ReadFieldEnd, keeping the stream aligned field by field.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop header has no payload, so the loop breaks before ReadFieldEnd and goes straight
        // to ReadStructEnd.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A value is kept only when both id and wire type match: for example, id 1 arriving as
            // String is passed to Skip, and General_id and its flag stay as they were.
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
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
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              UpgradeNeedExp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Star_lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // Fields 10 and 22 are expected as Byte; an I32 under either id is skipped, not
            // narrowed.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Soldiers_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              Category = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.String) {
              Category_intro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.String) {
              Specialty = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Specialty_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.String) {
              General_intro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.String) {
              TacticsName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.String) {
              Tactics_intro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Tactics_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == Thrift.Protocol.TType.String) {
              Short_desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attack_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attack_type2 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Cell = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            // A fresh BasePropResponse is created for each occurrence, and its own Read consumes
            // the nested struct through its Stop marker, so any earlier BaseProp object is
            // replaced rather than updated.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              BaseProp = new BasePropResponse();
              BaseProp.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              AdvProp = new AdvPropResponse();
              AdvProp.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // GeneralPeirasmosResponse.Read reads the inner fields 1 to 7 and returns after the
              // inner Stop, so this loop continues with the next outer header.
              GeneralPeirasmos = new GeneralPeirasmosResponse();
              GeneralPeirasmos.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            // A new list replaces any previous one, ReadListBegin supplies the element count, and
            // each element is read by its own BagResponse. With a count of 3 the loop runs for _i1
            // = 0, 1, 2 before ReadListEnd. A count of 0 leaves an empty, non-null list with the
            // flag set.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                EquipmentOnBody = new List<BagResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  BagResponse _elem2;
                  _elem2 = new BagResponse();
                  _elem2 = new BagResponse();
                  _elem2.Read(iprot);
                  EquipmentOnBody.Add(_elem2);
                }
                // Exactly Count elements must have been read before this point, or the next field
                // header would be read from the middle of list data.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ExchangePrice = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == Thrift.Protocol.TType.String) {
              InvestitureName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each element is one ReadI32: a header with Count 2 followed by 5 and 7 yields
                // Potential = [5, 7].
                Potential = new List<int>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  Potential.Add(iprot.ReadI32());
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids above 29 are skipped whole, payload included, so a sender with extra fields does
          // not break this reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // This pairs with ReadStructBegin at the top and is reached only through the Stop break.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Flagged fields go out in ascending id order, 1 through 29, whatever order the properties
    /// were set in; Read above dispatches by id, so it does not depend on this order.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralResponse");
      oprot.WriteStructBegin(struc);
      // The one TField is reused for all fields; every block overwrites Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Value-type fields need only their flag: an explicitly set General_id = 0 is sent, while an
      // untouched General_id is omitted.
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_instance_id) {
        field.Name = "general_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_instance_id);
        oprot.WriteFieldEnd();
      }
      // String fields need both tests, since a setter call with null raises the flag; an empty
      // string passes and is sent as an empty string.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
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
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      // Exp and UpgradeNeedExp are sent as independent I32 values; no relation between them is
      // checked on either side here.
      if (__isset.upgradeNeedExp) {
        field.Name = "upgradeNeedExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UpgradeNeedExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_type) {
        field.Name = "general_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.star_lvl) {
        field.Name = "star_lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Star_lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.soldiers_type) {
        field.Name = "soldiers_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Soldiers_type);
        oprot.WriteFieldEnd();
      }
      if (Category != null && __isset.category) {
        field.Name = "category";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Category);
        oprot.WriteFieldEnd();
      }
      if (Category_intro != null && __isset.category_intro) {
        field.Name = "category_intro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Category_intro);
        oprot.WriteFieldEnd();
      }
      if (Specialty != null && __isset.specialty) {
        field.Name = "specialty";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Specialty);
        oprot.WriteFieldEnd();
      }
      if (__isset.specialty_type) {
        field.Name = "specialty_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Specialty_type);
        oprot.WriteFieldEnd();
      }
      if (General_intro != null && __isset.general_intro) {
        field.Name = "general_intro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(General_intro);
        oprot.WriteFieldEnd();
      }
      if (TacticsName != null && __isset.tacticsName) {
        field.Name = "tacticsName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TacticsName);
        oprot.WriteFieldEnd();
      }
      if (Tactics_intro != null && __isset.tactics_intro) {
        field.Name = "tactics_intro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tactics_intro);
        oprot.WriteFieldEnd();
      }
      if (__isset.tactics_icon) {
        field.Name = "tactics_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Tactics_icon);
        oprot.WriteFieldEnd();
      }
      if (Short_desc != null && __isset.short_desc) {
        field.Name = "short_desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Short_desc);
        oprot.WriteFieldEnd();
      }
      if (__isset.attack_type) {
        field.Name = "attack_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attack_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.attack_type2) {
        field.Name = "attack_type2";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attack_type2);
        oprot.WriteFieldEnd();
      }
      if (__isset.cell) {
        field.Name = "cell";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Cell);
        oprot.WriteFieldEnd();
      }
      // For nested structs this code writes only the field header and end; BaseProp.Write writes
      // the struct body, including its own Stop marker, in between.
      if (BaseProp != null && __isset.baseProp) {
        field.Name = "baseProp";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        BaseProp.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // A null AdvProp is left out even when flagged, and a non-null one is sent whole through its
      // own Write.
      if (AdvProp != null && __isset.advProp) {
        field.Name = "advProp";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        AdvProp.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // GeneralPeirasmos.Write emits only the inner fields flagged on that object, so an attached
      // but empty GeneralPeirasmosResponse is sent as a struct holding just a Stop marker.
      if (GeneralPeirasmos != null && __isset.generalPeirasmos) {
        field.Name = "generalPeirasmos";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        GeneralPeirasmos.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The list header records element type Struct and the current Count, which the reader uses
      // as its loop bound. Changing the list during the foreach throws, and a null element throws
      // when its Write is called.
      if (EquipmentOnBody != null && __isset.equipmentOnBody) {
        field.Name = "equipmentOnBody";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, EquipmentOnBody.Count));
          foreach (BagResponse _iter3 in EquipmentOnBody)
          {
            // Each BagResponse writes its own struct body and Stop marker with no per-element
            // field header, which matches the per-element Read above.
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.exchangePrice) {
        field.Name = "exchangePrice";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ExchangePrice);
        oprot.WriteFieldEnd();
      }
      if (InvestitureName != null && __isset.investitureName) {
        field.Name = "investitureName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(InvestitureName);
        oprot.WriteFieldEnd();
      }
      // Potential goes out as a List of I32 with its Count: [5, 7] produces a header with count 2
      // followed by two WriteI32 calls, and an empty non-null list still sends a header with count
      // 0.
      if (Potential != null && __isset.potential) {
        field.Name = "potential";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Potential.Count));
          foreach (int _iter6 in Potential)
          {
            oprot.WriteI32(_iter6);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the receiving Read loop; WriteStructEnd then closes the
      // struct opened at the top.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
