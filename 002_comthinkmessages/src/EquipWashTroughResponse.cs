/*
 * Represents a six-field record, five ints and one string, exchanged over a Thrift protocol.
 * Setters store the backing field and raise the matching flag in __isset. Write then emits only
 * the flagged fields, in ascending ID order 1 to 6, and ends with a Stop marker. Read accepts
 * fields in any order, assigns through the setters so received fields are flagged, and skips
 * anything with an unknown ID or an unexpected type. A fresh instance that is read and then
 * written back therefore forwards exactly the fields that arrived.
 */
namespace com.think.messages {

  [System.Serializable]
  public class EquipWashTroughResponse : Thrift.Protocol.TBase {
    private int _index;
    private int _attributeIndex;
    private int _curValue;
    private string _referenceValue;
    private int _color;
    private int _effect;

    /// <summary>
    /// One flag per field, all false after construction. These flags, not the values, decide what
    /// Write sends.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool index;
      public bool attributeIndex;
      public bool curValue;
      public bool referenceValue;
      public bool color;
      public bool effect;
    }

    public EquipWashTroughResponse() {
    }

    public int Index {
      get {
        return _index;
      }
      set {
        __isset.index = true;
        this._index = value;
      }
    }

    public int AttributeIndex {
      get {
        return _attributeIndex;
      }
      set {
        __isset.attributeIndex = true;
        this._attributeIndex = value;
      }
    }

    public int CurValue {
      get {
        return _curValue;
      }
      set {
        __isset.curValue = true;
        this._curValue = value;
      }
    }

    public string ReferenceValue {
      get {
        return _referenceValue;
      }
      set {
        // Setting null still raises the flag, but Write also checks for null, so a null
        // ReferenceValue is omitted rather than written.
        __isset.referenceValue = true;
        this._referenceValue = value;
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

    public int Effect {
      get {
        return _effect;
      }
      set {
        __isset.effect = true;
        this._effect = value;
      }
    }


    /// <summary>
    /// Public, so callers can see which fields a Read supplied, or clear a flag to suppress a field
    /// without touching its value.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // The field ID, not the name, identifies each value on the wire. A field 4 that arrives as
        // I32 instead of String is skipped, leaving ReferenceValue and its flag unchanged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Index = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttributeIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurValue = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              ReferenceValue = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Color = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Effect = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipWashTroughResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Its Name, Type and ID are overwritten
      // before each WriteFieldBegin, so all three must be set together in each block.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.attributeIndex) {
        field.Name = "attributeIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttributeIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.curValue) {
        field.Name = "curValue";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurValue);
        oprot.WriteFieldEnd();
      }
      // The ID and type written here must match case 4 in Read; changing either on one side only
      // makes the peer skip the value.
      if (ReferenceValue != null && __isset.referenceValue) {
        field.Name = "referenceValue";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ReferenceValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.color) {
        field.Name = "color";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Color);
        oprot.WriteFieldEnd();
      }
      if (__isset.effect) {
        field.Name = "effect";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Effect);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the peer's Read loop; without it the reader would carry on
      // into whatever bytes follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
