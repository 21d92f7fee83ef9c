using System;
using System.IO;
using System.Text;

namespace PrideRio.IO
{
	/// <summary>
	/// FileStreamにテキストに特化して行処理を追加したもの
	/// </summary>
	public class SeekStreamReader:FileStream
	{
		/// <summary>
		/// ファイルのエンコード
		/// </summary>
		Encoding FEncode;

		/// <summary>
		/// 256バイトで切れた文字を次の行読みに持ち越すデコーダ
		/// </summary>
		Decoder FDecoder;

		/// <summary>
		/// BOMの分だけずらすデータの開始位置
		/// </summary>
		int SeekPointOffset;

		/// <summary>
		/// 改行コード
		/// </summary>
		byte[] NewLine;

        /// <summary>
        /// ファイルの現在位置を取得もしくは設定
        /// </summary>
        public long SeekPoint
		{
			get
			{
				return this.Position;
			}
			set
			{
				// Positions are absolute from the file start and include any BOM bytes. A character
				// held over from the last read is dropped.
				Seek(value, SeekOrigin.Begin);
				FDecoder.Reset();
			}
		}

		/// <summary>
		/// ファイルの終わりかどうか
		/// </summary>
		public bool EndOfStream
		{
			get
			{
				// True only when the position equals the length.
				return Position == Length;
			}
		}


		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="file">ファイルのパス</param>
		public SeekStreamReader(string file,Encoding encoding) : base(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
		{
			//	エンコードを設定
			FEncode = encoding;
			FDecoder = FEncode.GetDecoder();
			// 改行コードのバイト列を得る
			NewLine = FEncode.GetBytes (Environment.NewLine);

			// BOMチェック
			int first = this.ReadByte() << 8;
			// The first two bytes are read big-endian, and FF FE or FE FF means data starts at
			// byte 2. For a file under two bytes, ReadByte gives -1, so the value is -1 and the
			// offset stays 0.
			first |= this.ReadByte();
			if ((first == 0xfffe) || (first == 0xfeff))
			{
				// Unicodeならデータのスタートは２バイト先
				SeekPointOffset = 2;
			}
			else
			{
				// 違ったら先頭から
				SeekPointOffset = 0;
			}

			// スタートへ
			SeekBegin();
		}

		/// <summary>
		/// 先頭に戻る
		/// </summary>
		public void SeekBegin() { SeekPoint = SeekPointOffset; }

		/// <summary>
		/// 指定したバイトが改行かどうか調べるメソッド
		/// </summary>
		/// <param name="check"></param>
		/// <returns></returns>
		private bool IsNewLine(byte check)
		{
			// 改行コードを検索
			if (check != NewLine[0])
			{
				return false;
			}

			// 現在のファイルポジションを記録
			long p = this.Position;

			// ここが改行コードらしくなかったかどうか判定する変数
			bool matched = true;

			// 次を探す
			for (int i = 1; i < NewLine.Length; i++)
			{
				// The following bytes are only peeked, and Position is restored whatever the
				// result.
				int c = this.ReadByte();
				if ((c == -1) || (c != NewLine[i]))
				{
					matched = false;
					break;
				}
			}
			this.Position = p;
			return matched;
		}

		/// <summary>
		/// 改行コードか改行コード直近までを読む
		/// </summary>
		/// <returns></returns>
		public string ReadLine()
		{
			// At most 256 bytes are returned per call, and a longer line continues on the next
			// call. After a break, Position skips the rest of it, so with CRLF it moves past the
			// LF. A character cut at the 256th byte is finished by the next call.
			byte[] retval = new byte[256];

			// 一行分のバイト列を作るのに使う
			int readbyte;
			int i = 0;

			// バイトを読むループ
			do
			{
				// 一バイト読む
				readbyte = ReadByte();
				// 読むのに失敗したら（ファイル末尾だった。）終わる
				if (readbyte == -1)
				{
					break;
				}

				// 改行記号が現われたかチェック
				if (IsNewLine((byte)readbyte))
				{
					// 改行だったら戻してから終わる
					Position += NewLine.Length - 1;
					break;
				}

				// 読んだバイトを格納して次へ
				retval[i] = (byte)readbyte;
				i++;
			}
			// 256バイトに達するのに改行がなかったら終わる
			while (i < 256);

			// 得られたものを文字列に変換して返す
			char[] chars = new char[FEncode.GetMaxCharCount(i)];
			return new string(chars, 0, FDecoder.GetChars(retval, 0, i, chars, 0, i < 256));
		}

	}

}
