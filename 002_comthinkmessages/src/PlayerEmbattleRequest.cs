/*
 * Defines a three-field Thrift message holding an int and two bytes, each with a presence flag in
 * Isset. The property setters raise the flags, and Read assigns through those setters as it
 * decodes fields 1 to 3. Write sends only flagged fields, so a value of 0 that was explicitly set
 * is sent, while a field never set is left out.
 */
namespace com.think.messages {

  [System.Serializable]
  public class PlayerEmbattleRequest : Thrift.Protocol.TBase {
    private int _general_id;
    private byte _site;
    private byte _type;

    [System.Serializable]
    public struct Isset {
      public bool general_id;
      public bool site;
      public bool type;
    }

    public PlayerEmbattleRequest() {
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

    public byte Site {
      get {
        return _site;
      }
      set {
        __isset.site = true;
        this._site = value;
      }
    }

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
    /// Flags start false for a new instance. Nothing in this class clears them, so once a field is
    /// set it is included in each later Write unless outside code resets the flag.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header. The loop exits only when the Stop type appears.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is by numeric field ID, not by name. An unknown ID, or a known ID with an
        // unexpected wire type, is skipped so the remaining fields can still be read.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              // ID 2 is read only from a Thrift Byte field. Any other wire type for ID 2 falls to
              // the skip below and leaves Site unchanged.
              Site = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every handled or skipped field, so the protocol stays aligned for the next
        // header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerEmbattleRequest");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for all three headers. Name, Type and ID are overwritten
      // before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Value-type fields have no null state, so the flag alone decides. After Site = 0, byte
      // field 2 is still written, while a Site never assigned is omitted.
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.site) {
        field.Name = "site";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Site);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // The stop marker tells the reading side's loop that no more fields follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
