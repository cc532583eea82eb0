/*
 * Decodes and encodes a Thrift struct with 41 numbered fields. The fields are ints, one byte,
 * bools, strings, int lists, lists of nested structs, byte-keyed maps of nested structs and two
 * single nested structs. Each public property stores its private field and raises the matching
 * flag in __isset. Read walks incoming fields by ID and assigns through those properties, so every
 * field it decodes becomes flagged. Write goes through IDs 1 to 41 in order and emits a field only
 * when its flag is set, and for strings, lists, maps and structs only when the value is also
 * non-null. Nested types read and write themselves on the same protocol instance.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class PlayerFightResponse : Thrift.Protocol.TBase {
    /// <summary>
    /// Scalar backing fields default to 0 or false. Write still requires the flag, so an untouched
    /// default is not sent.
    /// </summary>
    private int _id;
    private int _fight_type;
    private int _scene;
    private int _fight_animation;
    private int _fight_time;
    /// <summary>
    /// Strings, lists, maps and nested structs stay null until assigned. Write leaves them out
    /// while null, even if their flag is set.
    /// </summary>
    private string _attackerName;
    private string _targetName;
    private int _attacker_fighting_capacity;
    private int _target_fighting_capacity;
    /// <summary>
    /// Int list for field 10. Field 11 below has the same shape and handling.
    /// </summary>
    private List<int> _attacker_banner;
    private List<int> _target_banner;
    private int _leader_id;
    /// <summary>
    /// Byte-keyed maps for fields 13 and 14. Read keeps the last value when a key repeats in the
    /// input.
    /// </summary>
    private Dictionary<byte, FightFriendDataResponse> _attackerFriend;
    private Dictionary<byte, FightFriendDataResponse> _targetFriend;
    /// <summary>
    /// List of nested structs for field 15, kept in the order the elements arrived.
    /// </summary>
    private List<FightActionResponse> _fightActionList;
    private bool _isSucc;
    private bool _isPass;
    private bool _isLast;
    private int _result_type;
    private int _general_id;
    private int _attackerLoss;
    private int _targetLoss;
    private int _money;
    private int _exploit;
    private int _prestige;
    private int _adam_war;
    private int _food;
    private int _technique;
    private int _fragment;
    private int _exp;
    private int _general_soul;
    private string _itemName;
    private int _itemImage;
    /// <summary>
    /// The only byte-typed scalar here, field 34. It is read and written strictly as a Thrift Byte.
    /// </summary>
    private byte _trait;
    private string _item_details;
    /// <summary>
    /// Fields 36 to 38 are lists of nested structs, handled like field 15.
    /// </summary>
    private List<ResourceResponse> _listAward;
    private List<PlayerFightScoreResponse> _defeat_score;
    private List<BorrowGeneralResponse> _borrowGeneralList;
    private int _guideId;
    /// <summary>
    /// Single nested structs for fields 40 and 41. Read replaces them with new instances rather
    /// than filling existing ones.
    /// </summary>
    private PlunderGarrisonResponse _plunderGarrison;
    private QuestionResponse _questionResponse;

    /// <summary>
    /// One flag per field, named like the backing field without its leading underscore. Write tests
    /// these flags. Within this class, only the property setters set them.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool fight_type;
      public bool scene;
      public bool fight_animation;
      public bool fight_time;
      public bool attackerName;
      public bool targetName;
      public bool attacker_fighting_capacity;
      public bool target_fighting_capacity;
      public bool attacker_banner;
      public bool target_banner;
      public bool leader_id;
      public bool attackerFriend;
      public bool targetFriend;
      public bool fightActionList;
      public bool isSucc;
      public bool isPass;
      public bool isLast;
      public bool result_type;
      public bool general_id;
      public bool attackerLoss;
      public bool targetLoss;
      public bool money;
      public bool exploit;
      public bool prestige;
      public bool adam_war;
      public bool food;
      public bool technique;
      public bool fragment;
      public bool exp;
      public bool general_soul;
      public bool itemName;
      public bool itemImage;
      public bool trait;
      public bool item_details;
      public bool listAward;
      public bool defeat_score;
      public bool borrowGeneralList;
      public bool guideId;
      public bool plunderGarrison;
      public bool questionResponse;
    }

    /// <summary>
    /// Leaves every field at its default and every flag false. Writing a new instance therefore
    /// emits only the struct begin, the stop marker and the struct end.
    /// </summary>
    public PlayerFightResponse() {
    }

    /// <summary>
    /// Each property below follows the same pattern. The getter returns the backing field. The
    /// setter stores the value and raises its flag, even when the value is 0, false or null.
    /// </summary>
    public int Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public int Fight_type {
      get {
        return _fight_type;
      }
      set {
        __isset.fight_type = true;
        this._fight_type = value;
      }
    }

    public int Scene {
      get {
        return _scene;
      }
      set {
        __isset.scene = true;
        this._scene = value;
      }
    }

    public int Fight_animation {
      get {
        return _fight_animation;
      }
      set {
        __isset.fight_animation = true;
        this._fight_animation = value;
      }
    }

    public int Fight_time {
      get {
        return _fight_time;
      }
      set {
        __isset.fight_time = true;
        this._fight_time = value;
      }
    }

    /// <summary>
    /// Assigning null here still raises the flag. The null check in Write then keeps field 7 out of
    /// the output.
    /// </summary>
    public string AttackerName {
      get {
        return _attackerName;
      }
      set {
        __isset.attackerName = true;
        this._attackerName = value;
      }
    }

    public string TargetName {
      get {
        return _targetName;
      }
      set {
        __isset.targetName = true;
        this._targetName = value;
      }
    }

    /// <summary>
    /// An int capacity for field 8. Like the other ints, it is sent whenever flagged, including
    /// when the value is negative or 0.
    /// </summary>
    public int Attacker_fighting_capacity {
      get {
        return _attacker_fighting_capacity;
      }
      set {
        __isset.attacker_fighting_capacity = true;
        this._attacker_fighting_capacity = value;
      }
    }

    public int Target_fighting_capacity {
      get {
        return _target_fighting_capacity;
      }
      set {
        __isset.target_fighting_capacity = true;
        this._target_fighting_capacity = value;
      }
    }

    /// <summary>
    /// The setter stores the caller's list reference itself, not a copy. Later changes to that list
    /// appear in the next Write, and the count sent is whatever Count is at that moment.
    /// </summary>
    public List<int> Attacker_banner {
      get {
        return _attacker_banner;
      }
      set {
        __isset.attacker_banner = true;
        this._attacker_banner = value;
      }
    }

    public List<int> Target_banner {
      get {
        return _target_banner;
      }
      set {
        __isset.target_banner = true;
        this._target_banner = value;
      }
    }

    public int Leader_id {
      get {
        return _leader_id;
      }
      set {
        __isset.leader_id = true;
        this._leader_id = value;
      }
    }

    /// <summary>
    /// The dictionary passed in is the same object Write enumerates. Adding or removing entries
    /// afterwards changes what is sent.
    /// </summary>
    public Dictionary<byte, FightFriendDataResponse> AttackerFriend {
      get {
        return _attackerFriend;
      }
      set {
        __isset.attackerFriend = true;
        this._attackerFriend = value;
      }
    }

    public Dictionary<byte, FightFriendDataResponse> TargetFriend {
      get {
        return _targetFriend;
      }
      set {
        __isset.targetFriend = true;
        this._targetFriend = value;
      }
    }

    /// <summary>
    /// Holds the decoded action structs for field 15. Read creates a new list here each time the
    /// field arrives.
    /// </summary>
    public List<FightActionResponse> FightActionList {
      get {
        return _fightActionList;
      }
      set {
        __isset.fightActionList = true;
        this._fightActionList = value;
      }
    }

    /// <summary>
    /// Bool fields are sent only when flagged. IsSucc = false is sent once set, while a never-set
    /// IsSucc is absent and Read on the receiving side leaves that property as it was.
    /// </summary>
    public bool IsSucc {
      get {
        return _isSucc;
      }
      set {
        __isset.isSucc = true;
        this._isSucc = value;
      }
    }

    public bool IsPass {
      get {
        return _isPass;
      }
      set {
        __isset.isPass = true;
        this._isPass = value;
      }
    }

    public bool IsLast {
      get {
        return _isLast;
      }
      set {
        __isset.isLast = true;
        this._isLast = value;
      }
    }

    public int Result_type {
      get {
        return _result_type;
      }
      set {
        __isset.result_type = true;
        this._result_type = value;
      }
    }

    /// <summary>
    /// The int for field 20 in this message. It has its own flag, separate from any other type's
    /// field of the same name.
    /// </summary>
    public int General_id {
      get {
        return _general_id;
      }
      set {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public int AttackerLoss {
      get {
        return _attackerLoss;
      }
      set {
        __isset.attackerLoss = true;
        this._attackerLoss = value;
      }
    }

    public int TargetLoss {
      get {
        return _targetLoss;
      }
      set {
        __isset.targetLoss = true;
        this._targetLoss = value;
      }
    }

    public int Money {
      get {
        return _money;
      }
      set {
        __isset.money = true;
        this._money = value;
      }
    }

    public int Exploit {
      get {
        return _exploit;
      }
      set {
        __isset.exploit = true;
        this._exploit = value;
      }
    }

    public int Prestige {
      get {
        return _prestige;
      }
      set {
        __isset.prestige = true;
        this._prestige = value;
      }
    }

    public int Adam_war {
      get {
        return _adam_war;
      }
      set {
        __isset.adam_war = true;
        this._adam_war = value;
      }
    }

    public int Food {
      get {
        return _food;
      }
      set {
        __isset.food = true;
        this._food = value;
      }
    }

    public int Technique {
      get {
        return _technique;
      }
      set {
        __isset.technique = true;
        this._technique = value;
      }
    }

    public int Fragment {
      get {
        return _fragment;
      }
      set {
        __isset.fragment = true;
        this._fragment = value;
      }
    }

    public int Exp {
      get {
        return _exp;
      }
      set {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public int General_soul {
      get {
        return _general_soul;
      }
      set {
        __isset.general_soul = true;
        this._general_soul = value;
      }
    }

    public string ItemName {
      get {
        return _itemName;
      }
      set {
        __isset.itemName = true;
        this._itemName = value;
      }
    }

    public int ItemImage {
      get {
        return _itemImage;
      }
      set {
        __isset.itemImage = true;
        this._itemImage = value;
      }
    }

    /// <summary>
    /// Read fills this only from a Thrift Byte field with ID 34. Wider integer types sent under
    /// that ID are skipped.
    /// </summary>
    public byte Trait {
      get {
        return _trait;
      }
      set {
        __isset.trait = true;
        this._trait = value;
      }
    }

    public string Item_details {
      get {
        return _item_details;
      }
      set {
        __isset.item_details = true;
        this._item_details = value;
      }
    }

    /// <summary>
    /// Award list for field 36. A null value with its flag set is omitted. An empty list is sent as
    /// an empty list.
    /// </summary>
    public List<ResourceResponse> ListAward {
      get {
        return _listAward;
      }
      set {
        __isset.listAward = true;
        this._listAward = value;
      }
    }

    public List<PlayerFightScoreResponse> Defeat_score {
      get {
        return _defeat_score;
      }
      set {
        __isset.defeat_score = true;
        this._defeat_score = value;
      }
    }

    public List<BorrowGeneralResponse> BorrowGeneralList {
      get {
        return _borrowGeneralList;
      }
      set {
        __isset.borrowGeneralList = true;
        this._borrowGeneralList = value;
      }
    }

    public int GuideId {
      get {
        return _guideId;
      }
      set {
        __isset.guideId = true;
        this._guideId = value;
      }
    }

    /// <summary>
    /// Nested struct for field 40. Read creates a new instance before letting it decode itself, so
    /// earlier contents are not merged.
    /// </summary>
    public PlunderGarrisonResponse PlunderGarrison {
      get {
        return _plunderGarrison;
      }
      set {
        __isset.plunderGarrison = true;
        this._plunderGarrison = value;
      }
    }

    /// <summary>
    /// The property shares its name with its type. In Read, new QuestionResponse() names the type,
    /// while QuestionResponse.Read resolves to this property's instance.
    /// </summary>
    public QuestionResponse QuestionResponse {
      get {
        return _questionResponse;
      }
      set {
        __isset.questionResponse = true;
        this._questionResponse = value;
      }
    }


    /// <summary>
    /// Public, so outside code can inspect or change flags without going through the setters.
    /// Changing a flag directly changes what Write emits.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads fields until the Stop marker, in whatever order they arrive. The switch maps each ID
    /// to a property. Fields not present leave their property and flag unchanged, so reusing one
    /// instance across messages can carry values over from an earlier one.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the loop before ReadFieldEnd is called, matching the bare stop that Write
        // emits.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // A known ID with an unexpected wire type is skipped the same way as an unknown ID, which
        // keeps the stream aligned for the next header.
        switch (field.ID)
        {
          case 1:
            // ID 1 expects a 32-bit integer. The same check-then-read shape repeats for each
            // scalar case below, differing only in the expected type and the read call.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Scene = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_animation = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_time = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Strings for IDs 6 and 7 use ReadString. A zero-length string read here is non-null
            // and is written back out later.
            if (field.Type == Thrift.Protocol.TType.String) {
              AttackerName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              TargetName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attacker_fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // Int list: the header gives the count, and exactly that many I32 values follow before
            // ReadListEnd. A count of 0 produces an empty but non-null list, which Write would
            // send back as an empty list.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Attacker_banner = new List<int>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  int _elem2;
                  _elem2 = 0;
                  _elem2 = iprot.ReadI32();
                  Attacker_banner.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Same decoding as field 10, for field 11 with its own list and loop variables.
                Target_banner = new List<int>();
                Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  int _elem5;
                  _elem5 = 0;
                  _elem5 = iprot.ReadI32();
                  Target_banner.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Leader_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            // Map of byte keys to nested structs. Each entry is read as a key via ReadByte, then a
            // struct that decodes itself.
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                AttackerFriend = new Dictionary<byte, FightFriendDataResponse>();
                Thrift.Protocol.TMap _map6 = iprot.ReadMapBegin();
                for( int _i7 = 0; _i7 < _map6.Count; ++_i7)
                {
                  byte _key8;
                  FightFriendDataResponse _val9;
                  _key8 = iprot.ReadByte();
                  _val9 = new FightFriendDataResponse();
                  _val9.Read(iprot);
                  // Indexer assignment rather than Add, so a repeated key overwrites instead of
                  // throwing. Entries (3,A) then (3,B) leave one entry, 3 -> B, and the map Count
                  // is 1 even though the header said 2.
                  AttackerFriend[_key8] = _val9;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Same decoding as field 13, for the map under ID 14.
                TargetFriend = new Dictionary<byte, FightFriendDataResponse>();
                Thrift.Protocol.TMap _map10 = iprot.ReadMapBegin();
                for( int _i11 = 0; _i11 < _map10.Count; ++_i11)
                {
                  byte _key12;
                  FightFriendDataResponse _val13;
                  _key12 = iprot.ReadByte();
                  _val13 = new FightFriendDataResponse();
                  _val13.Read(iprot);
                  TargetFriend[_key12] = _val13;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            // List of nested action structs. Each element is created and fully read before being
            // appended, so list order matches wire order.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                FightActionList = new List<FightActionResponse>();
                Thrift.Protocol.TList _list14 = iprot.ReadListBegin();
                for( int _i15 = 0; _i15 < _list14.Count; ++_i15)
                {
                  FightActionResponse _elem16;
                  _elem16 = new FightActionResponse();
                  _elem16 = new FightActionResponse();
                  _elem16.Read(iprot);
                  FightActionList.Add(_elem16);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            // Bool fields 16 to 18 use ReadBool. A field with another type under these IDs leaves
            // the property unchanged.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsSucc = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsPass = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsLast = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            // Ints 19 to 31 are all plain I32 fields read with the same pattern.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Result_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerLoss = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetLoss = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Adam_war = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Food = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Technique = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fragment = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            // String field 32. Field 35 below is handled the same way.
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemImage = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            // Only a Byte wire type is accepted for ID 34. An I32 sent under this ID is skipped,
            // not narrowed to a byte.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == Thrift.Protocol.TType.String) {
              Item_details = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            // Fields 36 to 38 are lists of nested structs, read the same way as field 15: count
            // from the header, then one self-decoding struct per element.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ListAward = new List<ResourceResponse>();
                Thrift.Protocol.TList _list17 = iprot.ReadListBegin();
                for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
                {
                  ResourceResponse _elem19;
                  _elem19 = new ResourceResponse();
                  _elem19 = new ResourceResponse();
                  _elem19.Read(iprot);
                  ListAward.Add(_elem19);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Defeat_score = new List<PlayerFightScoreResponse>();
                Thrift.Protocol.TList _list20 = iprot.ReadListBegin();
                for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
                {
                  PlayerFightScoreResponse _elem22;
                  _elem22 = new PlayerFightScoreResponse();
                  _elem22 = new PlayerFightScoreResponse();
                  _elem22.Read(iprot);
                  Defeat_score.Add(_elem22);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 38:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                BorrowGeneralList = new List<BorrowGeneralResponse>();
                Thrift.Protocol.TList _list23 = iprot.ReadListBegin();
                for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
                {
                  BorrowGeneralResponse _elem25;
                  _elem25 = new BorrowGeneralResponse();
                  _elem25 = new BorrowGeneralResponse();
                  _elem25.Read(iprot);
                  BorrowGeneralList.Add(_elem25);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 39:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Last scalar field, ID 39, read as I32.
              GuideId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            // A Struct-typed field 40 gets a fresh object each time, discarding any previous
            // PlunderGarrison before the nested Read consumes its bytes.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              PlunderGarrison = new PlunderGarrisonResponse();
              PlunderGarrison.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              QuestionResponse = new QuestionResponse();
              QuestionResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // IDs outside 1 to 41 are skipped by their wire type, so messages that carry extra
            // fields still parse.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every handled or skipped field.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ascending ID order, 1 to 41, then the stop marker. The output order
    /// is fixed, even though Read accepts fields in any order.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerFightResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every header. Name, Type and ID are overwritten before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // For scalars the flag alone decides, so an Id explicitly set to 0 is written as 0, while an
      // Id never set is omitted.
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.fight_type) {
        field.Name = "fight_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.scene) {
        field.Name = "scene";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Scene);
        oprot.WriteFieldEnd();
      }
      if (__isset.fight_animation) {
        field.Name = "fight_animation";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_animation);
        oprot.WriteFieldEnd();
      }
      if (__isset.fight_time) {
        field.Name = "fight_time";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_time);
        oprot.WriteFieldEnd();
      }
      // Strings need both a non-null value and the flag. An empty string passes the null check and
      // is written.
      if (AttackerName != null && __isset.attackerName) {
        field.Name = "attackerName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AttackerName);
        oprot.WriteFieldEnd();
      }
      if (TargetName != null && __isset.targetName) {
        field.Name = "targetName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TargetName);
        oprot.WriteFieldEnd();
      }
      if (__isset.attacker_fighting_capacity) {
        field.Name = "attacker_fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attacker_fighting_capacity);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_fighting_capacity) {
        field.Name = "target_fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_fighting_capacity);
        oprot.WriteFieldEnd();
      }
      // The list header carries element type I32 and the current Count, followed by each value.
      // The count matches the values written because foreach walks the same list.
      if (Attacker_banner != null && __isset.attacker_banner) {
        field.Name = "attacker_banner";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Attacker_banner.Count));
          foreach (int _iter26 in Attacker_banner)
          {
            oprot.WriteI32(_iter26);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Target_banner != null && __isset.target_banner) {
        field.Name = "target_banner";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Target_banner.Count));
          foreach (int _iter27 in Target_banner)
          {
            oprot.WriteI32(_iter27);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Field 12 is written between the two int lists and the two maps, keeping the ascending ID
      // order.
      if (__isset.leader_id) {
        field.Name = "leader_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Leader_id);
        oprot.WriteFieldEnd();
      }
      if (AttackerFriend != null && __isset.attackerFriend) {
        field.Name = "attackerFriend";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          // The map header declares Byte keys, Struct values and the entry count. Each key is
          // followed directly by its value's encoding, the layout Read's case 13 expects.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, AttackerFriend.Count));
          // Iterates the keys and looks each one up again. Entry order follows the dictionary's
          // enumeration, which Read does not rely on.
          foreach (byte _iter28 in AttackerFriend.Keys)
          {
            oprot.WriteByte(_iter28);
            AttackerFriend[_iter28].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TargetFriend != null && __isset.targetFriend) {
        field.Name = "targetFriend";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, TargetFriend.Count));
          foreach (byte _iter29 in TargetFriend.Keys)
          {
            oprot.WriteByte(_iter29);
            TargetFriend[_iter29].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Each action struct writes itself in list order, so Read rebuilds the list in the same
      // sequence.
      if (FightActionList != null && __isset.fightActionList) {
        field.Name = "fightActionList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, FightActionList.Count));
          foreach (FightActionResponse _iter30 in FightActionList)
          {
            _iter30.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Bool fields 16 to 18 are written as true or false once flagged.
      if (__isset.isSucc) {
        field.Name = "isSucc";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsSucc);
        oprot.WriteFieldEnd();
      }
      if (__isset.isPass) {
        field.Name = "isPass";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsPass);
        oprot.WriteFieldEnd();
      }
      if (__isset.isLast) {
        field.Name = "isLast";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsLast);
        oprot.WriteFieldEnd();
      }
      if (__isset.result_type) {
        field.Name = "result_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Result_type);
        oprot.WriteFieldEnd();
      }
      // Int fields 19 to 31 follow, each guarded only by its flag.
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerLoss) {
        field.Name = "attackerLoss";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerLoss);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetLoss) {
        field.Name = "targetLoss";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetLoss);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      if (__isset.adam_war) {
        field.Name = "adam_war";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Adam_war);
        oprot.WriteFieldEnd();
      }
      if (__isset.food) {
        field.Name = "food";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Food);
        oprot.WriteFieldEnd();
      }
      if (__isset.technique) {
        field.Name = "technique";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Technique);
        oprot.WriteFieldEnd();
      }
      if (__isset.fragment) {
        field.Name = "fragment";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fragment);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_soul) {
        field.Name = "general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_soul);
        oprot.WriteFieldEnd();
      }
      // String field 32 needs a non-null value as well as the flag, like fields 6 and 7.
      if (ItemName != null && __isset.itemName) {
        field.Name = "itemName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemImage) {
        field.Name = "itemImage";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemImage);
        oprot.WriteFieldEnd();
      }
      // Trait goes out as a Thrift Byte to match the type check in Read's case 34.
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      if (Item_details != null && __isset.item_details) {
        field.Name = "item_details";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Item_details);
        oprot.WriteFieldEnd();
      }
      // Lists 36 to 38 follow the same header-then-elements pattern as field 15. Each element's
      // own Write supplies its encoding.
      if (ListAward != null && __isset.listAward) {
        field.Name = "listAward";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListAward.Count));
          foreach (ResourceResponse _iter31 in ListAward)
          {
            _iter31.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Defeat_score != null && __isset.defeat_score) {
        field.Name = "defeat_score";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 37;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Defeat_score.Count));
          foreach (PlayerFightScoreResponse _iter32 in Defeat_score)
          {
            _iter32.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (BorrowGeneralList != null && __isset.borrowGeneralList) {
        field.Name = "borrowGeneralList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 38;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BorrowGeneralList.Count));
          foreach (BorrowGeneralResponse _iter33 in BorrowGeneralList)
          {
            _iter33.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Last scalar, written only when flagged.
      if (__isset.guideId) {
        field.Name = "guideId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 39;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GuideId);
        oprot.WriteFieldEnd();
      }
      // A nested struct is written inline between its field header and WriteFieldEnd. Its own
      // Write supplies the body, and Read's case 40 decodes it with a new instance.
      if (PlunderGarrison != null && __isset.plunderGarrison) {
        field.Name = "plunderGarrison";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 40;
        oprot.WriteFieldBegin(field);
        PlunderGarrison.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Same handling as field 40, using the property rather than the type of the same name.
      if (QuestionResponse != null && __isset.questionResponse) {
        field.Name = "questionResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 41;
        oprot.WriteFieldBegin(field);
        QuestionResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends Read's loop. Without it, a reader would keep looking for further
      // field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
