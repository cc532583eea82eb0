/*
 * Wraps a list of MaterialResponse structs as Thrift field 1 and hands each element's decoding and
 * encoding to MaterialResponse.Read and Write.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class MaterialListResponse : Thrift.Protocol.TBase {
    private List<MaterialResponse> _materialList;

    [System.Serializable]
    public struct Isset {
      public bool materialList;
    }

    public MaterialListResponse() {
    }

    public List<MaterialResponse> MaterialList {
      get {
        return _materialList;
      }
      set {
        __isset.materialList = true;
        this._materialList = value;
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
                // Assigning through the property marks the list present and discards any list from
                // an earlier Read.
                MaterialList = new List<MaterialResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // Reads exactly the count in the list header; for example, a header of 3 yields
                // three MaterialResponse objects, each filled by its own Read in stream order.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  MaterialResponse _elem2;
                  _elem2 = new MaterialResponse();
                  _elem2 = new MaterialResponse();
                  _elem2.Read(iprot);
                  MaterialList.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MaterialListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Written only when set and non-null; an empty list still produces field 1 with a zero-count
      // header.
      if (MaterialList != null && __isset.materialList) {
        field.Name = "materialList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header's count matches the number of elements written, because Count is taken just
          // before the loop over the same list. Each element must be non-null.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, MaterialList.Count));
          foreach (MaterialResponse _iter3 in MaterialList)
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
