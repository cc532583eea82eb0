/*
 * A dungeon reply of nine fields (two integer IDs, two strings, four integers and a bool) with
 * Thrift read and write logic. Each setter raises its __isset flag. Read matches field headers by
 * ID and expected type, stores values through the setters and skips anything else. Write sends
 * flagged fields in ID order 1 to 9, leaves out null strings, and ends with a Stop marker. Because
 * presence is tracked per field, a receiver can tell a value sent as 0 or false from one never
 * sent.
 */
namespace com.think.messages {

  [System.Serializable]
  public class PersonsDungeonResponse : Thrift.Protocol.TBase {
    private int _dungeon_id;
    private int _dungeon_instance_id;
    private string _dungeon_name;
    private string _user_name;
    private int _prestige;
    private int _money;
    private int _number;
    private int _total_number;
    /// <summary>
    /// Its default false can be told apart from an explicit false only through
    /// __isset.is_contain_oneself.
    /// </summary>
    private bool _is_contain_oneself;

    /// <summary>
    /// The flags follow field IDs 1 to 9 in order, but Read and Write refer to the flags by name,
    /// not by position.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool dungeon_id;
      public bool dungeon_instance_id;
      public bool dungeon_name;
      public bool user_name;
      public bool prestige;
      public bool money;
      public bool number;
      public bool total_number;
      public bool is_contain_oneself;
    }

    public PersonsDungeonResponse() {
    }

    public int Dungeon_id {
      get {
        return _dungeon_id;
      }
      set {
        __isset.dungeon_id = true;
        this._dungeon_id = value;
      }
    }

    public int Dungeon_instance_id {
      get {
        return _dungeon_instance_id;
      }
      set {
        __isset.dungeon_instance_id = true;
        this._dungeon_instance_id = value;
      }
    }

    public string Dungeon_name {
      get {
        return _dungeon_name;
      }
      set {
        __isset.dungeon_name = true;
        this._dungeon_name = value;
      }
    }

    public string User_name {
      get {
        return _user_name;
      }
      set {
        __isset.user_name = true;
        this._user_name = value;
      }
    }

    public int Prestige {
      get {
        return _prestige;
      }
      set {
        __isset.prestige = true;
        this._prestige = value;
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

    public int Number {
      get {
        return _number;
      }
      set {
        __isset.number = true;
        this._number = value;
      }
    }

    public int Total_number {
      get {
        return _total_number;
      }
      set {
        __isset.total_number = true;
        this._total_number = value;
      }
    }

    public bool Is_contain_oneself {
      get {
        return _is_contain_oneself;
      }
      set {
        __isset.is_contain_oneself = true;
        this._is_contain_oneself = value;
      }
    }


    /// <summary>
    /// Assigning a property is the only place that sets a flag. To omit a field from the next
    /// Write, a caller must clear its flag here directly.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      // The loop is driven by field headers, so fields may arrive in any order, and a field
      // repeated in the stream overwrites the earlier value.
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
              Dungeon_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Dungeon_name and User_name share the String type and differ only by ID, so IDs 3 and
            // 4 alone decide which property receives which string.
            if (field.Type == Thrift.Protocol.TType.String) {
              Dungeon_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Number = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Total_number = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            // Booleans must arrive as Bool. An integer sent under ID 9 is skipped, not converted,
            // which leaves Is_contain_oneself false and unflagged on a fresh object.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Is_contain_oneself = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, e.g. 10, are skipped by their declared type, so decoding continues.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PersonsDungeonResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused. Each block overwrites Name, Type and ID before
      // WriteFieldBegin, so all three must be set in every block.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeon_id) {
        field.Name = "dungeon_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeon_instance_id) {
        field.Name = "dungeon_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_instance_id);
        oprot.WriteFieldEnd();
      }
      // Strings need both a set flag and a non-null value; an empty name still goes out, as a
      // zero-length string.
      if (Dungeon_name != null && __isset.dungeon_name) {
        field.Name = "dungeon_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Dungeon_name);
        oprot.WriteFieldEnd();
      }
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      // Money, Number and Total_number are written as separate optional fields. For example,
      // setting Number = 3 and Total_number = 5 sends only IDs 7 and 8, with no check relating the
      // two.
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number);
        oprot.WriteFieldEnd();
      }
      if (__isset.total_number) {
        field.Name = "total_number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Total_number);
        oprot.WriteFieldEnd();
      }
      // Is_contain_oneself = false still writes ID 9 with false, because the test is on the flag,
      // not on the value.
      if (__isset.is_contain_oneself) {
        field.Name = "is_contain_oneself";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_contain_oneself);
        oprot.WriteFieldEnd();
      }
      // Ends the struct so the reader's header loop stops here.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
