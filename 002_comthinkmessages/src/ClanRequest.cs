/*
 * Holds seven optional values (a byte, four ints and two strings) and moves them to and from a
 * Thrift protocol stream. Each property setter raises a matching flag in __isset. Write emits only
 * the fields whose flag is set, and strings must also be non-null. Read fills the properties
 * through those same setters, so a round trip keeps the set or unset state of every field. Field
 * IDs 1 to 7 link Write's output to Read's switch cases and must stay the same on both sides.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ClanRequest : Thrift.Protocol.TBase {
    /// <summary>
    /// Backing fields start at C# defaults (0 or null), so a value alone cannot show whether it was
    /// ever assigned or received; __isset records that.
    /// </summary>
    private byte _type;
    private int _clan;
    private string _name;
    private string _content;
    private int _map_id;
    private int _point_id;
    private int _general_id;

    /// <summary>
    /// Holds one flag per field, named after it. A flag goes true on any assignment through its
    /// property, even of 0 or null, and nothing in this class sets it back to false.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool clan;
      public bool name;
      public bool content;
      public bool map_id;
      public bool point_id;
      public bool general_id;
    }

    public ClanRequest() {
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

    public int Clan {
      get {
        return _clan;
      }
      set {
        __isset.clan = true;
        this._clan = value;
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

    public string Content {
      get {
        return _content;
      }
      set {
        __isset.content = true;
        this._content = value;
      }
    }

    public int Map_id {
      get {
        return _map_id;
      }
      set {
        __isset.map_id = true;
        this._map_id = value;
      }
    }

    public int Point_id {
      get {
        return _point_id;
      }
      set {
        __isset.point_id = true;
        this._point_id = value;
      }
    }

    public int General_id {
      get {
        return _general_id;
      }
      set {
        __isset.general_id = true;
        this._general_id = value;
      }
    }


    /// <summary>
    /// This is a public struct field, so callers can read the flags after Read. They can also drop
    /// a field from the next Write by clearing its flag, e.g. __isset.name = false.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Read does not reset earlier state: a field missing from the stream keeps whatever value and
    /// flag the object already had. Read into a fresh instance when stale values matter.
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
              Type = iprot.ReadByte();
            } else { 
              // A known ID with an unexpected wire type is skipped rather than read, leaving the
              // property and its flag untouched; for example, field 1 arriving as I32 instead of
              // Byte leaves Type unset.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan = iprot.ReadI32();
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Map_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Point_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a stream carrying extra fields still parses and the
          // next field header is read from the right position.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanRequest");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field; each block overwrites Name, Type and ID
      // before WriteFieldBegin, so all three must be set in every block.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan) {
        field.Name = "clan";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan);
        oprot.WriteFieldEnd();
      }
      // Strings need both a set flag and a non-null value. Name = null raises the flag but the
      // field is omitted, so the reader ends up with Name null and its flag false.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.map_id) {
        field.Name = "map_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Map_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.point_id) {
        field.Name = "point_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Point_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is written unconditionally and is what ends the reader's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
