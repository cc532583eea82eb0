/*
 * Carries a boolean flag, a page number and a list of PayAwardResponse entries over Thrift, as
 * field IDs 1, 2 and 3. Property setters record presence in __isset. Read decodes fields in
 * whatever order they arrive and sets them through those setters. Write emits them in ID order,
 * skipping any field never assigned and skipping the list when it is null. List elements are
 * decoded and encoded by PayAwardResponse's own Read and Write.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class OpenPayAwardResponse : Thrift.Protocol.TBase {
    private bool _flag;
    private int _pageNum;
    private List<PayAwardResponse> _openPayAwardList;

    [System.Serializable]
    public struct Isset {
      public bool flag;
      public bool pageNum;
      public bool openPayAwardList;
    }

    public OpenPayAwardResponse() {
    }

    public bool Flag {
      get {
        return _flag;
      }
      set {
        __isset.flag = true;
        this._flag = value;
      }
    }

    public int PageNum {
      get {
        return _pageNum;
      }
      set {
        __isset.pageNum = true;
        this._pageNum = value;
      }
    }

    public List<PayAwardResponse> OpenPayAwardList {
      get {
        return _openPayAwardList;
      }
      set {
        __isset.openPayAwardList = true;
        this._openPayAwardList = value;
      }
    }


    /// <summary>
    /// Presence flags that Write reads: a PageNum explicitly set to 0 is still written, while one
    /// never assigned is not.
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
            // The type check guards field 1: if it arrives with any type other than Bool, it is
            // skipped rather than misread, and Flag keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Flag = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PageNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replaces any earlier list instead of appending to it, so if field 3 appears
                // twice only its last occurrence is kept.
                OpenPayAwardList = new List<PayAwardResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header. For a header count of 3 the loop
                // runs three times, and each nested Read consumes one full struct up to its Stop
                // marker.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  PayAwardResponse _elem2;
                  _elem2 = new PayAwardResponse();
                  _elem2 = new PayAwardResponse();
                  _elem2.Read(iprot);
                  OpenPayAwardList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 3 that is not a List is skipped whole, leaving OpenPayAwardList as it was.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OpenPayAwardResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.flag) {
        field.Name = "flag";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Flag);
        oprot.WriteFieldEnd();
      }
      if (__isset.pageNum) {
        field.Name = "pageNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PageNum);
        oprot.WriteFieldEnd();
      }
      // The header declares Struct elements and the current Count, so the list must not change
      // between here and the loop, and no element may be null.
      if (OpenPayAwardList != null && __isset.openPayAwardList) {
        field.Name = "openPayAwardList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, OpenPayAwardList.Count));
          foreach (PayAwardResponse _iter3 in OpenPayAwardList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct; the reading side depends on it to leave its field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
