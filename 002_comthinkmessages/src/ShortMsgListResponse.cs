/*
 * Carries one optional list of ShortMsgResponse structs, under field ID 1, across a Thrift
 * protocol. The property setter records presence in __isset. Read fills the list by handing each
 * element to ShortMsgResponse.Read. Write emits the list only when it is both flagged and
 * non-null, then writes the stop marker.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class ShortMsgListResponse : Thrift.Protocol.TBase {
    private List<ShortMsgResponse> _shortMsgResponseList;

    [System.Serializable]
    public struct Isset {
      public bool shortMsgResponseList;
    }

    public ShortMsgListResponse() {
    }

    public List<ShortMsgResponse> ShortMsgResponseList {
      get {
        return _shortMsgResponseList;
      }
      set {
        __isset.shortMsgResponseList = true;
        this._shortMsgResponseList = value;
      }
    }


    /// <summary>
    /// A public mutable struct field, so a flag can be cleared directly; clearing
    /// shortMsgResponseList makes Write omit the list while the reference stays in place.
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
                // Each time field 1 arrives, a fresh list is assigned through the property. This
                // sets the presence flag even for a zero-length list and drops any list from an
                // earlier occurrence.
                ShortMsgResponseList = new List<ShortMsgResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ShortMsgResponse _elem2;
                  _elem2 = new ShortMsgResponse();
                  _elem2 = new ShortMsgResponse();
                  // Each element reads its own nested struct, up to and including its stop marker,
                  // before the loop moves to the next one.
                  _elem2.Read(iprot);
                  ShortMsgResponseList.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ShortMsgListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both checks matter: a null assigned through the setter is flagged yet skipped here, while
      // an empty list is still written with a count of 0.
      if (ShortMsgResponseList != null && __isset.shortMsgResponseList) {
        field.Name = "shortMsgResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ShortMsgResponseList.Count));
          foreach (ShortMsgResponse _iter3 in ShortMsgResponseList)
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
