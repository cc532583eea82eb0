/*
 * Holds a recruit-general reply, five integer fields and a list of GeneralResponse entries, and
 * moves it to and from a Thrift protocol. Each property setter raises its flag in __isset. Read
 * assigns values through those setters as fields arrive. Write emits only the flagged fields, in
 * field ID order 1 to 6. A new instance has every flag false, so writing it gives an empty struct
 * holding only the stop marker.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PlayerRecruitGeneralResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// The backing values alone cannot show presence, since an unassigned int and an assigned 0
    /// look the same, so presence is tracked in __isset.
    /// </summary>
    private int _type;
    private int _recruit_state;
    private int _refresh_consume;
    private int _refresh_gold;
    private int _generalId;
    private List<GeneralResponse> _generalList;

    /// <summary>
    /// There is one flag per field. Only the property setters raise them, including the setters
    /// called from Read, and nothing in this class lowers them again.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool recruit_state;
      public bool refresh_consume;
      public bool refresh_gold;
      public bool generalId;
      public bool generalList;
    }

    public PlayerRecruitGeneralResponse() {
    }

    public int Type {
      get {
        return _type;
      }
      set {
        // The flag is raised on every assignment, even of 0, so a value of 0 is still written by
        // Write.
        __isset.type = true;
        this._type = value;
      }
    }

    public int Recruit_state {
      get {
        return _recruit_state;
      }
      set {
        __isset.recruit_state = true;
        this._recruit_state = value;
      }
    }

    public int Refresh_consume {
      get {
        return _refresh_consume;
      }
      set {
        __isset.refresh_consume = true;
        this._refresh_consume = value;
      }
    }

    public int Refresh_gold {
      get {
        return _refresh_gold;
      }
      set {
        __isset.refresh_gold = true;
        this._refresh_gold = value;
      }
    }

    public int GeneralId {
      get {
        return _generalId;
      }
      set {
        __isset.generalId = true;
        this._generalId = value;
      }
    }

    public List<GeneralResponse> GeneralList {
      get {
        return _generalList;
      }
      set {
        __isset.generalList = true;
        this._generalList = value;
      }
    }


    /// <summary>
    /// This is a public struct field, so copying it into a local and changing the copy leaves this
    /// object's flags untouched.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Read does not reset values or flags first. Reusing an instance keeps any field that the new
    /// stream leaves out.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Fields are matched by numeric ID, not by name. A known ID that arrives with the wrong
        // wire type is skipped, and that property and its flag stay as they were.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Recruit_state = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Refresh_consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Refresh_gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each arrival of field 6 replaces the list. The header count drives the loop, so
                // a count of 3 reads three GeneralResponse structs back to back.
                GeneralList = new List<GeneralResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  GeneralResponse _elem2;
                  _elem2 = new GeneralResponse();
                  _elem2 = new GeneralResponse();
                  _elem2.Read(iprot);
                  GeneralList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed with Skip so the next field header lines up.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// One TField object is reused, with Name, Type and ID refilled before each WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerRecruitGeneralResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.recruit_state) {
        field.Name = "recruit_state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Recruit_state);
        oprot.WriteFieldEnd();
      }
      if (__isset.refresh_consume) {
        field.Name = "refresh_consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Refresh_consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.refresh_gold) {
        field.Name = "refresh_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Refresh_gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      // The flag alone is not enough for the list: if GeneralList was set to null, field 6 is left
      // out.
      if (GeneralList != null && __isset.generalList) {
        field.Name = "generalList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type Struct and the count taken at this moment, so the list
          // must not change while the loop writes it.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, GeneralList.Count));
          foreach (GeneralResponse _iter3 in GeneralList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The reading side's loop ends on this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
