/*
 * Holds three integer identifiers and a list of PersonsDungeonPlayersResponse entries, and
 * converts them to and from a Thrift stream. Property setters raise the matching __isset flag.
 * Read decodes through them and has each list entry read itself. Write sends flagged fields in ID
 * order and delegates each entry to its own Write. Only the list can be left out for being null;
 * the integers depend on their flags alone.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PersonsDungeonPlayersListResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// Field IDs 1 to 3 in both Read and Write map to these three integers in declaration order.
    /// </summary>
    private int _user_id;
    private int _dungeon_id;
    private int _dungeon_instance_id;
    private List<PersonsDungeonPlayersResponse> _listPlayer;

    [System.Serializable]
    public struct Isset {
      public bool user_id;
      public bool dungeon_id;
      public bool dungeon_instance_id;
      public bool listPlayer;
    }

    public PersonsDungeonPlayersListResponse() {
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

    public int Dungeon_id {
      get {
        return _dungeon_id;
      }
      set {
        __isset.dungeon_id = true;
        this._dungeon_id = value;
      }
    }

    public int Dungeon_instance_id {
      get {
        return _dungeon_instance_id;
      }
      set {
        __isset.dungeon_instance_id = true;
        this._dungeon_instance_id = value;
      }
    }

    public List<PersonsDungeonPlayersResponse> ListPlayer {
      get {
        return _listPlayer;
      }
      set {
        __isset.listPlayer = true;
        this._listPlayer = value;
      }
    }


    /// <summary>
    /// Flags persist across calls. Read sets flags for the fields it finds but does not clear the
    /// others, so a reused instance keeps earlier fields that the new stream lacks.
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
            // An ID-1 field that is not I32 is skipped, leaving User_id and its flag as they were.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list is built for each occurrence of field 4; e.g. a header with count 2
                // yields two entries, added in stream order.
                ListPlayer = new List<PersonsDungeonPlayersResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  PersonsDungeonPlayersResponse _elem2;
                  _elem2 = new PersonsDungeonPlayersResponse();
                  _elem2 = new PersonsDungeonPlayersResponse();
                  _elem2.Read(iprot);
                  ListPlayer.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PersonsDungeonPlayersListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // User_id = 0 assigned explicitly still writes ID 1 with the value 0; only never-assigned
      // integers are left out.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeon_id) {
        field.Name = "dungeon_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeon_instance_id) {
        field.Name = "dungeon_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_instance_id);
        oprot.WriteFieldEnd();
      }
      // A ListPlayer that is flagged but null is omitted entirely, so after a fresh Read the
      // receiver's ListPlayer stays null with its flag false.
      if (ListPlayer != null && __isset.listPlayer) {
        field.Name = "listPlayer";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // Elements are declared as Struct, and each one must be non-null. Modifying the list
          // during this foreach throws.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListPlayer.Count));
          foreach (PersonsDungeonPlayersResponse _iter3 in ListPlayer)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
