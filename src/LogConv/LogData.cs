using System;

namespace LogConv
{
	/// <summary>
	/// ひとつにまとめられた記録1個分の情報をまとめて格納するためのクラス
	/// </summary>
	public class LogData
	{
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="date">記録の日付時刻</param>
		/// <param name="logtype">記録の方式</param>
		/// <param name="id">記録を送信したキャラのＩＤ</param>
		/// <param name="name">キャラの表示名</param>
		/// <param name="command">得られたコマンド</param>
		/// <param name="text">記録本文</param>
		public LogData(DateTime date, LogTypes logtype, int id, string name, Commands[] command, string text)
		{
			// All setters are private, so a record's values are fixed once it is built.
			this.Date = date;
			this.LogType = logtype;
			this.Id = id;
			this.Name = name;
			// The array is stored as passed, so later changes to it by the caller show in this
			// record.
			this.Command = command;
			this.Text = text;
		}

		/// <summary>
		/// 記録の日付時刻
		/// </summary>
		public DateTime Date
		{
			get;
			private set;
		}

		/// <summary>
		/// 記録の方式
		/// </summary>
		public LogTypes LogType
		{
			get;
			private set;
		}

		/// <summary>
		/// 記録を送信したキャラのＩＤ
		/// </summary>
		public int Id
		{
			get;
			private set;
		}

		/// <summary>
		/// キャラの表示名
		/// </summary>
		public string Name
		{
			get;
			private set;
		}

		/// <summary>
		/// 得られたコマンド
		/// </summary>
		public Commands[] Command
		{
			get;
			private set;
		}

		/// <summary>
		/// 記録本文
		/// </summary>
		public string Text
		{
			get;
			private set;
		}
	}

    /// <summary>
    /// ログの取得結果
    /// </summary>
    public enum LogGetResult
    {
        /// <summary>
        /// ログ取得に成功
        /// </summary>
        Success,

        /// <summary>
        /// 無効なデータ
        /// </summary>
        InvalidData,

        /// <summary>
        /// 閉じていない
        /// </summary>
        NotClosed,

        /// <summary>
        /// 有効データの最後
        /// </summary>
        EndOfData,

        /// <summary>
        /// 空行
        /// </summary>
        EmptyLine
    }

    /// <summary>
    /// ログの各位置
    /// </summary>
    public enum LogPositions
    {
        /// <summary>
        /// 日付
        /// </summary>
        Date,

        /// <summary>
        /// ログのナンバー
        /// </summary>
        Number,

        /// <summary>
        /// ログの種類
        /// </summary>
        LogType,

        /// <summary>
        /// プレイヤーのID
        /// </summary>
        Id,

        /// <summary>
        /// プレイヤーの名前
        /// </summary>
        Name,

        /// <summary>
        /// チャット内容
        /// </summary>
        Text,
    }

    /// <summary>
    /// ログの種類
    /// </summary>
    public enum LogTypes
    {
        /// <summary>
        /// 一般チャット
        /// </summary>
        PUBLIC,

        /// <summary>
        /// パーティーチャット
        /// </summary>
        PARTY,

        /// <summary>
        /// 未対応
        /// </summary>
        TRAM,

        /// <summary>
        /// 未対応
        /// </summary>
        WHISPER,

        /// <summary>
        /// 無効な型
        /// </summary>
        UNKNOWN
    }
}
