/*
 * Holds seven values (an id, two names, three integers and a flag) and moves them to and from a
 * Thrift protocol as one struct. Write emits only the fields whose __isset flag is raised, in id
 * order 1 to 7, followed by a Stop marker. Read loops over incoming field headers until Stop,
 * keeps those whose id and wire type match, and skips the rest. Because Read assigns through the
 * setters, every field it accepts is flagged and goes out again if the object is re-sent.
 * GeneralResponse reads and writes an instance as its nested field 25.
 */
namespace com.think.messages {

  [System.Serializable]
  public class GeneralPeirasmosResponse : Thrift.Protocol.TBase {
    private int _peirasmos_id;
    private string _peirasmos_name;
    private int _add_hp;
    private string _next_peirasmos_name;
    private int _next_add_hp;
    private int _consume_feat;
    private bool _isUpgrade;

    /// <summary>
    /// There is one flag per field, and all are false on a new object since the struct is
    /// zero-initialised; the setters only ever set them to true, so clearing one takes a direct
    /// write to __isset.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool peirasmos_id;
      public bool peirasmos_name;
      public bool add_hp;
      public bool next_peirasmos_name;
      public bool next_add_hp;
      public bool consume_feat;
      public bool isUpgrade;
    }

    public GeneralPeirasmosResponse() {
    }

    public int Peirasmos_id {
      get {
        return _peirasmos_id;
      }
      set {
        __isset.peirasmos_id = true;
        this._peirasmos_id = value;
      }
    }

    public string Peirasmos_name {
      get {
        return _peirasmos_name;
      }
      set {
        __isset.peirasmos_name = true;
        this._peirasmos_name = value;
      }
    }

    public int Add_hp {
      get {
        return _add_hp;
      }
      set {
        __isset.add_hp = true;
        this._add_hp = value;
      }
    }

    public string Next_peirasmos_name {
      get {
        return _next_peirasmos_name;
      }
      set {
        __isset.next_peirasmos_name = true;
        this._next_peirasmos_name = value;
      }
    }

    public int Next_add_hp {
      get {
        return _next_add_hp;
      }
      set {
        __isset.next_add_hp = true;
        this._next_add_hp = value;
      }
    }

    public int Consume_feat {
      get {
        return _consume_feat;
      }
      set {
        __isset.consume_feat = true;
        this._consume_feat = value;
      }
    }

    /// <summary>
    /// IsUpgrade = false still raises the flag, so an explicit false goes on the wire as field 7
    /// rather than being left out.
    /// </summary>
    public bool IsUpgrade {
      get {
        return _isUpgrade;
      }
      set {
        __isset.isUpgrade = true;
        this._isUpgrade = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// iprot must be positioned at the start of this struct. When nested inside GeneralResponse,
    /// the outer Read has already consumed the field header, and this method returns right after
    /// the inner Stop marker, so the outer loop resumes with its ReadFieldEnd.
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
            // A peer that declares field 1 with another type has that value skipped rather than
            // misread, and Peirasmos_id keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Peirasmos_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Peirasmos_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Add_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Next_peirasmos_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Next_add_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_feat = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsUpgrade = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids beyond 7 are skipped whole, payload included, so a sender with extra fields does
          // not break this reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralPeirasmosResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.peirasmos_id) {
        field.Name = "peirasmos_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Peirasmos_id);
        oprot.WriteFieldEnd();
      }
      // A setter call with null raises the flag, so the flag alone is not enough; this null test
      // then leaves field 2 out.
      if (Peirasmos_name != null && __isset.peirasmos_name) {
        field.Name = "peirasmos_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Peirasmos_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.add_hp) {
        field.Name = "add_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Add_hp);
        oprot.WriteFieldEnd();
      }
      if (Next_peirasmos_name != null && __isset.next_peirasmos_name) {
        field.Name = "next_peirasmos_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Next_peirasmos_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.next_add_hp) {
        field.Name = "next_add_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Next_add_hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_feat) {
        field.Name = "consume_feat";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_feat);
        oprot.WriteFieldEnd();
      }
      if (__isset.isUpgrade) {
        field.Name = "isUpgrade";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsUpgrade);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's loop; without it the reader on the other side
      // would keep treating the following data as field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
