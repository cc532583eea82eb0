/*
 * Carries a question with its ID, text, icon number and a list of Answer structs, and converts it
 * to and from a Thrift protocol stream. Setters raise flags in __isset. Write emits only flagged
 * fields, and the text and the list must also be non-null. Read fills properties through the
 * setters. The answer list is nested: each element is read and written by calling that Answer's
 * own Read and Write on the same protocol, between the list header and the end marker.
 */
using System.Linq;
using System.Collections.Generic;
namespace com.think.messages {

  [System.Serializable]
  public class QuestionResponse : Thrift.Protocol.TBase {
    private int _question_id;
    private string _question;
    private int _question_icon;
    private List<Answer> _answerList;

    [System.Serializable]
    public struct Isset {
      public bool question_id;
      public bool question;
      public bool question_icon;
      public bool answerList;
    }

    public QuestionResponse() {
    }

    public int Question_id {
      get {
        return _question_id;
      }
      set {
        __isset.question_id = true;
        this._question_id = value;
      }
    }

    public string Question {
      get {
        return _question;
      }
      set {
        __isset.question = true;
        this._question = value;
      }
    }

    public int Question_icon {
      get {
        return _question_icon;
      }
      set {
        __isset.question_icon = true;
        this._question_icon = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list itself, so changes made through it show up in the next
    /// Write without raising the flag again. It returns null until a list is assigned or read.
    /// </summary>
    public List<Answer> AnswerList {
      get {
        return _answerList;
      }
      set {
        __isset.answerList = true;
        this._answerList = value;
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Question_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Question = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Question_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Each time field 4 is seen, AnswerList is replaced with a new list, and the header's
            // count sets the number of loop passes. Each element is constructed and then reads
            // itself from the stream in order. A count of zero leaves an empty list that is still
            // flagged.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                AnswerList = new List<Answer>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  Answer _elem2;
                  _elem2 = new Answer();
                  _elem2 = new Answer();
                  _elem2.Read(iprot);
                  AnswerList.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestionResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.question_id) {
        field.Name = "question_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Question_id);
        oprot.WriteFieldEnd();
      }
      // The question text is sent only when it is flagged and non-null.
      if (Question != null && __isset.question) {
        field.Name = "question";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Question);
        oprot.WriteFieldEnd();
      }
      if (__isset.question_icon) {
        field.Name = "question_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Question_icon);
        oprot.WriteFieldEnd();
      }
      // The list header records element type Struct and AnswerList.Count, and exactly that many
      // Answer structs follow. A null list is left out even if it is flagged. Example: two answers
      // give field 4, a header of Struct and 2, two nested structs, and the list end.
      if (AnswerList != null && __isset.answerList) {
        field.Name = "answerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AnswerList.Count));
          foreach (Answer _iter3 in AnswerList)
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
