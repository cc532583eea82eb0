/*
 * Carries a general id, an int type, a name string and two more ints over a Thrift protocol, with
 * presence tracked per field. Setters mark flags in __isset. Write emits the flagged fields in id
 * order 1 to 5 and closes with the stop marker. Read loops over field headers until that marker
 * and decodes matches through the setters. The one string, Next_name, is written only when it is
 * both flagged and non-null.
 */
namespace com.think.messages {

  [System.Serializable]
  public class InvestitureResponse : Thrift.Protocol.TBase {
    private int _general_id;
    /// <summary>
    /// Here the type value is a 32-bit int and travels as I32.
    /// </summary>
    private int _type;
    /// <summary>
    /// This stays null until it is assigned or decoded.
    /// </summary>
    private string _next_name;
    private int _next_icon;
    private int _target_value;

    [System.Serializable]
    public struct Isset {
      public bool general_id;
      public bool type;
      public bool next_name;
      public bool next_icon;
      public bool target_value;
    }

    public InvestitureResponse() {
    }

    public int General_id {
      get {
        return _general_id;
      }
      set {
        __isset.general_id = true;
        this._general_id = value;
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

    /// <summary>
    /// Assigning null still sets the flag, and Write then leaves field 3 out because of its null
    /// check.
    /// </summary>
    public string Next_name {
      get {
        return _next_name;
      }
      set {
        __isset.next_name = true;
        this._next_name = value;
      }
    }

    public int Next_icon {
      get {
        return _next_icon;
      }
      set {
        __isset.next_icon = true;
        this._next_icon = value;
      }
    }

    public int Target_value {
      get {
        return _target_value;
      }
      set {
        __isset.target_value = true;
        this._target_value = value;
      }
    }


    /// <summary>
    /// Read does not clear flags first. Decoding into an object already in use therefore keeps
    /// earlier values and flags for any fields the new stream omits.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      // Each pass handles one field header, and the loop ends only on a Stop-typed header.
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Field 3 is accepted only with the String wire type, and any other type is skipped.
            if (field.Type == Thrift.Protocol.TType.String) {
              Next_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Next_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_value = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids outside 1 to 5 are skipped by their wire type, so the reader stays aligned.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InvestitureResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // The null check guards WriteString, because the flag alone does not show that a value is
      // present.
      if (Next_name != null && __isset.next_name) {
        field.Name = "next_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Next_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.next_icon) {
        field.Name = "next_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Next_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_value) {
        field.Name = "target_value";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_value);
        oprot.WriteFieldEnd();
      }
      // Without this marker, the reader's loop would not end at this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
