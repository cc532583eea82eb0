/*
 * Moves six optional fields between objects and a Thrift protocol under IDs 1 to 6: five 32-bit
 * integers (resource_type, resource_num, is_receive, id1, id2) and one string (id3). Setters
 * record presence in __isset. Read walks incoming fields until the stop marker and assigns the
 * matching ones through those setters. Write emits flagged fields in ascending ID order, and only
 * the string also needs a non-null value to be written.
 */
namespace com.think.messages {

  [System.Serializable]
  public class TreasuryResourceResponse : Thrift.Protocol.TBase {
    private int _resource_type;
    private int _resource_num;
    /// <summary>
    /// Held as an int rather than a bool. The code puts no range on it, so any 32-bit value passes
    /// through Read and Write unchanged.
    /// </summary>
    private int _is_receive;
    private int _id1;
    private int _id2;
    private string _id3;

    [System.Serializable]
    public struct Isset {
      public bool resource_type;
      public bool resource_num;
      public bool is_receive;
      public bool id1;
      public bool id2;
      public bool id3;
    }

    public TreasuryResourceResponse() {
    }

    public int Resource_type {
      get {
        return _resource_type;
      }
      set {
        __isset.resource_type = true;
        this._resource_type = value;
      }
    }

    public int Resource_num {
      get {
        return _resource_num;
      }
      set {
        __isset.resource_num = true;
        this._resource_num = value;
      }
    }

    public int Is_receive {
      get {
        return _is_receive;
      }
      set {
        __isset.is_receive = true;
        this._is_receive = value;
      }
    }

    public int Id1 {
      get {
        return _id1;
      }
      set {
        __isset.id1 = true;
        this._id1 = value;
      }
    }

    public int Id2 {
      get {
        return _id2;
      }
      set {
        __isset.id2 = true;
        this._id2 = value;
      }
    }

    public string Id3 {
      get {
        return _id3;
      }
      set {
        __isset.id3 = true;
        this._id3 = value;
      }
    }


    /// <summary>
    /// Each flag is set only by its setter and is never cleared by this class; a fresh instance
    /// starts with all six false.
    /// </summary>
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
          // Fields may arrive in any order, and each case handles one ID, so receiving 6, 1, 3
          // yields the same object as receiving 1, 3, 6.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Resource_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Resource_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Is_receive = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id1 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id2 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Only a String-typed field 6 is accepted; an I32 under ID 6 is skipped, leaving Id3
              // and its flag untouched.
              Id3 = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TreasuryResourceResponse");
      oprot.WriteStructBegin(struc);
      // Example: with Resource_type = 3, Resource_num = 0 and Id3 set to null, Write emits field
      // 1, then field 2 carrying 0, and no field 6, because the string block needs both the flag
      // and a non-null value.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.resource_type) {
        field.Name = "resource_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Resource_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.resource_num) {
        field.Name = "resource_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Resource_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_receive) {
        field.Name = "is_receive";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Is_receive);
        oprot.WriteFieldEnd();
      }
      if (__isset.id1) {
        field.Name = "id1";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id1);
        oprot.WriteFieldEnd();
      }
      if (__isset.id2) {
        field.Name = "id2";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id2);
        oprot.WriteFieldEnd();
      }
      // A null assigned through the setter still sets the flag, so the flag alone does not promise
      // a value; this null check drops such a field from the output.
      if (Id3 != null && __isset.id3) {
        field.Name = "id3";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id3);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      // The stop marker is written even when no flag is set, giving an empty struct that Read
      // would finish at its first field header.
      oprot.WriteStructEnd();
    }

  }

}
