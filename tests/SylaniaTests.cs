using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Sylania;
using Sylania.Net;
using UnityEngine;
using Xunit;
using StreamReader = Sylania.Net.StreamReader;
using StreamWriter = Sylania.Net.StreamWriter;

// Tests of the Sylania runtime: streams and framing, conversions, file utilities.
public class SylaniaStreamTests
{
	[Fact]
	public void WriterAndReaderRoundTripEveryType()
	{
		var writer = new StreamWriter(16);
		writer.WriteByte(200);
		writer.WriteSByte(-3);
		writer.WriteBoolean(true);
		writer.WriteInt16(-2);
		writer.WriteUInt16(65535);
		writer.WriteInt32(-70000);
		writer.WriteUInt32(4000000000);
		writer.WriteInt64(-5000000000L);
		writer.WriteUInt64(18000000000000000000UL);
		writer.WriteSingle(1.5f);
		writer.WriteDouble(-2.25);
		writer.WriteString("héllo");
		writer.WriteString(null);
		writer.WriteBytes(new byte[] { 1, 2, 3 });
		writer.WriteLargeBytes(new byte[] { 9 });
		writer.WriteVector3(new Vector3(1, 2, 3));
		writer.WriteQuaternion(new Quaternion(0.5f, 0.5f, 0.5f, 0.5f));

		var reader = new StreamReader(writer.ToArray());
		Assert.Equal(200, reader.ReadByte());
		Assert.Equal(-3, reader.ReadSByte());
		Assert.True(reader.ReadBoolean());
		Assert.Equal(-2, reader.ReadInt16());
		Assert.Equal(65535, reader.ReadUInt16());
		Assert.Equal(-70000, reader.ReadInt32());
		Assert.Equal(4000000000u, reader.ReadUInt32());
		Assert.Equal(-5000000000L, reader.ReadInt64());
		Assert.Equal(18000000000000000000UL, reader.ReadUInt64());
		Assert.Equal(1.5f, reader.ReadSingle());
		Assert.Equal(-2.25, reader.ReadDouble());
		Assert.Equal("héllo", reader.ReadString());
		Assert.Equal(string.Empty, reader.ReadString());
		Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadBytes());
		Assert.Equal(new byte[] { 9 }, reader.ReadLargeBytes());
		Vector3 v = reader.ReadVector3();
		Assert.Equal(new[] { 1f, 2f, 3f }, new[] { v.x, v.y, v.z });
		Assert.Equal(0.5f, reader.ReadQuaternion().w);
		Assert.Equal(0, reader.remain);
	}

	[Fact]
	public void IntegersAreBigEndianAndInt64HasItsLowWordFirst()
	{
		var writer = new StreamWriter(8);
		writer.WriteInt32(0x01020304);
		writer.WriteInt64(1);
		Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 1, 0, 0, 0, 0 }, writer.ToArray());
		// "é" is one character but two UTF-8 bytes: the prefix counts bytes.
		writer.Clear();
		writer.WriteString("é");
		Assert.Equal(new byte[] { 0, 2, 0xC3, 0xA9 }, writer.ToArray());
	}

	[Fact]
	public void ReadsPastTheEndThrowWithoutMovingTheCursor()
	{
		var reader = new StreamReader(new byte[] { 0, 5, 1, 2 });
		Assert.Throws<IndexOutOfRangeException>(() => reader.ReadInt64());
		Assert.Equal(0, reader.position);
		// A byte block announcing 5 bytes with 2 left.
		Assert.Throws<IndexOutOfRangeException>(() => reader.ReadBytes());
		reader.Bind(new byte[] { 0, 0 });
		Assert.Null(reader.ReadBytes());
	}

	[Fact]
	public void WriterRejectsBlocksOverShortLengthAndGivesNullWhenEmpty()
	{
		var writer = new StreamWriter(4);
		Assert.Null(writer.ToArray());
		Assert.Throws<OverflowException>(() => writer.WriteBytes(new byte[short.MaxValue + 1]));
		Assert.Null(writer.ToArray());
		writer.WriteBytes(new byte[0]);
		Assert.Equal(new byte[] { 0, 0 }, writer.ToArray());
	}

	static byte[] Frame(ushort cmd, byte[] payload)
	{
		var writer = new StreamWriter(16);
		writer.WriteInt32(0);
		writer.WriteUInt16(cmd);
		writer.WriteInt32(7);
		writer.WriteRawBytes(payload);
		writer.WriteLength();
		return writer.ToArray();
	}

	[Fact]
	public void FrameLengthCountsItselfAndThePacketReadsTheBody()
	{
		byte[] frame = Frame(0x1234, new byte[] { 5, 6 });
		Assert.Equal(12, new StreamReader(frame).ReadInt32());

		var fromArray = new StreamPacket();
		fromArray.InputBytes(frame, 4, frame.Length - 4);
		var fromStream = new StreamPacket();
		var ms = new MemoryStream(frame, 4, frame.Length - 4);
		fromStream.InputBytes(ms, frame.Length - 4);
		foreach (var packet in new[] { fromArray, fromStream })
		{
			Assert.Equal(0x1234, packet.cmd);
			Assert.Equal(7, packet.unused);
			Assert.Equal(new byte[] { 5, 6 }, packet.data);
		}
	}

	[Fact]
	public void ABodyShorterThanTheHeaderLeavesThePacketEmpty()
	{
		var packet = new StreamPacket();
		packet.InputBytes(new byte[] { 0, 9, 0, 0 }, 0, 4);
		Assert.Equal(9, packet.cmd);
		Assert.True(packet.isEmpty);
	}

	[Fact]
	public void TcpConnectionReadsFramesSendsAndReportsClosed()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		try
		{
			var connection = new TcpConnection();
			var received = new List<KeyValuePair<int, byte[]>>();
			int closed = 0;
			connection.Received += (cmd, data) => received.Add(new KeyValuePair<int, byte[]>(cmd, data));
			connection.Closed += () => closed++;
			// Sent before the connection is up: it goes out once it is.
			connection.Send(Frame(1, new byte[] { 42 }));
			connection.BeginConnect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			using (TcpClient server = listener.AcceptTcpClient())
			{
				NetworkStream stream = server.GetStream();
				byte[] got = new byte[11];
				int read = 0;
				while (read < got.Length)
					read += stream.Read(got, read, got.Length - read);
				Assert.Equal(Frame(1, new byte[] { 42 }), got);

				// Two frames, the second split over two writes.
				byte[] first = Frame(2, new byte[] { 1 });
				byte[] second = Frame(3, new byte[] { 2, 3 });
				stream.Write(first, 0, first.Length);
				stream.Write(second, 0, 5);
				stream.Flush();
				System.Threading.Thread.Sleep(100);
				stream.Write(second, 5, second.Length - 5);
				WaitFor(() => { connection.Update(); return received.Count == 2; });
			}
			Assert.Equal(new[] { 2, 3 }, received.ConvertAll(p => p.Key));
			Assert.Equal(new byte[] { 2, 3 }, received[1].Value);

			WaitFor(() => { connection.Update(); return closed > 0; });
			connection.Update();
			connection.Close();
			Assert.Equal(1, closed);
		}
		finally
		{
			listener.Stop();
		}
	}

	[Fact]
	public void TcpConnectionToAPortNobodyListensOnCloses()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();

		var connection = new TcpConnection();
		bool closed = false;
		connection.Closed += () => closed = true;
		connection.BeginConnect("127.0.0.1", port);
		WaitFor(() => { connection.Update(); return closed; });
	}

	internal static void WaitFor(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!done())
		{
			Assert.True(DateTime.Now < end, "timed out");
			System.Threading.Thread.Sleep(10);
		}
	}
}

