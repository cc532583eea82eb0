/*
 * Carries two ints, a string, a list of DungeonGeneralResponse structs and one nested
 * AwardBoxListRensponse struct, each optional, under Thrift IDs 1 to 5. Setters raise flags in
 * __isset. Write emits flagged fields in ID order, skips null references, and passes list elements
 * and the nested struct to their own Write. Read does the reverse: it creates a new object for
 * each element and for the nested struct, then calls its Read on the same protocol.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class DungeonGeneralListResponse : Thrift.Protocol.TBase {
    private int _dungeonID;
    private int _dungeonMapID;
    private string _dungeonName;
    /// <summary>
    /// The setters store both reference fields as given, without copying.
    /// </summary>
    private List<DungeonGeneralResponse> _dungeonGeneralResponseList;
    private AwardBoxListRensponse _awardBoxList;

    [System.Serializable]
    public struct Isset {
      public bool dungeonID;
      public bool dungeonMapID;
      public bool dungeonName;
      public bool dungeonGeneralResponseList;
      public bool awardBoxList;
    }

    public DungeonGeneralListResponse() {
    }

    public int DungeonID {
      get {
        return _dungeonID;
      }
      set {
        __isset.dungeonID = true;
        this._dungeonID = value;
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

    public string DungeonName {
      get {
        return _dungeonName;
      }
      set {
        __isset.dungeonName = true;
        this._dungeonName = value;
      }
    }

    public List<DungeonGeneralResponse> DungeonGeneralResponseList {
      get {
        return _dungeonGeneralResponseList;
      }
      set {
        __isset.dungeonGeneralResponseList = true;
        this._dungeonGeneralResponseList = value;
      }
    }

    public AwardBoxListRensponse AwardBoxList {
      get {
        return _awardBoxList;
      }
      set {
        __isset.awardBoxList = true;
        this._awardBoxList = value;
      }
    }


    /// <summary>
    /// Flags record assignment, not content. Assigning an empty list still flags field 4, and Write
    /// then sends a list header with count 0.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// State from before the call survives for any field the stream lacks; read into a new instance
    /// to avoid mixing two messages.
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
              DungeonID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              DungeonName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any previous one before the elements are read.
                DungeonGeneralResponseList = new List<DungeonGeneralResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // Reads exactly the count from the list header; a count of 3 calls
                // DungeonGeneralResponse.Read three times in sequence on the same protocol.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  DungeonGeneralResponse _elem2;
                  _elem2 = new DungeonGeneralResponse();
                  _elem2 = new DungeonGeneralResponse();
                  _elem2.Read(iprot);
                  DungeonGeneralResponseList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The nested struct is always a new instance, so an AwardBoxList object held before
              // this Read is replaced rather than changed.
              AwardBoxList = new AwardBoxListRensponse();
              AwardBoxList.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so the next field header is read from the right
          // position.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonGeneralListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeonID) {
        field.Name = "dungeonID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonID);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      if (DungeonName != null && __isset.dungeonName) {
        field.Name = "dungeonName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DungeonName);
        oprot.WriteFieldEnd();
      }
      // The list is written only when flagged and non-null, and each element must be non-null
      // because its Write is called directly.
      if (DungeonGeneralResponseList != null && __isset.dungeonGeneralResponseList) {
        field.Name = "dungeonGeneralResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DungeonGeneralResponseList.Count));
          foreach (DungeonGeneralResponse _iter3 in DungeonGeneralResponseList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The nested struct is written only when flagged and non-null, and it writes itself inside
      // field 5.
      if (AwardBoxList != null && __isset.awardBoxList) {
        field.Name = "awardBoxList";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        AwardBoxList.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes this struct for the reader's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
