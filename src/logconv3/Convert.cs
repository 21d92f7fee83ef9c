using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace logconv3
{
	/// <summary>
	/// 記録のテキストファイルをログに変換する処理を行うクラス
	/// </summary>
	class Convert
	{
		/// <summary>
		/// 表示部を揃えるかどうか
		/// </summary>
		public LogConv.TextAlignment Alignment { get; set; }

		/// <summary>
		/// コマンドを有効にするかどうか
		/// </summary>
		public bool EnableCommand { get; set; }

		/// <summary>
		/// 複数行を有効にするかどうか
		/// </summary>
		public bool EnableNewLine { get; set; }

		/// <summary>
		/// ＩＤリストを使うかどうか
		/// </summary>
		public bool OnlyIdList { get; set; }

		/// <summary>
		/// コマンドファイルのパス
		/// </summary>
		public string CommandsPath { get; set; }

		/// <summary>
		/// 読み込みで変換に失敗したときの行番号
		/// </summary>
		public int LastReadLine { get; private set; }

		/// <summary>
		/// ＩＤリストを得た後の変換に使用するＩＤリスト
		/// </summary>
		public List<int> IdList { get; private set; }


		/// <summary>
		/// 初期化処理
		/// </summary>
		public Convert()
		{
			// An empty CommandsPath means no commands file is loaded.
			Alignment = LogConv.TextAlignment.None;
			CommandsPath = "";
			IdList = new List<int>();
		}

		/// <summary>
		/// テキストファイルのパスを指定してログのリストを得る
		/// </summary>
		/// <param name="file">テキストファイルのパス</param>
		/// <param name="list">得られたログのリスト</param>
		/// <returns></returns>
		public LogConv.LogGetResult GetLogList(string file, out LogConv.LogList list, out int readline)
		{
			// ファイルに記録されたログを格納するリストを作る
			LogConv.LogList loglist = new LogConv.LogList();

			// テキストファイルから記録を得る
			LogConv.LogGetResult r;
			// The using block disposes the parser even if reading throws.
			using (LogConv.LogParser p = new LogConv.LogParser())
			{
				// ファイルを開く
				p.Open(file);
				while (true)
				{
					LogConv.LogData tmpdata;

					// 記録を得ていく
					r = p.Get(out tmpdata);

					// 得られたとき
					if (r == LogConv.LogGetResult.Success)
					{
						// リストに追加する
						loglist.Add(tmpdata);
					}
					else if (r != LogConv.LogGetResult.EmptyLine)
					{
						// EmptyLine results are skipped. Any other non-Success result ends
						// reading, and that result and the parser's line number are passed back.
						break;
					}
				}

				// 読み込みが変換に失敗した行番号を記憶
				readline = p.ReadLine;
			}

			// 結果を格納して
			list = loglist;
			// 終了通知を返して終わる
			return r;
		}

		/// <summary>
		/// テキストファイルの記録を変換する処理
		/// </summary>
		/// <param name="file">テキストファイルのパス</param>
		/// <returns>処理が成功したかどうか</returns>
		public bool DoConvert(string file)
		{
			// 成功失敗の判定を格納する変数
			bool isDone = true;

			// ログを得るために使うもの
			LogConv.LogGetResult result;
			LogConv.LogList loglist;
			int readline;

			// ログを得る
			result = GetLogList(file, out loglist, out readline);
			// This is set on every call, so it holds the line of the last file converted, whether
			// or not it failed.
			LastReadLine = readline;

			// ログの終端まで読めたら
			if (result == LogConv.LogGetResult.EndOfData)
			{
				// ログを文字列に変換するクラスを作る
				var cnv = new LogConv.LogToString();

				// 得られた情報をクラスに教える
				cnv.EnableCommand = this.EnableCommand;
				cnv.Alignment = this.Alignment;
				cnv.EnableNewLine = this.EnableNewLine;

				// AlignmentCount is taken from the filtered list, so padding fits only the names
				// that are written.
				LogConv.LogList outputlist;
				// ＩＤリストを使うなら
				if (this.OnlyIdList == true)
				{
					// リストを得る
					outputlist = loglist.GetLogListSelectedIds(this.IdList.ToArray());
				}
				else
				{
					// 得られたそのままを使う
					outputlist = loglist;
				}

				// 変換するログファイルの丸太だけの長さを得る
				cnv.AlignmentCount = outputlist.GetMaxNameLength();

				// コマンド用ファイルがあれば利用する設定にする
				if (CommandsPath != "")
				{
					// The result is ignored. On failure, command labels fall back to enum names.
					cnv.LoadFromCommandsFile(CommandsPath);
				}

				// 得られたログを格納するパスを作る
				string newfilepath = Path.ChangeExtension(file, ".log");

				// 保存するファイルを作る
				using (StreamWriter sw = new StreamWriter(newfilepath))
				{
					// ファイルに文章を書く
					foreach (LogConv.LogData log in outputlist)
					{
						// The .log file sits next to the source and is overwritten each time.
						// StreamWriter's default encoding, UTF-8, is used.
						sw.WriteLine(cnv.DoLogToString(log));
					}
				}
			}
			else
			{
				// Unless reading reached EndOfData, no .log file is written.
				isDone = false;
			}

			//結果を返す
			return isDone;
		}

	}
}