public class SylaniaConversionTests
{
	public SylaniaConversionTests()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}

	[Theory]
	[InlineData("42", 42)]
	[InlineData("0x1f", 31)]
	[InlineData("0xFFFFFFFF", -1)]
	[InlineData("0X1f", 7)]
	[InlineData("1.5", 7)]
	[InlineData("", 7)]
	public void IntParseTakesDecimalAndLowerCaseHexPrefix(string text, int expected)
	{
		Assert.Equal(expected, ConvertUtils.Parse(text, 7));
	}

	[Theory]
	[InlineData("0", true, false)]
	[InlineData("1", false, true)]
	[InlineData("True", false, true)]
	[InlineData("yes", true, true)]
	public void BoolParseTakesDigitsAndWords(string text, bool defVal, bool expected)
	{
		Assert.Equal(expected, ConvertUtils.Parse(text, defVal));
	}

	[Fact]
	public void ColorAndVectorParsing()
	{
		Color c = ConvertUtils.Parse("0.5,x,0", Color.black);
		Assert.Equal(new[] { 0.5f, 1f, 0f, 1f }, new[] { c.r, c.g, c.b, c.a });
		Assert.Equal(Color.black, ConvertUtils.Parse("1,2", Color.black));

		// Bad components fall back to the default's component, short text to the default.
		Vector3 v = ConvertUtils.Parse("1,bad,3", new Vector3(7, 8, 9));
		Assert.Equal(new[] { 1f, 8f, 3f }, new[] { v.x, v.y, v.z });
		Assert.Equal(4f, ConvertUtils.Parse("1,2", new Vector3(4, 5, 6)).x);

		Color32 hex = ConvertUtils.Parse("80102030", new Color32(0, 0, 0, 0));
		Assert.Equal(new byte[] { 0x10, 0x20, 0x30, 0x80 }, new[] { hex.r, hex.g, hex.b, hex.a });
	}

	[Fact]
	public void ColorTextFormsRoundTrip()
	{
		var color = new Color32(16, 32, 48, 255);
		Assert.Equal("4279246896", ConvertUtils.ColorToString(color));
		Assert.Equal(color, ConvertUtils.StringToColor(ConvertUtils.ColorToString(color)));
		Assert.Equal("ff102030", ConvertUtils.ColorToHexString(color));
		Assert.Equal(color, ConvertUtils.HexStringToColor("ff102030"));
		Assert.Equal(new Color32(0, 0, 0, 0), ConvertUtils.HexStringToColor("0xff102030"));
	}

	[Fact]
	public void ColorUtilsPackings()
	{
		Assert.Equal(0xFF102030u, ColorUtils.ARGB(new Color32(16, 32, 48, 255)));
		Assert.Equal(new Color32(16, 32, 48, 128), ColorUtils.ARGB(0x80102030u));
		Assert.Equal(new Color32(16, 32, 48, 255), ColorUtils.RGBA(0x102030FFu));
		// RGB forces an opaque alpha whatever the high byte holds.
		Assert.Equal(0xFF102030u, ColorUtils.RGB(new Color32(16, 32, 48, 0)));
		Assert.Equal(new Color32(16, 32, 48, 255), ColorUtils.RGB(0x00102030));
		Assert.Equal(0xFF000000u | 0xFF, ColorUtils.ARGB(0x1FF, 0, 0, 0x1FF));
	}

	[Theory]
	[InlineData(5, "00:05", "5")]
	[InlineData(125, "02:05", "2m")]
	[InlineData(7199, "7199", "1h")]
	[InlineData(90000, "90000", "1d")]
	public void ReadableTimes(int seconds, string time, string shortForm)
	{
		Assert.Equal(time, ConvertUtils.ReadableTime(seconds));
		Assert.Equal(shortForm, ConvertUtils.ReadableSeconds(seconds));
	}

	[Theory]
	[InlineData(1000, "1000 B")]
	[InlineData(1536, "1 KB")]
	[InlineData(1572864, "1.5 MB")]
	public void ReadableBytes(int size, string expected)
	{
		Assert.Equal(expected, ConvertUtils.ReadableBytes(size));
	}

	[Fact]
	public void ListAndDictionaryText()
	{
		Assert.Equal(new List<int> { 1, 0, 3 }, ConvertUtils.ParseIntList("1,,3"));
		Assert.Null(ConvertUtils.ParseIntArray(""));
		Assert.Equal(new[] { 1, 4 }, ConvertUtils.StringToIntArrayDefault("1,0,x,4"));
		Assert.Null(ConvertUtils.StringToIntArrayDefault("0,0"));
		var dict = ConvertUtils.StringToDict("3|10,bad,3|20,5|1");
		Assert.Equal(2, dict.Count);
		Assert.Equal(10, dict[3]);
		Assert.Equal("1,2", ConvertUtils.ArrayToString(new[] { 1, 2 }));
		Assert.Equal("2,5", ConvertUtils.Vector2ToString(ConvertUtils.StringToVector2("2,5")));
	}

	[Theory]
	[InlineData(3, "+/-", "+3")]
	[InlineData(-5, "+/-", "-5")]
	[InlineData(0, "up/zero/down", "zero0")]
	[InlineData(1, "a", "(EXPR_ERROR:a)")]
	public void SignVars(int value, string expr, string expected)
	{
		Assert.Equal(expected, StringUtils.GetSignVars(value, expr));
	}

	[Fact]
	public void ReplaceFillsNamesAndConditions()
	{
		Func<string, string> names = name => name.ToUpperInvariant();
		Assert.Equal("HP HP/MAX", StringUtils.Replace("HP {hp}/{max}", names));
		Func<string, bool> isVip = cond => cond == "vip";
		Assert.Equal("gold!", StringUtils.ReplaceEx("{vip?gold:plain}!", names, isVip));
		Assert.Equal("plain!", StringUtils.ReplaceEx("{free?gold:plain}!", names, isVip));
		Assert.Equal("[]", StringUtils.ReplaceEx("[{free?gold}]", names, isVip));
	}
}

