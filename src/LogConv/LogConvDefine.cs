namespace LogConv
{
    /// <summary>
    /// Left, Right and None are declared in this order. No numeric arithmetic on them appears in
    /// the parser, so only code that casts them depends on their values.
    /// </summary>
    internal enum TextAlignment
    {
        Left,
        Right,
        None
    }

    /// <summary>
    /// テキストの判定について
    /// </summary>
    public enum MultiLineResult
    {
        /// <summary>
        /// 単一行
        /// </summary>
        SingleLine,

        /// <summary>
        /// 複数行
        /// </summary>
        MultiLine,

        /// <summary>
        /// EOFに達しても閉じない
        /// </summary>
        NotClosedOnEof,

        /// <summary>
        /// 次のトークンで閉じていない
        /// </summary>
        NotClosedOnNextData,

        /// <summary>
        /// 判定に至らない
        /// </summary>
        GretrerTriLine,
    }

    /// <summary>
    /// コマンド
    /// </summary>
    public enum Commands
    {
        /// <summary>
        /// ドーナツを食べながら
        /// </summary>
        TOGE,

        /// <summary>
        /// タヌキ寝入する
        /// </summary>
        MOYA,

        // スペシャルアクション

        MN1,
        /// <summary>
        /// MN1 through MN39 must stay contiguous and in numeric order, because MnCommand computes
        /// MN1 + (id - 1). Inserting a member anywhere in this run shifts every later id.
        /// </summary>
        MN2,
        MN3,
        MN4,
        MN5,
        MN6,
        MN7,
        MN8,
        MN9,
        MN10,
        MN11,
        MN12,
        MN13,
        MN14,
        MN15,
        MN16,
        MN17,
        MN18,
        MN19,
        MN20,
        MN21,
        MN22,
        MN23,
        MN24,
        MN25,
        MN26,
        MN27,
        MN28,
        MN29,
        MN30,
        MN31,
        MN32,
        MN33,
        MN34,
        MN35,
        MN36,
        MN37,
        MN38,
        /// <summary>
        /// The members after this one form five groups, CIN11 to CIN55, in five consecutive steps
        /// each. CinCommand adds a step offset to the first member of a group, so each group must
        /// keep exactly five members in order.
        /// </summary>
        MN39,

        // シャウトアクション

        /// <summary>
        /// ナイツ・オブ・ラウンド 1段目
        /// </summary>
        CIN11,

        /// <summary>
        /// ナイツ・オブ・ラウンド 2段目
        /// </summary>
        CIN12,

        /// <summary>
        /// ナイツ・オブ・ラウンド 3段目
        /// </summary>
        CIN13,

        /// <summary>
        /// ナイツ・オブ・ラウンド 4段目
        /// </summary>
        CIN14,

        /// <summary>
        /// ナイツ・オブ・ラウンド 5段目
        /// </summary>
        CIN15,


        /// <summary>
        /// 連弩の陣 1段目
        /// </summary>
        CIN21,

        /// <summary>
        /// 連弩の陣 2段目
        /// </summary>
        CIN22,

        /// <summary>
        /// 連弩の陣 3段目
        /// </summary>
        CIN23,

        /// <summary>
        /// 連弩の陣 4段目
        /// </summary>
        CIN24,

        /// <summary>
        /// 連弩の陣 5段目
        /// </summary>
        CIN25,


        /// <summary>
        /// 戦いの調べ 1段目
        /// </summary>
        CIN31,

        /// <summary>
        /// 戦いの調べ 2段目
        /// </summary>
        CIN32,

        /// <summary>
        /// 戦いの調べ 3段目
        /// </summary>
        CIN33,

        /// <summary>
        /// 戦いの調べ 4段目
        /// </summary>
        CIN34,

        /// <summary>
        /// 戦いの調べ 5段目
        /// </summary>
        CIN35,


        /// <summary>
        /// 時の蜜標 1段目
        /// </summary>
        CIN41,

        /// <summary>
        /// 時の蜜標 2段目
        /// </summary>
        CIN42,

        /// <summary>
        /// 時の蜜標 3段目
        /// </summary>
        CIN43,

        /// <summary>
        /// 時の蜜標 4段目
        /// </summary>
        CIN44,

        /// <summary>
        /// 時の蜜標 5段目
        /// </summary>
        CIN45,


        /// <summary>
        /// 自然の力 1段目
        /// </summary>
        CIN51,

        /// <summary>
        /// 自然の力 2段目
        /// </summary>
        CIN52,

        /// <summary>
        /// 自然の力 3段目
        /// </summary>
        CIN53,

        /// <summary>
        /// 自然の力 4段目
        /// </summary>
        CIN54,

        /// <summary>
        /// 自然の力 5段目
        /// </summary>
        CIN55,


        // プットの動作

        /// <summary>
        /// 動く
        /// </summary>
        LAMONOMANE,

        /// <summary>
        /// (クイック)動く
        /// </summary>
        CLAMONOMANE,

        /// <summary>
        /// 挨拶する
        /// </summary>
        LAGREET,

        /// <summary>
        /// (クイック)挨拶する
        /// </summary>
        CLAGREET,

        /// <summary>
        /// 手を振る
        /// </summary>
        LAWAVE,

        /// <summary>
        /// (クイック)手を振る
        /// </summary>
        CLAWAVE,

        /// <summary>
        /// お辞儀する
        /// </summary>
        LABOW,

        /// <summary>
        /// (クイック)お辞儀する
        /// </summary>
        CLABOW,

        /// <summary>
        /// 敬礼する
        /// </summary>
        LASALUTE,

        /// <summary>
        /// (クイック)敬礼する
        /// </summary>
        CLASALUTE,

        /// <summary>
        /// 肯定する
        /// </summary>
        LAYES,

        /// <summary>
        /// (クイック)肯定する
        /// </summary>
        CLAYES,

        /// <summary>
        /// 否定する
        /// </summary>
        LANO,

        /// <summary>
        /// (クイック)否定する
        /// </summary>
        CLANO,

        /// <summary>
        /// 謝罪する
        /// </summary>
        LASORRY,

        /// <summary>
        /// (クイック)謝罪する
        /// </summary>
        CLASORRY,

        /// <summary>
        /// 挑発する
        /// </summary>
        LAPROVOKE,

        /// <summary>
        /// (クイック)挑発する
        /// </summary>
        CLAPROVOKE,

        /// <summary>
        /// 称える
        /// </summary>
        LAPRAISE,

        /// <summary>
        /// (クイック)称える
        /// </summary>
        CLAPRAISE,

        /// <summary>
        /// キスする
        /// </summary>
        LAKISS,

        /// <summary>
        /// (クイック)キスする
        /// </summary>
        CLAKISS,

        /// <summary>
        /// 調子を尋ねる
        /// </summary>
        LAWHORU,

        /// <summary>
        /// (クイック)調子を尋ねる
        /// </summary>
        CLAWHORU,

        /// <summary>
        /// あなたをさす
        /// </summary>
        LAYOU,

        /// <summary>
        /// (クイック)あなたをさす
        /// </summary>
        CLAYOU,

        /// <summary>
        /// 叫ぶ
        /// </summary>
        LAYELL,

        /// <summary>
        /// (クイック)叫ぶ
        /// </summary>
        CLAYELL,

        /// <summary>
        /// 気合を入れる
        /// </summary>
        LAGUTS,

        /// <summary>
        /// (クイック)気合を入れる
        /// </summary>
        CLAGUTS,

        /// <summary>
        /// 笑う
        /// </summary>
        LALAUGH,

        /// <summary>
        /// (クイック)笑う
        /// </summary>
        CLALAUGH,

        /// <summary>
        /// 拍手する
        /// </summary>
        LACLAP,

        /// <summary>
        /// (クイック)拍手する
        /// </summary>
        CLACLAP,

        /// <summary>
        /// 地面に座る
        /// </summary>
        LASIT1,

        /// <summary>
        /// (クイック)地面に座る
        /// </summary>
        CLASIT1,

        /// <summary>
        /// イスに座る
        /// </summary>
        LASIT2,

        /// <summary>
        /// (クイック)イスに座る
        /// </summary>
        CLASIT2,

        /// <summary>
        /// 目を閉じて休む
        /// </summary>
        LAPOSE1,

        /// <summary>
        /// (クイック)目を閉じて休む
        /// </summary>
        CLAPOSE1,

        /// <summary>
        /// 両手を前に出して休む
        /// </summary>
        LAPOSE2,

        /// <summary>
        /// (クイック)両手を前に出して休む
        /// </summary>
        CLAPOSE2,

        /// <summary>
        /// 1人で踊る
        /// </summary>
        LADANCE1,

        /// <summary>
        /// (クイック)1人で踊る
        /// </summary>
        CLADANCE1,

        /// <summary>
        /// 2人で踊る
        /// </summary>
        LADANCE2,

        /// <summary>
        /// (クイック)2人で踊る
        /// </summary>
        CLADANCE2,


        // エラー用
        
        /// <summary>
        /// 認識できない
        /// </summary>
        UnknownOrWithout,

        /// <summary>
        /// 総数
        /// </summary>
        NumberOfCommands = UnknownOrWithout,
    }
}
