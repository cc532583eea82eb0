/*
 * Describes an item with 18 fields and moves it over a Thrift protocol. The fields are nine ints,
 * three strings, three bools, a byte-to-int map and two nested message structs. Every setter flags
 * its field in __isset. Read loops over field headers until the stop marker, decodes fields 1 to
 * 18 through those setters, and skips unknown ids or mismatched wire types. Write emits the
 * flagged fields in id order. The map is rebuilt entry by entry, the two nested structs are read
 * and written by calling their own Read and Write on the same protocol, and reference-typed fields
 * are written only when flagged and non-null.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class ItemDetailResponse : Thrift.Protocol.TBase {
    private int _instanceID;
    private int _itemId;
    private int _type;
    /// <summary>
    /// The three string fields stay null until they are assigned or decoded.
    /// </summary>
    private string _goodsName;
    private int _iconID;
    private int _trait;
    private int _singleGoodsType;
    private int _requiredLevel;
    private int _intensifyLevel;
    private int _price;
    private string _description;
    private string _requiedVocation;
    private bool _isCanUse;
    private bool _isCanSellNpc;
    private bool _isUpgrade;
    /// <summary>
    /// Keys are single bytes, so the map holds at most 256 distinct entries.
    /// </summary>
    private Dictionary<byte, int> _attributeMap;
    /// <summary>
    /// Nested message objects. Read replaces each with a fresh instance whenever its field appears.
    /// </summary>
    private EquipWashBaseResponse _equipWashBase;
    private MaterialListResponse _material;

    /// <summary>
    /// Holds one flag per field, and all are false on a new instance, so it writes only the stop
    /// marker until properties are assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool instanceID;
      public bool itemId;
      public bool type;
      public bool goodsName;
      public bool iconID;
      public bool trait;
      public bool singleGoodsType;
      public bool requiredLevel;
      public bool intensifyLevel;
      public bool price;
      public bool description;
      public bool requiedVocation;
      public bool isCanUse;
      public bool isCanSellNpc;
      public bool isUpgrade;
      public bool attributeMap;
      public bool equipWashBase;
      public bool material;
    }

    public ItemDetailResponse() {
    }

    public int InstanceID {
      get {
        return _instanceID;
      }
      set {
        __isset.instanceID = true;
        this._instanceID = value;
      }
    }

    public int ItemId {
      get {
        return _itemId;
      }
      set {
        __isset.itemId = true;
        this._itemId = value;
      }
    }

    public int Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    /// <summary>
    /// Assigning null still sets the flag, but Write's null check then leaves field 4 out. The same
    /// holds for Description and RequiedVocation.
    /// </summary>
    public string GoodsName {
      get {
        return _goodsName;
      }
      set {
        __isset.goodsName = true;
        this._goodsName = value;
      }
    }

    public int IconID {
      get {
        return _iconID;
      }
      set {
        __isset.iconID = true;
        this._iconID = value;
      }
    }

    public int Trait {
      get {
        return _trait;
      }
      set {
        __isset.trait = true;
        this._trait = value;
      }
    }

    public int SingleGoodsType {
      get {
        return _singleGoodsType;
      }
      set {
        __isset.singleGoodsType = true;
        this._singleGoodsType = value;
      }
    }

    public int RequiredLevel {
      get {
        return _requiredLevel;
      }
      set {
        __isset.requiredLevel = true;
        this._requiredLevel = value;
      }
    }

    public int IntensifyLevel {
      get {
        return _intensifyLevel;
      }
      set {
        __isset.intensifyLevel = true;
        this._intensifyLevel = value;
      }
    }

    public int Price {
      get {
        return _price;
      }
      set {
        __isset.price = true;
        this._price = value;
      }
    }

    public string Description {
      get {
        return _description;
      }
      set {
        __isset.description = true;
        this._description = value;
      }
    }

    public string RequiedVocation {
      get {
        return _requiedVocation;
      }
      set {
        __isset.requiedVocation = true;
        this._requiedVocation = value;
      }
    }

    /// <summary>
    /// A flag set to false is still written, because Write checks only the isset flag for bools.
    /// </summary>
    public bool IsCanUse {
      get {
        return _isCanUse;
      }
      set {
        __isset.isCanUse = true;
        this._isCanUse = value;
      }
    }

    public bool IsCanSellNpc {
      get {
        return _isCanSellNpc;
      }
      set {
        __isset.isCanSellNpc = true;
        this._isCanSellNpc = value;
      }
    }

    public bool IsUpgrade {
      get {
        return _isUpgrade;
      }
      set {
        __isset.isUpgrade = true;
        this._isUpgrade = value;
      }
    }

    /// <summary>
    /// The setter keeps the caller's dictionary reference, so later edits to that dictionary are
    /// seen by Write.
    /// </summary>
    public Dictionary<byte, int> AttributeMap {
      get {
        return _attributeMap;
      }
      set {
        __isset.attributeMap = true;
        this._attributeMap = value;
      }
    }

    /// <summary>
    /// The setter stores the given nested object as is, and Write calls its Write when it is
    /// flagged and non-null.
    /// </summary>
    public EquipWashBaseResponse EquipWashBase {
      get {
        return _equipWashBase;
      }
      set {
        __isset.equipWashBase = true;
        this._equipWashBase = value;
      }
    }

    public MaterialListResponse Material {
      get {
        return _material;
      }
      set {
        __isset.material = true;
        this._material = value;
      }
    }


    /// <summary>
    /// A public struct field, so callers can clear a flag in place to drop that field from the next
    /// Write.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// A field that never appears keeps its previous value and flag, because nothing is reset
    /// before the loop.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Fields may arrive in any order, because dispatch is by field id and not by position.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // String fields 4, 11 and 12 are accepted only with the String wire type.
            if (field.Type == Thrift.Protocol.TType.String) {
              GoodsName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IconID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Trait = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SingleGoodsType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RequiredLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IntensifyLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Price = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.String) {
              RequiedVocation = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            // Bool fields 13 to 15 are accepted only with the Bool wire type, and anything else is
            // skipped.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanUse = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanSellNpc = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsUpgrade = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary is made each time field 16 appears, so a later map discards an
                // earlier one instead of merging with it.
                AttributeMap = new Dictionary<byte, int>();
                Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                // The loop runs for the header's entry count, and each entry is read as a byte key
                // followed by an I32 value.
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  byte _key2;
                  int _val3;
                  _key2 = iprot.ReadByte();
                  _val3 = iprot.ReadI32();
                  // This uses indexer assignment rather than Add, so a repeated key overwrites
                  // instead of throwing. For example, entries 1→10 then 1→20 leave {1: 20} with
                  // Count 1, although the header said 2.
                  AttributeMap[_key2] = _val3;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The nested object is created first and then decodes itself from the same protocol,
              // after which the outer loop continues with ReadFieldEnd.
              EquipWashBase = new EquipWashBaseResponse();
              EquipWashBase.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Field 18 follows the same pattern as field 17, using MaterialListResponse.
              Material = new MaterialListResponse();
              Material.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids outside 1 to 18 are skipped by their wire type.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ItemDetailResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and its Name, Type and ID are overwritten before each field is
      // written.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceID) {
        field.Name = "instanceID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceID);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId) {
        field.Name = "itemId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // The null check guards WriteString, because the flag is also set when null is assigned.
      if (GoodsName != null && __isset.goodsName) {
        field.Name = "goodsName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GoodsName);
        oprot.WriteFieldEnd();
      }
      if (__isset.iconID) {
        field.Name = "iconID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IconID);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Trait);
        oprot.WriteFieldEnd();
      }
      if (__isset.singleGoodsType) {
        field.Name = "singleGoodsType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SingleGoodsType);
        oprot.WriteFieldEnd();
      }
      if (__isset.requiredLevel) {
        field.Name = "requiredLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RequiredLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.intensifyLevel) {
        field.Name = "intensifyLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IntensifyLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.price) {
        field.Name = "price";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Price);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (RequiedVocation != null && __isset.requiedVocation) {
        field.Name = "requiedVocation";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RequiedVocation);
        oprot.WriteFieldEnd();
      }
      // Bools are written whenever they are flagged, so false values are sent too.
      if (__isset.isCanUse) {
        field.Name = "isCanUse";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanUse);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanSellNpc) {
        field.Name = "isCanSellNpc";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanSellNpc);
        oprot.WriteFieldEnd();
      }
      if (__isset.isUpgrade) {
        field.Name = "isUpgrade";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsUpgrade);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed, because the body reads AttributeMap.Count and enumerates its keys.
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Byte keys, I32 values and the entry count. For example, {3: 50, 7:
          // 12} writes count 2 and then 3, 50, 7, 12, in the dictionary's enumeration order.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttributeMap.Count));
          foreach (byte _iter4 in AttributeMap.Keys)
          {
            oprot.WriteByte(_iter4);
            // Each value is looked up by the key just written, so every key is followed directly
            // by its own value.
            oprot.WriteI32(AttributeMap[_iter4]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The nested struct writes its own fields and stop marker between this field's begin and end
      // calls.
      if (EquipWashBase != null && __isset.equipWashBase) {
        field.Name = "equipWashBase";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        EquipWashBase.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Material != null && __isset.material) {
        field.Name = "material";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        Material.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the reader's loop, including when no field was flagged.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
