/*
 * Thrift struct of three fields: an int under id 1, a string under id 2 and an int under id 3.
 * Reading or assigning a property records it in __isset. Write checks those flags, not the values,
 * to decide which fields to emit, and ends with the stop header that Read's loop waits for.
 */
namespace com.think.messages {

  [System.Serializable]
  public class generalInfoResponse : Thrift.Protocol.TBase {
    private int _generalId;
    private string _generalName;
    private int _generalIcon;

    [System.Serializable]
    public struct Isset {
      public bool generalId;
      public bool generalName;
      public bool generalIcon;
    }

    public generalInfoResponse() {
    }

    public int GeneralId {
      get {
        return _generalId;
      }
      set {
        __isset.generalId = true;
        this._generalId = value;
      }
    }

    public string GeneralName {
      get {
        return _generalName;
      }
      set {
        __isset.generalName = true;
        this._generalName = value;
      }
    }

    public int GeneralIcon {
      get {
        return _generalIcon;
      }
      set {
        __isset.generalIcon = true;
        this._generalIcon = value;
      }
    }


    /// <summary>
    /// This is a public mutable field, so a caller can clear one flag in place
    /// (x.__isset.generalIcon = false). Write then omits that field while its value stays.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              GeneralName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Example: an id-3 header typed as a string goes to Skip, leaving GeneralIcon and its
          // flag as they were; Read never clears earlier values.
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralIcon = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("generalInfoResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every header. Each branch sets Name, Type and ID before
      // WriteFieldBegin, so nothing from the previous field carries over.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The flag decides, not the value: GeneralId = 0 is still written, while an id that was
      // never assigned or read is left out.
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      if (GeneralName != null && __isset.generalName) {
        field.Name = "generalName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GeneralName);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalIcon) {
        field.Name = "generalIcon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralIcon);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
