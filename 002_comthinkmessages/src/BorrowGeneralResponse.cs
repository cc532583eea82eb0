/*
 * Carries four optional values through a Thrift protocol: two ints under IDs 1 and 2, a string
 * under ID 3 and an int under ID 4. Each property setter records presence in __isset, and Read
 * fills the properties one field at a time until the stop marker. Write emits only the values
 * whose flag is set, so an object that is read and then written reproduces just the fields that
 * arrived.
 */
namespace com.think.messages {

  [System.Serializable]
  public class BorrowGeneralResponse : Thrift.Protocol.TBase {
    private int _general_id;
    private int _general_icon;
    private string _general_speak;
    private int _opration_id;

    /// <summary>
    /// One flag per value, false until the matching setter runs; Write checks these flags instead
    /// of comparing against defaults, so an explicitly assigned 0 is still sent.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool general_id;
      public bool general_icon;
      public bool general_speak;
      public bool opration_id;
    }

    public BorrowGeneralResponse() {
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

    public int General_icon {
      get {
        return _general_icon;
      }
      set {
        __isset.general_icon = true;
        this._general_icon = value;
      }
    }

    public string General_speak {
      get {
        return _general_speak;
      }
      set {
        __isset.general_speak = true;
        this._general_speak = value;
      }
    }

    public int Opration_id {
      get {
        return _opration_id;
      }
      set {
        __isset.opration_id = true;
        this._opration_id = value;
      }
    }


    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      // Fields may arrive in any order; the loop runs until ReadFieldBegin yields a Stop-typed
      // header, and a repeated ID simply overwrites the earlier value.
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
              // A known ID with the wrong wire type is skipped whole; for example, ID 1 sent as a
              // string leaves General_id at 0 with its flag false.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              General_speak = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // IDs other than 1 to 4 are consumed and discarded, so the stream stays aligned for
            // the next header.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BorrowGeneralResponse");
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
      if (__isset.general_icon) {
        field.Name = "general_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_icon);
        oprot.WriteFieldEnd();
      }
      // A string needs both its flag and a non-null value; setting General_speak to null marks it
      // present, yet nothing is written, so a reader sees it as absent.
      if (General_speak != null && __isset.general_speak) {
        field.Name = "general_speak";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(General_speak);
        oprot.WriteFieldEnd();
      }
      if (__isset.opration_id) {
        field.Name = "opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Opration_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
