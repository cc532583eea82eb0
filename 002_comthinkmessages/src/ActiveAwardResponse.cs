/*
 * Carries an id, a required_active count, a had_got flag and a list of ResourceResponse records,
 * and converts them to and from a Thrift protocol stream. Each property setter raises a matching
 * flag in __isset, Read assigns through those setters as fields arrive so the flags record which
 * ones were present, and Write emits only the flagged fields. The listAward field nests
 * ResourceResponse records, whose own Read and Write are called once per element.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class ActiveAwardResponse : Thrift.Protocol.TBase {
    private int _id;
    private int _required_active;
    private bool _had_got;
    private List<ResourceResponse> _listAward;

    /// <summary>
    /// One flag per field; a flag becomes true once its setter has run, even when the value equals
    /// the default, so an Id set to 0 is still written.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool required_active;
      public bool had_got;
      public bool listAward;
    }

    public ActiveAwardResponse() {
    }

    public int Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public int Required_active {
      get {
        return _required_active;
      }
      set {
        __isset.required_active = true;
        this._required_active = value;
      }
    }

    public bool Had_got {
      get {
        return _had_got;
      }
      set {
        __isset.had_got = true;
        this._had_got = value;
      }
    }

    public List<ResourceResponse> ListAward {
      get {
        return _listAward;
      }
      set {
        __isset.listAward = true;
        this._listAward = value;
      }
    }


    /// <summary>
    /// A public field rather than a property, so callers can clear a flag directly, e.g. __isset.id
    /// = false, to drop that field from the next Write.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads fields until the Stop marker; fields with unknown IDs or an unexpected wire type are
    /// skipped, and fields absent from the stream keep their previous values and flags, so a reused
    /// instance can carry old data.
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
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Required_active = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Had_got = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one; the header's Count decides how many
                // ResourceResponse elements are read, so a count of 0 leaves an empty list that is
                // still flagged.
                ListAward = new List<ResourceResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ResourceResponse _elem2;
                  _elem2 = new ResourceResponse();
                  _elem2 = new ResourceResponse();
                  _elem2.Read(iprot);
                  ListAward.Add(_elem2);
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
    /// Writes flagged fields in ID order and ends with a Stop marker, matching what Read expects;
    /// one TField is reused and refilled before each field.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActiveAwardResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.required_active) {
        field.Name = "required_active";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Required_active);
        oprot.WriteFieldEnd();
      }
      if (__isset.had_got) {
        field.Name = "had_got";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Had_got);
        oprot.WriteFieldEnd();
      }
      // A null list is left out even when flagged, since assigning null through the setter still
      // raises the flag.
      if (ListAward != null && __isset.listAward) {
        field.Name = "listAward";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header's element count is taken from ListAward.Count and must match the number of
          // elements the loop writes.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListAward.Count));
          foreach (ResourceResponse _iter3 in ListAward)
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
