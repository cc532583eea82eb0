/*
 * Carries eight fields, a mix of i32 values (active_id, icon, activeDegree, state, cdType) and
 * strings (active_name, progressDesc, questTarget), and converts them to and from a Thrift
 * protocol stream. Each setter raises its flag in __isset, Read assigns through the setters so the
 * flags record exactly which fields arrived, and Write sends only flagged fields, skipping strings
 * that are null. Field IDs 1 to 8 follow the declaration order and must stay the same on both
 * sides of the wire.
 */
namespace com.think.messages {

  [System.Serializable]
  public class ActiveMsgResponse : Thrift.Protocol.TBase {
    private int _active_id;
    private string _active_name;
    private int _icon;
    private int _activeDegree;
    private string _progressDesc;
    private int _state;
    private int _cdType;
    private string _questTarget;

    /// <summary>
    /// Flags default to false; because Isset is a struct, copying an object's __isset copies the
    /// flags rather than sharing them.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool active_id;
      public bool active_name;
      public bool icon;
      public bool activeDegree;
      public bool progressDesc;
      public bool state;
      public bool cdType;
      public bool questTarget;
    }

    public ActiveMsgResponse() {
    }

    public int Active_id {
      get {
        return _active_id;
      }
      set {
        __isset.active_id = true;
        this._active_id = value;
      }
    }

    /// <summary>
    /// Assigning null still raises the flag; Write then leaves the field out because of its null
    /// check.
    /// </summary>
    public string Active_name {
      get {
        return _active_name;
      }
      set {
        __isset.active_name = true;
        this._active_name = value;
      }
    }

    public int Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public int ActiveDegree {
      get {
        return _activeDegree;
      }
      set {
        __isset.activeDegree = true;
        this._activeDegree = value;
      }
    }

    public string ProgressDesc {
      get {
        return _progressDesc;
      }
      set {
        __isset.progressDesc = true;
        this._progressDesc = value;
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

    public int CdType {
      get {
        return _cdType;
      }
      set {
        __isset.cdType = true;
        this._cdType = value;
      }
    }

    public string QuestTarget {
      get {
        return _questTarget;
      }
      set {
        __isset.questTarget = true;
        this._questTarget = value;
      }
    }


    /// <summary>
    /// Public so callers can clear individual flags, for instance __isset.progressDesc = false, to
    /// omit a field from the next Write without changing its value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads until a Stop field arrives; every case checks the wire type first, so a field 2 sent
    /// as I32 instead of String is skipped and Active_name keeps its previous value and flag.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Active_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Active_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ActiveDegree = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              ProgressDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CdType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestTarget = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs, e.g. 9 or 0, are skipped by type so the reader stays aligned on the
          // next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits set fields in ID order, reusing one TField whose name, type and ID are overwritten
    /// before every WriteFieldBegin, then closes with a Stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActiveMsgResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.active_id) {
        field.Name = "active_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Active_id);
        oprot.WriteFieldEnd();
      }
      // String fields need both a non-null value and a raised flag; an empty string passes and is
      // written as a zero-length string.
      if (Active_name != null && __isset.active_name) {
        field.Name = "active_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Active_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.activeDegree) {
        field.Name = "activeDegree";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ActiveDegree);
        oprot.WriteFieldEnd();
      }
      if (ProgressDesc != null && __isset.progressDesc) {
        field.Name = "progressDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ProgressDesc);
        oprot.WriteFieldEnd();
      }
      // State and cdType are written whenever flagged, even with the default 0, because int fields
      // carry no null check.
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.cdType) {
        field.Name = "cdType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CdType);
        oprot.WriteFieldEnd();
      }
      if (QuestTarget != null && __isset.questTarget) {
        field.Name = "questTarget";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestTarget);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
