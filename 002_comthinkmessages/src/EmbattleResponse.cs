/*
 * Holds a two-field message, an int Site and a bool Approve, and moves it to and from a Thrift
 * protocol. Each property setter raises its flag in the public __isset struct. Write emits only
 * flagged fields, so a field that was never assigned is left off the wire. Read walks the incoming
 * fields until the Stop marker and assigns through the same setters, so every received field is
 * also flagged for a later Write.
 */
namespace com.think.messages {

  [System.Serializable]
  public class EmbattleResponse : Thrift.Protocol.TBase {
    private int _site;
    private bool _approve;

    [System.Serializable]
    public struct Isset {
      public bool site;
      public bool approve;
    }

    public EmbattleResponse() {
    }

    public int Site {
      get {
        return _site;
      }
      set {
        __isset.site = true;
        this._site = value;
      }
    }

    public bool Approve {
      get {
        return _approve;
      }
      set {
        __isset.approve = true;
        this._approve = value;
      }
    }


    /// <summary>
    /// Flags are all false after construction. Clearing one directly, as in __isset.approve =
    /// false, keeps the value but drops that field from the next Write.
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
        // Dispatch is by field ID. An ID other than 1 or 2, or a known ID with an unexpected wire
        // type, is skipped so the rest of the stream still parses.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Site = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Approve = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EmbattleResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.site) {
        field.Name = "site";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Site);
        oprot.WriteFieldEnd();
      }
      if (__isset.approve) {
        field.Name = "approve";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Approve);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
