/*
 * Carries a list of BagResponse entries at field 1 and an integer ID at field 2, and moves them to
 * and from a Thrift stream. Setters mark __isset flags. Read decodes through those setters and
 * delegates each list entry to BagResponse.Read. Write emits only flagged, non-null fields and
 * delegates each entry to BagResponse.Write. Flags and values left from before a Read stay in
 * place when the stream lacks that field.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PacketInfoResponse : Thrift.Protocol.TBase {
    private List<BagResponse> _bags;
    private int _generalID;

    [System.Serializable]
    public struct Isset {
      public bool bags;
      public bool generalID;
    }

    public PacketInfoResponse() {
    }

    public List<BagResponse> Bags {
      get {
        return _bags;
      }
      set {
        __isset.bags = true;
        this._bags = value;
      }
    }

    public int GeneralID {
      get {
        return _generalID;
      }
      set {
        __isset.generalID = true;
        this._generalID = value;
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
                // Each time field 1 appears, a fresh list replaces the old one, so a second
                // occurrence discards earlier entries rather than appending to them.
                Bags = new List<BagResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header; entries are read in stream order,
                // and each one consumes its own nested struct up to its Stop marker.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  BagResponse _elem2;
                  _elem2 = new BagResponse();
                  _elem2 = new BagResponse();
                  _elem2.Read(iprot);
                  Bags.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralID = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PacketInfoResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Bags must be non-null to be written; an empty list still goes out, as a header with count
      // 0.
      if (Bags != null && __isset.bags) {
        field.Name = "bags";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count. The list must not change
          // during the foreach, and every entry must be non-null, because each entry writes
          // itself.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Bags.Count));
          foreach (BagResponse _iter3 in Bags)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.generalID) {
        field.Name = "generalID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
