/*
 * Moves a dungeon-map summary between objects and a Thrift protocol: seven scalar values under IDs
 * 1 to 7 and a list of nested BossDungeonGeneralResponse structs under ID 8. Property setters mark
 * each value in __isset. Read dispatches on field ID and hands each list element its own Read call
 * on the same protocol. Write mirrors that by writing a list header and then asking each element
 * to Write itself. Only flagged values are written, and the string and list values must also be
 * non-null.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class BossDungeonGeneralListResponse : Thrift.Protocol.TBase {
    private int _dungeonId;
    private int _currentDungeonMapId;
    private string _currentDungeonMapName;
    private int _lastDungeonMapId;
    private int _nextDungeonMapId;
    private string _dropContent;
    private int _refeshGold;
    /// <summary>
    /// Held by reference: the getter returns this same list, so a caller adding to it changes what
    /// Write later sends without touching the flag.
    /// </summary>
    private List<BossDungeonGeneralResponse> _bossDungeonGeneralResponseList;

    [System.Serializable]
    public struct Isset {
      public bool dungeonId;
      public bool currentDungeonMapId;
      public bool currentDungeonMapName;
      public bool lastDungeonMapId;
      public bool nextDungeonMapId;
      public bool dropContent;
      public bool refeshGold;
      public bool bossDungeonGeneralResponseList;
    }

    public BossDungeonGeneralListResponse() {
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

    public int CurrentDungeonMapId {
      get {
        return _currentDungeonMapId;
      }
      set {
        __isset.currentDungeonMapId = true;
        this._currentDungeonMapId = value;
      }
    }

    public string CurrentDungeonMapName {
      get {
        return _currentDungeonMapName;
      }
      set {
        __isset.currentDungeonMapName = true;
        this._currentDungeonMapName = value;
      }
    }

    public int LastDungeonMapId {
      get {
        return _lastDungeonMapId;
      }
      set {
        __isset.lastDungeonMapId = true;
        this._lastDungeonMapId = value;
      }
    }

    public int NextDungeonMapId {
      get {
        return _nextDungeonMapId;
      }
      set {
        __isset.nextDungeonMapId = true;
        this._nextDungeonMapId = value;
      }
    }

    public string DropContent {
      get {
        return _dropContent;
      }
      set {
        __isset.dropContent = true;
        this._dropContent = value;
      }
    }

    public int RefeshGold {
      get {
        return _refeshGold;
      }
      set {
        __isset.refeshGold = true;
        this._refeshGold = value;
      }
    }

    public List<BossDungeonGeneralResponse> BossDungeonGeneralResponseList {
      get {
        return _bossDungeonGeneralResponseList;
      }
      set {
        __isset.bossDungeonGeneralResponseList = true;
        this._bossDungeonGeneralResponseList = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag here hides that value from Write while leaving the
    /// stored value in place.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      // Reads field headers until one has type Stop; IDs may come in any order, and a repeated ID
      // overwrites the earlier value.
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
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurrentDungeonMapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              CurrentDungeonMapName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LastDungeonMapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NextDungeonMapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              DropContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RefeshGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list is assigned before any element is read, so a second field 8 in the
                // same message replaces the first list rather than extending it; an empty wire
                // list still leaves a non-null, zero-length list marked present.
                BossDungeonGeneralResponseList = new List<BossDungeonGeneralResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The loop runs exactly the count given in the list header; for example, a header
                // of 3 reads three nested structs back to back from the same stream.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  BossDungeonGeneralResponse _elem2;
                  _elem2 = new BossDungeonGeneralResponse();
                  _elem2 = new BossDungeonGeneralResponse();
                  // Each element consumes its own fields and stop marker, leaving the stream at
                  // the next element or at the list end.
                  _elem2.Read(iprot);
                  BossDungeonGeneralResponseList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 8 that is not a list is skipped, leaving any earlier list and its flag
              // unchanged.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // IDs outside 1 to 8 are read past and discarded so the next header lines up.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossDungeonGeneralListResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused; each block rewrites Name, Type and ID before WriteFieldBegin, so
      // nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentDungeonMapId) {
        field.Name = "currentDungeonMapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentDungeonMapId);
        oprot.WriteFieldEnd();
      }
      // Strings need both the flag and a non-null value; a null set through the property is
      // flagged yet omitted, so a reader sees the field as absent.
      if (CurrentDungeonMapName != null && __isset.currentDungeonMapName) {
        field.Name = "currentDungeonMapName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrentDungeonMapName);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastDungeonMapId) {
        field.Name = "lastDungeonMapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LastDungeonMapId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nextDungeonMapId) {
        field.Name = "nextDungeonMapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NextDungeonMapId);
        oprot.WriteFieldEnd();
      }
      if (DropContent != null && __isset.dropContent) {
        field.Name = "dropContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DropContent);
        oprot.WriteFieldEnd();
      }
      if (__isset.refeshGold) {
        field.Name = "refeshGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RefeshGold);
        oprot.WriteFieldEnd();
      }
      // The same rule applies to the list: if it is flagged but null, the field is left out
      // entirely, while an empty list is written as a zero-count list.
      if (BossDungeonGeneralResponseList != null && __isset.bossDungeonGeneralResponseList) {
        field.Name = "bossDungeonGeneralResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // The header announces element type Struct and the current Count, so the list must not
          // change size until the loop finishes; Write is called on every element, so none may be
          // null.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BossDungeonGeneralResponseList.Count));
          foreach (BossDungeonGeneralResponse _iter3 in BossDungeonGeneralResponseList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // This stop marker is what ends the reader's outer loop; each element wrote its own stop
      // inside the list, so this one closes the outer struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
