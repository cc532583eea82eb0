/*
 * Carries a list of ConstructResponse records over a Thrift protocol. Read fills the list from
 * field 1, and Write sends it back under the same ID. Setting ConstructResponseList through its
 * property raises the Isset flag. Write sends the field only when that flag is set and the list is
 * non-null.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PlayerCityResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// Backing list for field 1. It stays null until the property setter or Read assigns it.
    /// </summary>
    private List<ConstructResponse> _constructResponseList;

    [System.Serializable]
    public struct Isset {
      public bool constructResponseList;
    }

    public PlayerCityResponse() {
    }

    public List<ConstructResponse> ConstructResponseList {
      get {
        return _constructResponseList;
      }
      set {
        __isset.constructResponseList = true;
        this._constructResponseList = value;
      }
    }


    /// <summary>
    /// Presence flags that Write checks. Read raises them only through the property setters, so a
    /// field missing from the input keeps whatever flag and value it had before.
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
                // A fresh list replaces any earlier one, so if field 1 arrived twice only the
                // second list would remain.
                ConstructResponseList = new List<ConstructResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header. Each element is a nested struct
                // that reads its own fields from the same protocol instance, and elements are
                // appended in wire order.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ConstructResponse _elem2;
                  _elem2 = new ConstructResponse();
                  _elem2 = new ConstructResponse();
                  _elem2.Read(iprot);
                  ConstructResponseList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 whose wire type is not List is skipped, which leaves the current list
              // untouched.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerCityResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both checks matter. Assigning null through the setter still raises the flag, and the null
      // test keeps Write from enumerating it. An empty list is still written, with a count of 0.
      if (ConstructResponseList != null && __isset.constructResponseList) {
        field.Name = "constructResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ConstructResponseList.Count));
          foreach (ConstructResponse _iter3 in ConstructResponseList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
