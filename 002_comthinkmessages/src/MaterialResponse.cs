/*
 * Holds a material's id, name, icon, description and find-map text as a Thrift struct and converts
 * it to and from a protocol. Setters mark presence in __isset, Read fills the properties through
 * them, and Write emits only marked fields. MaterialListResponse also reads and writes instances
 * of this type as list elements.
 */
namespace com.think.messages {

  [System.Serializable]
  public class MaterialResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// Two ints and three strings; until set, they hold 0 or null and their flags are false.
    /// </summary>
    private int _materialId;
    private string _name;
    private int _icon;
    private string _description;
    private string _findMap;

    [System.Serializable]
    public struct Isset {
      public bool materialId;
      public bool name;
      public bool icon;
      public bool description;
      public bool findMap;
    }

    public MaterialResponse() {
    }

    public int MaterialId {
      get {
        return _materialId;
      }
      set {
        // Every setter follows this pattern of marking the flag and then storing, so an explicit
        // MaterialId = 0 is sent while an untouched one is not.
        __isset.materialId = true;
        this._materialId = value;
      }
    }

    public string Name {
      get {
        return _name;
      }
      set {
        __isset.name = true;
        this._name = value;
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

    public string Description {
      get {
        return _description;
      }
      set {
        __isset.description = true;
        this._description = value;
      }
    }

    public string FindMap {
      get {
        return _findMap;
      }
      set {
        __isset.findMap = true;
        this._findMap = value;
      }
    }


    /// <summary>
    /// Public struct field shared by all setters, Read and Write; changing a flag directly decides
    /// whether Write sends that field.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Because this may run as a list element, it must stop exactly at its own Stop marker so the
    /// enclosing list read continues at the next element.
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
              MaterialId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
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
          // Fields 4 and 5 are both strings, so only the ID tells them apart; values sent under
          // each other's IDs would fill the wrong property without any error.
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              FindMap = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by type, keeping the stream aligned for the next field.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Example: with MaterialId = 7 and FindMap = null both set, only field 1 is written, because
    /// FindMap fails the null check, and then Stop follows.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MaterialResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.materialId) {
        field.Name = "materialId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaterialId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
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
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (FindMap != null && __isset.findMap) {
        field.Name = "findMap";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FindMap);
        oprot.WriteFieldEnd();
      }
      // Stop closes this struct; inside a list, it is what lets the reader's element Read return.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
