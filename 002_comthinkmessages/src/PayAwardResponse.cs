/*
 * Bundles a reply of seven fields (integers, two strings and a list of generalInfoResponse
 * structs) with their Thrift encoding. Each setter marks __isset. Read walks the field headers,
 * stores values of the matching type through the setters and hands each list entry to
 * generalInfoResponse.Read. Write emits flagged fields in ID order 1 to 7, skips null strings and
 * a null list, and ends with a Stop marker. The field IDs in Read and Write must stay paired with
 * the peer's schema.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PayAwardResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// Backing stores. Write reads each one only when its matching __isset flag is true, so
    /// defaults such as 0 or null never go out unassigned.
    /// </summary>
    private int _awardId;
    private string _desc;
    private string _awardInfo;
    private int _curGold;
    private int _maxGold;
    private int _getState;
    private List<generalInfoResponse> _payAwardList;

    /// <summary>
    /// One flag per field, named after it. Setting a property is the only place in this class that
    /// turns a flag on, and nothing here turns one off.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool awardId;
      public bool desc;
      public bool awardInfo;
      public bool curGold;
      public bool maxGold;
      public bool getState;
      public bool payAwardList;
    }

    public PayAwardResponse() {
    }

    public int AwardId {
      get {
        return _awardId;
      }
      set {
        __isset.awardId = true;
        this._awardId = value;
      }
    }

    public string Desc {
      get {
        return _desc;
      }
      set {
        __isset.desc = true;
        this._desc = value;
      }
    }

    public string AwardInfo {
      get {
        return _awardInfo;
      }
      set {
        __isset.awardInfo = true;
        this._awardInfo = value;
      }
    }

    public int CurGold {
      get {
        return _curGold;
      }
      set {
        __isset.curGold = true;
        this._curGold = value;
      }
    }

    public int MaxGold {
      get {
        return _maxGold;
      }
      set {
        __isset.maxGold = true;
        this._maxGold = value;
      }
    }

    public int GetState {
      get {
        return _getState;
      }
      set {
        __isset.getState = true;
        this._getState = value;
      }
    }

    public List<generalInfoResponse> PayAwardList {
      get {
        return _payAwardList;
      }
      set {
        __isset.payAwardList = true;
        this._payAwardList = value;
      }
    }


    /// <summary>
    /// After Read, a true flag means the field either arrived in the stream with the expected type
    /// or was already set before the call.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      // The loop runs until the Stop header. Field order in the stream does not matter, because
      // each header carries its ID.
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
              AwardId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              AwardInfo = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GetState = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // The list header's count drives how many generalInfoResponse reads follow; e.g. a count
          // of 3 reads three nested structs before ReadListEnd.
          case 7:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replacing the list rather than appending means a repeated field 7 keeps only the
                // entries of its last occurrence.
                PayAwardList = new List<generalInfoResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  generalInfoResponse _elem2;
                  _elem2 = new generalInfoResponse();
                  _elem2 = new generalInfoResponse();
                  _elem2.Read(iprot);
                  PayAwardList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs beyond 7 are skipped by their declared type, so the remaining fields still decode.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PayAwardResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.awardId) {
        field.Name = "awardId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AwardId);
        oprot.WriteFieldEnd();
      }
      // Strings need both a set flag and a non-null value; a Desc set to an empty string is still
      // written, as a zero-length string.
      if (Desc != null && __isset.desc) {
        field.Name = "desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Desc);
        oprot.WriteFieldEnd();
      }
      if (AwardInfo != null && __isset.awardInfo) {
        field.Name = "awardInfo";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AwardInfo);
        oprot.WriteFieldEnd();
      }
      // CurGold and MaxGold are independent fields. Setting only CurGold = 40 sends ID 4 and
      // leaves ID 5 out, so a fresh receiver reads MaxGold as 0 with its flag false.
      if (__isset.curGold) {
        field.Name = "curGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxGold) {
        field.Name = "maxGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.getState) {
        field.Name = "getState";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GetState);
        oprot.WriteFieldEnd();
      }
      if (PayAwardList != null && __isset.payAwardList) {
        field.Name = "payAwardList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          // Count is taken at write time and each entry writes its own nested struct. Entries must
          // therefore be non-null, and the list must stay unchanged until WriteListEnd.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PayAwardList.Count));
          foreach (generalInfoResponse _iter3 in PayAwardList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Ends the struct so the reader's loop stops here.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
