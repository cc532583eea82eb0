/*
 * Transfers two collections over Thrift: a list of OrdnanceBagResponse items as field 1 and a
 * byte-keyed map of OrdnanceBusinessmanResponse values as field 2. Read builds each collection
 * from the count in its header and hands each struct element to that element's own Read. Write
 * mirrors this, emitting a header with the count and then each entry. Setters record assignment in
 * __isset, and Write includes a collection only when it is both flagged and non-null. The map
 * header's key type Byte and value type Struct must match what Read expects.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PlayerOrdnanceBagResponse : Thrift.Protocol.TBase {
    private List<OrdnanceBagResponse> _playerOrdnanceBag;
    /// <summary>
    /// Keys are single bytes, so the map can hold at most 256 distinct entries.
    /// </summary>
    private Dictionary<byte, OrdnanceBusinessmanResponse> _ordnanceBusinessman;

    [System.Serializable]
    public struct Isset {
      public bool playerOrdnanceBag;
      public bool ordnanceBusinessman;
    }

    public PlayerOrdnanceBagResponse() {
    }

    public List<OrdnanceBagResponse> PlayerOrdnanceBag {
      get {
        return _playerOrdnanceBag;
      }
      set {
        __isset.playerOrdnanceBag = true;
        this._playerOrdnanceBag = value;
      }
    }

    public Dictionary<byte, OrdnanceBusinessmanResponse> OrdnanceBusinessman {
      get {
        return _ordnanceBusinessman;
      }
      set {
        __isset.ordnanceBusinessman = true;
        this._ordnanceBusinessman = value;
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replaces any existing list. Elements are appended in stream order, so their
                // order survives a round trip.
                PlayerOrdnanceBag = new List<OrdnanceBagResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  OrdnanceBagResponse _elem2;
                  _elem2 = new OrdnanceBagResponse();
                  _elem2 = new OrdnanceBagResponse();
                  _elem2.Read(iprot);
                  PlayerOrdnanceBag.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces the old one. Each key is read before its value because
                // that is the order Write emits them in.
                OrdnanceBusinessman = new Dictionary<byte, OrdnanceBusinessmanResponse>();
                Thrift.Protocol.TMap _map3 = iprot.ReadMapBegin();
                for( int _i4 = 0; _i4 < _map3.Count; ++_i4)
                {
                  byte _key5;
                  OrdnanceBusinessmanResponse _val6;
                  _key5 = iprot.ReadByte();
                  _val6 = new OrdnanceBusinessmanResponse();
                  _val6.Read(iprot);
                  // The indexer is used rather than Add, so a key repeated in the stream keeps its
                  // last value instead of throwing. For example, entries (3,A) then (3,B) leave
                  // one entry, 3→B.
                  OrdnanceBusinessman[_key5] = _val6;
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerOrdnanceBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (PlayerOrdnanceBag != null && __isset.playerOrdnanceBag) {
        field.Name = "playerOrdnanceBag";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerOrdnanceBag.Count));
          foreach (OrdnanceBagResponse _iter7 in PlayerOrdnanceBag)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (OrdnanceBusinessman != null && __isset.ordnanceBusinessman) {
        field.Name = "ordnanceBusinessman";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header count is read from the dictionary before iteration, and the loop writes
          // exactly that many key/value pairs, so the map must not change while it is being
          // written.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, OrdnanceBusinessman.Count));
          // Entries go out in the dictionary's enumeration order. Read rebuilds the map by key, so
          // it does not depend on that order.
          foreach (byte _iter8 in OrdnanceBusinessman.Keys)
          {
            oprot.WriteByte(_iter8);
            OrdnanceBusinessman[_iter8].Write(oprot);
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
