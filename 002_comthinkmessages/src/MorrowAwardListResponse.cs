/*
 * Holds a checked count and a list of MorrowAwardResponse entries, and converts them to and from a
 * Thrift protocol stream. Each property setter marks its flag in __isset. Write emits only fields
 * whose flag is set, and for the list only when it is also non-null. Read assigns through those
 * same setters, so a decoded message writes back out with the same fields present. Each list
 * element is handled by MorrowAwardResponse's own Read and Write, so nesting is processed one
 * level at a time.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class MorrowAwardListResponse : Thrift.Protocol.TBase {
    private int _checkedNum;
    private List<MorrowAwardResponse> _resourceList;

    [System.Serializable]
    public struct Isset {
      public bool checkedNum;
      public bool resourceList;
    }

    public MorrowAwardListResponse() {
    }

    public int CheckedNum {
      get {
        return _checkedNum;
      }
      set {
        __isset.checkedNum = true;
        this._checkedNum = value;
      }
    }

    public List<MorrowAwardResponse> ResourceList {
      get {
        return _resourceList;
      }
      set {
        __isset.resourceList = true;
        this._resourceList = value;
      }
    }


    /// <summary>
    /// Presence flags that Write consults: an unset field is left out even though its getter
    /// returns the default 0 or null. Read never clears flags, so an instance reused for a second
    /// Read keeps any field missing from the new message.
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
              CheckedNum = iprot.ReadI32();
            } else { 
              // Skip consumes the whole value of the declared type, which keeps the stream aligned
              // when field 1 arrives with an unexpected type; CheckedNum keeps its previous value.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if field 2 appears twice only the
                // elements of its last occurrence remain.
                ResourceList = new List<MorrowAwardResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The loop runs for the count given in the list header. A count of 0 yields an
                // empty, non-null list that still has its flag set.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  MorrowAwardResponse _elem2;
                  _elem2 = new MorrowAwardResponse();
                  _elem2 = new MorrowAwardResponse();
                  _elem2.Read(iprot);
                  ResourceList.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MorrowAwardListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.checkedNum) {
        field.Name = "checkedNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CheckedNum);
        oprot.WriteFieldEnd();
      }
      // The header declares Struct elements and the list's current Count, and each element's Write
      // is called, so no element may be null.
      if (ResourceList != null && __isset.resourceList) {
        field.Name = "resourceList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ResourceList.Count));
          foreach (MorrowAwardResponse _iter3 in ResourceList)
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
