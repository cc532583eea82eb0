/*
 * Wraps one optional string, warningContent under field ID 1, and reads or writes it as a Thrift
 * struct. UIHintListResponse uses it as the element it reads and writes for each list item.
 */
namespace com.think.messages {

  [System.Serializable]
  public class UIHintResponse : Thrift.Protocol.TBase {
    private string _warningContent;

    [System.Serializable]
    public struct Isset {
      public bool warningContent;
    }

    public UIHintResponse() {
    }

    public string WarningContent {
      get {
        return _warningContent;
      }
      set {
        __isset.warningContent = true;
        this._warningContent = value;
      }
    }


    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop ends only at a stop marker. When read as a list element, this struct takes its
        // own fields and stop marker, leaving the stream at the next element.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field 1 of any type other than String is skipped, so on a new instance
            // WarningContent stays null and unflagged.
            if (field.Type == Thrift.Protocol.TType.String) {
              WarningContent = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UIHintResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Write needs both the flag and a non-null value, so a new instance, or one given null,
      // emits only the stop marker.
      if (WarningContent != null && __isset.warningContent) {
        field.Name = "warningContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(WarningContent);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
