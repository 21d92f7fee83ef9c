using System;
using System.Collections.Generic;
using System.Text;

namespace LogConv
{
	/// <summary>
	/// ＩＤリストと名前の組を格納するクラス
	/// </summary>
	class IdData
    {
        public IdData(int id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        /// <summary>
        /// ＩＤの値
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// 名前
        /// </summary>
        public string Name
        {
            get;
            set;
        }
	}

	/// <summary>
	/// ログのリストを作るクラス
	/// </summary>
	class LogList : List<LogData>
	{
		/// <summary>
		/// 初期化処理
		/// </summary>
		public LogList() { }

		/// <summary>
		/// 名前の長さの最大値を求める
		/// </summary>
		/// <returns>名前の長さ</returns>
		public int GetMaxNameLength()
		{
			// 最大値を保管する変数
			int maxlength = 0;

			// エンコードに依存するとか嫌いです
			var enc = Encoding.GetEncoding("Shift-JIS");
            // Lengths are Shift-JIS bytes, so full-width names count double. An empty list gives
            // 0.
            int cnt;

            // 各ログの
            foreach (LogData data in this)
            {
                // 名前の長さを得る
                cnt = enc.GetByteCount(data.Name);

                // 長さの大きいほうを残す
                if (cnt > maxlength)
                {
                    maxlength = cnt;
                }
			}

			// 結果を返す
			return maxlength;
		}

		/// <summary>
		/// 指定ＩＤの記録だけを取るのに使う
		/// </summary>
		/// <param name="idlist">ＩＤリスト</param>
		/// <returns>得られた記録</returns>
		public LogList GetLogListSelectedIds(IdData[] idlist)
		{
			// 得られた記録を格納するクラスのインスタンスを作る
			LogList newlist = new LogList();
			//  ログを配列から探すのに使う
			Predicate<IdData> predid;

			// ログを端から
			foreach (var log in this)
			{
				// ＩＤリストを探して、あったら新しいリストに加える
				predid = (x) => { return x.Id == log.Id; };
				// Array.Find returns null when no entry has this ID. The predicate is used within
				// the same iteration, so it always sees the current record.
				if (Array.Find<IdData>(idlist, predid) != null)
				{
					newlist.Add(log);
				}
			}
			return newlist;
		}

		/// <summary>
		/// 指定ＩＤの記録だけを取るのに使う
		/// </summary>
		/// <param name="idlist">ＩＤリスト</param>
		/// <returns>得られた記録</returns>
		public LogList GetLogListSelectedIds(int[] idlist)
		{
			// 得られた記録を格納するクラスのインスタンスを作る
			LogList newlist = new LogList();
			//  ログを配列から探すのに使う
			Predicate<int> predid;

			// ログを端から
			foreach (var log in this)
			{
				// ＩＤリストを探して、あったら新しいリストに加える
				predid = (x) => { return x == log.Id; };
				if (Array.Exists<int>(idlist, predid))
				{
					newlist.Add(log);
				}
			}
			return newlist;
		}

		/// <summary>
		/// 指定キャラの記録だけを取るのに使う
		/// </summary>
		/// <param name="namelist">キャラリスト</param>
		/// <returns>得られた記録</returns>
		public LogList GetLogListSelectedNames(string[] namelist)
		{
			// 得られた記録を格納するクラスのインスタンスを作る
			LogList newlist = new LogList();
			//  ログを配列から探すのに使う
			Predicate<string> predname;

			// ログを端から
			foreach (var log in this)
			{
				// キャラリストを探して、あったら新しいリストに加える
				predname = (x) => { return x == log.Name; };
				// Names must match exactly, case included.
				if (Array.Find<string>(namelist, predname) != null)
				{
					newlist.Add(log);
				}
			}
			return newlist;
		}

		/// <summary>
		/// 指定ＩＤの記録を除去して返す
		/// </summary>
		/// <param name="idlist">除去するＩＤリスト</param>
		/// <returns>得られた記録</returns>
		public LogList GetLogListIgnoredIds(IdData[] idlist)
		{
			// 得られた記録を格納するクラスのインスタンスを作る
			LogList newlist = new LogList();
			//  ログを配列から探すのに使う
			Predicate<IdData> predid;

			// ログを端から
			foreach (var log in this)
			{
				// ＩＤリストを探して、なかったら新しいリストに加える
				predid = (x) => { return x.Id == log.Id; };
				// A record is kept only when no IdData entry carries its ID.
				if (Array.Find<IdData>(idlist, predid) == null)
				{
					newlist.Add(log);
				}
			}
			return newlist;
		}

		/// <summary>
		/// 指定ＩＤの記録を除去して返す
		/// </summary>
		/// <param name="idlist">除去するＩＤリスト</param>
		/// <returns>得られた記録</returns>
		public LogList GetLogListIgnoredIds(int[] idlist)
		{
			// 得られた記録を格納するクラスのインスタンスを作る
			LogList newlist = new LogList();
			//  ログを配列から探すのに使う
			Predicate<int> predid;

			// ログを端から
			foreach (var log in this)
			{
				// ＩＤリストを探して、なかったら新しいリストに加える
				predid = (x) => { return x == log.Id; };
				if (!Array.Exists<int>(idlist, predid))
				{
					newlist.Add(log);
				}
			}
			return newlist;
		}

		/// <summary>
		/// 指定キャラの記録を除去して返す
		/// </summary>
		/// <param name="namelist">キャラリスト</param>
		/// <returns>得られた記録</returns>
		public LogList GetLogListIgnoreNames(string[] namelist)
		{
			// 得られた記録を格納するクラスのインスタンスを作る
			LogList newlist = new LogList();
			//  ログを配列から探すのに使う
			Predicate<string> predname;

			// ログを端から
			foreach (var log in this)
			{
				// キャラリストを探して、なかったら新しいリストに加える
				predname = (x) => { return x == log.Name; };
				if (Array.Find<string>(namelist, predname) == null)
				{
					newlist.Add(log);
				}
			}
			return newlist;
		}

		/// <summary>
		/// ＩＤの一覧を得る
		/// </summary>
		/// <returns></returns>
		public IdData[] GetIdList()
		{
			// With no source, only the IDs in this list are returned.
			return GetIdList (null);
		}

		/// <summary>
		/// ソースから受け取ったＩＤの一覧を得る
		/// </summary>
		/// <returns></returns>
		public IdData[] GetIdList(IdData[] source)
		{
			List<IdData> list = new List<IdData>();

			// Source entries come first and keep their names. The source array itself is not
			// changed.
			if (source != null) foreach (IdData id in source) list.Add(id);
			//  ログを配列から探すのに使う
			Predicate<IdData> predid;

			// ログを端から
			foreach (var log in this)
			{
				// ＩＤリストを探して、なかったらリストに追加する
				predid = (x) => { return x.Id == log.Id; };
				if (list.Find(predid) == null)
				{
					// A new ID takes the name of the first record that carries it. Later records
					// with the same ID add nothing.
					list.Add(new IdData(log.Id, log.Name));
				}
			}
			return list.ToArray();
		}
	}

}
