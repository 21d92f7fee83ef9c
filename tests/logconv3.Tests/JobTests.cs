/*
 * Builds tab-separated records, writes them as UTF-16 files in fresh temp folders and runs Convert
 * over them. Each test sets one option and compares the UTF-8 .log written beside the input; the
 * last test checks how GetIdList merges IDs across files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using LogConv;
using Xunit;

namespace logconv3.Tests
{
	/// <summary>
	/// One test per job, through Convert as Form1 uses it
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// The timestamp and the second field are fixed, so only type, ID, name and text vary.
		/// </summary>
		internal static string Record(string id, string name, string text, string type = "PUBLIC")
		{
			return string.Join("\t", "2011-05-01T12:00:00", "1", type, id, name, text);
		}

		/// <summary>
		/// Writes a UTF-16 log with BOM into a new temporary folder
		/// </summary>
		internal static string WriteLog(params string[] lines)
		{
			// A random folder per call keeps each .log output apart from other tests' files.
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "log.txt");
			File.WriteAllText(file, string.Join(Environment.NewLine, lines) + Environment.NewLine, Encoding.Unicode);
			return file;
		}

		internal static string[] ConvertLog(Convert conv, params string[] lines)
		{
			string file = WriteLog(lines);
			// The output path is the input path with .log in place of .txt.
			Assert.True(conv.DoConvert(file));
			return File.ReadAllLines(Path.ChangeExtension(file, ".log"), Encoding.UTF8);
		}

		[Fact]
		public void ConvertWritesNameTextLinesOrFailsWithTheLine()
		{
			// The blank line is skipped, a PARTY record converts like PUBLIC, and empty text still
			// yields "Jiro:".
			Assert.Equal(new[] { "太郎:こんにちは", "Hanako:yo", "Jiro:" },
				ConvertLog(new Convert(), Record("00000001", "太郎", "こんにちは"), "", Record("00000002", "Hanako", "yo", "PARTY"), Record("00000003", "Jiro", "")));

			var conv = new Convert();
			// The second record has only three fields, so LastReadLine is 2 and no output file is
			// left.
			string bad = WriteLog(Record("00000001", "Taro", "hi"), "2011-05-01T12:00:00\t2\tPUBLIC");
			Assert.False(conv.DoConvert(bad));
			Assert.Equal(2, conv.LastReadLine);
			Assert.False(File.Exists(Path.ChangeExtension(bad, ".log")));
		}

		[Fact]
		public void CommandsWithoutFileAreWrittenAsEnumNames()
		{
			var conv = new Convert { EnableCommand = true };
			Assert.Equal(new[] { "Taro:(LAWAVE)hi" }, ConvertLog(conv, Record("00000001", "Taro", "/la wave hi")));
		}

		[Fact]
		public void CommandsFileGivesLabels()
		{
			var conv = new Convert { EnableCommand = true, CommandsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "commands.txt") };
			Assert.Equal(new[] { "Taro:(手を振る)hi", "Taro:(MN12)(戦いの調べ 4段目)go" },
				ConvertLog(conv, Record("00000001", "Taro", "/la wave hi"), Record("00000001", "Taro", "/mn12/ci3 4 go")));
		}

		[Fact]
		public void NewLinesAreKeptAndIndentedOrRemoved()
		{
			string[] log = { Record("00000001", "太郎", "\"line1"), "line2\"" };
			// A leading quote opens text that runs to the closing quote; with EnableNewLine the
			// further lines are indented, otherwise joined.
			Assert.Equal(new[] { "太郎:line1", "     line2" }, ConvertLog(new Convert { EnableNewLine = true }, log));
			Assert.Equal(new[] { "太郎:line1line2" }, ConvertLog(new Convert(), log));
			Assert.Equal(new[] { "太郎:a", "     b", "     c", "     d" },
				ConvertLog(new Convert { EnableNewLine = true }, Record("00000001", "太郎", "\"a"), "b", "c", "d\""));
		}

		[Fact]
		public void NamesArePaddedToTheLongestShiftJisWidth()
		{
			string[] log = { Record("00000001", "Taro", "a"), Record("00000002", "太郎丸", "b") };
			// Taro is 4 bytes wide in Shift-JIS and 太郎丸 is 6, so Taro gets two spaces after it or
			// before it.
			Assert.Equal(new[] { "Taro  :a", "太郎丸:b" }, ConvertLog(new Convert { Alignment = TextAlignment.Left }, log));
			Assert.Equal(new[] { "  Taro:a", "太郎丸:b" }, ConvertLog(new Convert { Alignment = TextAlignment.Right }, log));
		}

		[Fact]
		public void OnlyListedIdsAreWrittenAndPadded()
		{
			var conv = new Convert { OnlyIdList = true, Alignment = TextAlignment.Left };
			conv.IdList.Add(1);
			// Hanakoko is filtered out and Taro stays unpadded, so the width counts only written
			// names.
			Assert.Equal(new[] { "Taro:a", "Taro:c" },
				ConvertLog(conv, Record("00000001", "Taro", "a"), Record("00000002", "Hanakoko", "b"), Record("00000001", "Taro", "c")));
		}

		[Fact]
		public void IdListKeepsFirstAppearanceAcrossFiles()
		{
			var conv = new Convert();
			IdData[] ids = null;
			LogList list;
			int line;
			conv.GetLogList(WriteLog(Record("00000003", "C", "x"), Record("00000001", "A", "x"), Record("00000003", "C2", "x")), out list, out line);
			ids = list.GetIdList(ids);
			conv.GetLogList(WriteLog(Record("00000002", "B", "x"), Record("00000001", "A2", "x")), out list, out line);
			ids = list.GetIdList(ids);
			// Each ID keeps its first name and position, so C2 and A2 are dropped; IDs print
			// without leading zeros.
			Assert.Equal(new[] { "3C", "1A", "2B" }, ids.Select(d => d.Id + d.Name));
		}
	}
}
