/*
 * Wraps a single list of AwardBoxRensponse records as field 1 and converts it to and from a Thrift
 * protocol stream. Read rebuilds the list from the header count, calling each element's Read in
 * turn, and Write sends the list only when it is flagged and non-null, writing each element
 * through its own Write.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class AwardBoxListRensponse : Thrift.Protocol.TBase {
    private List<AwardBoxRensponse> _awardBoxRensponseList;

    [System.Serializable]
    public struct Isset {
      public bool awardBoxRensponseList;
    }

    public AwardBoxListRensponse() {
    }

    public List<AwardBoxRensponse> AwardBoxRensponseList {
      get {
        return _awardBoxRensponseList;
      }
      set {
        __isset.awardBoxRensponseList = true;
        this._awardBoxRensponseList = value;
      }
    }


    public Isset __isset;

    /// <summary>
    /// Any field other than a list under ID 1 is skipped, so a stream with no list leaves
    /// AwardBoxRensponseList unchanged.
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
                // Replaces any earlier list; a header Count of 0 yields an empty list that is
                // still flagged and will be written back as an empty list.
                AwardBoxRensponseList = new List<AwardBoxRensponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  AwardBoxRensponse _elem2;
                  _elem2 = new AwardBoxRensponse();
                  _elem2 = new AwardBoxRensponse();
                  _elem2.Read(iprot);
                  AwardBoxRensponseList.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AwardBoxListRensponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AwardBoxRensponseList != null && __isset.awardBoxRensponseList) {
        field.Name = "awardBoxRensponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The element count goes into the header before the loop, so it must equal the number of
          // elements written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AwardBoxRensponseList.Count));
          foreach (AwardBoxRensponse _iter3 in AwardBoxRensponseList)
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
