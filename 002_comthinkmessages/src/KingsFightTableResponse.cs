/*
 * Describes one table entry with ten optional fields and moves it through Thrift. The fields are
 * integer ids, icons and state, two names, an isFinish boolean and an integer isBet. Setters
 * record presence in __isset, Read assigns fields through the setters, and Write sends only
 * flagged fields in ID order 1 to 10; the two strings also need a non-null value.
 * KingsFightResponse reads and writes lists of these entries, so this Read must stop exactly at
 * this struct's Stop marker for the next element to decode.
 */
namespace com.think.messages {

  [System.Serializable]
  public class KingsFightTableResponse : Thrift.Protocol.TBase {
    private int _against_id;
    private int _user_id;
    private string _user_name;
    private int _user_icon;
    private int _target_user_id;
    private string _target_name;
    private int _target_user_icon;
    private int _state;
    /// <summary>
    /// _isFinish travels under the Thrift Bool wire type, whereas _isBet is a 32-bit integer. Read
    /// and Write must keep using those distinct types for fields 9 and 10.
    /// </summary>
    private bool _isFinish;
    private int _isBet;

    /// <summary>
    /// Ten flags, all false at construction. Each setter turns its own flag true, even for 0, false
    /// or null.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool against_id;
      public bool user_id;
      public bool user_name;
      public bool user_icon;
      public bool target_user_id;
      public bool target_name;
      public bool target_user_icon;
      public bool state;
      public bool isFinish;
      public bool isBet;
    }

    public KingsFightTableResponse() {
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

    public int User_id {
      get {
        return _user_id;
      }
      set {
        __isset.user_id = true;
        this._user_id = value;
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

    public int User_icon {
      get {
        return _user_icon;
      }
      set {
        __isset.user_icon = true;
        this._user_icon = value;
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

    public int Target_user_icon {
      get {
        return _target_user_icon;
      }
      set {
        __isset.target_user_icon = true;
        this._target_user_icon = value;
      }
    }

    public int State {
      get {
        return _state;
      }
      set {
        __isset.state = true;
        this._state = value;
      }
    }

    /// <summary>
    /// Setting IsFinish to false still marks it present, so Write sends an explicit false.
    /// </summary>
    public bool IsFinish {
      get {
        return _isFinish;
      }
      set {
        __isset.isFinish = true;
        this._isFinish = value;
      }
    }

    public int IsBet {
      get {
        return _isBet;
      }
      set {
        __isset.isBet = true;
        this._isBet = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Fields are matched by ID in any order. A field that arrives with a different wire type is
    /// skipped; for example, isBet (10) sent as Bool leaves IsBet at 0 with its flag false. Unknown
    /// IDs are skipped as well.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Stop ends the loop. When this struct is a list element, stopping here leaves the stream
        // at the next element.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Against_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_user_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Target_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_user_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            // Only a Bool wire value is accepted for field 9. An integer 0 or 1 under ID 9 is
            // skipped.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsFinish = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IsBet = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsFightTableResponse");
      oprot.WriteStructBegin(struc);
      // The same TField is reused, and each block sets Name, Type and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.against_id) {
        field.Name = "against_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Against_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // User_name and Target_name are skipped when null, even if flagged. The integer and boolean
      // fields depend on their flag alone.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_icon) {
        field.Name = "user_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_user_id) {
        field.Name = "target_user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_user_id);
        oprot.WriteFieldEnd();
      }
      if (Target_name != null && __isset.target_name) {
        field.Name = "target_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Target_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_user_icon) {
        field.Name = "target_user_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_user_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      // Written under the Bool wire type, which matches the Bool check Read applies to field 9.
      if (__isset.isFinish) {
        field.Name = "isFinish";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsFinish);
        oprot.WriteFieldEnd();
      }
      if (__isset.isBet) {
        field.Name = "isBet";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IsBet);
        oprot.WriteFieldEnd();
      }
      // Stop ends this struct. When KingsFightResponse writes a list of these entries, the next
      // element's fields follow directly after it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
