/*
 * Carries award_id, dungeonId and dungeonMapID as i32 values plus a nested ResourceListResponse,
 * and converts them to and from a Thrift protocol stream. Setters raise flags in __isset; Read
 * assigns through them, creating a new ResourceListResponse and delegating to its Read for field
 * 4, and Write emits each flagged field in ID order, delegating field 4 to
 * ResourceListResponse.Write.
 */
namespace com.think.messages {

  [System.Serializable]
  public class AwardBoxRensponse : Thrift.Protocol.TBase {
    private int _award_id;
    private int _dungeonId;
    private int _dungeonMapID;
    private ResourceListResponse _resourceList;

    /// <summary>
    /// One flag per field, all false after construction, so a new instance writes only the Stop
    /// marker.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool award_id;
      public bool dungeonId;
      public bool dungeonMapID;
      public bool resourceList;
    }

    public AwardBoxRensponse() {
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

    public int DungeonId {
      get {
        return _dungeonId;
      }
      set {
        __isset.dungeonId = true;
        this._dungeonId = value;
      }
    }

    public int DungeonMapID {
      get {
        return _dungeonMapID;
      }
      set {
        __isset.dungeonMapID = true;
        this._dungeonMapID = value;
      }
    }

    public ResourceListResponse ResourceList {
      get {
        return _resourceList;
      }
      set {
        __isset.resourceList = true;
        this._resourceList = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Reads field headers until Stop; each known ID is accepted only with its expected wire type,
    /// e.g. field 4 must be a struct, and anything else is skipped without changing the property or
    /// its flag.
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
              Award_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // A new ResourceListResponse is created for every struct read, replacing rather than
            // updating any earlier instance.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ResourceList = new ResourceListResponse();
              ResourceList.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AwardBoxRensponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Int fields depend only on their flag, so a DungeonId set to 0 is written while an unset
      // one is not.
      if (__isset.award_id) {
        field.Name = "award_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      // The nested struct needs both a flag and a non-null reference; assigning null through the
      // setter raises the flag, and this check keeps Write from calling Write on null.
      if (ResourceList != null && __isset.resourceList) {
        field.Name = "resourceList";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        ResourceList.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
