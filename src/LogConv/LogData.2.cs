namespace LogConv
{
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
