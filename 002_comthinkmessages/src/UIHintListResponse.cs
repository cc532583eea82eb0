/*
 * Pairs an optional 32-bit award_id (ID 1) with an optional list of UIHintResponse structs (ID 2)
 * for transfer over a Thrift protocol. Read parses fields until the stop marker and builds the
 * list element by element through UIHintResponse.Read. Write mirrors this: it emits award_id when
 * flagged and the list when flagged and non-null, writing each element through
 * UIHintResponse.Write.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class UIHintListResponse : Thrift.Protocol.TBase {
    private int _award_id;
    private List<UIHintResponse> _uiHintList;

    [System.Serializable]
    public struct Isset {
      public bool award_id;
      public bool uiHintList;
    }

    public UIHintListResponse() {
    }

    public int Award_id {
      get {
        return _award_id;
      }
      set {
        __isset.award_id = true;
        this._award_id = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list itself, so items a caller adds after assignment are
    /// included in the next Write without touching the flag.
    /// </summary>
    public List<UIHintResponse> UiHintList {
      get {
        return _uiHintList;
      }
      set {
        __isset.uiHintList = true;
        this._uiHintList = value;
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                UiHintList = new List<UIHintResponse>();
                // The count in the list header drives the loop; a count of 0 leaves an empty list
                // whose flag is still set.
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  UIHintResponse _elem2;
                  _elem2 = new UIHintResponse();
                  _elem2 = new UIHintResponse();
                  _elem2.Read(iprot);
                  // Elements are added in stream order, so the list keeps the sender's order.
                  UiHintList.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UIHintListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.award_id) {
        field.Name = "award_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_id);
        oprot.WriteFieldEnd();
      }
      // Award_id can be written without the list and the list without Award_id; neither block
      // looks at the other's flag.
      if (UiHintList != null && __isset.uiHintList) {
        field.Name = "uiHintList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Example: a list of three hints produces a header of Struct elements with count 3, then
          // three nested structs, each ending with its own stop marker.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, UiHintList.Count));
          foreach (UIHintResponse _iter3 in UiHintList)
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
