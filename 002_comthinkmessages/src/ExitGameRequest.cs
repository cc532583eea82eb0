/*
 * Sends a list of int award IDs as field 1 of a Thrift struct. The AwardIds setter flags the
 * field. Write serializes the list as a count-prefixed sequence of I32 values when it is flagged
 * and non-null, and Read rebuilds a fresh list from that layout.
 */
using System.Linq;
namespace com.think.messages {

  [System.Serializable]
  public class ExitGameRequest : Thrift.Protocol.TBase {
    private System.Collections.Generic.List<int> _awardIds;

    [System.Serializable]
    public struct Isset {
      public bool awardIds;
    }

    public ExitGameRequest() {
    }

    public System.Collections.Generic.List<int> AwardIds {
      get {
        return _awardIds;
      }
      set {
        __isset.awardIds = true;
        this._awardIds = value;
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
                // A fresh list is created even when the header count is 0, so a received empty
                // list yields a non-null, empty AwardIds with its flag set.
                AwardIds = new System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header, and each iteration reads exactly
                // one I32, so the stream must hold that many values.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  int _elem2 = 0;
                  _elem2 = iprot.ReadI32();
                  AwardIds.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExitGameRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AwardIds != null && __isset.awardIds) {
        field.Name = "awardIds";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type and count before the values. For AwardIds [3, 7], this
          // writes a header of (I32, 2) followed by 3 and then 7.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, AwardIds.Count));
          foreach (int _iter3 in AwardIds)
          {
            oprot.WriteI32(_iter3);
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
