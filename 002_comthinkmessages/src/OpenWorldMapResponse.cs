/*
 * Transfers a clan id, a validity time and a map from int keys to int lists over Thrift, as field
 * IDs 1 to 3. Setters mark presence in __isset. Read decodes whatever fields arrive, assigning
 * through those setters, and Write emits only the marked fields, skipping the map when it is null.
 * The map is encoded as nested containers: a map header, then for each entry its key followed by a
 * complete list of ints. Read walks the same structure in the same order.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class OpenWorldMapResponse : Thrift.Protocol.TBase {
    private int _clanId;
    private int _validTime;
    /// <summary>
    /// Each key maps to its own List&lt;int&gt;. Write reads the Count of every value list, so no
    /// value may be null.
    /// </summary>
    private Dictionary<int, List<int>> _clanMapsMap;

    [System.Serializable]
    public struct Isset {
      public bool clanId;
      public bool validTime;
      public bool clanMapsMap;
    }

    public OpenWorldMapResponse() {
    }

    public int ClanId {
      get {
        return _clanId;
      }
      set {
        __isset.clanId = true;
        this._clanId = value;
      }
    }

    public int ValidTime {
      get {
        return _validTime;
      }
      set {
        __isset.validTime = true;
        this._validTime = value;
      }
    }

    public Dictionary<int, List<int>> ClanMapsMap {
      get {
        return _clanMapsMap;
      }
      set {
        __isset.clanMapsMap = true;
        this._clanMapsMap = value;
      }
    }


    /// <summary>
    /// Presence flags for the three fields. Read leaves the flag of any field absent from the
    /// message unchanged.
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
              ClanId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ValidTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces any previous one, so entries from earlier reads are
                // not merged in.
                ClanMapsMap = new Dictionary<int, List<int>>();
                Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  int _key2;
                  List<int> _val3;
                  // Within each entry the key is read before its value list, matching the
                  // key-then-list order that Write uses.
                  _key2 = iprot.ReadI32();
                  {
                    _val3 = new List<int>();
                    Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                    // The inner loop length comes from each list's own header, so entries may hold
                    // lists of different lengths, including zero.
                    for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                    {
                      int _elem6;
                      _elem6 = 0;
                      _elem6 = iprot.ReadI32();
                      _val3.Add(_elem6);
                    }
                    iprot.ReadListEnd();
                  }
                  // Because this uses indexer assignment, a key repeated in the stream keeps only
                  // its last list rather than throwing as Add would.
                  ClanMapsMap[_key2] = _val3;
                }
                iprot.ReadMapEnd();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OpenWorldMapResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.clanId) {
        field.Name = "clanId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ClanId);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTime) {
        field.Name = "validTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ValidTime);
        oprot.WriteFieldEnd();
      }
      if (ClanMapsMap != null && __isset.clanMapsMap) {
        field.Name = "clanMapsMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // Worked example: the map {5: [1, 2]} writes a map header (I32, List, 1), then 5, then a
          // list header (I32, 2), then 1 and 2.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.List, ClanMapsMap.Count));
          // Entries go out in Dictionary enumeration order, which is not defined to be sorted. The
          // reader rebuilds a dictionary, so it does not depend on that order.
          foreach (int _iter7 in ClanMapsMap.Keys)
          {
            oprot.WriteI32(_iter7);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, ClanMapsMap[_iter7].Count));
              foreach (int _iter8 in ClanMapsMap[_iter7])
              {
                oprot.WriteI32(_iter8);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
