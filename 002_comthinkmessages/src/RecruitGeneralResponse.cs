/*
 * Holds a four-field message (an int id, two flags and a nested GeneralResponse) and converts it
 * to and from a Thrift protocol stream. Each property setter records presence in __isset. Write
 * emits only the fields marked present, and for General it also needs a non-null value. Read fills
 * properties through those same setters, so a round trip keeps which fields were present. Read
 * expects the protocol to sit at the start of this struct and consumes everything up to and
 * including its end.
 */
namespace com.think.messages {

  [System.Serializable]
  public class RecruitGeneralResponse : Thrift.Protocol.TBase {
    private int _general_id;
    private bool _isRecruit;
    private bool _isSuccess;
    private GeneralResponse _general;

    /// <summary>
    /// Presence flags, one per field, all false at construction, so a fresh instance writes an
    /// empty struct until properties are assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool general_id;
      public bool isRecruit;
      public bool isSuccess;
      public bool general;
    }

    public RecruitGeneralResponse() {
    }

    public int General_id {
      get {
        return _general_id;
      }
      set {
        // Marks presence even when the value equals the default, so assigning 0 still makes Write
        // emit field 1.
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public bool IsRecruit {
      get {
        return _isRecruit;
      }
      set {
        __isset.isRecruit = true;
        this._isRecruit = value;
      }
    }

    public bool IsSuccess {
      get {
        return _isSuccess;
      }
      set {
        __isset.isSuccess = true;
        this._isSuccess = value;
      }
    }

    public GeneralResponse General {
      get {
        return _general;
      }
      set {
        __isset.general = true;
        this._general = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag here suppresses that field in Write without changing the
    /// stored value.
    /// </summary>
    public Isset __isset;

    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      // Loops until the Stop marker. Fields may arrive in any order, and a repeated ID overwrites
      // the earlier value.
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
              // A wrong wire type for a known ID is skipped rather than rejected, leaving the
              // property and its flag as they were.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsRecruit = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsSuccess = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh nested object is created for each occurrence of field 4, so reading into a
              // reused instance never merges old and new General contents.
              General = new GeneralResponse();
              General.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RecruitGeneralResponse");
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
      if (__isset.isRecruit) {
        field.Name = "isRecruit";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsRecruit);
        oprot.WriteFieldEnd();
      }
      if (__isset.isSuccess) {
        field.Name = "isSuccess";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsSuccess);
        oprot.WriteFieldEnd();
      }
      // A null General is left out even if its flag is set, because writing it needs an instance
      // to call Write on.
      if (General != null && __isset.general) {
        field.Name = "general";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        General.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints stored values whether or not their flags are set, so unset fields show their
    /// defaults, such as 0 and False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RecruitGeneralResponse(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",IsRecruit: ");
      __sb.Append(IsRecruit);
      __sb.Append(",IsSuccess: ");
      __sb.Append(IsSuccess);
      __sb.Append(",General: ");
      __sb.Append(General== null ? "<null>" : General.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
