/*
 * Carries up to eight scalar request values (a byte type, six ints and a bool) to and from a
 * Thrift protocol. Every property setter flags its field in __isset. Read assigns a value through
 * its setter whenever the field's ID and wire type match. Write emits only the flagged fields, in
 * ID order 1 to 8. No field is a reference type, so the flag alone controls output; a request can
 * send any subset of the eight values, and the receiver can tell which were supplied.
 */
namespace com.think.messages {

  [System.Serializable]
  public class PlayerOrdnanceRequest : Thrift.Protocol.TBase {
    private byte _type;
    private int _count;
    private int _instanceId;
    private int _targetId;
    private int _site;
    private bool _isAuto;
    private int _itemId;
    private int _num;

    /// <summary>
    /// One flag per field. Each flag is set by its property setter, including when Read assigns the
    /// value, and nothing in this class clears one.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool count;
      public bool instanceId;
      public bool targetId;
      public bool site;
      public bool isAuto;
      public bool itemId;
      public bool num;
    }

    public PlayerOrdnanceRequest() {
    }

    /// <summary>
    /// Assigning any value, including 0, marks the field as present for Write.
    /// </summary>
    public byte Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public int Count {
      get {
        return _count;
      }
      set {
        __isset.count = true;
        this._count = value;
      }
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

    public int TargetId {
      get {
        return _targetId;
      }
      set {
        __isset.targetId = true;
        this._targetId = value;
      }
    }

    public int Site {
      get {
        return _site;
      }
      set {
        __isset.site = true;
        this._site = value;
      }
    }

    /// <summary>
    /// A false IsAuto is still sent once assigned, because output depends on the flag and not on
    /// the value.
    /// </summary>
    public bool IsAuto {
      get {
        return _isAuto;
      }
      set {
        __isset.isAuto = true;
        this._isAuto = value;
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

    public int Num {
      get {
        return _num;
      }
      set {
        __isset.num = true;
        this._num = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Read only adds or overwrites values. A field missing from the stream keeps its prior value
    /// and flag, so reusing an instance for a second Read can carry values over from the first.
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
            // Each case checks the wire type before reading. For example, if field 1 arrives as
            // I32 instead of Byte, it is skipped whole and Type stays unchanged.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Count = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Site = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IsAuto is the only non-numeric field here and has its own wire type, Bool.
          case 6:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsAuto = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 8 are skipped, so extra fields from a peer are tolerated.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerOrdnanceRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in ID order. Each block's ID and type must match the corresponding Read
      // case, or the receiver will skip the value.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.count) {
        field.Name = "count";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetId) {
        field.Name = "targetId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.site) {
        field.Name = "site";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Site);
        oprot.WriteFieldEnd();
      }
      if (__isset.isAuto) {
        field.Name = "isAuto";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsAuto);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId) {
        field.Name = "itemId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.num) {
        field.Name = "num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Num);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field list, and it is what makes Read's loop exit.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
