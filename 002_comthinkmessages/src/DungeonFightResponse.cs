/*
 * Carries five ints, two strings and a list of ResourceResponse structs, each optional, under
 * Thrift IDs 1 to 8. Setters raise per-field flags in __isset. Write emits flagged fields in ID
 * order, requires the strings and the list to be non-null, and passes each list element to its own
 * Write. Read assigns values through the setters and rebuilds the list by calling Read on a new
 * ResourceResponse for each element. Both sides must agree on the IDs and on the list holding
 * structs.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class DungeonFightResponse : Thrift.Protocol.TBase {
    private int _id;
    private int _exploit;
    private string _itemName;
    private int _trait;
    private int _money;
    private int _exp;
    private string _fight_describe;
    /// <summary>
    /// The setter stores the caller's list reference without copying it, so later changes to that
    /// list show up in the next Write.
    /// </summary>
    private List<ResourceResponse> _listAward;

    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool exploit;
      public bool itemName;
      public bool trait;
      public bool money;
      public bool exp;
      public bool fight_describe;
      public bool listAward;
    }

    public DungeonFightResponse() {
    }

    public int Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public int Exploit {
      get {
        return _exploit;
      }
      set {
        __isset.exploit = true;
        this._exploit = value;
      }
    }

    public string ItemName {
      get {
        return _itemName;
      }
      set {
        __isset.itemName = true;
        this._itemName = value;
      }
    }

    public int Trait {
      get {
        return _trait;
      }
      set {
        __isset.trait = true;
        this._trait = value;
      }
    }

    public int Money {
      get {
        return _money;
      }
      set {
        __isset.money = true;
        this._money = value;
      }
    }

    public int Exp {
      get {
        return _exp;
      }
      set {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public string Fight_describe {
      get {
        return _fight_describe;
      }
      set {
        __isset.fight_describe = true;
        this._fight_describe = value;
      }
    }

    /// <summary>
    /// The getter returns null until a list is assigned. To send field 8, a list must be assigned
    /// through this setter, because that assignment is what raises the flag.
    /// </summary>
    public List<ResourceResponse> ListAward {
      get {
        return _listAward;
      }
      set {
        __isset.listAward = true;
        this._listAward = value;
      }
    }


    /// <summary>
    /// Public flags let callers see which of the eight fields a Read supplied, or clear one before
    /// Write.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Read does not clear earlier state; a field missing from the stream keeps its old value and
    /// flag.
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
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Trait = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_describe = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // A list field replaces any earlier list with a new one, so a second field 8 in the
            // same stream discards the elements of the first.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ListAward = new List<ResourceResponse>();
                // The list header gives the element count and the loop reads exactly that many
                // elements. A count of 0 leaves an empty, non-null list with its flag set.
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ResourceResponse _elem2;
                  _elem2 = new ResourceResponse();
                  _elem2 = new ResourceResponse();
                  // Each element reads its own fields from the same protocol, so the stream is
                  // consumed in order and the next element starts right after the previous one.
                  _elem2.Read(iprot);
                  ListAward.Add(_elem2);
                }
                // ReadListEnd must follow the last element so the protocol closes the list before
                // ReadFieldEnd.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      // Strings are sent only when flagged and non-null; ItemName = null leaves the flag true but
      // drops field 3.
      if (ItemName != null && __isset.itemName) {
        field.Name = "itemName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Trait);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      // Int fields such as Exp are written whenever flagged, including a value of 0.
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (Fight_describe != null && __isset.fight_describe) {
        field.Name = "fight_describe";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_describe);
        oprot.WriteFieldEnd();
      }
      // The list follows the same rule as the strings: a null list is omitted even when flagged.
      if (ListAward != null && __isset.listAward) {
        field.Name = "listAward";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type Struct and the current count. The list must not change
          // size while it is being written, and every element must be non-null, because each
          // element's Write is called directly.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListAward.Count));
          foreach (ResourceResponse _iter3 in ListAward)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes this struct for the reader's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
