/*
 * Holds a target object id, a damage value, a one-byte damage kind, a 16-bit value and a list of
 * ints, and moves them over a Thrift protocol. Setters flag each field in __isset. Read decodes
 * field headers until the stop marker and fills matching fields through those setters, and Write
 * emits the flagged fields in id order 1 to 5. The list needs extra steps: Read rebuilds it from a
 * counted run of I32 values, and Write requires it to be both flagged and non-null.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class HarmTargetResponse : Thrift.Protocol.TBase {
    private int _targetObjectID;
    private int _damageHp;
    private byte _damageType;
    private short _targetDander;
    /// <summary>
    /// This is null until it is assigned or decoded, and Write leaves it out while it is null even
    /// if its flag is set.
    /// </summary>
    private List<int> _bufferList;

    [System.Serializable]
    public struct Isset {
      public bool targetObjectID;
      public bool damageHp;
      public bool damageType;
      public bool targetDander;
      public bool bufferList;
    }

    public HarmTargetResponse() {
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

    public int DamageHp {
      get {
        return _damageHp;
      }
      set {
        __isset.damageHp = true;
        this._damageHp = value;
      }
    }

    public byte DamageType {
      get {
        return _damageType;
      }
      set {
        __isset.damageType = true;
        this._damageType = value;
      }
    }

    public short TargetDander {
      get {
        return _targetDander;
      }
      set {
        __isset.targetDander = true;
        this._targetDander = value;
      }
    }

    /// <summary>
    /// The setter stores the caller's list reference itself, so later changes to that list show up
    /// in the next Write.
    /// </summary>
    public List<int> BufferList {
      get {
        return _bufferList;
      }
      set {
        __isset.bufferList = true;
        this._bufferList = value;
      }
    }


    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      // Fields may arrive in any order, because the switch dispatches on field id and not on
      // position.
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
              TargetObjectID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DamageHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              DamageType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 4 is decoded only as I16, matching the short stored in TargetDander.
          case 4:
            if (field.Type == Thrift.Protocol.TType.I16) {
              TargetDander = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list is made each time field 5 appears, so if the stream repeats the
                // field, the later list replaces the earlier one instead of adding to it.
                BufferList = new List<int>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header. For example, a header with count 3
                // followed by 7, 9 and 12 yields BufferList [7, 9, 12], and a count of 0 yields an
                // empty list whose flag is still set.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  int _elem2;
                  _elem2 = 0;
                  _elem2 = iprot.ReadI32();
                  BufferList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field ids are skipped by their wire type, so a message carrying extra fields
          // still decodes.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("HarmTargetResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.targetObjectID) {
        field.Name = "targetObjectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetObjectID);
        oprot.WriteFieldEnd();
      }
      if (__isset.damageHp) {
        field.Name = "damageHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DamageHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.damageType) {
        field.Name = "damageType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(DamageType);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetDander) {
        field.Name = "targetDander";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(TargetDander);
        oprot.WriteFieldEnd();
      }
      // Both checks matter: assigning null through the property still sets the flag, and the body
      // reads BufferList.Count.
      if (BufferList != null && __isset.bufferList) {
        field.Name = "bufferList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 elements and the current count, so the reader knows how many
          // values follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, BufferList.Count));
          foreach (int _iter3 in BufferList)
          {
            oprot.WriteI32(_iter3);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Without the stop marker, the reader's loop in Read would not end at this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
