/*
 * Wraps a single list of OrdnanceBagResponse entries as field 1 of a Thrift struct, and reads and
 * writes it on a protocol. Setting PlayerOrdnanceBag raises its __isset flag. Read sets the list
 * only when field 1 arrives as a list. Write emits it only when the flag is raised and the list is
 * not null.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PlayerYiJianOrdnanceBagResponse : Thrift.Protocol.TBase {
    private List<OrdnanceBagResponse> _playerOrdnanceBag;

    [System.Serializable]
    public struct Isset {
      public bool playerOrdnanceBag;
    }

    public PlayerYiJianOrdnanceBagResponse() {
    }

    public List<OrdnanceBagResponse> PlayerOrdnanceBag {
      get {
        return _playerOrdnanceBag;
      }
      set {
        __isset.playerOrdnanceBag = true;
        this._playerOrdnanceBag = value;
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
                // Each read of field 1 builds a new list. A header count of 0 still gives an
                // empty, non-null list with its flag raised, which Write then sends as an empty
                // list.
                PlayerOrdnanceBag = new List<OrdnanceBagResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  OrdnanceBagResponse _elem2;
                  _elem2 = new OrdnanceBagResponse();
                  _elem2 = new OrdnanceBagResponse();
                  _elem2.Read(iprot);
                  PlayerOrdnanceBag.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any other field ID has its value consumed by Skip, so extra fields from a sender do
          // not break the read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerYiJianOrdnanceBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null list with its flag raised is left out, so the output then holds only the stop
      // marker.
      if (PlayerOrdnanceBag != null && __isset.playerOrdnanceBag) {
        field.Name = "playerOrdnanceBag";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerOrdnanceBag.Count));
          foreach (OrdnanceBagResponse _iter3 in PlayerOrdnanceBag)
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
