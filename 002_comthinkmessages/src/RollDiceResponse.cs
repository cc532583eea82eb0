/*
 * Holds the outcome of a roll, serialised as Thrift fields 1 to 3: a list of int points, a list of
 * ResourceResponse awards and an int cost. Property setters mark presence. Write emits each list
 * only when it is present and non-null, and the int whenever its flag is set. Read builds each
 * list afresh from the header count, reading ints directly for field 1 and handing each award
 * element to ResourceResponse.Read.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class RollDiceResponse : Thrift.Protocol.TBase {
    private List<int> _rollPoints;
    private List<ResourceResponse> _award;
    private int _consume_gold;

    /// <summary>
    /// Flags start false, and RollPoints and Award stay null until assigned, so an untouched
    /// response writes no lists.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool rollPoints;
      public bool award;
      public bool consume_gold;
    }

    public RollDiceResponse() {
    }

    public List<int> RollPoints {
      get {
        return _rollPoints;
      }
      set {
        __isset.rollPoints = true;
        this._rollPoints = value;
      }
    }

    public List<ResourceResponse> Award {
      get {
        return _award;
      }
      set {
        __isset.award = true;
        this._award = value;
      }
    }

    public int Consume_gold {
      get {
        return _consume_gold;
      }
      set {
        __isset.consume_gold = true;
        this._consume_gold = value;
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
                // A new list is created on every occurrence of field 1, so reading into a reused
                // instance drops earlier points.
                RollPoints = new List<int>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  int _elem2;
                  _elem2 = 0;
                  // Each element is read as I32, which assumes the sender declared I32 elements;
                  // the header's element type is not consulted, and only its count drives the
                  // loop.
                  _elem2 = iprot.ReadI32();
                  RollPoints.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Award = new List<ResourceResponse>();
                Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  ResourceResponse _elem5;
                  _elem5 = new ResourceResponse();
                  _elem5 = new ResourceResponse();
                  // Each award consumes exactly its own struct, up to its Stop and end, before the
                  // next element is read.
                  _elem5.Read(iprot);
                  Award.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_gold = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RollDiceResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (RollPoints != null && __isset.rollPoints) {
        field.Name = "rollPoints";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Example: RollPoints [3, 5] writes a header of element type I32 and count 2, then the
          // values 3 and 5.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, RollPoints.Count));
          foreach (int _iter6 in RollPoints)
          {
            oprot.WriteI32(_iter6);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // An empty Award list is still written, as a header with count 0, when its flag is set.
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Award.Count));
          foreach (ResourceResponse _iter7 in Award)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Consume_gold is a value type, so only the flag decides. A value of 0 is written if it was
      // assigned.
      if (__isset.consume_gold) {
        field.Name = "consume_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_gold);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RollDiceResponse(");
      __sb.Append("RollPoints: ");
      // Lists print as their type name through List.ToString, not as their elements. A null list
      // appends nothing.
      __sb.Append(RollPoints);
      __sb.Append(",Award: ");
      __sb.Append(Award);
      __sb.Append(",Consume_gold: ");
      __sb.Append(Consume_gold);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
