/*
 * Converts six optional fields to and from a Thrift protocol under IDs 1 to 6: skill_group_id,
 * strategyName, strategyIcon, lightType, consume_adam_war, and an attributeMap from byte keys to
 * 32-bit values. Each setter records presence in __isset. Read loops over incoming fields, checks
 * each wire type, assigns through the setters and builds the map pair by pair. Write emits flagged
 * fields in ID order, requires the string and the map also to be non-null, and ends with the stop
 * marker.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class UniqueSkillResponse : Thrift.Protocol.TBase {
    private int _skill_group_id;
    private string _strategyName;
    private int _strategyIcon;
    private int _lightType;
    private int _consume_adam_war;
    /// <summary>
    /// Keys are single bytes, so the map can hold at most 256 entries.
    /// </summary>
    private Dictionary<byte, int> _attributeMap;

    [System.Serializable]
    public struct Isset {
      public bool skill_group_id;
      public bool strategyName;
      public bool strategyIcon;
      public bool lightType;
      public bool consume_adam_war;
      public bool attributeMap;
    }

    public UniqueSkillResponse() {
    }

    public int Skill_group_id {
      get {
        return _skill_group_id;
      }
      set {
        __isset.skill_group_id = true;
        this._skill_group_id = value;
      }
    }

    public string StrategyName {
      get {
        return _strategyName;
      }
      set {
        __isset.strategyName = true;
        this._strategyName = value;
      }
    }

    public int StrategyIcon {
      get {
        return _strategyIcon;
      }
      set {
        __isset.strategyIcon = true;
        this._strategyIcon = value;
      }
    }

    public int LightType {
      get {
        return _lightType;
      }
      set {
        __isset.lightType = true;
        this._lightType = value;
      }
    }

    public int Consume_adam_war {
      get {
        return _consume_adam_war;
      }
      set {
        __isset.consume_adam_war = true;
        this._consume_adam_war = value;
      }
    }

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
    /// The flags for the string and the map can be true while the value is null, because each
    /// setter flags any assignment, including null.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may come in any order. Each case checks the declared wire type before reading, so
        // a mismatch, such as a String under ID 3, is skipped whole.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill_group_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              StrategyName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              StrategyIcon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LightType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_adam_war = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Each time field 6 arrives, a new dictionary replaces any earlier one, so if a
                // stream holds two map fields only the second is kept.
                AttributeMap = new Dictionary<byte, int>();
                Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                // The loop runs as many times as the header's count and reads the key, then the
                // value, for each pair; Write uses the same order.
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  byte _key2;
                  int _val3;
                  _key2 = iprot.ReadByte();
                  _val3 = iprot.ReadI32();
                  // Uses the indexer rather than Add, so a key repeated in the stream overwrites
                  // the earlier value instead of throwing. Pairs (2, 10) then (2, 15) leave one
                  // entry, 2 mapping to 15, and a Count of 1.
                  AttributeMap[_key2] = _val3;
                }
                iprot.ReadMapEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UniqueSkillResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: Skill_group_id = 4 with AttributeMap set to an empty dictionary produces field 1
      // carrying 4, then field 6 holding a map header with count 0, then the stop marker.
      if (__isset.skill_group_id) {
        field.Name = "skill_group_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_group_id);
        oprot.WriteFieldEnd();
      }
      // A null StrategyName is left out even when its flag is set.
      if (StrategyName != null && __isset.strategyName) {
        field.Name = "strategyName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StrategyName);
        oprot.WriteFieldEnd();
      }
      if (__isset.strategyIcon) {
        field.Name = "strategyIcon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StrategyIcon);
        oprot.WriteFieldEnd();
      }
      if (__isset.lightType) {
        field.Name = "lightType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LightType);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_adam_war) {
        field.Name = "consume_adam_war";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_adam_war);
        oprot.WriteFieldEnd();
      }
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The map header gives Byte keys, I32 values and the dictionary's Count, so a reader
          // knows how many key-value pairs follow.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttributeMap.Count));
          // Entries go out in the dictionary's enumeration order, key then value each time; Read
          // above does not depend on that order.
          foreach (byte _iter4 in AttributeMap.Keys)
          {
            oprot.WriteByte(_iter4);
            oprot.WriteI32(AttributeMap[_iter4]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
