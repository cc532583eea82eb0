/*
 * Describes one action record as nine fields and moves it through a Thrift protocol: two object
 * IDs, a skill ID and name, a byte, a 16-bit value, two ints, and a list of HarmTargetResponse
 * entries. Every setter raises its flag in __isset. Write emits only flagged fields, in ID order 1
 * to 9, and additionally requires SkillName and HarmTargetList to be non-null. Read loops over
 * incoming fields until the Stop marker, assigns through the setters and hands each list element
 * to HarmTargetResponse.Read on the same protocol. Fields absent from the stream keep whatever
 * value and flag the instance had before.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class FightActionResponse : Thrift.Protocol.TBase {
    private int _attackerObjectID;
    private int _targetObjectID;
    private int _skillID;
    private string _skillName;
    /// <summary>
    /// Stored as an unsigned byte, so it holds 0 to 255, and it is sent as a single value of the
    /// Byte wire type as field 5.
    /// </summary>
    private byte _attackerEffect;
    /// <summary>
    /// A 16-bit value, so it ranges from -32768 to 32767 and travels as I16.
    /// </summary>
    private short _attackerDander;
    private int _image;
    private int _skill_image;
    /// <summary>
    /// Null until assigned or read; Write omits the field while it is null, even if its flag is
    /// set.
    /// </summary>
    private List<HarmTargetResponse> _harmTargetList;

    /// <summary>
    /// One flag per field, and all start false, so a new instance writes an empty struct until
    /// something is assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool attackerObjectID;
      public bool targetObjectID;
      public bool skillID;
      public bool skillName;
      public bool attackerEffect;
      public bool attackerDander;
      public bool image;
      public bool skill_image;
      public bool harmTargetList;
    }

    public FightActionResponse() {
    }

    public int AttackerObjectID {
      get {
        return _attackerObjectID;
      }
      set {
        __isset.attackerObjectID = true;
        this._attackerObjectID = value;
      }
    }

    public int TargetObjectID {
      get {
        return _targetObjectID;
      }
      set {
        __isset.targetObjectID = true;
        this._targetObjectID = value;
      }
    }

    public int SkillID {
      get {
        return _skillID;
      }
      set {
        __isset.skillID = true;
        this._skillID = value;
      }
    }

    public string SkillName {
      get {
        return _skillName;
      }
      set {
        __isset.skillName = true;
        this._skillName = value;
      }
    }

    public byte AttackerEffect {
      get {
        return _attackerEffect;
      }
      set {
        __isset.attackerEffect = true;
        this._attackerEffect = value;
      }
    }

    public short AttackerDander {
      get {
        return _attackerDander;
      }
      set {
        __isset.attackerDander = true;
        this._attackerDander = value;
      }
    }

    public int Image {
      get {
        return _image;
      }
      set {
        __isset.image = true;
        this._image = value;
      }
    }

    public int Skill_image {
      get {
        return _skill_image;
      }
      set {
        __isset.skill_image = true;
        this._skill_image = value;
      }
    }

    /// <summary>
    /// The setter stores the list reference itself, so elements added to that list after assignment
    /// are also written.
    /// </summary>
    public List<HarmTargetResponse> HarmTargetList {
      get {
        return _harmTargetList;
      }
      set {
        __isset.harmTargetList = true;
        this._harmTargetList = value;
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
        // IDs 1 to 9 select a field. An unrecognized ID, or a known ID with a different wire type,
        // is skipped whole, so extra fields from a peer do not stop parsing.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerObjectID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetObjectID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SkillID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              SkillName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              AttackerEffect = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Only an I16 is accepted here. If a peer sends field 6 as I32, it is skipped rather
            // than narrowed, and AttackerDander keeps its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.I16) {
              AttackerDander = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill_image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so a Read does not append to a list read
                // before.
                HarmTargetList = new List<HarmTargetResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // Each iteration builds a HarmTargetResponse and lets it read itself from the same
                // protocol. With a header count of 3, three nested structs are consumed before
                // ReadListEnd.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  HarmTargetResponse _elem2;
                  _elem2 = new HarmTargetResponse();
                  _elem2 = new HarmTargetResponse();
                  _elem2.Read(iprot);
                  HarmTargetList.Add(_elem2);
                }
                iprot.ReadListEnd();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightActionResponse");
      oprot.WriteStructBegin(struc);
      // This one TField is reused for every field, with its Name, Type and ID overwritten before
      // each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.attackerObjectID) {
        field.Name = "attackerObjectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerObjectID);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetObjectID) {
        field.Name = "targetObjectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetObjectID);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillID) {
        field.Name = "skillID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SkillID);
        oprot.WriteFieldEnd();
      }
      // Setting SkillName to null still raises its flag, so this null check is what keeps a null
      // string out of WriteString.
      if (SkillName != null && __isset.skillName) {
        field.Name = "skillName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SkillName);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerEffect) {
        field.Name = "attackerEffect";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(AttackerEffect);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerDander) {
        field.Name = "attackerDander";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(AttackerDander);
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill_image) {
        field.Name = "skill_image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_image);
        oprot.WriteFieldEnd();
      }
      if (HarmTargetList != null && __isset.harmTargetList) {
        field.Name = "harmTargetList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the count, then each entry writes itself.
          // Every element must be non-null, since the loop calls Write on each one.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, HarmTargetList.Count));
          foreach (HarmTargetResponse _iter3 in HarmTargetList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the reader's field loop, matching the break on TType.Stop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
