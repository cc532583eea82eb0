/*
 * Describes one dungeon entry on a map and moves it to and from a Thrift protocol. The entry holds
 * ids, a name, a one-byte type, an image, an x/y position, three status flags, a state text and a
 * nested resource list. Each setter raises the matching __isset flag, Read assigns through those
 * setters, and Write emits only flagged fields; strings and the nested struct must also be
 * non-null. The resource is a ResourceListResponse that reads and writes itself inside this
 * struct's field 12.
 */
namespace com.think.messages {

  [System.Serializable]
  public class DungeonModelResponse : Thrift.Protocol.TBase {
    private int _dungeonId;
    private int _dungeonMapID;
    private string _dungeonMapName;
    /// <summary>
    /// This value is stored as a C# byte, so it holds 0 to 255. It is sent with the Thrift Byte
    /// type.
    /// </summary>
    private byte _dungeonType;
    private int _imageID;
    /// <summary>
    /// Where_x and Where_y are plain 32-bit ints, with no range check on either read or write.
    /// </summary>
    private int _where_x;
    private int _where_y;
    private bool _isCanFight;
    private bool _isCapture;
    private bool _isCanReceiveAward;
    private string _stateDesc;
    /// <summary>
    /// The resource is null until it is assigned or read, and Write omits it while it is null.
    /// </summary>
    private ResourceListResponse _resource;

    /// <summary>
    /// A new instance starts with every flag false. An unassigned bool such as IsCapture is
    /// therefore not sent at all, rather than being sent as false.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool dungeonId;
      public bool dungeonMapID;
      public bool dungeonMapName;
      public bool dungeonType;
      public bool imageID;
      public bool where_x;
      public bool where_y;
      public bool isCanFight;
      public bool isCapture;
      public bool isCanReceiveAward;
      public bool stateDesc;
      public bool resource;
    }

    public DungeonModelResponse() {
    }

    public int DungeonId {
      get {
        return _dungeonId;
      }
      set {
        __isset.dungeonId = true;
        this._dungeonId = value;
      }
    }

    public int DungeonMapID {
      get {
        return _dungeonMapID;
      }
      set {
        __isset.dungeonMapID = true;
        this._dungeonMapID = value;
      }
    }

    public string DungeonMapName {
      get {
        return _dungeonMapName;
      }
      set {
        __isset.dungeonMapName = true;
        this._dungeonMapName = value;
      }
    }

    /// <summary>
    /// As with every setter here, assigning 0 still marks the field as present, and it is then
    /// written as ID 4.
    /// </summary>
    public byte DungeonType {
      get {
        return _dungeonType;
      }
      set {
        __isset.dungeonType = true;
        this._dungeonType = value;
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

    public int Where_x {
      get {
        return _where_x;
      }
      set {
        __isset.where_x = true;
        this._where_x = value;
      }
    }

    public int Where_y {
      get {
        return _where_y;
      }
      set {
        __isset.where_y = true;
        this._where_y = value;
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

    public bool IsCapture {
      get {
        return _isCapture;
      }
      set {
        __isset.isCapture = true;
        this._isCapture = value;
      }
    }

    public bool IsCanReceiveAward {
      get {
        return _isCanReceiveAward;
      }
      set {
        __isset.isCanReceiveAward = true;
        this._isCanReceiveAward = value;
      }
    }

    public string StateDesc {
      get {
        return _stateDesc;
      }
      set {
        __isset.stateDesc = true;
        this._stateDesc = value;
      }
    }

    /// <summary>
    /// The setter holds the reference it is given. The nested object's own flags decide which of
    /// its fields are written.
    /// </summary>
    public ResourceListResponse Resource {
      get {
        return _resource;
      }
      set {
        __isset.resource = true;
        this._resource = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Read processes fields until the stop marker. Field 4 is accepted only as Byte, fields 8 to
    /// 10 only as Bool, and field 12 only as Struct. Any other type for a known ID, and any unknown
    /// ID, is skipped whole so decoding continues at the next field.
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
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              DungeonMapName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // For example, if a sender encodes field 4 as I32, this test fails and the value is
            // skipped. DungeonType then keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              DungeonType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ImageID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Where_x = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Where_y = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanFight = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCapture = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanReceiveAward = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              StateDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh ResourceListResponse replaces any earlier one. It consumes its nested
              // struct, up to its own stop marker, before this loop continues.
              Resource = new ResourceListResponse();
              Resource.Read(iprot);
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
    /// Write emits fields 1 to 12 in ID order, each only when flagged, then the stop marker. The
    /// single TField is reused, so each block sets Name, Type and ID together before
    /// WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonModelResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      if (DungeonMapName != null && __isset.dungeonMapName) {
        field.Name = "dungeonMapName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DungeonMapName);
        oprot.WriteFieldEnd();
      }
      // The byte is written with TType.Byte, which matches the type test Read applies to field 4.
      if (__isset.dungeonType) {
        field.Name = "dungeonType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(DungeonType);
        oprot.WriteFieldEnd();
      }
      if (__isset.imageID) {
        field.Name = "imageID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ImageID);
        oprot.WriteFieldEnd();
      }
      if (__isset.where_x) {
        field.Name = "where_x";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Where_x);
        oprot.WriteFieldEnd();
      }
      if (__isset.where_y) {
        field.Name = "where_y";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Where_y);
        oprot.WriteFieldEnd();
      }
      // Bools are sent only when flagged, so the receiver can tell false apart from absent.
      if (__isset.isCanFight) {
        field.Name = "isCanFight";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanFight);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCapture) {
        field.Name = "isCapture";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCapture);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanReceiveAward) {
        field.Name = "isCanReceiveAward";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanReceiveAward);
        oprot.WriteFieldEnd();
      }
      if (StateDesc != null && __isset.stateDesc) {
        field.Name = "stateDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StateDesc);
        oprot.WriteFieldEnd();
      }
      // The nested struct is written in place between WriteFieldBegin and WriteFieldEnd, and its
      // own Write adds its stop marker.
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        Resource.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // This ends the struct; a nested Resource has already written its own stop marker before
      // this point.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
