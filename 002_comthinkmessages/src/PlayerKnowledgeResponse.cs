/*
 * Wraps a list of KnowledgeResponse items for Thrift transfer as field 1. Read rebuilds the list
 * by asking each element to read itself from the same protocol. Write emits a list header with the
 * count, then calls each element's own Write. The PlayerKnowledge setter marks __isset, and that
 * flag together with a non-null list decides whether Write emits the field.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PlayerKnowledgeResponse : Thrift.Protocol.TBase {
    private List<KnowledgeResponse> _playerKnowledge;

    [System.Serializable]
    public struct Isset {
      public bool playerKnowledge;
    }

    public PlayerKnowledgeResponse() {
    }

    public List<KnowledgeResponse> PlayerKnowledge {
      get {
        return _playerKnowledge;
      }
      set {
        __isset.playerKnowledge = true;
        this._playerKnowledge = value;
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any previous one, so repeated Reads do not accumulate
                // entries; the property setter also sets the isset flag here.
                PlayerKnowledge = new List<KnowledgeResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header. A count of 0 yields an empty but
                // non-null list, which Write later sends as a zero-length list.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  KnowledgeResponse _elem2;
                  _elem2 = new KnowledgeResponse();
                  _elem2 = new KnowledgeResponse();
                  // Each element consumes its own struct bytes from iprot, so elements must be
                  // read one after another in stream order.
                  _elem2.Read(iprot);
                  PlayerKnowledge.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerKnowledgeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (PlayerKnowledge != null && __isset.playerKnowledge) {
        field.Name = "playerKnowledge";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken before iterating, so the list must not change during Write.
          // Each element calls its own Write, so each one must be non-null.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerKnowledge.Count));
          foreach (KnowledgeResponse _iter3 in PlayerKnowledge)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