public class SylaniaFileTests : IDisposable
{
	readonly string _dir = Path.Combine(Path.GetTempPath(), "sylania-files-" + Guid.NewGuid().ToString("N")).Replace('\\', '/');

	public void Dispose()
	{
		if (Directory.Exists(_dir))
			Directory.Delete(_dir, true);
	}

	[Fact]
	public void WritesCreateFoldersAndReadsOfMissingFilesGiveNull()
	{
		string path = _dir + "/a/b/c.txt";
		Assert.False(FileUtils.WriteAllBytes(path, null));
		Assert.False(File.Exists(path));
		Assert.True(FileUtils.WriteAllText(path, "text"));
		Assert.Equal("text", FileUtils.ReadAllText(path));
		Assert.Null(FileUtils.ReadAllText(_dir + "/missing.txt"));
		Assert.Null(FileUtils.ReadAllBytes(_dir + "/missing.txt"));

		var files = new List<string>();
		FileUtils.WriteAllText(_dir + "/top.txt", "x");
		FileUtils.CollectFiles(_dir, files);
		Assert.Equal(2, files.Count);
		FileUtils.CollectFiles(_dir + "/top.txt", files);
		Assert.Equal(3, files.Count);
	}

	[Theory]
	[InlineData("a", ".xml", "a.xml")]
	[InlineData("a.xml", ".xml", "a.xml")]
	[InlineData("a.XML", ".xml", "a.XML.xml")]
	public void WithExtAddsAMissingExtension(string name, string ext, string expected)
	{
		Assert.Equal(expected, FileUtils.WithExt(name, ext));
	}

