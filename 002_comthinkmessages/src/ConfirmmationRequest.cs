/*
 * Carries a byte, a bool and an int, each optional, under Thrift field IDs 1 to 3. Setters raise
 * per-field flags in __isset; Write emits only flagged fields and then Stop, and Read restores
 * them through the setters.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ConfirmmationRequest : Thrift.Protocol.TBase {
    private byte _confirmType;
    private bool _isChecked;
    private int _uid;

    [System.Serializable]
    public struct Isset {
      public bool confirmType;
      public bool isChecked;
      public bool uid;
    }

    public ConfirmmationRequest() {
    }

    public byte ConfirmType {
      get {
        return _confirmType;
      }
      set {
        __isset.confirmType = true;
        this._confirmType = value;
      }
    }

    public bool IsChecked {
      get {
        return _isChecked;
      }
      set {
        __isset.isChecked = true;
        this._isChecked = value;
      }
    }

    public int Uid {
      get {
        return _uid;
      }
      set {
        __isset.uid = true;
        this._uid = value;
      }
    }


    /// <summary>
    /// Public, so callers can inspect which fields arrived after Read or clear a flag to leave a
    /// field out of the next Write.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Fields absent from the stream keep their previous values and flags. Unknown IDs and fields
    /// of the wrong wire type are skipped rather than read.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ConfirmType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 must arrive as Bool; any other wire type under ID 2 is skipped and IsChecked
            // stays as it was.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsChecked = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Uid = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ConfirmmationRequest");
      oprot.WriteStructBegin(struc);
      // The single TField is reused, with its name, type and ID rewritten in every block before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.confirmType) {
        field.Name = "confirmType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ConfirmType);
        oprot.WriteFieldEnd();
      }
      // The flag decides inclusion, not the value. IsChecked = false still writes field 2 carrying
      // false, while an IsChecked that was never assigned is left out entirely.
      if (__isset.isChecked) {
        field.Name = "isChecked";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsChecked);
        oprot.WriteFieldEnd();
      }
      if (__isset.uid) {
        field.Name = "uid";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Uid);
        oprot.WriteFieldEnd();
      }
      // Without this Stop marker the reader's loop would not find the end of the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
