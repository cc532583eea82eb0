/*
 * Serializes four ints and one string, each optional, under Thrift IDs 1 to 5. Each setter raises
 * the matching flag in __isset. Write walks the fields in ID order and emits only flagged ones,
 * with a non-null check added for Desc. Read loops over incoming fields until Stop and assigns
 * them through the same setters. On a fresh instance, the flags after Read therefore show which
 * fields the stream held.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ConstructResponse : Thrift.Protocol.TBase {
    private int _constructType;
    private int _level;
    private string _desc;
    private int _needMoney;
    private int _cdTime;

    [System.Serializable]
    public struct Isset {
      public bool constructType;
      public bool level;
      public bool desc;
      public bool needMoney;
      public bool cdTime;
    }

    public ConstructResponse() {
    }

    public int ConstructType {
      get {
        return _constructType;
      }
      set {
        __isset.constructType = true;
        this._constructType = value;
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

    public string Desc {
      get {
        return _desc;
      }
      set {
        __isset.desc = true;
        this._desc = value;
      }
    }

    public int NeedMoney {
      get {
        return _needMoney;
      }
      set {
        __isset.needMoney = true;
        this._needMoney = value;
      }
    }

    public int CdTime {
      get {
        return _cdTime;
      }
      set {
        __isset.cdTime = true;
        this._cdTime = value;
      }
    }


    /// <summary>
    /// Flags are independent per field, so a partly filled object can be written; for example,
    /// setting only Level and Desc writes fields 2 and 3 and then Stop.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Read expects the protocol to be positioned at the start of a struct. It neither clears
    /// earlier values nor requires any field, so an empty struct leaves every property and flag as
    /// it was.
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
              ConstructType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Desc is taken only when the wire type is String; any other type under ID 3 is
            // skipped.
            if (field.Type == Thrift.Protocol.TType.String) {
              Desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedMoney = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CdTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown IDs keeps the stream aligned, because Skip consumes the whole value
          // of the given type.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ConstructResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused; each block rewrites its name, type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.constructType) {
        field.Name = "constructType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ConstructType);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      // Setting Desc = null leaves its flag true but omits field 3, so the receiver sees Desc as
      // absent.
      if (Desc != null && __isset.desc) {
        field.Name = "desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Desc);
        oprot.WriteFieldEnd();
      }
      // Int fields are written whenever flagged, including values of 0 or below.
      if (__isset.needMoney) {
        field.Name = "needMoney";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedMoney);
        oprot.WriteFieldEnd();
      }
      if (__isset.cdTime) {
        field.Name = "cdTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CdTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
