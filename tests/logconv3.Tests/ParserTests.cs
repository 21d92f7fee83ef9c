/*
 * Passes single records through Convert and GetLogList to pin down commands, quotes, continuation
 * lines, malformed fields and the line number reported when reading stops.
 */
using System;
using System.IO;
using System.Text;
using LogConv;
using Xunit;

namespace logconv3.Tests
{
	/// <summary>
	/// The parser's rules on commands, quotes, multi-line text and invalid lines
	/// </summary>
	public class ParserTests
	{
		/// <summary>
		/// Recognised commands become upper-case names in parentheses and chain; /mn0, /mn40, an
		/// unknown command or an unknown motion leave the rest as written, and doubled quotes
		/// become one.
		/// </summary>
		[Theory]
		[InlineData("/mn5x", "(MN5)x")]
		[InlineData("/mn12hello", "(MN12)hello")]
		[InlineData("/mn40 hi", "/mn40 hi")]
		[InlineData("/mn0x", "/mn0x")]
		[InlineData("/cla wave hi", "(CLAWAVE)hi")]
		[InlineData("/ci5 2x", "(CIN52)x")]
		[InlineData("/toge hi", "(TOGE)hi")]
		[InlineData("/moya", "(MOYA)")]
		[InlineData("/toge /mn3 /la bow ok", "(TOGE)(MN3)(LABOW)ok")]
		[InlineData("/toge /xyz a", "(TOGE)/xyz a")]
		[InlineData("/la jump x", "/la jump x")]
		[InlineData("\"\"hi\"\" she said", "\"hi\" she said")]
		public void CommandsAndQuotesAreParsed(string text, string expected)
		{
			var conv = new Convert { EnableCommand = true };
			Assert.Equal(new[] { "Taro:" + expected }, JobTests.ConvertLog(conv, JobTests.Record("00000001", "Taro", text)));
		}

		[Theory]
		[InlineData("\"abc|def", LogGetResult.NotClosed, 1)]
		[InlineData("\"a|b|c|d|e\"", LogGetResult.InvalidData, 1)]
		[InlineData("\"a|" + "2011-05-01T12:00:00\t1\tPUBLIC\t00000001\tTaro\tb", LogGetResult.InvalidData, 1)]
		[InlineData("\"a|b\"", LogGetResult.EndOfData, 2)]
		public void MultiLineTextEndsAtItsClosingQuote(string text, LogGetResult result, int line)
		{
			LogList list;
			int readline;
			Assert.Equal(result, new Convert().GetLogList(JobTests.WriteLog(JobTests.Record("00000001", "Taro", text).Split('|')), out list, out readline));
			Assert.Equal(line, readline);
		}

		/// <summary>
		/// A slash date, an unknown type or a seven-digit ID each stop reading.
		/// </summary>
		[Theory]
		[InlineData("2011/05/01 12:00:00\t1\tPUBLIC\t00000001\tTaro\thi")]
		[InlineData("2011-05-01T12:00:00\t1\tWHISPER\t00000001\tTaro\thi")]
		[InlineData("2011-05-01T12:00:00\t1\tPUBLIC\t0000001\tTaro\thi")]
		public void InvalidFieldsStopReading(string line)
		{
			LogList list;
			int readline;
			Assert.Equal(LogGetResult.InvalidData, new Convert().GetLogList(JobTests.WriteLog(line), out list, out readline));
		}

		[Fact]
		public void FileWithoutBomIsRead()
		{
			// Overwrites the file as little-endian UTF-16 without a BOM.
			string file = JobTests.WriteLog();
			File.WriteAllText(file, JobTests.Record("00000001", "Taro", "hi") + Environment.NewLine, new UnicodeEncoding(false, false));
			LogList list;
			int readline;
			Assert.Equal(LogGetResult.EndOfData, new Convert().GetLogList(file, out list, out readline));
			Assert.Equal("hi", list[0].Text);
		}
	}
}
