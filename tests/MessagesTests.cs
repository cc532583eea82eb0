/*
 * Checks Thrift messages against the binary protocol. Write serializes a message into a memory
 * stream and rewinds it, and each test reads that stream into a fresh message. One test
 * round-trips int lists, a nested struct list, a string, bytes, a negative int and a bool. The
 * other reads one message type's bytes as another, so the fields the reader lacks must be skipped.
 */
using System.Collections.Generic;
using System.IO;
using com.think.messages;
using Thrift.Protocol;
using Xunit;

public class MessagesTests
{
	static MemoryStream Write(TBase message)
	{
		MemoryStream stream = new MemoryStream();
		message.Write(new TBinaryProtocol(stream));
		// Without rewinding, Read would start at the stream's end and find no fields.
		stream.Position = 0;
		return stream;
	}

	// H6: every kind of field the first-commit messages use goes through the binary protocol and back.
	[Fact]
	public void MessagesRoundTripThroughTheBinaryProtocol()
	{
		RollDiceResponse dice = new RollDiceResponse();
		dice.RollPoints = new List<int> { 3, 6 };
		ResourceResponse award = new ResourceResponse();
		award.Type = 2; award.Resource = "铜钱"; award.Num = -5; award.Icon = 70001; award.Trait = 255;
		dice.Award = new List<ResourceResponse> { award };
		dice.Consume_gold = 20;
		RollDiceResponse readDice = new RollDiceResponse();
		readDice.Read(new TBinaryProtocol(Write(dice)));
		Assert.Equal(new List<int> { 3, 6 }, readDice.RollPoints);
		Assert.Equal(20, readDice.Consume_gold);
		ResourceResponse readAward = Assert.Single(readDice.Award);
		Assert.Equal(("铜钱", (byte)2, -5, 70001, (byte)255), (readAward.Resource, readAward.Type, readAward.Num, readAward.Icon, readAward.Trait));

		RpgDungeonRequest request = new RpgDungeonRequest();
		request.Type = 7; request.DungeonId = 3; request.Ischecked = true; request.Borrow_general_id = 1001;
		RpgDungeonRequest readRequest = new RpgDungeonRequest();
		readRequest.Read(new TBinaryProtocol(Write(request)));
		Assert.Equal((byte)7, readRequest.Type);
		Assert.Equal(3, readRequest.DungeonId);
		Assert.True(readRequest.Ischecked);
		Assert.Equal(1001, readRequest.Borrow_general_id);
		// general_id is never set, so after reading its isset flag must stay false.
		Assert.False(readRequest.__isset.general_id);
	}

	[Fact]
	public void UnknownFieldsAreSkipped()
	{
		RpgDungeonRequest request = new RpgDungeonRequest();
		request.Type = 4; request.DungeonId = 9; request.Ischecked = true; request.Skill_id = 12;
		MemoryStream stream = Write(request);
		RollDiceRequest dice = new RollDiceRequest();
		dice.Read(new TBinaryProtocol(stream));
		Assert.Equal((byte)4, dice.Type);
		// Position reaching Length shows that every byte was consumed, including the fields
		// RollDiceRequest does not know.
		Assert.Equal(stream.Length, stream.Position);
	}
}
