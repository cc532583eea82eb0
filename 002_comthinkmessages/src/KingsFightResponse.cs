/*
 * Holds a composite reply: two integer codes, two strings, a one-byte progress value and five
 * lists. Three of the lists hold KingsFightTableResponse, KingsFightLogResponse and KingsResponse
 * structs, and two hold strings. Each setter marks a flag in __isset. Read rebuilds the object
 * field by field and hands each nested struct element to that element's own Read. Write emits
 * flagged, non-null fields in ID order 1 to 10 and hands list elements to their Write. Nested
 * calls run in sequence on the same protocol instance, so where one element ends in the stream is
 * where the next begins.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class KingsFightResponse : Thrift.Protocol.TBase {
    private int _resType;
    private int _state;
    private string _title;
    private string _content;
    private byte _fight_propress;
    /// <summary>
    /// The list fields are null until assigned or read. The getters return the stored list itself,
    /// so adding to it after assignment changes what Write sends without touching any flag.
    /// </summary>
    private List<KingsFightTableResponse> _kingsFightList;
    private List<KingsFightLogResponse> _kingsFightLogList;
    private List<string> _betList;
    private List<string> _bodyValueList;
    private List<KingsResponse> _kingsList;

    /// <summary>
    /// All ten flags start false. A list flag turns true on assignment even of an empty or null
    /// list.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool resType;
      public bool state;
      public bool title;
      public bool content;
      public bool fight_propress;
      public bool kingsFightList;
      public bool kingsFightLogList;
      public bool betList;
      public bool bodyValueList;
      public bool kingsList;
    }

    public KingsFightResponse() {
    }

    public int ResType {
      get {
        return _resType;
      }
      set {
        __isset.resType = true;
        this._resType = value;
      }
    }

    public int State {
      get {
        return _state;
      }
      set {
        __isset.state = true;
        this._state = value;
      }
    }

    public string Title {
      get {
        return _title;
      }
      set {
        __isset.title = true;
        this._title = value;
      }
    }

    public string Content {
      get {
        return _content;
      }
      set {
        __isset.content = true;
        this._content = value;
      }
    }

    /// <summary>
    /// Stored as an unsigned byte (0 to 255) and carried as field 5 under the Byte wire type.
    /// </summary>
    public byte Fight_propress {
      get {
        return _fight_propress;
      }
      set {
        __isset.fight_propress = true;
        this._fight_propress = value;
      }
    }

    public List<KingsFightTableResponse> KingsFightList {
      get {
        return _kingsFightList;
      }
      set {
        __isset.kingsFightList = true;
        this._kingsFightList = value;
      }
    }

    public List<KingsFightLogResponse> KingsFightLogList {
      get {
        return _kingsFightLogList;
      }
      set {
        __isset.kingsFightLogList = true;
        this._kingsFightLogList = value;
      }
    }

    public List<string> BetList {
      get {
        return _betList;
      }
      set {
        __isset.betList = true;
        this._betList = value;
      }
    }

    public List<string> BodyValueList {
      get {
        return _bodyValueList;
      }
      set {
        __isset.bodyValueList = true;
        this._bodyValueList = value;
      }
    }

    public List<KingsResponse> KingsList {
      get {
        return _kingsList;
      }
      set {
        __isset.kingsList = true;
        this._kingsList = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Fields are dispatched by ID in any order. A wrong wire type or an unknown ID is skipped, so
    /// a list that is not received stays null with its flag false rather than becoming empty.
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
              ResType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Title = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Fight_propress = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Each list read replaces any previous list with a new one, so a repeated field 6
            // keeps only the later elements.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                KingsFightList = new List<KingsFightTableResponse>();
                // The header gives the element count, and the loop reads exactly that many
                // elements. A count of 0 leaves an empty but flagged list. The header's element
                // type is not checked, so every element is read as a KingsFightTableResponse.
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  KingsFightTableResponse _elem2;
                  _elem2 = new KingsFightTableResponse();
                  _elem2 = new KingsFightTableResponse();
                  // The element's Read consumes that element's fields up to its own Stop marker.
                  // This leaves the stream at the next element or at the list end.
                  _elem2.Read(iprot);
                  KingsFightList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Field 7 follows the same pattern for the log entries: a fresh list, a count from
                // the header, and each element decoded by KingsFightLogResponse.Read.
                KingsFightLogList = new List<KingsFightLogResponse>();
                Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  KingsFightLogResponse _elem5;
                  _elem5 = new KingsFightLogResponse();
                  _elem5 = new KingsFightLogResponse();
                  _elem5.Read(iprot);
                  KingsFightLogList.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // String elements are read directly. For example, a header count of 3 yields three
                // ReadString calls, appended in wire order.
                BetList = new List<string>();
                Thrift.Protocol.TList _list6 = iprot.ReadListBegin();
                for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                {
                  string _elem8;
                  _elem8 = null;
                  _elem8 = iprot.ReadString();
                  BetList.Add(_elem8);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Field 9 mirrors field 8, with its own list and flag.
                BodyValueList = new List<string>();
                Thrift.Protocol.TList _list9 = iprot.ReadListBegin();
                for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                {
                  string _elem11;
                  _elem11 = null;
                  _elem11 = iprot.ReadString();
                  BodyValueList.Add(_elem11);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Field 10 elements are decoded by KingsResponse's own Read on the same protocol.
                KingsList = new List<KingsResponse>();
                Thrift.Protocol.TList _list12 = iprot.ReadListBegin();
                for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                {
                  KingsResponse _elem14;
                  _elem14 = new KingsResponse();
                  _elem14 = new KingsResponse();
                  _elem14.Read(iprot);
                  KingsList.Add(_elem14);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole through TProtocolUtil.Skip, including any nested list or
          // struct under them.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits flagged fields in ascending ID order. The single TField is reassigned before each
    /// field is begun.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.resType) {
        field.Name = "resType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ResType);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      // String and list fields need both a non-null value and a set flag. Setting Title to null
      // marks it present, but nothing is written for it.
      if (Title != null && __isset.title) {
        field.Name = "title";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.fight_propress) {
        field.Name = "fight_propress";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Fight_propress);
        oprot.WriteFieldEnd();
      }
      // The list header is written with the Struct element type and the current Count, and then
      // each element writes itself. The count on the wire therefore equals KingsFightList.Count at
      // the moment of writing.
      if (KingsFightList != null && __isset.kingsFightList) {
        field.Name = "kingsFightList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, KingsFightList.Count));
          foreach (KingsFightTableResponse _iter15 in KingsFightList)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (KingsFightLogList != null && __isset.kingsFightLogList) {
        field.Name = "kingsFightLogList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, KingsFightLogList.Count));
          foreach (KingsFightLogResponse _iter16 in KingsFightLogList)
          {
            _iter16.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (BetList != null && __isset.betList) {
        field.Name = "betList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // String lists use the String element type, and each entry is written as it stands.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, BetList.Count));
          foreach (string _iter17 in BetList)
          {
            oprot.WriteString(_iter17);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (BodyValueList != null && __isset.bodyValueList) {
        field.Name = "bodyValueList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, BodyValueList.Count));
          foreach (string _iter18 in BodyValueList)
          {
            oprot.WriteString(_iter18);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Field 10 is the last field written, and its elements are serialized by
      // KingsResponse.Write.
      if (KingsList != null && __isset.kingsList) {
        field.Name = "kingsList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, KingsList.Count));
          foreach (KingsResponse _iter19 in KingsList)
          {
            _iter19.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Stop closes the struct. When this message is read as part of a larger stream, the reader's
      // loop depends on it to return.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
