/*
 * Carries seven optional values under IDs 1 to 7 through a Thrift protocol: a byte, two ints, a
 * string, a 64-bit integer, another int and a second string. Setters record presence in __isset.
 * Read matches each incoming header's ID and wire type before assigning through those setters, and
 * Write emits flagged values in ID order followed by a stop marker. Strings are also left out when
 * null, so what appears on the wire can differ from the flags.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ChatResponse : Thrift.Protocol.TBase {
    private byte _chatType;
    private int _user_id;
    private int _icon;
    private string _content;
    /// <summary>
    /// 64-bit, read and written with the I64 wire type rather than I32 like the other numbers.
    /// </summary>
    private long _chatTime;
    private int _linkType;
    private string _linkText;

    /// <summary>
    /// One flag per value, all false on a new object; after Read, a fresh object flags exactly the
    /// fields that arrived with the expected types.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool chatType;
      public bool user_id;
      public bool icon;
      public bool content;
      public bool chatTime;
      public bool linkType;
      public bool linkText;
    }

    public ChatResponse() {
    }

    public byte ChatType {
      get {
        return _chatType;
      }
      set {
        __isset.chatType = true;
        this._chatType = value;
      }
    }

    public int User_id {
      get {
        return _user_id;
      }
      set {
        __isset.user_id = true;
        this._user_id = value;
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

    public string Content {
      get {
        return _content;
      }
      set {
        __isset.content = true;
        this._content = value;
      }
    }

    public long ChatTime {
      get {
        return _chatTime;
      }
      set {
        __isset.chatTime = true;
        this._chatTime = value;
      }
    }

    public int LinkType {
      get {
        return _linkType;
      }
      set {
        __isset.linkType = true;
        this._linkType = value;
      }
    }

    public string LinkText {
      get {
        return _linkText;
      }
      set {
        __isset.linkText = true;
        this._linkText = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag here drops that value from the next Write without
    /// resetting the stored value.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Reads headers until one has type Stop; order is free, and a repeated ID overwrites the
        // earlier value.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ChatType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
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
            // Field 5 must arrive as I64; for example, an I32 under ID 5 is skipped, leaving
            // ChatTime at 0 and unflagged.
            if (field.Type == Thrift.Protocol.TType.I64) {
              ChatTime = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LinkType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              LinkText = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unrecognised IDs are consumed by Skip so the stream stays aligned for the next
            // header.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ChatResponse");
      oprot.WriteStructBegin(struc);
      // One TField serves every block; each block rewrites Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.chatType) {
        field.Name = "chatType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ChatType);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      // String fields need the flag and a non-null value; Content set to null is flagged but not
      // written.
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      // A flagged ChatTime of 0 is still written; only the flag decides, not the value.
      if (__isset.chatTime) {
        field.Name = "chatTime";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(ChatTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.linkType) {
        field.Name = "linkType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LinkType);
        oprot.WriteFieldEnd();
      }
      // The same null rule as Content applies: LinkText must be non-null as well as flagged.
      if (LinkText != null && __isset.linkText) {
        field.Name = "linkText";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LinkText);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the reader's loop; without it the reader would treat the following
      // bytes as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
