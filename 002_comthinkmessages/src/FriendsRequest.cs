/*
 * Serialises a four-field message (a byte, an int and two strings) through a Thrift protocol and
 * rebuilds it from one. Each property setter marks its __isset flag. Write checks those flags to
 * decide which of fields 1 to 4 to emit, always in id order and closed with a Stop marker. Read
 * walks incoming fields in whatever order they arrive, dispatches on id and assigns through the
 * same setters, so the flags stay in step with the data.
 */
namespace com.think.messages {

  [System.Serializable]
  public class FriendsRequest : Thrift.Protocol.TBase {
    /// <summary>
    /// Reading these never depends on the flags, so an unset field simply reads as its default, 0
    /// or null.
    /// </summary>
    private byte _type;
    private int _user_id;
    private string _userName;
    private string _content;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool user_id;
      public bool userName;
      public bool content;
    }

    public FriendsRequest() {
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

    public int User_id {
      get {
        return _user_id;
      }
      set {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public string UserName {
      get {
        return _userName;
      }
      set {
        __isset.userName = true;
        this._userName = value;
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


    public Isset __isset;

    /// <summary>
    /// Read does not reset the object first: a field absent from the input keeps its earlier value
    /// and flag, so reusing an instance can carry old data into the next message.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is by id, so arrival order does not matter; unknown ids fall to default and are
        // skipped along with their whole payload.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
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
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendsRequest");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field; each block sets Name, Type and ID before
      // WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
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
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      // Content is emitted only when it is both flagged and non-null; an empty string passes both
      // tests and is written as an empty string.
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
