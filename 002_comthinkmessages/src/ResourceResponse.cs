/*
 * Describes one resource entry (two byte codes, a string and two ints) and serialises it as a
 * Thrift struct with field IDs 1 to 5. Setters mark presence. Write emits present fields in
 * ascending ID order, and Read dispatches on field ID, accepting a value only when its wire type
 * matches. ResourceListResponse and RollDiceResponse read and write instances back to back as list
 * elements, so Read must stop exactly at this struct's end for the next element to parse.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ResourceResponse : Thrift.Protocol.TBase {
    private byte _type;
    private string _resource;
    private int _num;
    private int _icon;
    private byte _trait;

    /// <summary>
    /// All flags are false at construction, and Write then emits only the Stop marker.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool resource;
      public bool num;
      public bool icon;
      public bool trait;
    }

    public ResourceResponse() {
    }

    public byte Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public string Resource {
      get {
        return _resource;
      }
      // Assigning null still sets the flag, but Write leaves out a null Resource.
      set {
        __isset.resource = true;
        this._resource = value;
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

    public int Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public byte Trait {
      get {
        return _trait;
      }
      set {
        __isset.trait = true;
        this._trait = value;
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
        switch (field.ID)
        {
          case 1:
            // Field 1 is accepted only as a Thrift Byte. Any other type under ID 1 is skipped, and
            // Type keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Resource = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, including nested structs or lists, so a peer sending
          // extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResourceResponse");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every field. Each block overwrites Name, Type and ID
      // before calling WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // A null string is left out entirely rather than written as an empty string.
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Resource);
        oprot.WriteFieldEnd();
      }
      if (__isset.num) {
        field.Name = "num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Num);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read. Without it, the reader would run on
      // into whatever data follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResourceResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Resource: ");
      // A null Resource appends nothing, so "Resource: " is followed directly by ",Num: ".
      __sb.Append(Resource);
      __sb.Append(",Num: ");
      __sb.Append(Num);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
