/*
 * Groups three lists of nested structs and one integer checkpoint, and converts them to and from a
 * Thrift protocol stream. Read builds each list by reading its header, then calling Read on a new
 * element once per counted item. Write mirrors that by writing a header with type Struct and the
 * list count, then calling each element's Write. As in the other messages, setters raise flags in
 * __isset and Write emits only flagged fields, with each list also required to be non-null.
 */
using System.Collections.Generic;

namespace com.think.messages {

  [System.Serializable]
  public class BloodyBattleResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// Fighters and Enemies hold the same element type; they differ only by field ID, 1 and 2.
    /// </summary>
    private List<BloodyBattleEmbattleResponse> _fighters;
    private List<BloodyBattleEmbattleResponse> _enemies;
    private List<GeneralResponse> _generals;
    private int _checkpoint;

    [System.Serializable]
    public struct Isset {
      public bool fighters;
      public bool enemies;
      public bool generals;
      public bool checkpoint;
    }

    public BloodyBattleResponse() {
    }

    /// <summary>
    /// The setter stores the caller's list itself, so later changes to that list show up in the
    /// next Write.
    /// </summary>
    public List<BloodyBattleEmbattleResponse> Fighters {
      get {
        return _fighters;
      }
      set {
        __isset.fighters = true;
        this._fighters = value;
      }
    }

    public List<BloodyBattleEmbattleResponse> Enemies {
      get {
        return _enemies;
      }
      set {
        __isset.enemies = true;
        this._enemies = value;
      }
    }

    public List<GeneralResponse> Generals {
      get {
        return _generals;
      }
      set {
        __isset.generals = true;
        this._generals = value;
      }
    }

    public int Checkpoint {
      get {
        return _checkpoint;
      }
      set {
        __isset.checkpoint = true;
        this._checkpoint = value;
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
                // A fresh list replaces any existing one, so reading twice does not append to
                // earlier contents.
                Fighters = new List<BloodyBattleEmbattleResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The loop runs exactly the count from the list header. For a count of 0 the
                // result is an empty, non-null list with its flag raised.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  BloodyBattleEmbattleResponse _elem2;
                  _elem2 = new BloodyBattleEmbattleResponse();
                  // Each element consumes its own struct through its Stop field, leaving the
                  // stream at the next element or the list end.
                  _elem2.Read(iprot);
                  Fighters.Add(_elem2);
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
                Enemies = new List<BloodyBattleEmbattleResponse>();
                Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  BloodyBattleEmbattleResponse _elem5;
                  _elem5 = new BloodyBattleEmbattleResponse();
                  _elem5.Read(iprot);
                  Enemies.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Generals follows the same pattern with GeneralResponse elements, each read by
                // that type's own Read.
                Generals = new List<GeneralResponse>();
                Thrift.Protocol.TList _list6 = iprot.ReadListBegin();
                for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                {
                  GeneralResponse _elem8;
                  _elem8 = new GeneralResponse();
                  _elem8.Read(iprot);
                  Generals.Add(_elem8);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Checkpoint = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BloodyBattleResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An empty list is still written, as a header with count 0; a null list is left out even if
      // flagged.
      if (Fighters != null && __isset.fighters) {
        field.Name = "fighters";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header records the current Count, so the list must not change while it is being
          // written. Every element must be non-null, since Write is called on each.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Fighters.Count));
          foreach (BloodyBattleEmbattleResponse _iter9 in Fighters)
          {
            _iter9.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Enemies != null && __isset.enemies) {
        field.Name = "enemies";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Enemies.Count));
          foreach (BloodyBattleEmbattleResponse _iter10 in Enemies)
          {
            _iter10.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Generals != null && __isset.generals) {
        field.Name = "generals";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Generals.Count));
          foreach (GeneralResponse _iter11 in Generals)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Checkpoint is a plain integer at ID 4 and needs only its flag.
      if (__isset.checkpoint) {
        field.Name = "checkpoint";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Checkpoint);
        oprot.WriteFieldEnd();
      }
      // The stop marker follows the last field, and Read's loop ends on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
