/*
 * Carries answer_id, answer_content and answer_icon and converts them to and from a Thrift
 * protocol stream. Setters raise flags in __isset, Read fills the fields through those setters as
 * they arrive, and Write uses the flags to choose which fields to emit in ID order 1 to 3.
 */
namespace com.think.messages {

  [System.Serializable]
  public class Answer : Thrift.Protocol.TBase {
    private int _answer_id;
    private string _answer_content;
    private int _answer_icon;

    /// <summary>
    /// Flags are never cleared by this class; once a setter runs, the field is sent by every later
    /// Write unless a caller resets the flag.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool answer_id;
      public bool answer_content;
      public bool answer_icon;
    }

    public Answer() {
    }

    public int Answer_id {
      get {
        return _answer_id;
      }
      set {
        __isset.answer_id = true;
        this._answer_id = value;
      }
    }

    public string Answer_content {
      get {
        return _answer_content;
      }
      set {
        __isset.answer_content = true;
        this._answer_content = value;
      }
    }

    public int Answer_icon {
      get {
        return _answer_icon;
      }
      set {
        __isset.answer_icon = true;
        this._answer_icon = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Fields missing from the stream keep their prior values and flags, so reading into a reused
    /// Answer may mix old and new data; wrong-typed or unknown fields are skipped.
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
              Answer_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Answer_content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Answer_icon = iprot.ReadI32();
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

    /// <summary>
    /// Ends with WriteFieldStop so the reading side's loop finds its Stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Answer");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.answer_id) {
        field.Name = "answer_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Answer_id);
        oprot.WriteFieldEnd();
      }
      // Answer_content is written only when flagged and non-null, because a null assigned through
      // the setter still raises the flag.
      if (Answer_content != null && __isset.answer_content) {
        field.Name = "answer_content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Answer_content);
        oprot.WriteFieldEnd();
      }
      // Answer_icon has no null case and is written whenever flagged, including a value of 0.
      if (__isset.answer_icon) {
        field.Name = "answer_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Answer_icon);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
