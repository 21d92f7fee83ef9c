/*
 * Turns one LogData record into one output string: the name, padded to AlignmentCount by its
 * Shift-JIS byte count when Alignment asks for it, then PunctuateChar or a line break, then
 * optional "(command)" labels, then the text. The text is either flattened onto one line or split
 * at its line breaks, with each continuation line indented to the width of the name part. Set the
 * properties before calling DoLogToString. LoadFromCommandsFile may run first to supply the
 * command labels; without it, enum member names are used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace LogConv
{
	/// <summary>
	/// 得られた記録をログに整えるための処理を行うクラス
	/// </summary>
	class LogToString
	{
		/// <summary>
		/// 行末にコマンドの文章を記述するのかどうか
		/// </summary>
		public bool EnableCommand { get; set; }

		/// <summary>
		/// 本文の改行を有効にするのかどうか
		/// </summary>
		public bool EnableNewLine { get; set; }

		/// <summary>
		/// 名前の後にコロンではなく改行を入れるのか
		/// </summary>
		public bool AddNewLineBackName { get; set; }

		/// <summary>
		/// コロンの代わりに他の文字を使うときに設定する
		/// </summary>
		public char PunctuateChar { get; set; }

		/// <summary>
		/// 名前の部分のバイナリ文字数を揃えるのかどうか
		/// </summary>
		public TextAlignment Alignment { get; set; }

		/// <summary>
		/// ログの名前を除いた長さを設定する
		/// AlignmentがNoneだと無視される
		/// </summary>
		public int AlignmentCount { get; set; }

		/// <summary>
		/// コマンドを格納するリスト
		/// </summary>
		private List<string> CommandText;

		/// <summary>
		/// 初期化処理
		/// </summary>
		public LogToString()
		{
			// Defaults are single-line text, no commands, a colon after the name and no padding;
			// AlignmentCount stays 0.
			this.EnableNewLine = false;
			this.EnableCommand = false;
			this.AddNewLineBackName = false;
			this.PunctuateChar = ':';
			this.Alignment = TextAlignment.None;
			this.CommandText = new List<string>();
		}

		/// <summary>
		/// コマンドファイルを読み込む
		/// </summary>
		/// <param name="file">コマンドファイルのパス</param>
		/// <returns>成功したのか</returns>
		public bool LoadFromCommandsFile(string file)
		{
			// A missing file returns false and leaves any labels loaded earlier in place.
			if (File.Exists(file) == false)
			{
				return false;
			}
			// Clearing first makes a reload replace the old labels instead of appending to them.
			CommandText.Clear();
			using (StreamReader sr = new StreamReader(file, Encoding.GetEncoding("Shift-JIS")))
			{
				while (sr.EndOfStream == false)
				{
					CommandText.Add(sr.ReadLine());
				}
			}
            // DoLogToString looks labels up by (int)c, so the file needs exactly one line per
            // command value, in enum order. With the wrong count the list is emptied and enum
            // names are used.
            if (CommandText.Count != (int)Commands.NumberOfCommands)
			{
				CommandText.Clear();
				return false;
			}
			return true;
		}

        /// <summary>
        /// ログの記録を得られた設定に応じて整えた文字列に変換する
        /// </summary>
        /// <param name="log">記録1個分のデータ</param>
        /// <returns>変換後の文字列</returns>
        public string DoLogToString(LogData log)
        {
            // 変換後の文字列を格納するクラスのインスタンスを作る
            StringBuilder retval = new StringBuilder();

            // 名前の表示設定を整える
            switch (Alignment)
            {
                // Padding is AlignmentCount minus the name's Shift-JIS byte count, so a full-width
                // character counts as two columns; with AlignmentCount 10, a 4-byte name gets 6
                // spaces after it.
                case TextAlignment.Left:
                    retval.Append(log.Name);
                    AddSpaceToStringBuilder(retval, GetAlignmentCount(log.Name));
                    break;
                // Right alignment puts the same number of spaces before the name.
                case TextAlignment.Right:
                    AddSpaceToStringBuilder(retval, GetAlignmentCount(log.Name));
                    retval.Append(log.Name);
                    break;
                default:
                    retval.Append(log.Name);
                    break;
            }

            // コロンか改行のどちらを使うか
            if (AddNewLineBackName == true)
            {
                // The text then starts on a new line, and continuation lines are indented only by
                // what comes after this break.
                retval.Append(Environment.NewLine);
            }
            else
            {
                retval.Append(PunctuateChar);
            }

            // コマンドの処理
            if (EnableCommand == true)
            {
                // 行動の数だけ
				foreach (Commands c in log.Command)
				{
					// UnknownOrWithout entries are skipped; every other command is written as
					// "(label)".
					if (c != Commands.UnknownOrWithout)
					{
						retval.Append('(');
                        // Loaded labels are used only while the list holds the full count;
                        // otherwise c.ToString() gives the member name.
                        if (CommandText.Count == (int)Commands.NumberOfCommands)
                        {
                            retval.Append(CommandText[(int)c]);
                        }
                        else
                        {
                            retval.Append(c.ToString());
                        }
						retval.Append(')');
					}
				}
            }

            // 本文のことを考える
            if (EnableNewLine == false)
            {
                // 改行なしなら表示するものから改行コードを取り除いて出力
                // 効率悪そう
                foreach (char c in log.Text)
                {
                    // Every character that appears in Environment.NewLine is removed, so with CRLF
                    // even a lone CR or LF disappears.
                    if (Environment.NewLine.IndexOf(c) < 0)
                    {
                        retval.Append(c);
                    }
                }
            }
            else
            {
                // 続きの行の字下げに使う名前部の横幅（名前の後で改行したなら改行より後ろだけ）
                string namepart = retval.ToString();
                // The indent is the Shift-JIS byte width of everything written so far; with name
                // "Bob", no padding and no commands, "Bob:" gives 4 spaces.
                int valLength = Encoding.GetEncoding("Shift-JIS").GetByteCount(AddNewLineBackName ? namepart.Substring(namepart.IndexOf(Environment.NewLine) + Environment.NewLine.Length) : namepart);

                // 改行ありのテキスト処理
                List<string> lines = new List<string>();
                // At most four pieces are taken: the parser allows three line breaks.
                int linestart = 0;
                // Each piece keeps its own trailing NewLine; "a\r\nb" gives "a\r\n" and "b", while
                // "a\r\n" gives only "a\r\n" because nothing follows the break.
                int lineend = 0;

                // 一回の改行は最大３回まで
                for (int i = 0; i < 4; i++)
                {
                    // 改行コードを探す
                    lineend = log.Text.IndexOf(Environment.NewLine, linestart);

                    // 改行コードがあるならチェック
                    if (lineend >= 0) // あれば
                    {
                        // 見つかったところまでを文字列に入れて
                        lines.Add(log.Text.Substring(linestart, (lineend - linestart + Environment.NewLine.Length)));

                        // 次の行の開始位置を求める
                        linestart = lineend + Environment.NewLine.Length;

                        // まだ残りがあるなら
                        if (linestart < log.Text.Length)
                        {
                            // 次へ
                            continue;
                        }
                        else
                        {
                            // 無いから終わり
                            break;
                        }
                    }
                    else
                    {
                        // なかったので残り全部を入れて終わり
                        lines.Add(log.Text.Substring(linestart));
                        // Empty text finds no break on the first pass and adds one empty piece, so
                        // lines[0] always exists.
                        break;
                    }
                }

                // 最初の行は空白を入れずに追加
                retval.Append(lines[0]);

                //行数だけ
                for (int i = 1; i < lines.Count; i++)
                {
                    // 名前部の横幅に合わせて空白を入れる
                    AddSpaceToStringBuilder(retval, valLength);

                    // 改行コードを含んだ行を追加
                    retval.Append(lines[i]);
                }
            }

			// 変換後の文字列を返す
			return retval.ToString();
		}

		/// <summary>
		/// 不足している長さを求める
		/// </summary>
		/// <param name="s">名前の文字列</param>
		/// <returns>不足している文字数</returns>
		private int GetAlignmentCount(string s)
		{
            // 文字数を取得し、足りない場合は返す
            int cnt = Encoding.GetEncoding("Shift-JIS").GetByteCount(s);
            // A name longer than AlignmentCount gets no padding, and the name is not shortened.
            if (cnt > AlignmentCount) { return 0; }
            return AlignmentCount - cnt;
		}

		/// <summary>
		/// StringBuilderに指定した数の空白文字を追加する
		/// </summary>
		/// <param name="sb">対象のＳｔｒｉｎｇＢｕｉｌｄｅｒ</param>
		/// <param name="count">個数</param>
		private void AddSpaceToStringBuilder(StringBuilder sb, int count)
		{
			// A count of zero or less appends nothing.
			for (int i = 0; i < count; i++)
			{
				sb.Append(" ");
			}
		}


	}

}
