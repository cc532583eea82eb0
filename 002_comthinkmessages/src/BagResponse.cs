/*
 * Carries seven fields, six numeric ones (instanceID, itemId, type, an i16 index, nums, generalID)
 * and a nested ItemDetailResponse, and converts them to and from a Thrift protocol stream. Each
 * setter raises its flag in __isset, Read assigns through those setters as fields arrive, and
 * Write emits only flagged fields in ID order 1 to 7. The nested record is read and written by
 * ItemDetailResponse's own Read and Write, so its fields appear inline inside field 7.
 */
namespace com.think.messages {

  [System.Serializable]
  public class BagResponse : Thrift.Protocol.TBase {
    private int _instanceID;
    private int _itemId;
    private int _type;
    /// <summary>
    /// Index is 16-bit, unlike the other numeric fields, and travels as I16 on the wire; values
    /// outside -32768 to 32767 cannot be stored here.
    /// </summary>
    private short _index;
    private int _nums;
    private int _generalID;
    private ItemDetailResponse _itemDetail;

    /// <summary>
    /// Flags start false and are raised by the setters, so they show which fields were assigned or
    /// received since construction.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool instanceID;
      public bool itemId;
      public bool type;
      public bool index;
      public bool nums;
      public bool generalID;
      public bool itemDetail;
    }

    public BagResponse() {
    }

    public int InstanceID {
      get {
        return _instanceID;
      }
      set {
        __isset.instanceID = true;
        this._instanceID = value;
      }
    }

    public int ItemId {
      get {
        return _itemId;
      }
      set {
        __isset.itemId = true;
        this._itemId = value;
      }
    }

    public int Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public short Index {
      get {
        return _index;
      }
      set {
        __isset.index = true;
        this._index = value;
      }
    }

    public int Nums {
      get {
        return _nums;
      }
      set {
        __isset.nums = true;
        this._nums = value;
      }
    }

    public int GeneralID {
      get {
        return _generalID;
      }
      set {
        __isset.generalID = true;
        this._generalID = value;
      }
    }

    public ItemDetailResponse ItemDetail {
      get {
        return _itemDetail;
      }
      set {
        __isset.itemDetail = true;
        this._itemDetail = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Stops at the Stop marker; fields with unknown IDs or mismatched types are skipped, and
    /// fields not in the stream keep their earlier values and flags.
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
              InstanceID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 must arrive typed I16; if a sender encodes it as I32, the type check fails,
            // the value is skipped and Index and its flag stay unchanged.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Index = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Nums = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new ItemDetailResponse is created for every read of field 7, replacing any
              // earlier one.
              ItemDetail = new ItemDetailResponse();
              ItemDetail.Read(iprot);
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
    /// One TField is reused for all fields, with name, type and ID rewritten before each
    /// WriteFieldBegin; the closing WriteFieldStop is what ends the reader's loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceID) {
        field.Name = "instanceID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceID);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId) {
        field.Name = "itemId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // Written with WriteI16 to match the I16 type declared in the header; the two must agree for
      // Read to accept the value.
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.nums) {
        field.Name = "nums";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Nums);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalID) {
        field.Name = "generalID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralID);
        oprot.WriteFieldEnd();
      }
      // Only the nested struct is null-checked; a null assigned through the setter raises the
      // flag, and this test keeps Write from calling ItemDetail.Write on null.
      if (ItemDetail != null && __isset.itemDetail) {
        field.Name = "itemDetail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        ItemDetail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
