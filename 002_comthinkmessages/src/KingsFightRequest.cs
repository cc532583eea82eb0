/*
 * Carries a request of four optional values, a one-byte Type and three 32-bit integers, and
 * serializes it with Thrift. Setters mark the matching __isset flag, Read assigns through those
 * setters, and Write emits only flagged fields, in ID order 1 to 4, followed by a Stop marker.
 * None of these fields can be null, so presence rests on the flags alone.
 */
namespace com.think.messages {

  [System.Serializable]
  public class KingsFightRequest : Thrift.Protocol.TBase {
    private byte _type;
    private int _value;
    private int _user_id;
    private int _bet_money;

    /// <summary>
    /// All flags start false, so a freshly constructed request with nothing assigned writes an
    /// empty struct that contains only Stop.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool value;
      public bool user_id;
      public bool bet_money;
    }

    public KingsFightRequest() {
    }

    /// <summary>
    /// C# byte is unsigned, so Type holds 0 to 255. It is read and written under the Byte wire type
    /// as field 1.
    /// </summary>
    public byte Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    /// <summary>
    /// Setting Value to 0 still flags it, so a receiver sees an explicit 0 rather than an absent
    /// field.
    /// </summary>
    public int Value {
      get {
        return _value;
      }
      set {
        __isset.value = true;
        this._value = value;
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

    public int Bet_money {
      get {
        return _bet_money;
      }
      set {
        __isset.bet_money = true;
        this._bet_money = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Fields are dispatched by ID in any order, and wrong wire types and unknown IDs are skipped.
    /// A field that is not received keeps 0 with its flag false, which Write then treats as absent.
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
            // Only a Byte wire value is accepted for field 1. An I32 sent under ID 1 is skipped,
            // not narrowed.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Value = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bet_money = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsFightRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // These value fields need no null check, unlike the string fields of the response types, and
      // a flagged 0 is still written.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.value) {
        field.Name = "value";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Value);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.bet_money) {
        field.Name = "bet_money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_money);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
