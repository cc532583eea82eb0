/*
 * Holds a player detail reply as Thrift fields 1 to 11 and serializes it. The fields are an I32
 * and an I64 user id, Name, Icon, Level, VipLv, Guanzhi, Ranking, Fighting, Friend_size and a list
 * of QueryPlayerGeneralDetailResponse. Setters raise per-field flags in __isset. Read decodes each
 * field by ID and wire type and assigns through those setters. Write emits flagged fields in ID
 * order, and also requires the two strings and the list to be non-null. List elements read and
 * write themselves on the same protocol through their own Read and Write.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class QueryPlayerDetailResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// User_id and User_id_long are separate fields with separate flags. Setting one neither fills
    /// nor flags the other, so a reader may receive either, both or neither.
    /// </summary>
    private int _user_id;
    private long _user_id_long;
    private string _name;
    private int _icon;
    private int _level;
    private int _vipLv;
    private string _guanzhi;
    private int _ranking;
    private int _fighting;
    private int _friend_size;
    private List<QueryPlayerGeneralDetailResponse> _generalList;

    /// <summary>
    /// Write tests these flags, so a value of 0 or an empty string with its flag raised is still
    /// sent.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool user_id;
      public bool user_id_long;
      public bool name;
      public bool icon;
      public bool level;
      public bool vipLv;
      public bool guanzhi;
      public bool ranking;
      public bool fighting;
      public bool friend_size;
      public bool generalList;
    }

    public QueryPlayerDetailResponse() {
    }

    public int User_id {
      get {
        return _user_id;
      }
      set {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public long User_id_long {
      get {
        return _user_id_long;
      }
      set {
        __isset.user_id_long = true;
        this._user_id_long = value;
      }
    }

    public string Name {
      get {
        return _name;
      }
      set {
        // For a string the flag is raised even when null is assigned. Write then leaves the field
        // out because of its separate null check.
        __isset.name = true;
        this._name = value;
      }
    }

    public int Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public int Level {
      get {
        return _level;
      }
      set {
        __isset.level = true;
        this._level = value;
      }
    }

    public int VipLv {
      get {
        return _vipLv;
      }
      set {
        __isset.vipLv = true;
        this._vipLv = value;
      }
    }

    public string Guanzhi {
      get {
        return _guanzhi;
      }
      set {
        __isset.guanzhi = true;
        this._guanzhi = value;
      }
    }

    public int Ranking {
      get {
        return _ranking;
      }
      set {
        __isset.ranking = true;
        this._ranking = value;
      }
    }

    public int Fighting {
      get {
        return _fighting;
      }
      set {
        __isset.fighting = true;
        this._fighting = value;
      }
    }

    public int Friend_size {
      get {
        return _friend_size;
      }
      set {
        __isset.friend_size = true;
        this._friend_size = value;
      }
    }

    public List<QueryPlayerGeneralDetailResponse> GeneralList {
      get {
        return _generalList;
      }
      set {
        __isset.generalList = true;
        this._generalList = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Nothing is cleared before decoding, so reusing an instance can mix fields from an earlier
    /// read with those from this one.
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
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 must arrive as I64. An I32 value under this ID is skipped, not widened,
            // leaving User_id_long as it was.
            if (field.Type == Thrift.Protocol.TType.I64) {
              User_id_long = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // A field 3 of any type other than String is skipped, and Name keeps its earlier value
            // and flag.
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              VipLv = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Guanzhi = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Friend_size = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each arrival of field 11 replaces GeneralList with a new list. For example, a
                // header count of 2 reads two nested structs back to back, each through its own
                // Read, before ReadListEnd.
                GeneralList = new List<QueryPlayerGeneralDetailResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  QueryPlayerGeneralDetailResponse _elem2;
                  _elem2 = new QueryPlayerGeneralDetailResponse();
                  _elem2 = new QueryPlayerGeneralDetailResponse();
                  _elem2.Read(iprot);
                  GeneralList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped whole so later fields still line up.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ascending ID order 1 to 11, and one TField object is refilled with Name,
    /// Type and ID for each.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QueryPlayerDetailResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Written with WriteI64, matching the I64 check that Read makes for ID 2.
      if (__isset.user_id_long) {
        field.Name = "user_id_long";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_id_long);
        oprot.WriteFieldEnd();
      }
      // A reference-typed field needs both a non-null value and a raised flag, while a primitive
      // field needs only its flag.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.vipLv) {
        field.Name = "vipLv";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(VipLv);
        oprot.WriteFieldEnd();
      }
      // Guanzhi follows the same rule as Name, so setting it to null drops field 7 from the
      // output.
      if (Guanzhi != null && __isset.guanzhi) {
        field.Name = "guanzhi";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guanzhi);
        oprot.WriteFieldEnd();
      }
      if (__isset.ranking) {
        field.Name = "ranking";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting) {
        field.Name = "fighting";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting);
        oprot.WriteFieldEnd();
      }
      if (__isset.friend_size) {
        field.Name = "friend_size";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Friend_size);
        oprot.WriteFieldEnd();
      }
      if (GeneralList != null && __isset.generalList) {
        field.Name = "generalList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // The header takes element type Struct and the count at this moment. The loop must write
          // exactly that many elements, so the list cannot change while it is being written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, GeneralList.Count));
          foreach (QueryPlayerGeneralDetailResponse _iter3 in GeneralList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The reading side's loop stops on this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
