/*
 * Reads a tab-separated UTF-16 log file one record at a time and turns each record into a LogData.
 * Get reads one physical line, splits it on tabs and validates the fields with ParserCheck.
 * IsMultiLine then peeks up to three lines ahead, restoring the seek position, to decide whether a
 * text field that opens with a quote continues onto later lines; ReadMultiLineText consumes those
 * lines. DivideCommandAndText then peels leading slash commands off the text and hands each one to
 * its own parser, leaving the remaining text. Every member shares the one LogFile reader, so Get
 * must only be called after Open has returned true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using PrideRio.IO;

namespace LogConv
{
    /// <summary>
    /// ログを取得する
    /// </summary>
    public class LogParser : IDisposable
    {
        /// <summary>
        /// ログファイルのタブ区切りデータ数
        /// </summary>
        private const int LogItemNumber = 6;

        #region オープンとクローズ

        /// <summary>
        /// ログファイル
        /// </summary>
        private SeekStreamReader LogFile;

        /// <summary>
        /// 現在読み込んでいる行
        /// </summary>
        public int ReadLine
        {
            // Counts the physical lines consumed by Get and ReadMultiLineText; Open does not reset
            // it, so the count carries over if another file is opened.
            get;
            private set;
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Open(string path)
        {
            // Releases any previously opened reader first, so a failed Open leaves no file open at
            // all.
            Close();

            // A missing path gives false instead of an exception; LogFile is then null.
            if (!File.Exists(path)) return false;

            // Encoding.Unicode is UTF-16 little-endian.
            LogFile = new SeekStreamReader(path, Encoding.Unicode);

            return true;
        }

        /// <summary>
        /// ファイルを閉じる
        /// </summary>
        public void Close()
        {
            if (LogFile != null)
            {
                LogFile.Close();
                // Setting the field to null means later calls from Open, Dispose or the finalizer
                // do nothing more.
                LogFile = null;
            }
        }
        #endregion

        /// <summary>
        /// ログを一行パース
        /// </summary>
        /// <param name="tokens"></param>
        /// <returns></returns>
        private bool ParserCheck(string[] tokens)
        {
            // 配列長さチェック
            if (tokens.Length < LogItemNumber)
            {
                // Fewer than six tab-separated fields cannot be a record; extra fields are
                // accepted.
                return false;
            }

            // 日付チェック
            if (!Regex.IsMatch(tokens[(int)LogPositions.Date], @"^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}"))
            {
                // The pattern is anchored only at the start, so a yyyy-MM-ddTHH:mm:ss prefix
                // followed by anything passes; ToDate reads only that prefix at fixed offsets.
                return false;
            }

            // ログ番号チェック
            if (!Regex.IsMatch(tokens[(int)LogPositions.Number], @"[0-9]+"))
            {
                // The pattern is not anchored, so any token that contains a digit passes; Get does
                // not use this field afterwards.
                return false;
            }

            // ログタイプチェック
            if (ToLogType(tokens[(int)LogPositions.LogType]) == LogTypes.UNKNOWN)
            {
                // Only the exact strings PUBLIC and PARTY are accepted.
                return false;
            }

            // Id
            if (!Regex.IsMatch(tokens[(int)LogPositions.Id], @"^[0-9]{8}$"))
            {
                // Exactly eight digits, so the int.Parse in Get stays within 99999999 and cannot
                // overflow.
                return false;
            }

            return true;
        }

        /// <summary>
        /// dateをDateTimeに変換
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private DateTime ToDate(string s)
        {
            // Offsets 0-3, 5-6, 8-9, 11-12, 14-15 and 17-18 match the pattern ParserCheck
            // enforced; digits that fit the pattern but not the calendar, such as month 13, make
            // the DateTime constructor throw ArgumentOutOfRangeException.
            return new DateTime(int.Parse(s.Substring(0, 4)),
                                int.Parse(s.Substring(5, 2)),
                                int.Parse(s.Substring(8, 2)),
                                int.Parse(s.Substring(11, 2)),
                                int.Parse(s.Substring(14, 2)),
                                int.Parse(s.Substring(17, 2)));
        }

        /// <summary>
        /// 文字列をLogTypesに変換する
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private LogTypes ToLogType(string s)
        {
            // The comparison is exact and case-sensitive.
            switch (s)
            {
                case "PUBLIC": return LogTypes.PUBLIC;
                case "PARTY": return LogTypes.PARTY;
            }

            // Any other string gives UNKNOWN, which ParserCheck rejects.
            return LogTypes.UNKNOWN;
        }

        /// <summary>
        /// 指定文字列が複数行かどうか
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private MultiLineResult IsMultiLine(string s)
        {
            // テキストが"で始まっていない？
            if (s.Length < 1 || s[0] != '"') { return MultiLineResult.SingleLine; }

            // ""で始まっていれば単一行
            if (Regex.IsMatch(s, "^\"\"")) {return MultiLineResult.SingleLine;}

            // EOF到達済み？
            if (LogFile.EndOfStream)
            {
                // The text opens a quote but no lines follow, so it can never be closed.
                return MultiLineResult.NotClosedOnEof;
            }

            // Stays the result if three reads pass without a close, a tab line or end of file;
            // empty lines also use up one of the three reads.
            MultiLineResult result = MultiLineResult.GretrerTriLine;

            // Remembering the position lets the lookahead leave the reader where Get left it, so
            // ReadMultiLineText reads these same lines again.
            long lastseek = LogFile.SeekPoint;

            // 3行先読み、"で終わる行があれば複数行
            for (int i = 0; i < 3; i++)
            {
                // 行を読む
                string line = LogFile.ReadLine();

                // 空行無視（ファイル末尾ならEOF到達の判定へ進む）
                if (line.Length < 1 && !LogFile.EndOfStream) continue;

                // 次のデータが来たら"は閉じていない
                if(line.IndexOf('\t') >= 0)
                {
                    // A line that contains a tab looks like the next record, so the quoted text
                    // was never closed.
                    result = MultiLineResult.NotClosedOnNextData;
                    break;
                }

                // 複数行判定
                if (Regex.IsMatch(line, @"""$",RegexOptions.RightToLeft))
                {
                    // A line ending in a quote closes the text.
                    result = MultiLineResult.MultiLine;
                    break;
                }

                // 最後でもあるならEOF到達
                if (LogFile.EndOfStream)
                {
                    // The file ended on a line without a closing quote.
                    result = MultiLineResult.NotClosedOnEof;
                    break;
                }
            }

            // シークを戻す
            LogFile.SeekPoint = lastseek;

            // Returned only after the seek position has been restored.
            return result;
        }

        /// <summary>
        /// 置換された""を"に戻す
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string ReplacedString(string s)
        {
            // Collapses doubled quotes, e.g. He said ""hi"" becomes He said "hi"; Get applies this
            // to the name and, after command parsing, to the text.
            return s.Replace("\"\"", "\"");
        }

        /// <summary>
        /// 複数行テキストを読む
        /// </summary>
        /// <returns></returns>
        private string ReadMultiLineText(string s)
        {
            // 複数行テキスト格納
            StringBuilder _lines = new StringBuilder();
            
            // 最初の行を格納
            _lines.Append(s.Substring(1));
            // Substring(1) drops the opening quote; lines are joined with Environment.NewLine,
            // whatever line ending the file used.
            _lines.Append(Environment.NewLine);

            // Get calls this only after IsMultiLine returned MultiLine, which found a line ending
            // in a quote within the next three reads, so the loop stops there.
            while(true)
            {
                // Reads from the position IsMultiLine restored, so the continuation lines are
                // consumed here.
                string line = LogFile.ReadLine();

                // 行数カウント
                ReadLine++;

                // まだ続くのかチェック
                if (Regex.IsMatch(line, @"""$", RegexOptions.RightToLeft))
                {
                    // 最後の行の終わりの"をとって格納
                    _lines.Append(line.Substring(0, line.Length - 1));

                    // Only the final quote is removed; doubled quotes inside are left for
                    // ReplacedString.
                    break;
                }
                else
                {
                    // Lines without a closing quote, including empty ones, are kept whole, each
                    // followed by a newline.
                    _lines.Append(line);
                    _lines.Append(Environment.NewLine);
                }
            }

            return _lines.ToString();
        }

        /// <summary>
        /// mnコマンドのパース
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="command"></param>
        /// <param name="text"></param>
        private void MnCommand(string origin, out Commands command, out string text)
        {
            // Two-digit form, e.g. "/mn12abc" gives id 12 and text "abc" from index 5.
            if (Regex.IsMatch(origin, @"^/mn[0-9]{2}"))
            {
                int id = int.Parse(origin.Substring(3, 2));
                // Slash and "mn" take 3 characters, plus 2 digits, so the text starts at 5.
                int len = 3 + 1 + 1;

                // Ids 1 to 39 map onto MN1..MN39, which are declared consecutively; "/mn00" or
                // "/mn45" are not retried as single digits and fall through to UnknownOrWithout.
                if (1 <= id && id <= 39)
                {
                    command = Commands.MN1 + (id - 1);
                    text = origin.Substring(len);
                    return;
                }
            }
            else
            {
                // Single-digit form, e.g. "/mn7 x" gives id 7 and text " x"; "/mn0" gives id 0 and
                // becomes UnknownOrWithout.
                int id = int.Parse(origin.Substring(3, 1));
                int len = 3 + 1;

                if (1 <= id && id <= 39)
                {
                    command = Commands.MN1 + (id - 1);
                    text = origin.Substring(len);
                    return;
                }
            }

            // Returning the whole input as text makes DivideCommandAndText stop at this point.
            command = Commands.UnknownOrWithout;
            text = origin;
        }

        /// <summary>
        /// cinコマンドのパース
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="command"></param>
        /// <param name="text"></param>
        private void CinCommand(string origin, out Commands command, out string text)
        {
            // For input such as "/ci2 3", index 3 holds the group digit and index 5 the step
            // digit; the regex in DivideCommandAndText limits both to 1-5, so the default case is
            // not reached from there.
            switch (origin[3])
            {
                case '1': command = Commands.CIN11; break;
                case '2': command = Commands.CIN21; break;
                case '3': command = Commands.CIN31; break;
                case '4': command = Commands.CIN41; break;
                case '5': command = Commands.CIN51; break;
                default:  command = Commands.CIN41; break;
            }

            // Adds the step as an offset, e.g. "/ci2 3" gives CIN21 + 2 = CIN23, which relies on
            // each group's five members being consecutive.
            command = command + (origin[5] - '1');

            // Text starts at index 6, right after "/ci2 3".
            text = origin.Substring(3 + 2 + 1);
        }

        /// <summary>
        /// laコマンドのパース
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="command"></param>
        /// <param name="text"></param>
        private void LaCommand(string origin, out Commands command, out string text)
        {
            // Length 4 skips "/la ".
            ActionCommand(origin, 4, out command, out text);
        }

        /// <summary>
        /// claコマンドのパース
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="command"></param>
        /// <param name="text"></param>
        private void ClaCommand(string origin, out Commands command, out string text)
        {
            // Length 5 skips "/cla ".
            ActionCommand(origin, 5, out command, out text);

            if (command != Commands.UnknownOrWithout)
            {
                // Each quick member is declared directly after its plain one, so adding 1 turns
                // LAWAVE into CLAWAVE.
                command = command + 1;
            }
        }

        /// <summary>
        /// laとclaコマンドのパース
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="command"></param>
        /// <param name="text"></param>
        private void ActionCommand(string origin, int com_length, out Commands command, out string text)
        {
            // laコマンドの終端
            int actionend = origin.IndexOf(' ', com_length);

            // action部分を取得
            string action;

            // With no space after the action, the rest of the string is the action, e.g. "/la
            // wave" gives "wave".
            if (actionend == -1)
            {
                action = origin.Substring(com_length);
            }
            else
            {
                // Turns the absolute index into a length: for "/la wave hi" the space is at 8, so
                // the length is 4 and the action is "wave".
                actionend -= com_length;

                action = origin.Substring(com_length, actionend);
            }

            // actionをコマンドに変換
            command = TextToLAction(action);

            // 未知のコマンド?
            if(command == Commands.UnknownOrWithout)
            {
                // An unrecognised action, such as "/la jump" or "/la wave!", returns the whole
                // input so that command parsing stops.
                text = origin;
                return;
            }

            // Textを取得
            text = origin.Substring(action.Length + com_length);
        }

        /// <summary>
        /// actionを対応した定義に変える
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private Commands TextToLAction(string action)
        {
            // Only these exact lowercase names are recognised.
            switch (action)
            {
                case "monomane": return Commands.LAMONOMANE;
                case "greet": return Commands.LAGREET;
                case "wave": return Commands.LAWAVE;
                case "bow": return Commands.LABOW;
                case "salute": return Commands.LASALUTE;
                case "yes": return Commands.LAYES;
                case "no": return Commands.LANO;
                case "sorry": return Commands.LASORRY;
                case "provoke": return Commands.LAPROVOKE;
                case "praise": return Commands.LAPRAISE;
                case "kiss": return Commands.LAKISS;
                case "howareyou": return Commands.LAWHORU;
                case "you": return Commands.LAYOU;
                case "yell": return Commands.LAYELL;
                case "guts": return Commands.LAGUTS;
                case "laugh": return Commands.LALAUGH;
                case "clap": return Commands.LACLAP;
                case "sit1": return Commands.LASIT1;
                case "sit2": return Commands.LASIT2;
                case "pose1": return Commands.LAPOSE1;
                case "pose2": return Commands.LAPOSE2;
                case "dance1": return Commands.LADANCE1;
                case "dance2": return Commands.LADANCE2;
            }

            return Commands.UnknownOrWithout;
        }

        /// <summary>
        /// スペースでない文字が始まるインデックスを返す
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private int GetIndexOfExceptSpace(string s)
        {
            // Only ' ' is skipped, not tabs; an all-space string gives its length, so the caller's
            // Substring yields "".
            int index = 0;

            if (s != string.Empty)
            {
                while (index < s.Length && s[index] == ' ')
                {
                    index++;
                }
            }

            return index;
        }

        /// <summary>
        /// コマンド部分とテキスト部分にわける
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="command"></param>
        /// <param name="text"></param>
        private void DivideCommandAndText(string origin, out Commands[] command, out string text)
        {
            // Text that does not start with a slash gives a single UnknownOrWithout and is
            // returned unchanged.
            if (origin.Length < 1 || origin[0] != '/')
            {
                command = new[] { Commands.UnknownOrWithout };
                text = origin;
                return;
            }

            List<Commands> commandlist = new List<Commands>();

            string str = origin;

            while (true)
            {
                // Leading spaces are stripped before every match, including before the final text,
                // so "/toge  hello" leaves the text "hello".
                str = str.Substring(GetIndexOfExceptSpace(str));

                string output;
                Commands comm;

                //MNコマンドを検出
                if (Regex.IsMatch(str, "^/mn[0-9]{1,2}"))
                {
                    // The mn check comes first; the la, cla, ci, toge and moya patterns are
                    // checked only if it fails.
                    MnCommand(str, out comm, out output);
                }
                else if (Regex.IsMatch(str, "^/la [a-z0-9]+"))
                {
                    LaCommand(str, out comm, out output);
                }
                else if (Regex.IsMatch(str, "^/cla [a-z0-9]+"))
                {
                    ClaCommand(str, out comm, out output);
                }
                else if (Regex.IsMatch(str, "^/ci[1-5] [1-5]"))
                {
                    CinCommand(str, out comm, out output);
                }
                else if (Regex.IsMatch(str, "^/toge"))
                {
                    comm = Commands.TOGE;
                    // Skips the slash and four letters; there is no word boundary, so "/togeX"
                    // gives TOGE and the text "X".
                    output = str.Substring(1 + 4);
                }
                else if (Regex.IsMatch(str, "^/moya"))
                {
                    comm = Commands.MOYA;
                    output = str.Substring(1 + 4);
                }
                else
                {
                    comm = Commands.UnknownOrWithout;
                    output = str;
                }

                if (comm == Commands.UnknownOrWithout)
                {
                    // 最初の解析ならそのままCommands.UnknownOrWithoutを返す
                    if (commandlist.Count == 0)
                    {
                        // UnknownOrWithout is added only when no command was found, so the array
                        // means either "no command" or a list of real commands.
                        commandlist.Add(comm);
                    }

                    // 未知もしくは解析終了
                    break;
                }
                else
                {
                    commandlist.Add(comm);
                }

                // Parsing continues on the remainder, so "/mn3/toge hi" gives [MN3, TOGE] and the
                // text "hi".
                str = output;
            }

            // Never empty, because the first failure adds UnknownOrWithout.
            command = commandlist.ToArray();
            text = str;
        }

        /// <summary>
        /// ログを変換
        /// </summary>
        /// <returns></returns>
        public LogGetResult Get(out LogData logdata)
        {
            // 初期化
            logdata = null;

            // データがあるかチェック
            if (LogFile.EndOfStream) return LogGetResult.EndOfData;

            // 行を読み込む
            string line   = LogFile.ReadLine();

            // 行番号を増やす
            ReadLine++;

            // 空行か?
            if (string.IsNullOrWhiteSpace(line))
            {
                // エラー終了
                return LogGetResult.EmptyLine;
            }

            // タブで区切る
            string[] tokens = line.Split('\t');

            // トークンのチェック
            if (!ParserCheck(tokens))
            {
                // エラー終了
                return LogGetResult.InvalidData;
            }

            // テキスト部分
            string textToken = "";

            // 本文が複数行?
            switch (IsMultiLine(tokens[(int)LogPositions.Text]))
            {
                // No continuation line is consumed, because IsMultiLine restored the position;
                // only the record line counted in ReadLine is used.
                case MultiLineResult.NotClosedOnEof:
                    // エラー終了
                    return LogGetResult.NotClosed;

                // A tab line found during the lookahead, or three lines without a close, rejects
                // the record; the peeked lines are read again as later records on the next call.
                case MultiLineResult.NotClosedOnNextData:
                case MultiLineResult.GretrerTriLine:
                    // エラー終了
                    return LogGetResult.InvalidData;

                // Doubled quotes are left as they are until ReplacedString runs at the end.
                case MultiLineResult.SingleLine:
                    // トークンのデータをそのまま文字列として格納
                    textToken = tokens[(int)LogPositions.Text];
                    break;

                // Consumes the continuation lines and adds each to ReadLine.
                case MultiLineResult.MultiLine:
                    // 複数行読込
                    textToken = ReadMultiLineText(tokens[(int)LogPositions.Text]);
                    break;
            }

            // ParserCheck has already matched the prefix, so the Substring offsets exist.
            DateTime dateTime = ToDate(tokens[(int)LogPositions.Date]);

            // 文字列をログタイプに変換
            LogTypes logType = ToLogType(tokens[(int)LogPositions.LogType]);

            // 文字列を数字に変換
            int id = int.Parse(tokens[(int)LogPositions.Id]);

            // プレイヤー名
            string player = ReplacedString(tokens[(int)LogPositions.Name]);

            // DivideCommandAndText sees the raw text; the doubled quotes are collapsed afterwards,
            // only in what is left after the commands.
            string text;
            Commands[] commands;

            // 分離
            DivideCommandAndText(textToken, out commands, out text);

            // データを格納
            logdata = new LogData(dateTime,
                                  logType,
                                  id,
                                  player,
                                  commands,
                                  ReplacedString(text));

            // 成功
            return LogGetResult.Success;
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            // Only closes the reader; because Close checks for null, a later call from the
            // finalizer does nothing more.
            Close();
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        ~LogParser()
        {
            // Closes a reader that was never disposed once the object is collected.
            Dispose();
        }
    }
}
