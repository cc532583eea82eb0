/*
 * Carries fourteen fields, twelve 32-bit integers and two strings, and converts them to and from a
 * Thrift protocol stream. By name they group into a user part (IDs 1 to 5), a target part (IDs 6
 * to 10), against_id (11) and three bet amounts (12 to 14). Each setter raises its flag in
 * __isset. Write emits fields in ascending ID order and only those whose flag is raised, with the
 * two strings also required to be non-null. Read dispatches on field ID, assigns through the
 * setters so flags track what arrived, and skips unknown IDs or mismatched types.
 */
namespace com.think.messages {

  [System.Serializable]
  public class BetMsgResponse : Thrift.Protocol.TBase {
    private int _user_id;
    private string _user_name;
    private int _user_level;
    private int _user_fighting_capacity;
    private int _body_price;
    private int _target_user_id;
    private string _target_name;
    private int _target_level;
    private int _target_fighting_capacity;
    private int _target_body_price;
    private int _against_id;
    private int _bet_money_one;
    private int _bet_money_two;
    private int _bet_money_three;

    /// <summary>
    /// Presence flags, one per field. Struct fields default to false, so a new message serialises
    /// as an empty struct until properties are assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool user_id;
      public bool user_name;
      public bool user_level;
      public bool user_fighting_capacity;
      public bool body_price;
      public bool target_user_id;
      public bool target_name;
      public bool target_level;
      public bool target_fighting_capacity;
      public bool target_body_price;
      public bool against_id;
      public bool bet_money_one;
      public bool bet_money_two;
      public bool bet_money_three;
    }

    /// <summary>
    /// The constructor sets nothing, so every integer starts at 0, both strings at null and every
    /// flag at false.
    /// </summary>
    public BetMsgResponse() {
    }

    public int User_id {
      get {
        return _user_id;
      }
      set {
        // Assigning any value, including 0, marks the field as present for Write.
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public string User_name {
      get {
        return _user_name;
      }
      set {
        // Assigning null still raises the flag, but Write checks for null as well, so a null name
        // is left out rather than written.
        __isset.user_name = true;
        this._user_name = value;
      }
    }

    public int User_level {
      get {
        return _user_level;
      }
      set {
        __isset.user_level = true;
        this._user_level = value;
      }
    }

    public int User_fighting_capacity {
      get {
        return _user_fighting_capacity;
      }
      set {
        __isset.user_fighting_capacity = true;
        this._user_fighting_capacity = value;
      }
    }

    public int Body_price {
      get {
        return _body_price;
      }
      set {
        __isset.body_price = true;
        this._body_price = value;
      }
    }

    public int Target_user_id {
      get {
        return _target_user_id;
      }
      set {
        __isset.target_user_id = true;
        this._target_user_id = value;
      }
    }

    public string Target_name {
      get {
        return _target_name;
      }
      set {
        __isset.target_name = true;
        this._target_name = value;
      }
    }

    public int Target_level {
      get {
        return _target_level;
      }
      set {
        __isset.target_level = true;
        this._target_level = value;
      }
    }

    public int Target_fighting_capacity {
      get {
        return _target_fighting_capacity;
      }
      set {
        __isset.target_fighting_capacity = true;
        this._target_fighting_capacity = value;
      }
    }

    public int Target_body_price {
      get {
        return _target_body_price;
      }
      set {
        __isset.target_body_price = true;
        this._target_body_price = value;
      }
    }

    public int Against_id {
      get {
        return _against_id;
      }
      set {
        __isset.against_id = true;
        this._against_id = value;
      }
    }

    public int Bet_money_one {
      get {
        return _bet_money_one;
      }
      set {
        __isset.bet_money_one = true;
        this._bet_money_one = value;
      }
    }

    public int Bet_money_two {
      get {
        return _bet_money_two;
      }
      set {
        __isset.bet_money_two = true;
        this._bet_money_two = value;
      }
    }

    public int Bet_money_three {
      get {
        return _bet_money_three;
      }
      set {
        __isset.bet_money_three = true;
        this._bet_money_three = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag here drops that field from the next Write without
    /// touching the stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Expects the protocol to be positioned at the start of a struct. It consumes through the
    /// matching struct end, leaving the stream at the next value.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may arrive in any order; the loop runs until the Stop field and each case is
        // keyed by ID, not position.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // ID 1 accepts only I32. The read goes through the User_id setter, so __isset.user_id
            // becomes true.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // ID 2 must arrive as a string; any other type is skipped and User_name keeps its
            // previous value and flag.
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Body_price = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_user_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // The same rule applies to the target name at ID 7: only a String-typed field is
            // accepted.
            if (field.Type == Thrift.Protocol.TType.String) {
              Target_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_body_price = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Against_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The three bet amounts are separate fields with IDs 12, 13 and 14; Read never
              // combines them or checks them against each other.
              Bet_money_one = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bet_money_two = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bet_money_three = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // An ID outside 1 to 14 is skipped whole, nested data included, so extra fields from a
          // sender do not break parsing.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd closes every field, whether it was read or skipped.
        iprot.ReadFieldEnd();
      }
      // Read does not clear __isset first, so reusing an object keeps earlier values for fields
      // the new stream omits.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields are always written in ascending ID order from 1 to 14, whatever order the properties
    /// were assigned in.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BetMsgResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field; Name, Type and ID are reassigned before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with only User_id = 7 and Target_name = "x" assigned, just the blocks for IDs 1
      // and 7 run, followed by the stop marker.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // The string fields need both a non-null value and a raised flag; the integer fields need
      // only the flag.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_level) {
        field.Name = "user_level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_level);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_fighting_capacity) {
        field.Name = "user_fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_fighting_capacity);
        oprot.WriteFieldEnd();
      }
      if (__isset.body_price) {
        field.Name = "body_price";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Body_price);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_user_id) {
        field.Name = "target_user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_user_id);
        oprot.WriteFieldEnd();
      }
      // As with ID 2, a null Target_name is omitted even when its flag is raised.
      if (Target_name != null && __isset.target_name) {
        field.Name = "target_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Target_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_level) {
        field.Name = "target_level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_level);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_fighting_capacity) {
        field.Name = "target_fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_fighting_capacity);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_body_price) {
        field.Name = "target_body_price";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_body_price);
        oprot.WriteFieldEnd();
      }
      // against_id is written as a plain 32-bit integer at ID 11; this class does not look
      // anything up from it.
      if (__isset.against_id) {
        field.Name = "against_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Against_id);
        oprot.WriteFieldEnd();
      }
      // Each bet amount is written independently, so a message may carry any subset of the three,
      // for example only IDs 12 and 14.
      if (__isset.bet_money_one) {
        field.Name = "bet_money_one";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_money_one);
        oprot.WriteFieldEnd();
      }
      if (__isset.bet_money_two) {
        field.Name = "bet_money_two";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_money_two);
        oprot.WriteFieldEnd();
      }
      if (__isset.bet_money_three) {
        field.Name = "bet_money_three";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_money_three);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field list that Read's loop consumes; the reader stops there.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
