/*
 * Carries a one-byte value and two strings under IDs 1 to 3 through a Thrift protocol. Each setter
 * flags its value in __isset, and Read walks field headers until the stop marker, assigning
 * through those setters. Write emits only flagged values and skips strings that are null.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ChatRequest : Thrift.Protocol.TBase {
    /// <summary>
    /// Sent with wire type Byte in both directions; Read accepts ID 1 only when its header says
    /// Byte.
    /// </summary>
    private byte _type;
    private string _name;
    private string _content;

    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool name;
      public bool content;
    }

    public ChatRequest() {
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


    /// <summary>
    /// Public and mutable: clearing a flag here omits that value from Write while the stored value
    /// stays.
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
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // If ID 2 appears twice, the later string wins, since each occurrence calls the setter
          // again.
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 to 3 are consumed and discarded, so the next ReadFieldBegin finds a
          // header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ChatRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // Needs both the flag and a non-null value: Name = null marks the field present, yet nothing
      // is written and a reader sees it as absent.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      // Terminates the struct so the reader's loop ends.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
