/*
 * Sends two byte-keyed property tables over Thrift: field 1 maps keys to ints and field 2 maps
 * keys to strings. Read rebuilds each table by reading a map header and then that many key/value
 * pairs, key first. Write emits the same header types and then the pairs in dictionary enumeration
 * order. Both value types are primitives, read and written directly with no nested structs. Each
 * table is written only when its setter has flagged it and it is non-null; an assigned but empty
 * table is still sent, with a count of 0.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PlayerPropertyResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// Byte keys allow at most 256 entries per table.
    /// </summary>
    private Dictionary<byte, int> _intProperties;
    private Dictionary<byte, string> _stringProperties;

    [System.Serializable]
    public struct Isset {
      public bool intProperties;
      public bool stringProperties;
    }

    public PlayerPropertyResponse() {
    }

    public Dictionary<byte, int> IntProperties {
      get {
        return _intProperties;
      }
      set {
        __isset.intProperties = true;
        this._intProperties = value;
      }
    }

    public Dictionary<byte, string> StringProperties {
      get {
        return _stringProperties;
      }
      set {
        __isset.stringProperties = true;
        this._stringProperties = value;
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
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Assigning through the setter replaces any earlier table and sets its flag before
                // entries are read, so a zero-count map leaves an empty, flagged dictionary.
                IntProperties = new Dictionary<byte, int>();
                Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  byte _key2;
                  int _val3;
                  _key2 = iprot.ReadByte();
                  _val3 = iprot.ReadI32();
                  // Indexer assignment means a duplicated key keeps the later value. For example,
                  // pairs (1,10) then (1,20) give one entry, 1→20.
                  IntProperties[_key2] = _val3;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                StringProperties = new Dictionary<byte, string>();
                Thrift.Protocol.TMap _map4 = iprot.ReadMapBegin();
                for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
                {
                  byte _key6;
                  string _val7;
                  // Key and value are read in the order Write emits them: one byte, then the
                  // string.
                  _key6 = iprot.ReadByte();
                  _val7 = iprot.ReadString();
                  StringProperties[_key6] = _val7;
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerPropertyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (IntProperties != null && __isset.intProperties) {
        field.Name = "intProperties";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares key type Byte, value type I32 and the count taken up front. The
          // loop must write exactly that many pairs, so the table must not change during Write.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, IntProperties.Count));
          foreach (byte _iter8 in IntProperties.Keys)
          {
            oprot.WriteByte(_iter8);
            oprot.WriteI32(IntProperties[_iter8]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (StringProperties != null && __isset.stringProperties) {
        field.Name = "stringProperties";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.String, StringProperties.Count));
          foreach (byte _iter9 in StringProperties.Keys)
          {
            oprot.WriteByte(_iter9);
            // Each value is looked up by the key currently being enumerated, which keeps every key
            // next to its own value in the output.
            oprot.WriteString(StringProperties[_iter9]);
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
