// Stand-in for the Thrift C# runtime's Thrift.Protocol.TBinaryProtocol: the binary encoding (big-endian numbers,
// length-prefixed strings, field headers of type + id, list headers of element type + count, a stop byte) over a stream.
using System.IO;
using System.Text;

namespace Thrift.Protocol
{
	public class TBinaryProtocol : TProtocol
	{
		private readonly Stream stream;
		private readonly byte[] buf = new byte[8];

		public TBinaryProtocol(Stream stream)
		{
			this.stream = stream;
		}

		private void Put(long v, int n)
		{
			for (int i = n - 1; i >= 0; i--) { buf[n - 1 - i] = (byte)(v >> (8 * i)); }
			stream.Write(buf, 0, n);
		}

		private long Get(int n)
		{
			long v = 0;
			for (int i = 0; i < n; i++)
			{
				int b = stream.ReadByte();
				// Running out of bytes throws EndOfStreamException here; Thrift's transports throw
				// TTransportException instead.
				if (b < 0) throw new EndOfStreamException();
				v = (v << 8) | (byte)b;
			}
			return v;
		}

		public override void WriteStructBegin(TStruct struc) { }
		public override void WriteStructEnd() { }
		public override void WriteFieldBegin(TField field) { WriteByte((byte)field.Type); WriteI16(field.ID); }
		public override void WriteFieldEnd() { }
		public override void WriteFieldStop() { WriteByte((byte)TType.Stop); }
		public override void WriteListBegin(TList list) { WriteByte((byte)list.ElementType); WriteI32(list.Count); }
		public override void WriteListEnd() { }
		public override void WriteMapBegin(TMap map) { WriteByte((byte)map.KeyType); WriteByte((byte)map.ValueType); WriteI32(map.Count); }
		public override void WriteMapEnd() { }
		public override void WriteBool(bool b) { WriteByte(b ? (byte)1 : (byte)0); }
		public override void WriteByte(byte b) { Put(b, 1); }
		public override void WriteI16(short i16) { Put(i16, 2); }
		public override void WriteI32(int i32) { Put(i32, 4); }
		public override void WriteI64(long i64) { Put(i64, 8); }
		public override void WriteDouble(double d) { WriteI64(System.BitConverter.DoubleToInt64Bits(d)); }

		public override void WriteString(string s)
		{
			// A null string is written as an empty one here, while Thrift's TBinaryProtocol throws
			// on null.
			byte[] b = Encoding.UTF8.GetBytes(s ?? "");
			WriteI32(b.Length);
			stream.Write(b, 0, b.Length);
		}

		public override void ReadStructBegin() { }
		public override void ReadStructEnd() { }

		public override TField ReadFieldBegin()
		{
			TField field = new TField();
			field.Type = (TType)ReadByte();
			if (field.Type != TType.Stop) field.ID = ReadI16();
			return field;
		}

		public override void ReadFieldEnd() { }
		public override TList ReadListBegin() { TType t = (TType)ReadByte(); return new TList(t, ReadI32()); }
		public override void ReadListEnd() { }
		public override TMap ReadMapBegin() { TType k = (TType)ReadByte(), v = (TType)ReadByte(); return new TMap(k, v, ReadI32()); }
		public override void ReadMapEnd() { }
		public override bool ReadBool() { return ReadByte() == 1; }
		public override byte ReadByte() { return (byte)Get(1); }
		public override short ReadI16() { return (short)Get(2); }
		public override int ReadI32() { return (int)Get(4); }
		public override long ReadI64() { return Get(8); }
		public override double ReadDouble() { return System.BitConverter.Int64BitsToDouble(ReadI64()); }
		public override string ReadString() { return Encoding.UTF8.GetString(ReadBinary()); }

		public override byte[] ReadBinary()
		{
			int n = ReadI32();
			byte[] b = new byte[n];
			int read = 0;
			while (read < n)
			{
				int r = stream.Read(b, read, n - read);
				if (r <= 0) throw new EndOfStreamException();
				read += r;
			}
			return b;
		}
	}
}
