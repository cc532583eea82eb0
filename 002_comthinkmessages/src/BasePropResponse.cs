/*
 * Carries six 32-bit integer values and converts them to and from a Thrift protocol stream. Every
 * property setter raises the matching flag in __isset. Write emits a field only when that flag is
 * raised, so a value never assigned is left off the wire instead of being sent as zero. Read
 * matches incoming fields by numeric ID 1 to 6 and assigns through the same setters, so the flags
 * come to mirror what arrived. It skips any field whose ID or type it does not expect.
 */
namespace com.think.messages {

  [System.Serializable]
  public class BasePropResponse : Thrift.Protocol.TBase {
    private int _power;
    private int _skill;
    private int _magic;
    private int _powerPotential;
    private int _skillPotential;
    private int _magicPotential;

    /// <summary>
    /// One flag per field. A new object has all of them false, so Write on it produces only the
    /// stop marker.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool power;
      public bool skill;
      public bool magic;
      public bool powerPotential;
      public bool skillPotential;
      public bool magicPotential;
    }

    public BasePropResponse() {
    }

    public int Power {
      get {
        return _power;
      }
      set {
        // The flag is raised before the value is stored and stays raised even when the value is 0;
        // only writing __isset directly can lower it again.
        __isset.power = true;
        this._power = value;
      }
    }

    public int Skill {
      get {
        return _skill;
      }
      set {
        __isset.skill = true;
        this._skill = value;
      }
    }

    public int Magic {
      get {
        return _magic;
      }
      set {
        __isset.magic = true;
        this._magic = value;
      }
    }

    public int PowerPotential {
      get {
        return _powerPotential;
      }
      set {
        __isset.powerPotential = true;
        this._powerPotential = value;
      }
    }

    public int SkillPotential {
      get {
        return _skillPotential;
      }
      set {
        __isset.skillPotential = true;
        this._skillPotential = value;
      }
    }

    public int MagicPotential {
      get {
        return _magicPotential;
      }
      set {
        __isset.magicPotential = true;
        this._magicPotential = value;
      }
    }


    /// <summary>
    /// Public so callers can inspect or reset presence; raising a flag without assigning the value
    /// makes Write send the default 0.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop ends only at a Stop field. A repeated ID simply overwrites the earlier value,
        // and fields absent from the stream keep whatever the object already held.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field with ID 1 but another wire type is skipped, leaving Power and its flag
            // unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Power = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Magic = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PowerPotential = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SkillPotential = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MagicPotential = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped so a sender with extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BasePropResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused. Each block below sets Name, Type and ID before WriteFieldBegin, so
      // no value carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.power) {
        field.Name = "power";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Power);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill) {
        field.Name = "skill";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill);
        oprot.WriteFieldEnd();
      }
      if (__isset.magic) {
        field.Name = "magic";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Magic);
        oprot.WriteFieldEnd();
      }
      if (__isset.powerPotential) {
        field.Name = "powerPotential";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PowerPotential);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillPotential) {
        field.Name = "skillPotential";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SkillPotential);
        oprot.WriteFieldEnd();
      }
      if (__isset.magicPotential) {
        field.Name = "magicPotential";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MagicPotential);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reading loop in Read; without it a reader would run on
      // into whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
