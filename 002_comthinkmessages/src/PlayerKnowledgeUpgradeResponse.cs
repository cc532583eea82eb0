/*
 * Carries a nested KnowledgeResponse and an int exploit value across a Thrift protocol. The nested
 * struct travels as field 1, and Read and Write hand it to its own Read and Write. The int travels
 * as field 2. Setters mark __isset and Write omits any field never assigned, so a receiver can
 * tell an absent exploit_value from a value of 0.
 */
namespace com.think.messages {

  [System.Serializable]
  public class PlayerKnowledgeUpgradeResponse : Thrift.Protocol.TBase {
    private KnowledgeResponse _knowledge;
    private int _exploit_value;

    [System.Serializable]
    public struct Isset {
      public bool knowledge;
      public bool exploit_value;
    }

    public PlayerKnowledgeUpgradeResponse() {
    }

    public KnowledgeResponse Knowledge {
      get {
        return _knowledge;
      }
      set {
        __isset.knowledge = true;
        this._knowledge = value;
      }
    }

    public int Exploit_value {
      get {
        return _exploit_value;
      }
      set {
        __isset.exploit_value = true;
        this._exploit_value = value;
      }
    }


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
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new object is created for every occurrence of field 1, which replaces any
              // earlier Knowledge rather than merging into it.
              Knowledge = new KnowledgeResponse();
              Knowledge.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit_value = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerKnowledgeUpgradeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Knowledge needs both its flag and a non-null reference. Assigning null through the setter
      // sets the flag, but the field is still left out.
      if (Knowledge != null && __isset.knowledge) {
        field.Name = "knowledge";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Knowledge.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Example: setting Exploit_value = 0 sets the flag, so an I32 of 0 is written. If it is
      // never assigned, nothing is written and the reader's flag stays false.
      if (__isset.exploit_value) {
        field.Name = "exploit_value";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit_value);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
