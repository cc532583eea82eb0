/*
 * Carries a dungeon map view and moves it to and from a Thrift protocol. The view holds the
 * current dungeon's id, name and image, neighbouring dungeon ids, and a list of
 * DungeonModelResponse entries. Setters raise the matching __isset flag, Read assigns through
 * them, and Write emits only flagged fields; the name and the list must also be non-null. List
 * entries are handled by DungeonModelResponse's own Read and Write, which in turn handle their
 * nested resource struct.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class DungeonMapResponse : Thrift.Protocol.TBase {
    private int _currentDungeonId;
    /// <summary>
    /// Read matches field 2 by ID and wire type only. The name string that Write passes with it
    /// plays no part in decoding here.
    /// </summary>
    private string _currentDungeoNname;
    private int _dungeonImageID;
    private int _lastDungeonId;
    private int _nextDungeonId;
    /// <summary>
    /// This list is null until it is assigned or read. Write leaves the field out while it is null.
    /// </summary>
    private List<DungeonModelResponse> _dungeonModelResponseList;

    [System.Serializable]
    public struct Isset {
      public bool currentDungeonId;
      public bool currentDungeoNname;
      public bool dungeonImageID;
      public bool lastDungeonId;
      public bool nextDungeonId;
      public bool dungeonModelResponseList;
    }

    public DungeonMapResponse() {
    }

    public int CurrentDungeonId {
      get {
        return _currentDungeonId;
      }
      set {
        __isset.currentDungeonId = true;
        this._currentDungeonId = value;
      }
    }

    public string CurrentDungeoNname {
      get {
        return _currentDungeoNname;
      }
      set {
        __isset.currentDungeoNname = true;
        this._currentDungeoNname = value;
      }
    }

    public int DungeonImageID {
      get {
        return _dungeonImageID;
      }
      set {
        __isset.dungeonImageID = true;
        this._dungeonImageID = value;
      }
    }

    public int LastDungeonId {
      get {
        return _lastDungeonId;
      }
      set {
        __isset.lastDungeonId = true;
        this._lastDungeonId = value;
      }
    }

    public int NextDungeonId {
      get {
        return _nextDungeonId;
      }
      set {
        __isset.nextDungeonId = true;
        this._nextDungeonId = value;
      }
    }

    /// <summary>
    /// The setter keeps the caller's list reference. Entries added to that list after assignment
    /// are included when Write runs.
    /// </summary>
    public List<DungeonModelResponse> DungeonModelResponseList {
      get {
        return _dungeonModelResponseList;
      }
      set {
        __isset.dungeonModelResponseList = true;
        this._dungeonModelResponseList = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Read processes fields until the stop marker. A field with an unknown ID or an unexpected
    /// wire type is skipped whole, leaving the matching property and flag as they were.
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
              CurrentDungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              CurrentDungeoNname = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonImageID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LastDungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NextDungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one instead of being appended to. A count of 0
                // gives an empty list that still counts as set.
                DungeonModelResponseList = new List<DungeonModelResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The loop runs for the count in the list header. For example, a count of 5 reads
                // five DungeonModelResponse structs in order.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  DungeonModelResponse _elem2;
                  _elem2 = new DungeonModelResponse();
                  _elem2 = new DungeonModelResponse();
                  _elem2.Read(iprot);
                  DungeonModelResponseList.Add(_elem2);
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

    /// <summary>
    /// Write emits fields 1 to 6 in order, each only when flagged, and closes with the stop marker.
    /// The single TField is reused, so each block sets Name, Type and ID together.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonMapResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.currentDungeonId) {
        field.Name = "currentDungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentDungeonId);
        oprot.WriteFieldEnd();
      }
      // The flag records that the field was assigned, and the null test leaves out a name that was
      // assigned null.
      if (CurrentDungeoNname != null && __isset.currentDungeoNname) {
        field.Name = "currentDungeoNname";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrentDungeoNname);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonImageID) {
        field.Name = "dungeonImageID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonImageID);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastDungeonId) {
        field.Name = "lastDungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LastDungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nextDungeonId) {
        field.Name = "nextDungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NextDungeonId);
        oprot.WriteFieldEnd();
      }
      if (DungeonModelResponseList != null && __isset.dungeonModelResponseList) {
        field.Name = "dungeonModelResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type Struct and the list's Count. The reader uses that
          // count as its loop bound, and each entry then writes its own struct.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DungeonModelResponseList.Count));
          foreach (DungeonModelResponse _iter3 in DungeonModelResponseList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // This marker closes the field sequence so the reader's loop stops here.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
