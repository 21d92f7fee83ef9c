namespace logconv3
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedListBoxIdList = new System.Windows.Forms.CheckedListBox();
            this.labelIdList = new System.Windows.Forms.Label();
            this.panelIdList = new System.Windows.Forms.Panel();
            this.panelConvert = new System.Windows.Forms.Panel();
            this.checkBoxIdListOnly = new System.Windows.Forms.CheckBox();
            this.radioButtonNoIndent = new System.Windows.Forms.RadioButton();
            this.radioButtonRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLeft = new System.Windows.Forms.RadioButton();
            this.labelConvert = new System.Windows.Forms.Label();
            this.checkBoxAction = new System.Windows.Forms.CheckBox();
            this.checkBoxNewLine = new System.Windows.Forms.CheckBox();
            this.panelIdList.SuspendLayout();
            this.panelConvert.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBoxIdList
            // 
            this.checkedListBoxIdList.AllowDrop = true;
            this.checkedListBoxIdList.FormattingEnabled = true;
            this.checkedListBoxIdList.Location = new System.Drawing.Point(3, 31);
            this.checkedListBoxIdList.Name = "checkedListBoxIdList";
            this.checkedListBoxIdList.Size = new System.Drawing.Size(275, 102);
            this.checkedListBoxIdList.TabIndex = 0;
            this.checkedListBoxIdList.DragDrop += new System.Windows.Forms.DragEventHandler(this.checkedListBoxIdList_DragDrop);
            this.checkedListBoxIdList.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            // 
            // labelIdList
            // 
            this.labelIdList.AutoSize = true;
            this.labelIdList.Location = new System.Drawing.Point(3, 11);
            this.labelIdList.Name = "labelIdList";
            this.labelIdList.Size = new System.Drawing.Size(196, 12);
            this.labelIdList.TabIndex = 1;
            this.labelIdList.Text = "ＩＤリストを得るには↓にログをＤ＆Ｄします";
            // 
            // panelIdList
            // 
            this.panelIdList.AllowDrop = true;
            this.panelIdList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIdList.Controls.Add(this.labelIdList);
            this.panelIdList.Controls.Add(this.checkedListBoxIdList);
            this.panelIdList.Location = new System.Drawing.Point(2, 136);
            this.panelIdList.Name = "panelIdList";
            this.panelIdList.Size = new System.Drawing.Size(287, 136);
            this.panelIdList.TabIndex = 0;
            // 
            // panelConvert
            // 
            this.panelConvert.AllowDrop = true;
            this.panelConvert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConvert.Controls.Add(this.checkBoxNewLine);
            this.panelConvert.Controls.Add(this.checkBoxAction);
            this.panelConvert.Controls.Add(this.labelConvert);
            this.panelConvert.Controls.Add(this.radioButtonLeft);
            this.panelConvert.Controls.Add(this.radioButtonRight);
            this.panelConvert.Controls.Add(this.radioButtonNoIndent);
            this.panelConvert.Controls.Add(this.checkBoxIdListOnly);
            this.panelConvert.Location = new System.Drawing.Point(2, 27);
            this.panelConvert.Name = "panelConvert";
            this.panelConvert.Size = new System.Drawing.Size(287, 118);
            this.panelConvert.TabIndex = 1;
            this.panelConvert.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.panelConvert.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            // 
            // checkBoxIdListOnly
            // 
            this.checkBoxIdListOnly.AutoSize = true;
            this.checkBoxIdListOnly.Location = new System.Drawing.Point(12, 3);
            this.checkBoxIdListOnly.Name = "checkBoxIdListOnly";
            this.checkBoxIdListOnly.Size = new System.Drawing.Size(186, 16);
            this.checkBoxIdListOnly.TabIndex = 0;
            this.checkBoxIdListOnly.Text = "ＩＤリストにチェックがあるＩＤのみ変換";
            this.checkBoxIdListOnly.UseVisualStyleBackColor = true;
            this.checkBoxIdListOnly.CheckedChanged += new System.EventHandler(this.checkBoxIdListOnly_CheckedChanged);
            // 
            // radioButtonNoIndent
            // 
            this.radioButtonNoIndent.AutoSize = true;
            this.radioButtonNoIndent.Checked = true;
            this.radioButtonNoIndent.Location = new System.Drawing.Point(12, 47);
            this.radioButtonNoIndent.Name = "radioButtonNoIndent";
            this.radioButtonNoIndent.Size = new System.Drawing.Size(64, 16);
            this.radioButtonNoIndent.TabIndex = 1;
            this.radioButtonNoIndent.TabStop = true;
            this.radioButtonNoIndent.Text = "揃えない";
            this.radioButtonNoIndent.UseVisualStyleBackColor = true;
            this.radioButtonNoIndent.CheckedChanged += new System.EventHandler(this.AlignmentChanged);
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.AutoSize = true;
            this.radioButtonRight.Location = new System.Drawing.Point(82, 47);
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.Size = new System.Drawing.Size(56, 16);
            this.radioButtonRight.TabIndex = 2;
            this.radioButtonRight.Text = "右揃え";
            this.radioButtonRight.UseVisualStyleBackColor = true;
            this.radioButtonRight.CheckedChanged += new System.EventHandler(this.AlignmentChanged);
            // 
            // radioButtonLeft
            // 
            this.radioButtonLeft.AutoSize = true;
            this.radioButtonLeft.Location = new System.Drawing.Point(144, 47);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new System.Drawing.Size(56, 16);
            this.radioButtonLeft.TabIndex = 3;
            this.radioButtonLeft.Text = "左揃え";
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            this.radioButtonLeft.CheckedChanged += new System.EventHandler(this.AlignmentChanged);
            // 
            // labelConvert
            // 
            this.labelConvert.AllowDrop = true;
            this.labelConvert.AutoSize = true;
            this.labelConvert.Location = new System.Drawing.Point(56, 77);
            this.labelConvert.Name = "labelConvert";
            this.labelConvert.Size = new System.Drawing.Size(165, 12);
            this.labelConvert.TabIndex = 4;
            this.labelConvert.Text = "変換する場合はここにＤ＆Ｄします";
            this.labelConvert.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.labelConvert.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            // 
            // checkBoxAction
            // 
            this.checkBoxAction.AutoSize = true;
            this.checkBoxAction.Location = new System.Drawing.Point(12, 25);
            this.checkBoxAction.Name = "checkBoxAction";
            this.checkBoxAction.Size = new System.Drawing.Size(92, 16);
            this.checkBoxAction.TabIndex = 5;
            this.checkBoxAction.Text = "コマンドを記述";
            this.checkBoxAction.UseVisualStyleBackColor = true;
            this.checkBoxAction.CheckedChanged += new System.EventHandler(this.checkBoxAction_CheckedChanged);
            // 
            // checkBoxNewLine
            // 
            this.checkBoxNewLine.AutoSize = true;
            this.checkBoxNewLine.Location = new System.Drawing.Point(115, 25);
            this.checkBoxNewLine.Name = "checkBoxNewLine";
            this.checkBoxNewLine.Size = new System.Drawing.Size(109, 16);
            this.checkBoxNewLine.TabIndex = 6;
            this.checkBoxNewLine.Text = "改行を有効にする";
            this.checkBoxNewLine.UseVisualStyleBackColor = true;
            this.checkBoxNewLine.CheckedChanged += new System.EventHandler(this.checkBoxNewLine_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.panelConvert);
            this.Controls.Add(this.panelIdList);
            this.Name = "Form1";
            this.Text = "丸太昆布　参";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.panelIdList.ResumeLayout(false);
            this.panelIdList.PerformLayout();
            this.panelConvert.ResumeLayout(false);
            this.panelConvert.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListBoxIdList;
        private System.Windows.Forms.Label labelIdList;
        private System.Windows.Forms.Panel panelIdList;
        private System.Windows.Forms.Panel panelConvert;
        private System.Windows.Forms.Label labelConvert;
        private System.Windows.Forms.RadioButton radioButtonLeft;
        private System.Windows.Forms.RadioButton radioButtonRight;
        private System.Windows.Forms.RadioButton radioButtonNoIndent;
        private System.Windows.Forms.CheckBox checkBoxIdListOnly;
        private System.Windows.Forms.CheckBox checkBoxAction;
        private System.Windows.Forms.CheckBox checkBoxNewLine;
    }
}
