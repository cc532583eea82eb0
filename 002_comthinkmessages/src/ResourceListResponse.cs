/*
 * Wraps a list of ResourceResponse records as a single-field Thrift struct. Assigning ListResponse
 * marks it present. Write emits the list only when it is present and non-null, writing a
 * struct-typed list header with the element count and then each element's own Write. Read builds a
 * new list by calling Read on fresh ResourceResponse objects in sequence.
 */
using System.Linq;
namespace com.think.messages {

  [System.Serializable]
  public class ResourceListResponse : Thrift.Protocol.TBase {
    private System.Collections.Generic.List<ResourceResponse> _listResponse;

    [System.Serializable]
    public struct Isset {
      public bool listResponse;
    }

    public ResourceListResponse() {
    }

    public System.Collections.Generic.List<ResourceResponse> ListResponse {
      get {
        return _listResponse;
      }
      set {
        __isset.listResponse = true;
        this._listResponse = value;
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
                // Replaces any earlier list instead of appending to it, so a repeated field 1
                // keeps only the last list.
                ListResponse = new System.Collections.Generic.List<ResourceResponse>();
                Thrift.Protocol.TList _list8 = iprot.ReadListBegin();
                // The element count comes from the list header. A header count of 0 gives an empty
                // list that is still marked present.
                for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                {
                  ResourceResponse _elem10;
                  _elem10 = new ResourceResponse();
                  _elem10 = new ResourceResponse();
                  _elem10.Read(iprot);
                  ListResponse.Add(_elem10);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResourceListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ListResponse != null && __isset.listResponse) {
        field.Name = "listResponse";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from ListResponse.Count before iterating, so the list must
          // not change during Write. A null element would throw when its Write is called.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListResponse.Count));
          foreach (ResourceResponse _iter11 in ListResponse)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResourceListResponse(");
      __sb.Append("ListResponse: ");
      // Appending a List goes through its ToString, which gives the type name rather than the
      // elements. A null list appends nothing.
      __sb.Append(ListResponse);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
