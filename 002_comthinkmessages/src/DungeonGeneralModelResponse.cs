/*
 * Holds one record about a dungeon general, made of descriptive and status fields plus a list of
 * item details, and moves it to and from a Thrift protocol. Each property setter raises the
 * matching flag in __isset, and Write checks those flags so that only assigned fields are sent;
 * string and list fields must also be non-null. Read fills the object through the same setters, so
 * on a fresh instance the flags then mark which fields arrived with the expected wire type. Item
 * details are nested structs that ItemDetailResponse reads and writes itself.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  /// <summary>
  /// Instances can also be serialized by .NET's own mechanism; the nested Isset struct carries the
  /// same attribute so the presence flags travel with the values.
  /// </summary>
  [System.Serializable]
  public class DungeonGeneralModelResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// These backing fields hold the property values. A value alone cannot tell an unset field from
    /// one set to its default, and __isset exists to make that distinction.
    /// </summary>
    private int _general_id;
    private string _generalName;
    private string _generalDesc;
    private int _imageID;
    private int _fighting_capacity;
    private string _specialty;
    private bool _isCanFight;
    private bool _isCurrentDungeonGeneral;
    private string _questTarget;
    private int _result_type;
    /// <summary>
    /// This list is null until it is assigned or read. Write skips the field while it is null, even
    /// if its flag is set.
    /// </summary>
    private List<ItemDetailResponse> _itemDetailListResponse;

    /// <summary>
    /// There is one presence flag per field, named after that field. Because Isset is a struct, a
    /// new instance starts with every flag false, so nothing is written until a property is
    /// assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool general_id;
      public bool generalName;
      public bool generalDesc;
      public bool imageID;
      public bool fighting_capacity;
      public bool specialty;
      public bool isCanFight;
      public bool isCurrentDungeonGeneral;
      public bool questTarget;
      public bool result_type;
      public bool itemDetailListResponse;
    }

    /// <summary>
    /// The constructor leaves all fields at their defaults and all flags false. Writing the object
    /// straight away produces an empty struct containing only the stop marker.
    /// </summary>
    public DungeonGeneralModelResponse() {
    }

    public int General_id {
      get {
        return _general_id;
      }
      // Assigning any value, including 0, marks the field as present. For example, after
      // General_id = 0 the field is written as ID 1 with value 0. Every setter below follows the
      // same rule.
      set {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public string GeneralName {
      get {
        return _generalName;
      }
      set {
        __isset.generalName = true;
        this._generalName = value;
      }
    }

    public string GeneralDesc {
      get {
        return _generalDesc;
      }
      set {
        __isset.generalDesc = true;
        this._generalDesc = value;
      }
    }

    public int ImageID {
      get {
        return _imageID;
      }
      set {
        __isset.imageID = true;
        this._imageID = value;
      }
    }

    public int Fighting_capacity {
      get {
        return _fighting_capacity;
      }
      set {
        __isset.fighting_capacity = true;
        this._fighting_capacity = value;
      }
    }

    public string Specialty {
      get {
        return _specialty;
      }
      set {
        __isset.specialty = true;
        this._specialty = value;
      }
    }

    public bool IsCanFight {
      get {
        return _isCanFight;
      }
      set {
        __isset.isCanFight = true;
        this._isCanFight = value;
      }
    }

    public bool IsCurrentDungeonGeneral {
      get {
        return _isCurrentDungeonGeneral;
      }
      set {
        __isset.isCurrentDungeonGeneral = true;
        this._isCurrentDungeonGeneral = value;
      }
    }

    public string QuestTarget {
      get {
        return _questTarget;
      }
      set {
        __isset.questTarget = true;
        this._questTarget = value;
      }
    }

    public int Result_type {
      get {
        return _result_type;
      }
      set {
        __isset.result_type = true;
        this._result_type = value;
      }
    }

    /// <summary>
    /// The setter stores the caller's list reference as it is. Write walks whatever the list
    /// contains at write time, so items added to that list later are still sent.
    /// </summary>
    public List<ItemDetailResponse> ItemDetailListResponse {
      get {
        return _itemDetailListResponse;
      }
      set {
        __isset.itemDetailListResponse = true;
        this._itemDetailListResponse = value;
      }
    }


    /// <summary>
    /// This field is public so callers can read or clear the flags directly. Clearing a flag makes
    /// Write omit that field, while its value stays in place.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Read decodes fields in whatever order they arrive, until it reaches the stop marker. A field
    /// is accepted only when both its ID and its wire type match. Anything else is skipped, which
    /// keeps the stream aligned and leaves the property with its earlier value and flag.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop field closes the struct. Without this break, the loop would read past it into
        // whatever follows.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Assigning through the property, not the backing field, is what sets
            // __isset.general_id.
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              // Skip consumes the whole value of the given type, including any nested containers,
              // so the next ReadFieldBegin starts at the following field.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              GeneralName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              GeneralDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // For example, if field 4 arrives as a string instead of I32, this test fails and the
            // value is skipped. ImageID then keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.I32) {
              ImageID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Specialty = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanFight = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCurrentDungeonGeneral = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestTarget = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Result_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any previous one, so reading twice does not append. An
                // encoded count of 0 leaves an empty, non-null list, which Write will send back as
                // an empty list.
                ItemDetailListResponse = new List<ItemDetailResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The loop reads exactly the element count given in the list header. For example,
                // a header of (Struct, 3) yields three ItemDetailResponse objects.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ItemDetailResponse _elem2;
                  _elem2 = new ItemDetailResponse();
                  _elem2 = new ItemDetailResponse();
                  // Each element consumes its own nested struct, up to that struct's stop marker,
                  // from the same protocol.
                  _elem2.Read(iprot);
                  ItemDetailListResponse.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so a message carrying extra fields can
          // still be decoded.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Write encodes fields in ID order, 1 to 11, and includes each one only if its flag is set.
    /// Reference-typed fields also need a non-null value. It ends with a stop marker so the reader
    /// knows where the struct closes.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonGeneralModelResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field. Each block overwrites Name, Type and ID before
      // WriteFieldBegin, so those three must always be set together.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // A string that was assigned null is left out entirely rather than written as empty.
      if (GeneralName != null && __isset.generalName) {
        field.Name = "generalName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GeneralName);
        oprot.WriteFieldEnd();
      }
      if (GeneralDesc != null && __isset.generalDesc) {
        field.Name = "generalDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GeneralDesc);
        oprot.WriteFieldEnd();
      }
      if (__isset.imageID) {
        field.Name = "imageID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ImageID);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting_capacity) {
        field.Name = "fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting_capacity);
        oprot.WriteFieldEnd();
      }
      if (Specialty != null && __isset.specialty) {
        field.Name = "specialty";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Specialty);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanFight) {
        field.Name = "isCanFight";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanFight);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCurrentDungeonGeneral) {
        field.Name = "isCurrentDungeonGeneral";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCurrentDungeonGeneral);
        oprot.WriteFieldEnd();
      }
      if (QuestTarget != null && __isset.questTarget) {
        field.Name = "questTarget";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestTarget);
        oprot.WriteFieldEnd();
      }
      if (__isset.result_type) {
        field.Name = "result_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Result_type);
        oprot.WriteFieldEnd();
      }
      if (ItemDetailListResponse != null && __isset.itemDetailListResponse) {
        field.Name = "itemDetailListResponse";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries the element type and Count, and the reader uses that count as
          // its loop bound.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ItemDetailListResponse.Count));
          foreach (ItemDetailResponse _iter3 in ItemDetailListResponse)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker must follow the last field. Without it, the reader's loop would treat the
      // next bytes as another field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
