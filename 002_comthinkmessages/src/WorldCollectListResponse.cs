/*
 * Holds an optional 32-bit collectType (ID 1) and an optional list of WorldCollectResponse structs
 * (ID 2) and moves them through a Thrift protocol. Read takes fields until the stop marker and
 * builds the list by running WorldCollectResponse.Read once per declared element. Write emits
 * collectType when flagged and the list when flagged and non-null, writing each element through
 * its own Write.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class WorldCollectListResponse : Thrift.Protocol.TBase {
    private int _collectType;
    private List<WorldCollectResponse> _worldCollectList;

    [System.Serializable]
    public struct Isset {
      public bool collectType;
      public bool worldCollectList;
    }

    public WorldCollectListResponse() {
    }

    public int CollectType {
      get {
        return _collectType;
      }
      set {
        __isset.collectType = true;
        this._collectType = value;
      }
    }

    /// <summary>
    /// Replacing the list through the setter flags it. Editing the returned list in place needs no
    /// new assignment for the changes to be written.
    /// </summary>
    public List<WorldCollectResponse> WorldCollectList {
      get {
        return _worldCollectList;
      }
      set {
        __isset.worldCollectList = true;
        this._worldCollectList = value;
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
              CollectType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Assigned before the header is read, so the flag is set and any earlier list is
                // dropped even when the incoming list is empty.
                WorldCollectList = new List<WorldCollectResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The count from the list header bounds the loop. Each pass creates a new element
                // that reads one nested struct through to its stop marker.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  WorldCollectResponse _elem2;
                  _elem2 = new WorldCollectResponse();
                  _elem2 = new WorldCollectResponse();
                  _elem2.Read(iprot);
                  WorldCollectList.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WorldCollectListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.collectType) {
        field.Name = "collectType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CollectType);
        oprot.WriteFieldEnd();
      }
      // Example: CollectType = 2 with a two-element list writes field 1 carrying 2, then field 2
      // as a Struct list of count 2, followed by both elements' nested structs.
      if (WorldCollectList != null && __isset.worldCollectList) {
        field.Name = "worldCollectList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, WorldCollectList.Count));
          foreach (WorldCollectResponse _iter3 in WorldCollectList)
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
