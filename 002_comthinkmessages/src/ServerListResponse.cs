/*
 * Carries two lists of ServerResponse entries, stored as field 1 and field 2, and converts them to
 * and from a Thrift protocol stream. Each list is written as a list header of type Struct plus its
 * count, followed by each ServerResponse writing itself. Read reverses this by building a new list
 * and letting each new ServerResponse read its own struct. Setters raise flags in __isset, and
 * Write emits a list only if it is both flagged and non-null.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class ServerListResponse : Thrift.Protocol.TBase {
    private List<ServerResponse> _hasLoginServerResponseList;
    private List<ServerResponse> _newServerResponseList;

    [System.Serializable]
    public struct Isset {
      public bool hasLoginServerResponseList;
      public bool newServerResponseList;
    }

    public ServerListResponse() {
    }

    public List<ServerResponse> HasLoginServerResponseList {
      get {
        return _hasLoginServerResponseList;
      }
      set {
        __isset.hasLoginServerResponseList = true;
        this._hasLoginServerResponseList = value;
      }
    }

    public List<ServerResponse> NewServerResponseList {
      get {
        return _newServerResponseList;
      }
      set {
        __isset.newServerResponseList = true;
        this._newServerResponseList = value;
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
          // A fresh list replaces any earlier one each time field 1 is seen. The loop runs exactly
          // the header's count, so a count of 3 reads three nested ServerResponse structs before
          // ReadListEnd.
          case 1:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                HasLoginServerResponseList = new List<ServerResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ServerResponse _elem2;
                  _elem2 = new ServerResponse();
                  _elem2 = new ServerResponse();
                  _elem2.Read(iprot);
                  HasLoginServerResponseList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 2 is handled the same way but fills NewServerResponseList. Either list may
          // arrive without the other.
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                NewServerResponseList = new List<ServerResponse>();
                Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  ServerResponse _elem5;
                  _elem5 = new ServerResponse();
                  _elem5 = new ServerResponse();
                  _elem5.Read(iprot);
                  NewServerResponseList.Add(_elem5);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServerListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A flagged but null list is skipped, while an empty list is sent as a header with count 0
      // and no elements.
      if (HasLoginServerResponseList != null && __isset.hasLoginServerResponseList) {
        field.Name = "hasLoginServerResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, HasLoginServerResponseList.Count));
          foreach (ServerResponse _iter6 in HasLoginServerResponseList)
          {
            _iter6.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (NewServerResponseList != null && __isset.newServerResponseList) {
        field.Name = "newServerResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Example: if NewServerResponseList holds one entry with only Server_id = 5 set, the
          // output is field 2, a Struct list header of count 1, then that entry's field 1 (I32 5)
          // and its own stop marker.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, NewServerResponseList.Count));
          foreach (ServerResponse _iter7 in NewServerResponseList)
          {
            _iter7.Write(oprot);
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
