/*
 * Holds eight values as a Thrift struct and converts it to and from a protocol: an id, a type
 * code, a name, an icon, a level, a property text, a required level and a consume amount. Setters
 * mark presence in __isset, Read assigns through those setters so presence reflects what arrived,
 * and Write emits only marked fields in ID order 1 to 8 followed by Stop. Read and Write must
 * agree on each ID and wire type, or a peer will skip the field.
 */
namespace com.think.messages {

  [System.Serializable]
  public class KnowledgeResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// The two string fields default to null and the six ints to 0; the Isset flags, not these
    /// values, decide what is sent.
    /// </summary>
    private int _id;
    private int _type;
    private string _name;
    private int _icon;
    private int _lvl;
    private string _propertyIntro;
    private int _requiredLevel;
    private int _consume;

    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool type;
      public bool name;
      public bool icon;
      public bool lvl;
      public bool propertyIntro;
      public bool requiredLevel;
      public bool consume;
    }

    public KnowledgeResponse() {
    }

    public int Id {
      get {
        return _id;
      }
      set {
        // Flag and value are set together, but the getter never consults the flag, so Id returns 0
        // both when never set and when set to 0.
        __isset.id = true;
        this._id = value;
      }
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

    public string Name {
      get {
        return _name;
      }
      set {
        __isset.name = true;
        this._name = value;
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

    public int Lvl {
      get {
        return _lvl;
      }
      set {
        __isset.lvl = true;
        this._lvl = value;
      }
    }

    public string PropertyIntro {
      get {
        return _propertyIntro;
      }
      set {
        __isset.propertyIntro = true;
        this._propertyIntro = value;
      }
    }

    public int RequiredLevel {
      get {
        return _requiredLevel;
      }
      set {
        __isset.requiredLevel = true;
        this._requiredLevel = value;
      }
    }

    public int Consume {
      get {
        return _consume;
      }
      set {
        __isset.consume = true;
        this._consume = value;
      }
    }


    /// <summary>
    /// Public mutable struct field; clearing a flag here suppresses that field in Write while the
    /// property keeps its value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Loops over field headers until Stop; values already on this instance persist for any ID the
    /// stream does not contain.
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
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 2 is read as an I32; if a peer sends it with another type, it is skipped, so
          // Type and __isset.type stay as they were.
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              PropertyIntro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RequiredLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by their wire type, which for containers and nested structs
          // consumes the whole value so the next header lines up.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Example: after only Id = 5 and Name = "a" are set, the output holds field 1 (I32 5), field 3
    /// (a string), then Stop, and the reader leaves the other six flags false.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KnowledgeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // Strings are written only when set and non-null; ints only need the flag.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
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
      if (__isset.lvl) {
        field.Name = "lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Lvl);
        oprot.WriteFieldEnd();
      }
      if (PropertyIntro != null && __isset.propertyIntro) {
        field.Name = "propertyIntro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PropertyIntro);
        oprot.WriteFieldEnd();
      }
      if (__isset.requiredLevel) {
        field.Name = "requiredLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RequiredLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume) {
        field.Name = "consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume);
        oprot.WriteFieldEnd();
      }
      // Stop ends the reader's loop, and WriteStructEnd closes the struct framing opened by
      // WriteStructBegin.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
