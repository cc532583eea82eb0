/*
 * Encodes an int index and a string name as a Thrift struct with field IDs 1 and 2. Setters mark
 * presence in __isset. Read decodes whichever of these fields arrive, assigning through those
 * setters, and skips any others. Write emits the marked fields, leaving out Name when it is null.
 * OrdnanceBagResponse stores instances as map values.
 */
namespace com.think.messages {

  [System.Serializable]
  public class OrdnanceBusinessmanResponse : Thrift.Protocol.TBase {
    private int _index;
    private string _name;

    [System.Serializable]
    public struct Isset {
      public bool index;
      public bool name;
    }

    public OrdnanceBusinessmanResponse() {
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

    public string Name {
      get {
        return _name;
      }
      set {
        __isset.name = true;
        this._name = value;
      }
    }


    /// <summary>
    /// Assigning null to Name still sets its flag, which is why Write also checks for null before
    /// writing it.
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
              Index = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A name arriving with any other wire type is skipped, and Name keeps its previous
            // value.
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OrdnanceBusinessmanResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An Index explicitly set to 0 is written, while one never assigned is left out.
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      // An empty string is non-null, so it passes this check and is written as a zero-length
      // string.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
