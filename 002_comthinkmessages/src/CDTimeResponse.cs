/*
 * Carries three optional ints under field IDs 1 to 3 through a Thrift protocol. Setters flag each
 * value in __isset, and Read assigns through those setters while walking field headers up to the
 * stop marker. Write emits only flagged values, so a default 0 is sent only when it was assigned
 * explicitly.
 */
namespace com.think.messages {

  [System.Serializable]
  public class CDTimeResponse : Thrift.Protocol.TBase {
    private int _type;
    private int _cdTime;
    private int _color;

    /// <summary>
    /// Flags start false with the object; reading a field or assigning a property sets one, and
    /// nothing in this class clears it again.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool cdTime;
      public bool color;
    }

    public CDTimeResponse() {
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

    public int CdTime {
      get {
        return _cdTime;
      }
      set {
        __isset.cdTime = true;
        this._cdTime = value;
      }
    }

    public int Color {
      get {
        return _color;
      }
      set {
        __isset.color = true;
        this._color = value;
      }
    }


    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Loops until a Stop-typed header; fields may come in any order, and a repeated ID keeps
        // its last value.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CdTime = iprot.ReadI32();
            } else { 
              // A known ID arriving with a type other than I32 is skipped; for example, CdTime
              // sent as I64 leaves CdTime at 0 and unflagged.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Color = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CDTimeResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused; Name, Type and ID are all rewritten before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.cdTime) {
        field.Name = "cdTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CdTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.color) {
        field.Name = "color";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Color);
        oprot.WriteFieldEnd();
      }
      // Without this stop marker a reader would keep consuming whatever follows as further fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
