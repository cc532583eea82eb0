/*
 * A Thrift struct with no values: Read consumes and discards every incoming field until the stop
 * marker, and Write emits an empty struct holding only the stop marker, so the message carries
 * nothing but its presence.
 */
namespace com.think.messages {

  [System.Serializable]
  public class BossFightPeopleNumberResponse : Thrift.Protocol.TBase {

    [System.Serializable]
    public struct Isset {
    }

    public BossFightPeopleNumberResponse() {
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
          // Every ID lands here, so the stream stays aligned whatever the sender included.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightPeopleNumberResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
