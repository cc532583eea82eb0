/*
 * Encodes one award entry as a Thrift struct with field IDs 1 to 3: an int id, a nested
 * ResourceResponse and a checked flag. Setters record presence in __isset. Read assigns through
 * those setters and hands field 2 to ResourceResponse.Read, and Write mirrors this, emitting only
 * the fields marked present. MorrowAwardListResponse reads and writes instances of this class as
 * list elements.
 */
namespace com.think.messages {

  [System.Serializable]
  public class MorrowAwardResponse : Thrift.Protocol.TBase {
    private int _award_id;
    private ResourceResponse _resource;
    private bool _isChecked;

    [System.Serializable]
    public struct Isset {
      public bool award_id;
      public bool resource;
      public bool isChecked;
    }

    public MorrowAwardResponse() {
    }

    public int Award_id {
      get {
        return _award_id;
      }
      set {
        __isset.award_id = true;
        this._award_id = value;
      }
    }

    public ResourceResponse Resource {
      get {
        return _resource;
      }
      set {
        __isset.resource = true;
        this._resource = value;
      }
    }

    public bool IsChecked {
      get {
        return _isChecked;
      }
      set {
        __isset.isChecked = true;
        this._isChecked = value;
      }
    }


    /// <summary>
    /// Tracks which fields were assigned. An IsChecked explicitly set to false still counts as
    /// present and is written, while an IsChecked never assigned is left out.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may arrive in any order. The loop ends only at the Stop marker, so a field absent
        // from the stream leaves its flag false.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new ResourceResponse is created for each read, so nested data is never merged
              // into a previously held object.
              Resource = new ResourceResponse();
              Resource.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsChecked = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped whole, so the fields that follow still decode correctly.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MorrowAwardResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.award_id) {
        field.Name = "award_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_id);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed: assigning null to Resource still sets its flag, and the null test
      // keeps Write from calling a method on a missing object.
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Resource.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.isChecked) {
        field.Name = "isChecked";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsChecked);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
