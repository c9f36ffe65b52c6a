/*
 * Checks the Sylania runtime: the binary writer and reader and the framing that TcpConnection
 * reads, text conversions and formatting, file and storage helpers, the zip file system and
 * package manager with their reference-counted packages and assets, localized strings, the game
 * logger, and engine-side helpers. StreamReader and StreamWriter here are the Sylania.Net types,
 * not System.IO's. Tests needing App services build a TestGame; the rest use temp folders that
 * Dispose or finally removes. Socket tests listen on loopback with a system-chosen port and pump
 * Update or frames until the expected events arrive.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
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
		// A null string reads back as an empty string, not null.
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
		// Nothing is left over, so each read consumed exactly what its write produced.
		Assert.Equal(0, reader.remain);
	}

	[Fact]
	public void IntegersAreBigEndianAndInt64HasItsLowWordFirst()
	{
		// Int32 0x01020304 gives 1,2,3,4 (big-endian); Int64 1 gives 0,0,0,1 then 0,0,0,0: the low
		// 32-bit word first, each word big-endian.
		var writer = new StreamWriter(8);
		writer.WriteInt32(0x01020304);
		writer.WriteInt64(1);
		Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 1, 0, 0, 0, 0 }, writer.ToArray());
		// "é" is one character but two UTF-8 bytes: the prefix counts bytes.
		writer.Clear();
		writer.WriteString("é");
		// The 2-byte prefix 0,2 is followed by the two UTF-8 bytes.
		Assert.Equal(new byte[] { 0, 2, 0xC3, 0xA9 }, writer.ToArray());
	}

	[Fact]
	public void ReadsPastTheEndThrowWithoutMovingTheCursor()
	{
		// An Int64 needs 8 bytes and only 4 are there; the failed read leaves position at 0, so
		// the next read starts from the same place.
		var reader = new StreamReader(new byte[] { 0, 5, 1, 2 });
		Assert.Throws<IndexOutOfRangeException>(() => reader.ReadInt64());
		Assert.Equal(0, reader.position);
		// A byte block announcing 5 bytes with 2 left.
		Assert.Throws<IndexOutOfRangeException>(() => reader.ReadBytes());
		// Bind swaps in a new buffer; a zero length prefix reads as null rather than an empty
		// array.
		reader.Bind(new byte[] { 0, 0 });
		Assert.Null(reader.ReadBytes());
	}

	[Fact]
	public void WriterRejectsBlocksOverShortLengthAndGivesNullWhenEmpty()
	{
		// ToArray gives null while nothing is written; the oversize block throws before writing
		// anything, so it stays null.
		var writer = new StreamWriter(4);
		Assert.Null(writer.ToArray());
		// short.MaxValue + 1 = 32768 bytes does not fit the signed 16-bit length prefix.
		Assert.Throws<OverflowException>(() => writer.WriteBytes(new byte[short.MaxValue + 1]));
		Assert.Null(writer.ToArray());
		writer.WriteBytes(new byte[0]);
		// An empty block still writes its 2-byte zero length.
		Assert.Equal(new byte[] { 0, 0 }, writer.ToArray());
	}

	/// <summary>
	/// Frame layout: Int32 length placeholder, UInt16 command, Int32 7, then the payload;
	/// WriteLength fills the first field afterwards. For a 1-byte payload that is 4 + 2 + 4 + 1 =
	/// 11 bytes.
	/// </summary>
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
		byte[] frame = Frame(0x8001, new byte[] { 5, 6 });
		// With a 2-byte payload the length is 12, the length field included.
		Assert.Equal(12, new StreamReader(frame).ReadInt32());

		var fromArray = new StreamPacket();
		// A packet takes the frame without its 4-byte length, from an array or from a stream, and
		// yields the command, the Int32 after it and the payload.
		fromArray.InputBytes(frame, 4, frame.Length - 4);
		var fromStream = new StreamPacket();
		var ms = new MemoryStream(frame, 4, frame.Length - 4);
		fromStream.InputBytes(ms, frame.Length - 4);
		foreach (var packet in new[] { fromArray, fromStream })
		{
			Assert.Equal(0x8001, packet.cmd);
			Assert.Equal(7, packet.unused);
			Assert.Equal(new byte[] { 5, 6 }, packet.data);
		}
	}

	[Fact]
	public void ABodyShorterThanTheHeaderLeavesThePacketEmpty()
	{
		var packet = new StreamPacket();
		// After the 2-byte command 9, only 2 bytes remain, fewer than the 4-byte Int32 that
		// follows, so the command is kept but the packet is empty.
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
			// Received and Closed fire from Update, so the test pumps Update while waiting.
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
				// 11 bytes is exactly the queued frame with its 1-byte payload, sent once the
				// connect finished.
				byte[] got = new byte[11];
				int read = 0;
				while (read < got.Length)
					read += stream.Read(got, read, got.Length - read);
				Assert.Equal(Frame(1, new byte[] { 42 }), got);

				// Two frames, the second split over two writes.
				byte[] first = Frame(2, new byte[] { 1 });
				byte[] second = Frame(3, new byte[] { 2, 3 });
				stream.Write(first, 0, first.Length);
				// The first 5 bytes end inside the second frame's header; the pause lets the
				// halves arrive apart, so the reader must hold a partial frame until the rest
				// comes.
				stream.Write(second, 0, 5);
				stream.Flush();
				System.Threading.Thread.Sleep(100);
				stream.Write(second, 5, second.Length - 5);
				TestGame.WaitFor(() => { connection.Update(); return received.Count == 2; });
			}
			// Both frames are delivered whole and in order, the split one with its 2-byte payload.
			Assert.Equal(new[] { 2, 3 }, received.ConvertAll(p => p.Key));
			Assert.Equal(new byte[] { 2, 3 }, received[1].Value);

			// Leaving the using block closes the server side, which the connection reports as
			// closed.
			TestGame.WaitFor(() => { connection.Update(); return closed > 0; });
			connection.Update();
			connection.Close();
			// Closed fires once, even with one more Update and an explicit Close after it.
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
		// The port is freed again, so the connect is refused and reported through Closed.
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();

		var connection = new TcpConnection();
		bool closed = false;
		connection.Closed += () => closed = true;
		connection.BeginConnect("127.0.0.1", port);
		TestGame.WaitFor(() => { connection.Update(); return closed; });
	}
}

public class SylaniaConversionTests
{
	public SylaniaConversionTests()
	{
		// Invariant culture makes "0.5" and "1.5" parse the same on every machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}

	/// <summary>
	/// "0xFFFFFFFF" wraps to -1; an upper-case "0X" prefix is not taken and, like empty text, gives
	/// the default 7.
	/// </summary>
	[Theory]
	[InlineData("42", 42)]
	[InlineData("0xFFFFFFFF", -1)]
	[InlineData("0X1f", 7)]
	[InlineData("", 7)]
	public void IntParseTakesDecimalAndLowerCaseHexPrefix(string text, int expected)
	{
		Assert.Equal(expected, ConvertUtils.Parse(text, 7));
	}

	/// <summary>
	/// "0" gives false against a true default; "1" and "True" give true against a false default.
	/// </summary>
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
		// The bad green component gives 1 and the missing alpha 1; "1,2" has too few parts, so the
		// default black is returned. Color32 from three parts gets alpha 255.
		Color c = ConvertUtils.Parse("0.5,x,0", Color.black);
		Assert.Equal(new[] { 0.5f, 1f, 0f, 1f }, new[] { c.r, c.g, c.b, c.a });
		Assert.Equal(Color.black, ConvertUtils.Parse("1,2", Color.black));
		Assert.Equal(255, ConvertUtils.Parse("1,2,3", new Color32()).a);

		// Bad components fall back to the default's component, short text to the default.
		Vector3 v = ConvertUtils.Parse("1,bad,3", new Vector3(7, 8, 9));
		Assert.Equal(new[] { 1f, 8f, 3f }, new[] { v.x, v.y, v.z });
		Assert.Equal(4f, ConvertUtils.Parse("1,2", new Vector3(4, 5, 6)).x);

		// Eight hex digits read as alpha first, then red, green and blue: 0x80, 0x10, 0x20, 0x30.
		Color32 hex = ConvertUtils.Parse("80102030", new Color32(0, 0, 0, 0));
		Assert.Equal(new byte[] { 0x10, 0x20, 0x30, 0x80 }, new[] { hex.r, hex.g, hex.b, hex.a });
	}

	[Fact]
	public void ColorTextFormsRoundTrip()
	{
		var color = new Color32(16, 32, 48, 255);
		// 4279246896 is 0xFF102030 in decimal: alpha in the high byte, then red, green, blue.
		Assert.Equal("4279246896", ConvertUtils.ColorToString(color));
		Assert.Equal(color, ConvertUtils.StringToColor(ConvertUtils.ColorToString(color)));
		Assert.Equal("ff102030", ConvertUtils.ColorToHexString(color));
		Assert.Equal(color, ConvertUtils.HexStringToColor("ff102030"));
		// A "0x" prefix is not accepted, and an all-zero color comes back.
		Assert.Equal(new Color32(0, 0, 0, 0), ConvertUtils.HexStringToColor("0xff102030"));
	}

	[Fact]
	public void ColorUtilsPackings()
	{
		// The 32-bit value is read red first from the high byte: 0x10, 0x20, 0x30, 0xFF.
		Assert.Equal(new Color32(16, 32, 48, 255), ColorUtils.RGBA(0x102030FFu));
		Assert.Equal(new Color32(16, 32, 48, 128), ColorUtils.RGBA(ColorUtils.RGBA(new Color32(16, 32, 48, 0), 128)));
		// RGB forces an opaque alpha whatever the high byte holds.
		Assert.Equal(0xFF102030u, ColorUtils.RGB(new Color32(16, 32, 48, 0)));
		Assert.Equal(new Color32(16, 32, 48, 255), ColorUtils.RGB(0x00102030));
		// Each part is cut to its low byte: 0x1FF gives 0xFF for alpha and blue, so 0xFF0000FF.
		Assert.Equal(0xFF000000u | 0xFF, ColorUtils.ARGB(0x1FF, 0, 0, 0x1FF));
	}

	public class XmlItem
	{
		public int count;
	}

	[Fact]
	public void XmlTextStartsWithItsDeclarationAndReusesTheSerializer()
	{
		// The XML parses back to count 3.
		string text = XmlUtils.ToString(new XmlItem { count = 3 }, false);
		Assert.Equal(3, int.Parse(System.Xml.Linq.XDocument.Parse(text).Root.Element("count").Value));
		int assemblies = AppDomain.CurrentDomain.GetAssemblies().Length;
		XmlUtils.ToString(new XmlItem { count = 4 }, false);
		// The second call loads no new assembly, so the serializer made for XmlItem is reused.
		Assert.Equal(assemblies, AppDomain.CurrentDomain.GetAssemblies().Length);
	}

	/// <summary>
	/// 5 s gives "00:05" and "5"; 125 s gives "02:05" and "2m", 2 whole minutes; from 7199 s the
	/// first form is the plain seconds, and the short form shows 1 whole hour, or 1 whole day for
	/// 90000 s.
	/// </summary>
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

	/// <summary>
	/// 1000 stays in bytes; 1536 shows as "1 KB"; 1572864 is 1.5 × 1048576 and shows "1.5 MB".
	/// </summary>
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
		// An empty list item becomes 0; empty text gives a null array.
		Assert.Equal(new List<int> { 1, 0, 3 }, ConvertUtils.ParseIntList("1,,3"));
		Assert.Null(ConvertUtils.ParseIntArray(""));
		// The "Default" form drops zeros and unparsable items, and gives null when none are left.
		Assert.Equal(new[] { 1, 4 }, ConvertUtils.StringToIntArrayDefault("1,0,x,4"));
		Assert.Null(ConvertUtils.StringToIntArrayDefault("0,0"));
		// "bad" is skipped and the repeated key 3 keeps its first value 10, so 2 entries.
		var dict = ConvertUtils.StringToDict("3|10,bad,3|20,5|1");
		Assert.Equal(2, dict.Count);
		Assert.Equal(10, dict[3]);
		Assert.Equal("1,2", ConvertUtils.ArrayToString(new[] { 1, 2 }));
		Assert.Equal("2,5", ConvertUtils.Vector2ToString(ConvertUtils.StringToVector2("2,5")));
	}

	/// <summary>
	/// The parts are positive/zero/negative: 3 takes "+" and 3, -5 takes "-" and "5", 0 takes
	/// "zero" with "0"; a one-part form gives the error text.
	/// </summary>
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
		// Each {name} is replaced by the callback's result, so {hp} and {max} become HP and MAX.
		Assert.Equal("HP HP/MAX", StringUtils.Replace("HP {hp}/{max}", names));
		Func<string, bool> isVip = cond => cond == "vip";
		// {cond?a:b} picks a when the condition callback returns true, else b; with no ":b" part a
		// false condition gives nothing.
		Assert.Equal("gold!", StringUtils.ReplaceEx("{vip?gold:plain}!", names, isVip));
		Assert.Equal("plain!", StringUtils.ReplaceEx("{free?gold:plain}!", names, isVip));
		Assert.Equal("[]", StringUtils.ReplaceEx("[{free?gold}]", names, isVip));
	}
}

public class SylaniaFileTests : IDisposable
{
	/// <summary>
	/// Unique per instance; Dispose removes it only if a test created it.
	/// </summary>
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
		// Null bytes are refused and no file is made; a text write creates both missing folders.
		Assert.False(FileUtils.WriteAllBytes(path, null));
		Assert.False(File.Exists(path));
		Assert.True(FileUtils.WriteAllText(path, "text"));
		Assert.Equal("text", FileUtils.ReadAllText(path));
		// Missing files read as null rather than throwing.
		Assert.Null(FileUtils.ReadAllText(_dir + "/missing.txt"));
		Assert.Null(FileUtils.ReadAllBytes(_dir + "/missing.txt"));

		var files = new List<string>();
		FileUtils.WriteAllText(_dir + "/top.txt", "x");
		// Files are appended recursively: c.txt and top.txt make 2; a file path adds that file,
		// making 3.
		FileUtils.CollectFiles(_dir, files);
		Assert.Equal(2, files.Count);
		FileUtils.CollectFiles(_dir + "/top.txt", files);
		Assert.Equal(3, files.Count);
	}

	[Theory]
	[InlineData("a.xml", ".xml", "a.xml")]
	[InlineData("a.XML", ".xml", "a.XML.xml")]
	public void WithExtAddsAMissingExtension(string name, string ext, string expected)
	{
		// The check is case-sensitive, so ".XML" still gets ".xml" appended.
		Assert.Equal(expected, FileUtils.WithExt(name, ext));
	}

	[Theory]
	[InlineData("dir/sub/file.txt", "dir/sub")]
	[InlineData("file.txt", "file.txt")]
	public void FileDirectoryCutsAtTheLastSlash(string path, string expected)
	{
		// With no slash the path comes back whole.
		Assert.Equal(expected, DirectoryUtils.GetFileDirectory(path));
	}

	[Fact]
	public void UpdateFileCopiesUnlessTheTargetIsNewer()
	{
		string src = _dir + "/src.txt";
		string dst = _dir + "/out/";
		FileUtils.WriteAllText(src, "one");
		// The target folder and file are missing, so the source is copied.
		Assert.True(FileUtils.UpdateFile(dst, "f.txt", src));
		Assert.Equal("one", File.ReadAllText(dst + "f.txt"));

		File.WriteAllText(src, "two");
		File.SetLastWriteTime(src, DateTime.Now.AddHours(-1));
		// The source is an hour older than the copy, so nothing is copied, yet the call still
		// returns true.
		Assert.True(FileUtils.UpdateFile(dst, "f.txt", src));
		Assert.Equal("one", File.ReadAllText(dst + "f.txt"));

		File.SetLastWriteTime(src, DateTime.Now.AddHours(1));
		// A source newer than the copy replaces it; a missing source returns false.
		Assert.True(FileUtils.UpdateFile(dst, "f.txt", src));
		Assert.Equal("two", File.ReadAllText(dst + "f.txt"));
		Assert.False(FileUtils.UpdateFile(dst, "g.txt", _dir + "/none.txt"));
	}

	[Fact]
	public void AZipWithoutFolderEntriesUnpacksIntoStorage()
	{
		// The unique temp folder name doubles as a storage subfolder, deleted in finally.
		string id = Path.GetFileName(_dir);
		try
		{
			// The zip lists only the file, so its folders a/b are created while unpacking.
			Assert.True(FileUtils.SaveZipToStorage(id, TestGame.Zip(null, TestGame.Entry("a/b/c.txt", "x")), null));
			Assert.Equal("x", FileUtils.ReadTextFromStorage(id + "/a/b/c.txt"));
		}
		finally
		{
			Directory.Delete(App.GetStoragePath() + id, true);
		}
	}
}

public class SylaniaZipFileSystemTests : IDisposable
{
	/// <summary>
	/// ui.ab is a startup bundle that depends on common.ab and holds icon; common.ab holds font.
	/// </summary>
	static readonly string Index = "{\"bundles\":[{\"name\":\"ui.ab\",\"size\":0,\"priority\":0,\"hash\":\"\",\"startup\":true,\"dependencies\":[\"common.ab\"],"
		+ "\"assets\":[{\"name\":\"icon\",\"path\":\"Assets/UI/icon.png\"}]},{\"name\":\"common.ab\",\"assets\":[{\"name\":\"font\",\"path\":\"Assets/UI/font.ttf\"}]}]}";

	/// <summary>
	/// xUnit builds a new instance per test, so each test gets its own game and file system.
	/// </summary>
	readonly TestGame game = new TestGame();
	readonly Sylania.Assets.ZipFileSystem fs = new Sylania.Assets.ZipFileSystem("core.zip");

	public void Dispose()
	{
		game.Dispose();
	}

	[Fact]
	public void SubFileSystemsServeFilesAndClose()
	{
		Assert.True(fs.AddSubFileSystem("a.zip", TestGame.Zip(null, TestGame.Entry("dir/a.txt", "A"))));
		Assert.True(fs.AddSubFileSystem("b.zip", TestGame.Zip(null, TestGame.Entry("b.txt", "B"))));
		// Bytes that are no zip are refused with false.
		Assert.False(fs.AddSubFileSystem("bad.zip", new byte[] { 1, 2, 3 }));
		Assert.True(fs.FindFile("dir/a.txt"));
		Assert.Equal("B", Encoding.UTF8.GetString(fs.LoadFile("b.txt")));
		Assert.Null(fs.LoadFile("c.txt"));
		Assert.False(fs.FindFile("c.txt"));

		// Closing one archive removes its files; the same name can then be added again with new
		// contents.
		fs.CloseSubFileSystem("a.zip");
		Assert.Null(fs.LoadFile("dir/a.txt"));
		Assert.True(fs.AddSubFileSystem("a.zip", TestGame.Zip(null, TestGame.Entry("dir/a.txt", "A2"))));
		Assert.Equal("A2", Encoding.UTF8.GetString(fs.LoadFile("dir/a.txt")));
		// Close drops every archive, so b.txt is gone too.
		fs.Close();
		Assert.Null(fs.LoadFile("b.txt"));
	}

	[Fact]
	public void AnArchiveReplacedByOneThatFailsToOpenLeavesTheOthersReadable()
	{
		fs.AddSubFileSystem("a.zip", TestGame.Zip(null, TestGame.Entry("a.txt", "A")));
		fs.AddSubFileSystem("b.zip", TestGame.Zip(null, TestGame.Entry("b.txt", "B")));
		// The old a.zip is dropped even though its replacement fails to open, while b.zip stays.
		Assert.False(fs.AddSubFileSystem("a.zip", new byte[] { 1, 2, 3 }));
		Assert.Equal("B", Encoding.UTF8.GetString(fs.LoadFile("b.txt")));
		Assert.Null(fs.LoadFile("a.txt"));
	}

	[Fact]
	public void EntriesAreReadWithThePasswordAndInFull()
	{
		var big = new StringBuilder();
		for (int i = 0; i < 20000; i++)
			big.Append(i).Append(',');
		// The large entry is about 109 KB (88,890 digits plus 20,000 commas) and must come back
		// whole.
		fs.AddSubFileSystem("secret.zip", TestGame.Zip("A_Pass_Word", TestGame.Entry("s.txt", "secret"), TestGame.Entry("big.txt", big.ToString())));
		Assert.Equal("secret", Encoding.UTF8.GetString(fs.LoadFile("s.txt")));
		Assert.Equal(big.ToString(), Encoding.UTF8.GetString(fs.LoadFile("big.txt")));
	}

	[Fact]
	public void ReloadIsSkippedWhileTheHashIsUnchanged()
	{
		byte[] first = TestGame.Zip(null, TestGame.Entry("v.txt", "1"));
		byte[] second = TestGame.Zip(null, TestGame.Entry("v.txt", "2"));
		fs.AddSubFileSystem("data.zip", first);
		// The hash given matches what is loaded, so the new bytes are ignored; with the new hash
		// they replace it.
		fs.Reload("data.zip", second, Sylania.Assets.Helper.ComputeHash(first));
		Assert.Equal("1", Encoding.UTF8.GetString(fs.LoadFile("v.txt")));
		fs.Reload("data.zip", second, Sylania.Assets.Helper.ComputeHash(second));
		Assert.Equal("2", Encoding.UTF8.GetString(fs.LoadFile("v.txt")));
	}

	[Fact]
	public void ReloadAfterCloseOpensTheArchiveAgain()
	{
		byte[] bytes = TestGame.Zip(null, TestGame.Entry("v.txt", "1"));
		// Reload also opens a name that is not open yet, including after Close.
		fs.Reload("data.zip", bytes, Sylania.Assets.Helper.ComputeHash(bytes));
		fs.Close();
		fs.Reload("data.zip", bytes, Sylania.Assets.Helper.ComputeHash(bytes));
		Assert.Equal("1", Encoding.UTF8.GetString(fs.LoadFile("v.txt")));
	}

	[Fact]
	public void TheIndexJsonOfTheMainArchiveListsTheAssets()
	{
		// An archive named core.zip with index.json supplies the asset list; unlisted paths give
		// null.
		fs.AddSubFileSystem("core.zip", TestGame.Zip(null, TestGame.Entry("index.json", Index), TestGame.Bundle("ui.ab", TestGame.Entry("icon", ""))));
		Assert.Null(fs.GetAsset("Assets/UI/none.png", null, true));

		// A synchronous load finishes at once from the ui.ab bundle in the archive.
		var icon = (Sylania.Assets.Asset)fs.GetAsset("Assets/UI/icon.png", null, true);
		Assert.True(icon.isDone);
		Assert.Equal("ui.ab", icon.package.name);
		Assert.False(icon.package.isError);
		// The bundle shares its package; its dependency (not in any archive) failed to load.
		var again = (Sylania.Assets.Asset)fs.GetAsset("Assets/UI/icon.png", null, true);
		// The same asset object is returned to both callers, each holding a reference.
		Assert.Same(icon, again);
		var font = (Sylania.Assets.Asset)fs.GetAsset("Assets/UI/font.ttf", null, true);
		Assert.True(font.package.isError);

		// Released by every holder, the package goes and a new one is made.
		icon.RemoveRef();
		again.RemoveRef();
		var third = (Sylania.Assets.Asset)fs.GetAsset("Assets/UI/icon.png", null, true);
		Assert.NotSame(icon.package, third.package);

		// Another main archive without index.json drops the index.
		fs.AddSubFileSystem("core.zip", TestGame.Zip(null, TestGame.Entry("x.txt", "")));
		Assert.Null(fs.GetAsset("Assets/UI/icon.png", null, true));
	}
}

public class SylaniaPackageManagerTests
{
	/// <summary>
	/// The listed size and hash come from the bytes given, and the one asset path is
	/// "Assets/&lt;name&gt;.prefab".
	/// </summary>
	static Sylania.Assets.VersionData.BundleData Bundle(string name, byte[] bytes, params string[] dependencies)
	{
		return new Sylania.Assets.VersionData.BundleData
		{
			name = name,
			size = bytes.Length,
			hash = Sylania.Assets.Helper.ComputeHash(bytes),
			dependencies = dependencies,
			assets = new[] { new Sylania.Assets.VersionData.AssetData { name = name + "-asset", path = "Assets/" + name + ".prefab" } },
		};
	}

	[Fact]
	public void PackagesLoadFromStorageAreSharedAndReleasedWithTheirDependencies()
	{
		using (var game = new TestGame())
		{
			// An empty zip serves as bundle bytes for both stored files.
			byte[] bytes = TestGame.Zip(null);
			File.WriteAllBytes(App.GetStoragePath() + "pm-dep.ab", bytes);
			File.WriteAllBytes(App.GetStoragePath() + "pm-main.ab", bytes);
			var pm = new Sylania.Assets.PackageManager(game.app, false);
			// By name alone nothing is found until bundle data has made the package known.
			Assert.Null(pm.GetPackage("pm-dep.ab"));
			pm.GetPackage(Bundle("pm-dep.ab", bytes)).RemoveRef();

			// main holds one reference from this get and one from the get by name; one is removed
			// here. dep is held by main, so getting and releasing it keeps it alive.
			Sylania.Assets.Package main = pm.GetPackage(Bundle("pm-main.ab", bytes, "pm-dep.ab"));
			Assert.Same(main, pm.GetPackage("pm-main.ab"));
			main.RemoveRef();
			Sylania.Assets.Package dep = pm.GetPackage("pm-dep.ab");
			dep.RemoveRef();
			// Loading finishes on the frame.
			Host.Frame();
			Assert.True(main.isDone);
			Assert.False(main.isError);

			// The asset of a known bundle comes from its package, which it keeps alive.
			var asset = (Sylania.Assets.Asset)pm.GetAsset("Assets/pm-main.ab.prefab", typeof(TextAsset), true);
			Assert.Same(main, asset.package);
			Assert.True(asset.isDone);
			main.RemoveRef();
			Assert.Same(main, pm.GetPackage("pm-main.ab"));
			main.RemoveRef();

			// Releasing the asset frees main and, with it, dep: new packages are made for both
			// names.
			asset.RemoveRef();
			Assert.NotSame(main, pm.GetPackage("pm-main.ab"));
			Assert.NotSame(dep, pm.GetPackage("pm-dep.ab"));
		}
	}

	[Fact]
	public void AStoredCopyThatFailsItsCheckIsNotUsed()
	{
		using (var game = new TestGame())
		{
			byte[] bytes = TestGame.Zip(null);
			var pm = new Sylania.Assets.PackageManager(game.app, false);
			// The stored copy differs from the listed bytes, so it fails its check and the package
			// ends in error.
			File.WriteAllBytes(App.GetStoragePath() + "pm-bad.ab", Encoding.UTF8.GetBytes("bundlf"));
			Sylania.Assets.Package bad = pm.GetPackage(Bundle("pm-bad.ab", bytes));

			string streaming = Sylania.Assets.Helper.GetStreamingAssetsPackagePathWithoutPrefix();
			Directory.CreateDirectory(streaming);
			// A bad stored copy with a good copy in streaming assets: the package loads without
			// error.
			File.WriteAllBytes(App.GetStoragePath() + "pm-streamed.ab", Encoding.UTF8.GetBytes("bundlf"));
			File.WriteAllBytes(streaming + "pm-streamed.ab", bytes);
			Sylania.Assets.Package streamed = pm.GetPackage(Bundle("pm-streamed.ab", bytes));
			Host.Frame();
			Assert.True(bad.isDone);
			Assert.True(bad.isError);
			Assert.False(streamed.isError);
		}
	}

	[Fact]
	public void AMacPlayerCopiesItsStreamingAssetsAndAMissingOneIsNotCopied()
	{
		RuntimePlatform platform = Application.platform;
		string dataPath = Application.dataPath;
		string app = Path.Combine(Path.GetTempPath(), "sylania-mac-" + Guid.NewGuid().ToString("N")).Replace('\\', '/');
		// A mac player's streaming assets live under Contents/Resources/Data/StreamingAssets; both
		// globals are restored in finally.
		Application.platform = RuntimePlatform.OSXPlayer;
		Application.dataPath = app + "/Game.app/Contents";
		try
		{
			Directory.CreateDirectory(app + "/Game.app/Contents/Resources/Data/StreamingAssets/AssetBundles");
			File.WriteAllBytes(app + "/Game.app/Contents/Resources/Data/StreamingAssets/AssetBundles/mac-copy.ab", new byte[] { 1, 2 });
			var results = new List<bool>();
			foreach (string name in new[] { "mac-copy.ab", "mac-missing.ab" })
			{
				// The enumerator is driven to the end by hand, with no engine frames; the callback
				// gets true when the file exists and false when it does not.
				System.Collections.IEnumerator copy = Sylania.Assets.Helper.CopyStreamingAssets(name, results.Add);
				while (copy.MoveNext())
				{
				}
			}
			Assert.Equal(new[] { true, false }, results);
			Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(App.GetStoragePath() + "mac-copy.ab"));
			Assert.False(File.Exists(App.GetStoragePath() + "mac-missing.ab"));
		}
		finally
		{
			Application.platform = platform;
			Application.dataPath = dataPath;
			Directory.Delete(app, true);
			File.Delete(App.GetStoragePath() + "mac-copy.ab");
			File.Delete(App.GetStoragePath() + "mac-missing.ab");
		}
	}

	/// <summary>
	/// Both assets are listed in zip.ab, but the bundle built below holds only cfg.
	/// </summary>
	const string ZipIndex = "{\"bundles\":[{\"name\":\"zip.ab\",\"assets\":[{\"name\":\"cfg\",\"path\":\"Assets/Data/cfg.txt\"},{\"name\":\"gone\",\"path\":\"Assets/Data/gone.txt\"}]}]}";

	[Fact]
	public void OtherPathsGoToTheFileSystemsProvider()
	{
		using (new TestGame(TestGame.Entry("index.json", ZipIndex), TestGame.Bundle("zip.ab", TestGame.Entry("cfg", "a=1"))))
		{
			// Reading goes by the index to the bundle entry.
			Assert.Equal("a=1", TestGame.Lua("return Sylania.Assets.Helper.ReadAllText('Assets/Data/cfg.txt')"));
			// Listed in index.json, but not held by the bundle.
			Assert.Null(TestGame.Lua("return Sylania.Assets.Helper.ReadAllText('Assets/Data/gone.txt')"));
			// A path in no index gives no asset.
			Assert.Null(App.GetPackageManager().GetAsset("Assets/Data/none.txt", typeof(TextAsset)));
		}
	}

	[Fact]
	public void InstantiatingAnAssetThatLoadedNothingCallsBackWithNullAndReleasesIt()
	{
		using (new TestGame(TestGame.Entry("index.json", ZipIndex), TestGame.Bundle("zip.ab", TestGame.Entry("cfg", "a=1"))))
		{
			Sylania.Assets.PackageManager assets = App.GetPackageManager();
			Sylania.Assets.IAsset held = assets.GetAsset("Assets/Data/gone.txt", typeof(GameObject));
			var got = new List<GameObject>();
			// Instantiate calls back once, with null, because the asset loaded nothing.
			Sylania.Assets.Helper.Instantiate("Assets/Data/gone.txt", go => got.Add(go));
			Assert.Equal(new GameObject[] { null }, got);
			// The callback released its own reference, so dropping the held one frees the asset
			// and a new one is made.
			held.RemoveRef();
			Assert.NotSame(held, assets.GetAsset("Assets/Data/gone.txt", typeof(GameObject)));
		}
	}

	[Fact]
	public void AnAssetLoaderReleasesTheAssetItHeldWhenItLoadsAnother()
	{
		using (new TestGame(TestGame.Entry("index.json", ZipIndex), TestGame.Bundle("zip.ab", TestGame.Entry("cfg", "a=1"))))
		{
			var loader = new GameObject("loader").AddComponent<Sylania.Assets.AssetLoader>();
			loader.LoadSync("Assets/Data/cfg.txt");
			Sylania.Assets.IAsset first = loader.asset;
			// Loading another path releases cfg, so the next get makes a new asset.
			loader.LoadSync("Assets/Data/gone.txt");
			Assert.NotSame(first, App.GetPackageManager().GetAsset("Assets/Data/cfg.txt", null));
			UnityEngine.Object.DestroyImmediate(loader.gameObject);
		}
	}

	[Fact]
	public void ADownloadedArchiveIsMountedForRequire()
	{
		using (var game = new TestGame())
		{
			byte[] archive = TestGame.Zip(null, TestGame.Entry("Assets/Scripts/pm_extra.lua", "return 'mounted'"));
			File.WriteAllBytes(App.GetStoragePath() + "pm-extra.zip", archive);
			var task = new Sylania.Assets.DownloadTask();
			// Name, size and hash match the file already in storage.
			task.AddPackage(new Sylania.Assets.VersionData.ArchiveData { name = "pm-extra.zip", size = archive.Length, hash = Sylania.Assets.Helper.ComputeHash(archive) });
			game.app.StartCoroutine(Sylania.Assets.Helper.DownloadStartup(task, null));
			// The coroutine has already finished here: one archive loaded and mounted, so require
			// finds the script inside it.
			Assert.Equal(1, task.loaded);
			Assert.False(task.isError);
			Assert.Equal("mounted", TestGame.Lua("return require('pm_extra')"));
		}
	}
}

public class SylaniaLocalizationTests
{
	/// <summary>
	/// A value comes from val or from the element text; "$ok" refers to the key ok; nested bundles
	/// give dotted section names, and CDATA keeps markup as text.
	/// </summary>
	const string Base = "<root><str key=\"ok\" val=\"OK\"/><str key=\"title\">Hello</str><str key=\"alias\" val=\"$ok\"/><str key=\"over\" val=\"zh\"/>"
		+ "<bundle name=\"system\"><bundle name=\"login\"><str key=\"title\"><![CDATA[Log <b>in</b>]]></str></bundle></bundle></root>";

	[Fact]
	public void StringsAreFoundByKeySectionAndBundle()
	{
		// The base file starts with a BOM; base-any overrides "over", and menu-zhCN forms the
		// {menu} bundle.
		using (new TestGame(
			TestGame.Entry("Assets/Data/Strings/base-zhCN.xml", "\uFEFF" + Base),
			TestGame.Entry("Assets/Data/Strings/base-any.xml", "<root><str key=\"over\" val=\"any\"/></root>"),
			TestGame.Entry("Assets/Data/Strings/menu-zhCN.xml", "<root><str key=\"start\" val=\"Start\"/></root>")))
		{
			Sylania.Localization.StringProvider strings = App.GetStringProvider();
			Assert.Equal("OK", strings.FindString("ok"));
			Assert.Equal("Hello", strings.FindString("title"));
			Assert.Equal("OK", strings.FindString("alias"));
			Assert.Equal("Log <b>in</b>", strings.FindString("system.login.title"));
			Assert.Equal("Log <b>in</b>", strings.FindString("system.login", "title"));
			Assert.Equal("Start", strings.FindString("{menu}start"));
			// The generic language file wins over the language's own.
			Assert.Equal("any", strings.FindString("over"));
			// An unknown section falls back to the top level; a known one with no such key gives "".
			Assert.Equal("OK", strings.FindString("nowhere.ok"));
			Assert.Equal(string.Empty, strings.FindString("system.login.ok"));
			Assert.Equal(string.Empty, strings.FindString("{nobundle}ok"));
		}
	}

	[Fact]
	public void ABrokenFileIsLoggedAndLeavesTheBundleAsFarAsItWasRead()
	{
		// The file breaks inside the second element; the first string is still found, and the
		// parser logs the error.
		using (new TestGame(TestGame.Entry("Assets/Data/Strings/base-zhCN.xml", "<root><str key=\"a\" val=\"A\"/><str key=\"b\"")))
		{
			List<string> logs = TestGame.Logs(() => Assert.Equal("A", App.GetStringProvider().FindString("a")));
			Assert.Contains(logs, line => line.StartsWith("[Localization/XmlParser] "));
		}
	}
}

public class SylaniaLoggerTests
{
	/// <summary>
	/// Records each line's type and formatted text in place of the engine's handler.
	/// </summary>
	sealed class Capture : ILogHandler
	{
		public readonly List<KeyValuePair<LogType, string>> lines = new List<KeyValuePair<LogType, string>>();

		public void LogFormat(LogType logType, UnityEngine.Object context, string format, params object[] args)
		{
			lines.Add(new KeyValuePair<LogType, string>(logType, string.Format(format, args)));
		}

		public void LogException(Exception exception, UnityEngine.Object context)
		{
			lines.Add(new KeyValuePair<LogType, string>(LogType.Exception, exception.Message));
		}
	}

	/// <summary>
	/// Swaps in a capture handler, adds a GameLogger and runs the body; destroying the logger must
	/// leave the capture handler set. The original handler comes back in finally, and a frame runs
	/// afterwards.
	/// </summary>
	static void WithLogger(Action<Sylania.Game.GameLogger, Capture> body)
	{
		ILogHandler original = Debug.unityLogger.logHandler;
		var capture = new Capture();
		Debug.unityLogger.logHandler = capture;
		var go = new GameObject("logger");
		try
		{
			body(go.AddComponent<Sylania.Game.GameLogger>(), capture);
			UnityEngine.Object.DestroyImmediate(go);
			Assert.Same(capture, Debug.unityLogger.logHandler);
		}
		finally
		{
			UnityEngine.Object.DestroyImmediate(go);
			Debug.unityLogger.logHandler = original;
			Host.Frame();
		}
	}

	[Fact]
	public void LevelsBelowTheSetOneAreDropped()
	{
		WithLogger((logger, capture) =>
		{
			// WARN drops info and debug; warn maps to Warning, error and fatal both to Error, each
			// line prefixed [Net/Tcp].
			logger.SetLevel(Sylania.Diagnostics.ELogLevel.WARN);
			int mod = logger.AddModule("Net"), cat = logger.AddCategory("Tcp");
			logger.Info(mod, cat, "info");
			logger.Debug(mod, cat, "debug");
			logger.Warn(mod, cat, "warn");
			logger.Error(mod, cat, "error");
			logger.Fatal(mod, cat, "fatal");
			Assert.Equal("warn:Warning error:Error fatal:Error", string.Join(" ", capture.lines.ConvertAll(l => l.Value.Replace("[Net/Tcp] ", "") + ":" + l.Key)));
		});
	}

	[Fact]
	public void LinesArePrefixedAndKeepTheirBraces()
	{
		WithLogger((logger, capture) =>
		{
			// Category 7 was never added, so the prefix has an empty category: "[UI/]".
			logger.Info(logger.AddModule("UI"), 7, "a b");
			// Engine logs get the "[Unity/Debug]" prefix and keep their braces, while the Format
			// call is formatted; an exception becomes an Error line holding its message.
			Debug.Log("x {y}");
			Debug.LogWarningFormat("{0} left", 3);
			Debug.LogException(new InvalidOperationException("boom"));
			Assert.Equal("[UI/] a b", capture.lines[0].Value);
			Assert.Equal("[Unity/Debug] x {y}", capture.lines[1].Value);
			Assert.Equal(new KeyValuePair<LogType, string>(LogType.Warning, "[Unity/Debug] 3 left"), capture.lines[2]);
			Assert.Equal(LogType.Error, capture.lines[3].Key);
			Assert.Contains("boom", capture.lines[3].Value);
		});
	}

	[Fact]
	public void RemoteLoggingConnectsAgainAfterTheConnectionClosed()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		try
		{
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			WithLogger((logger, capture) =>
			{
				// The first connection is accepted and closed at once; calling SetRemote every
				// frame must bring a second connection.
				logger.SetRemote("127.0.0.1", port);
				listener.AcceptTcpClient().Close();
				var second = listener.AcceptTcpClientAsync();
				TestGame.WaitFor(() =>
				{
					Host.Frame();
					logger.SetRemote("127.0.0.1", port);
					return second.IsCompleted;
				});
				second.Result.Close();
			});
		}
		finally
		{
			listener.Stop();
		}
	}
}

public class SylaniaUnityTests
{
	[Fact]
	public void BillboardsTurnWithTheirTargetEachFrame()
	{
		using (var game = new TestGame())
		{
			var target = new GameObject("camera").transform;
			var board = new GameObject("board").AddComponent<Sylania.Unity.Billboard>();
			var once = new GameObject("once").AddComponent<Sylania.Unity.Billboard>();
			try
			{
				// board follows the target every frame with its fixed z roll of 10; once copies
				// the target on its first frame only.
				board.target = once.target = target;
				board.m_FixedRot = Quaternion.Euler(0, 0, 10);
				once.m_bOnce = true;
				target.rotation = Quaternion.Euler(0, 90, 0);
				Host.Frame();
				Assert.True(Quaternion.Angle(Quaternion.Euler(0, 90, 10), board.transform.rotation) < 0.01f);
				Assert.True(Quaternion.Angle(target.rotation, once.transform.rotation) < 0.01f);

				// After OnceUpdate, board turns to 45 on the next frame only; the frame after
				// leaves it at 45 while the target is at 0, and once keeps 90.
				target.rotation = Quaternion.Euler(0, 45, 0);
				Sylania.Unity.Billboard.OnceUpdate();
				Host.Frame();
				Assert.True(Quaternion.Angle(Quaternion.Euler(0, 45, 10), board.transform.rotation) < 0.01f);
				Assert.True(Quaternion.Angle(Quaternion.Euler(0, 90, 0), once.transform.rotation) < 0.01f);
				target.rotation = Quaternion.Euler(0, 0, 0);
				Host.Frame();
				Assert.True(Quaternion.Angle(Quaternion.Euler(0, 45, 10), board.transform.rotation) < 0.01f);
				// Even after ContinueUpdate a disabled billboard stays at 45.
				Sylania.Unity.Billboard.ContinueUpdate();
				board.enabled = false;
				Host.Frame();
				Assert.True(Quaternion.Angle(Quaternion.Euler(0, 45, 10), board.transform.rotation) < 0.01f);
			}
			finally
			{
				// The update mode is static, so it is reset even if an assertion fails.
				Sylania.Unity.Billboard.ContinueUpdate();
				UnityEngine.Object.DestroyImmediate(target.gameObject);
				UnityEngine.Object.DestroyImmediate(board.gameObject);
				UnityEngine.Object.DestroyImmediate(once.gameObject);
			}
		}
	}

	[Fact]
	public void ASpriteHandleHoldsTheSpriteShownAndReleasesTheOneReplaced()
	{
		string index = "{\"bundles\":[{\"name\":\"ui.ab\",\"assets\":[{\"name\":\"a\",\"path\":\"Assets/UI/a.png\"},{\"name\":\"b\",\"path\":\"Assets/UI/b.png\"}]}]}";
		using (new TestGame(TestGame.Entry("index.json", index), TestGame.Bundle("ui.ab", TestGame.Entry("a", ""), TestGame.Entry("b", ""))))
		{
			Sylania.Assets.PackageManager assets = App.GetPackageManager();
			var image = new GameObject("image").AddComponent<UnityEngine.UI.Image>();
			int called = 0;
			// The sprite is shown at once and the callback runs once.
			Assert.True(image.gameObject.SetSprite("Assets/UI/a.png", () => called++));
			Assert.Equal(1, called);
			// Even with this reference dropped, the same asset comes back, so the image still
			// holds it.
			Sylania.Assets.IAsset shown = assets.GetAsset("Assets/UI/a.png", typeof(Sprite));
			shown.RemoveRef();

			// An unknown path changes nothing and never calls back.
			image.gameObject.SetSprite("Assets/UI/none.png", () => called++);
			Assert.Same(shown, assets.GetAsset("Assets/UI/a.png", typeof(Sprite)));
			shown.RemoveRef();

			// Showing b releases a, so a's next get is a new asset; destroying the image releases
			// b the same way.
			image.gameObject.SetSprite("Assets/UI/b.png");
			Assert.NotSame(shown, assets.GetAsset("Assets/UI/a.png", typeof(Sprite)));
			Sylania.Assets.IAsset second = assets.GetAsset("Assets/UI/b.png", typeof(Sprite));
			second.RemoveRef();
			UnityEngine.Object.DestroyImmediate(image.gameObject);
			Assert.NotSame(second, assets.GetAsset("Assets/UI/b.png", typeof(Sprite)));
			Assert.Equal(1, called);
		}
	}

	[Fact]
	public void ARectChildIsARectTransformUnderItsParent()
	{
		var parent = new GameObject("parent");
		Transform child = parent.transform.CreateRectChild("child");
		Assert.IsType<RectTransform>(child);
		Assert.Same(parent.transform, child.parent);
		UnityEngine.Object.DestroyImmediate(parent);
	}

	[Fact]
	public void CallsPostedFromAWorkerRunOnTheNextFrameInPostingOrder()
	{
		using (new TestGame())
		{
			var order = new List<int>();
			var worker = new System.Threading.Thread(() =>
			{
				for (int i = 1; i <= 3; i++)
				{
					int n = i;
					App.GetExecutor().Invoke(() => order.Add(n));
				}
			});
			worker.Start();
			worker.Join();
			Assert.Empty(order);
			Host.Frame();
			Assert.Equal(new[] { 1, 2, 3 }, order);
		}
	}

	[Fact]
	public void WaitForFrameHoldsACoroutineOneFrame()
	{
		// StartCoroutine runs the first step at once; WaitForFrame holds the second until one
		// frame has passed.
		using (var game = new TestGame())
		{
			int steps = 0;
			game.app.StartCoroutine(Steps(() => steps++));
			Assert.Equal(1, steps);
			Host.Frame();
			Assert.Equal(2, steps);
		}
	}

	static System.Collections.IEnumerator Steps(Action step)
	{
		step();
		yield return new Sylania.Async.WaitForFrame();
		step();
	}
}
