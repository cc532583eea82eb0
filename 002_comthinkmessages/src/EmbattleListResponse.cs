/*
 * Carries a list of EmbattleResponse entries, a one-byte next_site value and a next_require
 * string, and moves them to and from a Thrift protocol. Setters raise the matching __isset flag,
 * Read decodes through them, and Write emits only flagged fields; the list and string must also be
 * non-null. Each list entry reads and writes itself as a nested struct.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class EmbattleListResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// This list is null until it is assigned or read. An empty list is still written, but a null
    /// one is not.
    /// </summary>
    private List<EmbattleResponse> _embattle;
    private byte _next_site;
    private string _next_require;

    [System.Serializable]
    public struct Isset {
      public bool embattle;
      public bool next_site;
      public bool next_require;
    }

    public EmbattleListResponse() {
    }

    public List<EmbattleResponse> Embattle {
      get {
        return _embattle;
      }
      set {
        __isset.embattle = true;
        this._embattle = value;
      }
    }

    /// <summary>
    /// Assigning 0 still marks the field as present, so Next_site = 0 is written as field 2.
    /// </summary>
    public byte Next_site {
      get {
        return _next_site;
      }
      set {
        __isset.next_site = true;
        this._next_site = value;
      }
    }

    public string Next_require {
      get {
        return _next_require;
      }
      set {
        __isset.next_require = true;
        this._next_require = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Read decodes until the stop marker. Unknown IDs and wrong wire types are skipped, leaving
    /// the matching property and flag unchanged.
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one. The loop reads exactly the count from the
                // list header; for example, a count of 2 yields two entries.
                Embattle = new List<EmbattleResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  EmbattleResponse _elem2;
                  _elem2 = new EmbattleResponse();
                  _elem2 = new EmbattleResponse();
                  _elem2.Read(iprot);
                  Embattle.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 is accepted only as Byte, which matches the type Write uses for Next_site.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Next_site = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Next_require = iprot.ReadString();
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

    /// <summary>
    /// Write emits fields 1 to 3 in order, each only when flagged, reusing one TField for all of
    /// them.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EmbattleListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The list header records Struct and Embattle.Count, and each entry then writes its own
      // struct.
      if (Embattle != null && __isset.embattle) {
        field.Name = "embattle";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Embattle.Count));
          foreach (EmbattleResponse _iter3 in Embattle)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.next_site) {
        field.Name = "next_site";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Next_site);
        oprot.WriteFieldEnd();
      }
      // A Next_require that was assigned null is left out, even though its flag is set.
      if (Next_require != null && __isset.next_require) {
        field.Name = "next_require";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Next_require);
        oprot.WriteFieldEnd();
      }
      // This marker closes the field sequence so the reader's loop stops here.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
