/*
 * Holds per-general detail as Thrift fields 1 to 5: two integer ids, a nested GeneralResponse, a
 * list of BagResponse and a list of OrdnanceBagResponse. Setters raise the matching __isset flags.
 * Read decodes fields by ID and wire type through those setters. Write emits flagged fields in ID
 * order and requires the nested struct and both lists to be non-null. Nested values are handled by
 * each element type's own Read or Write on the same protocol, so the whole tree is encoded in one
 * pass.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class QueryPlayerGeneralDetailResponse : Thrift.Protocol.TBase {
    private int _user_id;
    private int _generalId;
    private GeneralResponse _general;
    private List<BagResponse> _equipmentOnBody;
    /// <summary>
    /// The backing field, its flag and the written field name all use PlayerOrdnanceBag with a
    /// capital P, unlike the other fields.
    /// </summary>
    private List<OrdnanceBagResponse> _PlayerOrdnanceBag;

    [System.Serializable]
    public struct Isset {
      public bool user_id;
      public bool generalId;
      public bool general;
      public bool equipmentOnBody;
      /// <summary>
      /// Flags are raised only by the setters. Write relies on them, and Read never lowers them.
      /// </summary>
      public bool PlayerOrdnanceBag;
    }

    public QueryPlayerGeneralDetailResponse() {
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

    public int GeneralId {
      get {
        return _generalId;
      }
      set {
        __isset.generalId = true;
        this._generalId = value;
      }
    }

    public GeneralResponse General {
      get {
        return _general;
      }
      set {
        __isset.general = true;
        this._general = value;
      }
    }

    public List<BagResponse> EquipmentOnBody {
      get {
        return _equipmentOnBody;
      }
      set {
        __isset.equipmentOnBody = true;
        this._equipmentOnBody = value;
      }
    }

    public List<OrdnanceBagResponse> PlayerOrdnanceBag {
      get {
        return _PlayerOrdnanceBag;
      }
      set {
        __isset.PlayerOrdnanceBag = true;
        this._PlayerOrdnanceBag = value;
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
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Field 3 is decoded only when its wire type is Struct. A new GeneralResponse is
            // assigned before its Read runs, so the flag is already raised if that nested read
            // throws.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              General = new GeneralResponse();
              General.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Fields 4 and 5 each build a new list sized by the header count. A count of 0
                // still leaves an empty, non-null list with its flag raised.
                EquipmentOnBody = new List<BagResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  BagResponse _elem2;
                  _elem2 = new BagResponse();
                  _elem2 = new BagResponse();
                  _elem2.Read(iprot);
                  EquipmentOnBody.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                PlayerOrdnanceBag = new List<OrdnanceBagResponse>();
                Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  OrdnanceBagResponse _elem5;
                  _elem5 = new OrdnanceBagResponse();
                  _elem5 = new OrdnanceBagResponse();
                  _elem5.Read(iprot);
                  PlayerOrdnanceBag.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped here, and known IDs with the wrong type are skipped in the
          // else branches, so the read stays aligned.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// One TField object is refilled with Name, Type and ID before each WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QueryPlayerGeneralDetailResponse");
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
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      // The nested struct is written between WriteFieldBegin and WriteFieldEnd by its own Write. A
      // null General with its flag raised is left out.
      if (General != null && __isset.general) {
        field.Name = "general";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        General.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EquipmentOnBody != null && __isset.equipmentOnBody) {
        field.Name = "equipmentOnBody";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // Each list header carries element type Struct and the current count, which must match
          // the number of elements the loop then writes.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, EquipmentOnBody.Count));
          foreach (BagResponse _iter6 in EquipmentOnBody)
          {
            _iter6.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PlayerOrdnanceBag != null && __isset.PlayerOrdnanceBag) {
        field.Name = "PlayerOrdnanceBag";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerOrdnanceBag.Count));
          foreach (OrdnanceBagResponse _iter7 in PlayerOrdnanceBag)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // When this object is an element of QueryPlayerDetailResponse's list, this stop marker is
      // what ends its Read and returns control to that list loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
