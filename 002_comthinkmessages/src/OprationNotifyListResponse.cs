/*
 * Wraps a single list of OprationNotifyResponse entries as Thrift field 1. Read rebuilds the list
 * one element at a time through OprationNotifyResponse.Read. Write emits the list only when the
 * property was assigned and is non-null, and hands each element to OprationNotifyResponse.Write.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class OprationNotifyListResponse : Thrift.Protocol.TBase {
    private List<OprationNotifyResponse> _oprationNotifyList;

    [System.Serializable]
    public struct Isset {
      public bool oprationNotifyList;
    }

    public OprationNotifyListResponse() {
    }

    public List<OprationNotifyResponse> OprationNotifyList {
      get {
        return _oprationNotifyList;
      }
      set {
        __isset.oprationNotifyList = true;
        this._oprationNotifyList = value;
      }
    }


    /// <summary>
    /// There is only one flag. When it is false, Write produces an empty struct that contains just
    /// the Stop marker.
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replaces any existing list, so if field 1 appears twice only its last occurrence
                // is kept.
                OprationNotifyList = new List<OprationNotifyResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The count comes from the list header; each nested Read consumes one complete
                // element struct.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  OprationNotifyResponse _elem2;
                  _elem2 = new OprationNotifyResponse();
                  _elem2 = new OprationNotifyResponse();
                  _elem2.Read(iprot);
                  OprationNotifyList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 of any other type is skipped, leaving OprationNotifyList null if it was
              // never set before.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OprationNotifyListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (OprationNotifyList != null && __isset.oprationNotifyList) {
        field.Name = "oprationNotifyList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Each element's Write is called, so no element may be null. An empty list still writes
          // a header with count 0.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, OprationNotifyList.Count));
          foreach (OprationNotifyResponse _iter3 in OprationNotifyList)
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
