/*
 * Wraps a list of DeletePlayerOrdnanceResponse structs as Thrift field 1. Each element is read
 * through that type's own Read and written through its own Write, and __isset records whether the
 * list was assigned.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class ListDeletePlayerOrdnanceResponse : Thrift.Protocol.TBase {
    private List<DeletePlayerOrdnanceResponse> _listOrdnance;

    [System.Serializable]
    public struct Isset {
      public bool listOrdnance;
    }

    public ListDeletePlayerOrdnanceResponse() {
    }

    public List<DeletePlayerOrdnanceResponse> ListOrdnance {
      get {
        return _listOrdnance;
      }
      set {
        __isset.listOrdnance = true;
        this._listOrdnance = value;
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
                // A fresh list replaces any earlier one, so a second Read does not append to the
                // first. The property setter also marks the field present, even when the list
                // header reports zero elements.
                ListOrdnance = new List<DeletePlayerOrdnanceResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header, and each element's Read must
                // consume exactly its own struct so the next one starts in the right place.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  DeletePlayerOrdnanceResponse _elem2;
                  _elem2 = new DeletePlayerOrdnanceResponse();
                  _elem2 = new DeletePlayerOrdnanceResponse();
                  _elem2.Read(iprot);
                  ListOrdnance.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ListDeletePlayerOrdnanceResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null list is omitted even if flagged; an empty list is written as a header with count 0.
      if (ListOrdnance != null && __isset.listOrdnance) {
        field.Name = "listOrdnance";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Elements are declared as TType.Struct, and the count is taken from the list before
          // iterating. Every element must be non-null, since its Write is called directly.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListOrdnance.Count));
          foreach (DeletePlayerOrdnanceResponse _iter3 in ListOrdnance)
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
