/*
 * Two-field Thrift struct: an int under field id 1 and a string under id 2. Each property setter
 * also raises the matching __isset flag. Read decodes fields from a protocol through those
 * setters. Write encodes only the flagged fields, so a value that was never assigned or read is
 * left out of the output instead of being sent as its default.
 */
namespace com.think.messages {

  [System.Serializable]
  public class WorldCollectResponse : Thrift.Protocol.TBase {
    private int _mapID;
    private string _banner_name;

    [System.Serializable]
    public struct Isset {
      public bool mapID;
      public bool banner_name;
    }

    public WorldCollectResponse() {
    }

    public int MapID {
      get {
        return _mapID;
      }
      set {
        __isset.mapID = true;
        this._mapID = value;
      }
    }

    public string Banner_name {
      get {
        return _banner_name;
      }
      set {
        __isset.banner_name = true;
        this._banner_name = value;
      }
    }


    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      // The loop ends only at the Stop header. A field with an unknown id, or with a known id but
      // another wire type, is skipped whole and changes nothing. Fields missing from the input
      // keep their earlier values and flags.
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
              MapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Banner_name = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WorldCollectResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.mapID) {
        field.Name = "mapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MapID);
        oprot.WriteFieldEnd();
      }
      // Setting Banner_name to null still raises the flag, so the null test is what drops the
      // field instead of passing null to WriteString.
      if (Banner_name != null && __isset.banner_name) {
        field.Name = "banner_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Banner_name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
