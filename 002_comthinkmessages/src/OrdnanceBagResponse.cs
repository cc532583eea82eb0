/*
 * Carries an instance id, a nested OrdnanceDetailResponse and a byte-keyed map of
 * OrdnanceBusinessmanResponse values over Thrift, as field IDs 1 to 3. Setters record presence in
 * __isset. Read decodes fields in arrival order through those setters and hands nested structs to
 * their own Read. Write emits only the fields that are marked and non-null, handing each nested
 * value to its own Write. The map is encoded as a header followed by alternating byte keys and
 * struct values, which Read consumes in the same pairs.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class OrdnanceBagResponse : Thrift.Protocol.TBase {
    private int _instanceId;
    private OrdnanceDetailResponse _ordnanceDetail;
    /// <summary>
    /// Keyed by a single byte, so at most 256 distinct keys can exist. Each value must be non-null,
    /// since Write calls into it.
    /// </summary>
    private Dictionary<byte, OrdnanceBusinessmanResponse> _ordnanceBusinessman;

    [System.Serializable]
    public struct Isset {
      public bool instanceId;
      public bool ordnanceDetail;
      public bool ordnanceBusinessman;
    }

    public OrdnanceBagResponse() {
    }

    public int InstanceId {
      get {
        return _instanceId;
      }
      set {
        __isset.instanceId = true;
        this._instanceId = value;
      }
    }

    public OrdnanceDetailResponse OrdnanceDetail {
      get {
        return _ordnanceDetail;
      }
      set {
        __isset.ordnanceDetail = true;
        this._ordnanceDetail = value;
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


    /// <summary>
    /// Presence flags. Assigning null to either reference property still sets its flag, which is
    /// why Write also tests for null.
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
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new detail object is created for each read, so data is never merged into a
              // previously held one.
              OrdnanceDetail = new OrdnanceDetailResponse();
              OrdnanceDetail.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Replaces any earlier map rather than merging entries into it.
                OrdnanceBusinessman = new Dictionary<byte, OrdnanceBusinessmanResponse>();
                Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  byte _key2;
                  OrdnanceBusinessmanResponse _val3;
                  // Each key must be consumed before its struct value, matching the order Write
                  // uses.
                  _key2 = iprot.ReadByte();
                  _val3 = new OrdnanceBusinessmanResponse();
                  _val3.Read(iprot);
                  // Indexer assignment lets a duplicated key overwrite the earlier value instead
                  // of throwing.
                  OrdnanceBusinessman[_key2] = _val3;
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OrdnanceBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (OrdnanceDetail != null && __isset.ordnanceDetail) {
        field.Name = "ordnanceDetail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        OrdnanceDetail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OrdnanceBusinessman != null && __isset.ordnanceBusinessman) {
        field.Name = "ordnanceBusinessman";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // Worked example: the map {2: x} writes a header (Byte, Struct, 1), then the byte 2,
          // then x's full struct including its Stop marker.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, OrdnanceBusinessman.Count));
          // Entry order follows Dictionary enumeration; the reader rebuilds a dictionary and does
          // not rely on it.
          foreach (byte _iter4 in OrdnanceBusinessman.Keys)
          {
            oprot.WriteByte(_iter4);
            OrdnanceBusinessman[_iter4].Write(oprot);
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