	[Theory]
	[InlineData("dir/sub/file.txt", "dir/sub")]
	[InlineData("file.txt", "file.txt")]
	public void FileDirectoryCutsAtTheLastSlash(string path, string expected)
	{
		Assert.Equal(expected, DirectoryUtils.GetFileDirectory(path));
	}

	[Fact]
	public void UpdateFileCopiesUnlessTheTargetIsNewer()
	{
		string src = _dir + "/src.txt";
		string dst = _dir + "/out/";
		FileUtils.WriteAllText(src, "one");
		Assert.True(FileUtils.UpdateFile(dst, "f.txt", src));
		Assert.Equal("one", File.ReadAllText(dst + "f.txt"));

		File.WriteAllText(src, "two");
		File.SetLastWriteTime(src, DateTime.Now.AddHours(-1));
		Assert.True(FileUtils.UpdateFile(dst, "f.txt", src));
		Assert.Equal("one", File.ReadAllText(dst + "f.txt"));

		File.SetLastWriteTime(src, DateTime.Now.AddHours(1));
		Assert.True(FileUtils.UpdateFile(dst, "f.txt", src));
		Assert.Equal("two", File.ReadAllText(dst + "f.txt"));
		Assert.False(FileUtils.UpdateFile(dst, "g.txt", _dir + "/none.txt"));
	}
}
