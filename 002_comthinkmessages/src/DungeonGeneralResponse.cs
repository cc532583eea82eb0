/*
 * Pairs a general's id with an optional nested DungeonGeneralModelResponse and moves both to and
 * from a Thrift protocol. Setters raise the matching __isset flag, and Write emits only flagged
 * fields; the nested field must also be non-null. The nested struct is encoded and decoded by its
 * own Write and Read, between this struct's field markers.
 */
namespace com.think.messages {

  [System.Serializable]
  public class DungeonGeneralResponse : Thrift.Protocol.TBase {
    private int _general_id;
    private DungeonGeneralModelResponse _dungeonGeneralModelResponse;

    [System.Serializable]
    public struct Isset {
      public bool general_id;
      public bool dungeonGeneralModelResponse;
    }

    public DungeonGeneralResponse() {
    }

    public int General_id {
      get {
        return _general_id;
      }
      set {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public DungeonGeneralModelResponse DungeonGeneralModelResponse {
      get {
        return _dungeonGeneralModelResponse;
      }
      set {
        __isset.dungeonGeneralModelResponse = true;
        this._dungeonGeneralModelResponse = value;
      }
    }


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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Each occurrence of field 2 creates a new nested object, replacing any earlier one.
              // That object then fills itself from the stream, up to its own stop marker.
              DungeonGeneralModelResponse = new DungeonGeneralModelResponse();
              DungeonGeneralModelResponse.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonGeneralResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // Both the flag and a non-null value are needed here. Setting the property to null marks it
      // as present but writes nothing.
      if (DungeonGeneralModelResponse != null && __isset.dungeonGeneralModelResponse) {
        field.Name = "dungeonGeneralModelResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        DungeonGeneralModelResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
