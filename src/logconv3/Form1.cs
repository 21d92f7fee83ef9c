/*
 * Windows Forms window that drives a single Convert instance created in Form1_Load; every handler
 * uses that instance, so Load must run first. Check boxes and radio buttons copy their state into
 * it. Text files dropped on the lower list are parsed to fill it with ID entries, and text files
 * dropped on the form or the upper panel are converted, with a summary shown afterwards.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace logconv3
{
	/// <summary>
	/// 丸太棒のFormクラス
	/// </summary>
	public partial class Form1 : Form
	{
		/// <summary>
		/// 変換処理を行うクラス
		/// </summary>
		Convert conv;

		/// <summary>
		/// 初期化処理
		/// </summary>
		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Form1のLoad
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">付随データ</param>
		private void Form1_Load(object sender, EventArgs e)
		{
			// Convertクラスのインスタンスを作る
			conv = new Convert ();

			// 各設定の初期化
			conv.EnableCommand = false;
			// These values match the designer's starting control states (all boxes unchecked, "no
			// indent" selected), so the settings and the UI agree before any change event fires.
			conv.EnableNewLine = false;
			conv.OnlyIdList = false;
			conv.Alignment = LogConv.TextAlignment.None;
            // This relative path resolves against the process's current directory. A missing or
            // mismatched file only leaves commands printed as enum names.
            conv.CommandsPath = @".\commands.txt";
			// 小さくなりすぎた画面を修正するため強制呼出
			this.OnSizeChanged(e);
		}

		private void Form1_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; any other dragged data is refused.
			if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
			{
				// シャッターを開く
				e.Effect = DragDropEffects.All;
			}
			else
			{
				// シャッターを閉じる
				e.Effect = DragDropEffects.None;
			}
		}

		private void Form1_DragDrop(object sender, DragEventArgs e)
		{
			// Ｄ＆Ｄされたファイルを配列で得る
			string[] tmppath = (string[])e.Data.GetData(DataFormats.FileDrop);

			// ウィンドウをTOPにしてフォーカスを取る
			this.TopMost = true;
			// Switching TopMost on and then off brings the window to the front without keeping it
			// above other windows.
			this.TopMost = false;

			// メッセージを表示するクラスのインスタンスを作る
			StringBuilder msg = new StringBuilder();

			// ＩＤフィルタのチェックがあったとき
            if ((conv.OnlyIdList = this.checkBoxIdListOnly.Checked) == true)
            {
                // 前回のＩＤリストを消去する
                conv.IdList.Clear();

                // チェックが付いている要素を取得してIdListに追加する
                foreach (object i in this.checkedListBoxIdList.CheckedItems)
                {
                    // The first eight characters of each checked item are parsed as the ID, as
                    // written by checkedListBoxIdList_DragDrop.
                    conv.IdList.Add(int.Parse(i.ToString().Substring(0, 8)));
                }
            }

			// ドラッグ＆ドロップされたファイルを取る
			foreach (string filepath in tmppath)
			{
				// テキストファイルでなければ処理しない
                if (Path.GetExtension(filepath) == ".txt")
				{
					// ファイル名をメッセージに追加
					msg.Append(Path.GetFileName(filepath));
					// Each result line has the form "file.txt>result".
					msg.Append(">");

					// 変換処理を行い結果をメッセージに追加
					if (conv.DoConvert(filepath) == true)
					{
						msg.Append("成功しました");
					}
					else
					{
						// LastReadLine is the parser's line counter at the point reading stopped.
						msg.Append(string.Format("失敗しました。行番号{0}", conv.LastReadLine));
					}

					// 改行
					msg.Append(Environment.NewLine);
				}
			}

			// メッセージがあれば表示
			if (msg.ToString() != string.Empty)
			{
				// Nothing is shown when none of the dropped files ends in ".txt".
				MessageBox.Show(msg.ToString());
			}
		}

		/// <summary>
		/// IDs are merged across all dropped .txt files: each GetIdList call starts from the
		/// previous array and adds only IDs not seen before, so the first name seen for an ID is
		/// kept. The read result is ignored, so records read before an error still count.
		/// </summary>
		private void checkedListBoxIdList_DragDrop(object sender, DragEventArgs e)
		{
			// Ｄ＆Ｄされたファイルを配列で得る
			string[] tmppath = (string[])e.Data.GetData(DataFormats.FileDrop);

			// ログリストを格納するための変数を作る
			LogConv.IdData[] idlist = null;

			// ドラッグ＆ドロップされたファイルを取る
			foreach (string filepath in tmppath)
			{
				// テキストファイルだけ
                if (Path.GetExtension(filepath) == ".txt")
				{
					LogConv.LogList loglist;
					int i;

					// ファイルから記録を得る
					conv.GetLogList(filepath, out loglist, out i);
					// ＩＤリストを得て格納
					idlist = loglist.GetIdList(idlist);
				}
			}

			// リストを消去
			this.checkedListBoxIdList.Items.Clear();

			// ＩＤリストが得られたときだけ
			if (idlist != null)
			{
				foreach (LogConv.IdData data in idlist)
				{
					// ID 42 is listed as "00000042(name)"; the zero-padded eight-digit prefix is
					// what Form1_DragDrop reads back. Entries start unchecked.
					this.checkedListBoxIdList.Items.Add(string.Format("{0:D8}({1})", data.Id, data.Name), false);
				}
			}
		}

		/// <summary>
		/// With a client area of 292×273, the convert panel is 276 wide and 273/2-8 = 128 high at
		/// (8,8); the ID panel has the same size 8 pixels below it, and the list box fills the ID
		/// panel under its label.
		/// </summary>
		private void Form1_SizeChanged(object sender, EventArgs e)
		{
			this.panelConvert.Left = 8;
			this.panelConvert.Top = 8;
			this.panelConvert.Width = this.ClientSize.Width - 16;
			this.panelConvert.Height = this.ClientSize.Height / 2 - 8;

			this.panelIdList.Left = this.panelConvert.Left;
			this.panelIdList.Top = this.panelConvert.Height + this.panelConvert.Top + 8;
			this.panelIdList.Width = this.panelConvert.Width;
			this.panelIdList.Height = this.panelConvert.Height;

			this.checkedListBoxIdList.Top = this.labelIdList.Top + this.labelIdList.Height + 8;
			this.checkedListBoxIdList.Left = 8;
			this.checkedListBoxIdList.Width = this.panelIdList.ClientSize.Width - 16;
			this.checkedListBoxIdList.Height = this.panelIdList.Height - this.checkedListBoxIdList.Top - 8;
		}

		/// <summary>
		/// The handlers below copy each control's state into conv as it changes.
		/// </summary>
		private void checkBoxIdListOnly_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox c = (CheckBox)sender;
			conv.OnlyIdList = c.Checked;
		}

		/// <summary>
		/// This runs for the button being turned off as well as the one being turned on, so it
		/// reads all three buttons to find the final choice.
		/// </summary>
		private void AlignmentChanged(object sender, EventArgs e)
		{
			if (this.radioButtonLeft.Checked == true)
			{
				conv.Alignment = LogConv.TextAlignment.Left;
			}
			else if (this.radioButtonRight.Checked == true)
			{
				conv.Alignment = LogConv.TextAlignment.Right;
			}
			else
			{
				conv.Alignment = LogConv.TextAlignment.None;
			}
		}

		private void checkBoxAction_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox c = (CheckBox)sender;
			conv.EnableCommand = c.Checked;
		}

		private void checkBoxNewLine_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox c = (CheckBox)sender;
			conv.EnableNewLine = c.Checked;
		}

	}
}
