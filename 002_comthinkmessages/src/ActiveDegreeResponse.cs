/*
 * Carries a respType code, an active_degree number, a list of ActiveMsgResponse records, a list of
 * ActiveAwardResponse records and a single ActiveAwardResponse, and converts them to and from a
 * Thrift protocol stream. Setters raise per-field flags in __isset; Read assigns through those
 * setters as fields arrive, and Write emits just the flagged, non-null fields in ID order. Nested
 * records are handled by calling their own Read and Write, so their wire form sits inline inside
 * this struct's.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class ActiveDegreeResponse : Thrift.Protocol.TBase {
    private int _respType;
    private int _active_degree;
    private List<ActiveMsgResponse> _activeMsgResponseList;
    private List<ActiveAwardResponse> _activeAwardList;
    private ActiveAwardResponse _ActiveAwardResponse;

    /// <summary>
    /// Tracks which of the five fields have been assigned; all start false, so a freshly
    /// constructed instance writes nothing but the Stop marker.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool respType;
      public bool active_degree;
      public bool activeMsgResponseList;
      public bool activeAwardList;
      public bool ActiveAwardResponse;
    }

    public ActiveDegreeResponse() {
    }

    public int RespType {
      get {
        return _respType;
      }
      set {
        __isset.respType = true;
        this._respType = value;
      }
    }

    public int Active_degree {
      get {
        return _active_degree;
      }
      set {
        __isset.active_degree = true;
        this._active_degree = value;
      }
    }

    public List<ActiveMsgResponse> ActiveMsgResponseList {
      get {
        return _activeMsgResponseList;
      }
      set {
        __isset.activeMsgResponseList = true;
        this._activeMsgResponseList = value;
      }
    }

    public List<ActiveAwardResponse> ActiveAwardList {
      get {
        return _activeAwardList;
      }
      set {
        __isset.activeAwardList = true;
        this._activeAwardList = value;
      }
    }

    /// <summary>
    /// The property has the same name as its type; inside this class, new ActiveAwardResponse()
    /// still resolves to the type, as C# allows when a member and its type share a name.
    /// </summary>
    public ActiveAwardResponse ActiveAwardResponse {
      get {
        return _ActiveAwardResponse;
      }
      set {
        __isset.ActiveAwardResponse = true;
        this._ActiveAwardResponse = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Loops until a Stop field; a field whose ID is outside 1 to 5, or whose wire type differs
    /// from the expected one, is skipped whole, so extra fields from the sender do not break this
    /// reader.
    /// </summary>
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
              RespType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Active_degree = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each list field is rebuilt from scratch on read; elements come back in stream
                // order, and a header Count of 3 means exactly three ActiveMsgResponse.Read calls
                // on the same protocol.
                ActiveMsgResponseList = new List<ActiveMsgResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ActiveMsgResponse _elem2;
                  _elem2 = new ActiveMsgResponse();
                  _elem2 = new ActiveMsgResponse();
                  _elem2.Read(iprot);
                  ActiveMsgResponseList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ActiveAwardList = new List<ActiveAwardResponse>();
                Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  ActiveAwardResponse _elem5;
                  _elem5 = new ActiveAwardResponse();
                  _elem5 = new ActiveAwardResponse();
                  _elem5.Read(iprot);
                  ActiveAwardList.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Field 5 must arrive as a struct; a new instance is created before reading, so a
            // previous value is never merged with the incoming one.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ActiveAwardResponse = new ActiveAwardResponse();
              ActiveAwardResponse.Read(iprot);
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

    /// <summary>
    /// Writes fields in ID order 1 to 5 and ends with WriteFieldStop, which Read relies on to leave
    /// its loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActiveDegreeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.respType) {
        field.Name = "respType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RespType);
        oprot.WriteFieldEnd();
      }
      if (__isset.active_degree) {
        field.Name = "active_degree";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Active_degree);
        oprot.WriteFieldEnd();
      }
      // Flag and non-null are both required: a setter given null still raises the flag, and
      // reading Count on null would throw.
      if (ActiveMsgResponseList != null && __isset.activeMsgResponseList) {
        field.Name = "activeMsgResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ActiveMsgResponseList.Count));
          foreach (ActiveMsgResponse _iter6 in ActiveMsgResponseList)
          {
            _iter6.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ActiveAwardList != null && __isset.activeAwardList) {
        field.Name = "activeAwardList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and ActiveAwardList.Count items, so the loop must
          // write exactly that many.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ActiveAwardList.Count));
          foreach (ActiveAwardResponse _iter7 in ActiveAwardList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The nested record is written between WriteFieldBegin and WriteFieldEnd, so its own Stop
      // marker ends only the inner struct.
      if (ActiveAwardResponse != null && __isset.ActiveAwardResponse) {
        field.Name = "ActiveAwardResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        ActiveAwardResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
