namespace ImaDokoBoard
{
    partial class SendMailForm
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
            if ((disposing) && (components != null))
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
            this.labelRecipient = new System.Windows.Forms.Label();
            this.comboBoxRecipient = new System.Windows.Forms.ComboBox();
            this.buttonBroadcast = new System.Windows.Forms.Button();
            this.textBoxRecipients = new System.Windows.Forms.TextBox();
            this.labelAttach = new System.Windows.Forms.Label();
            this.textBoxAttach = new System.Windows.Forms.TextBox();
            this.buttonAttach = new System.Windows.Forms.Button();
            this.textBoxBody = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelRecipient
            // 
            this.labelRecipient.AutoSize = true;
            this.labelRecipient.Location = new System.Drawing.Point(12, 15);
            this.labelRecipient.Name = "labelRecipient";
            this.labelRecipient.Size = new System.Drawing.Size(29, 12);
            this.labelRecipient.TabIndex = 0;
            this.labelRecipient.Text = "宛先";
            // 
            // comboBoxRecipient
            // 
            this.comboBoxRecipient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipient.Location = new System.Drawing.Point(84, 12);
            this.comboBoxRecipient.Name = "comboBoxRecipient";
            this.comboBoxRecipient.Size = new System.Drawing.Size(282, 20);
            this.comboBoxRecipient.TabIndex = 1;
            this.comboBoxRecipient.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecipient_SelectedIndexChanged);
            // 
            // buttonBroadcast
            // 
            this.buttonBroadcast.Location = new System.Drawing.Point(372, 10);
            this.buttonBroadcast.Name = "buttonBroadcast";
            this.buttonBroadcast.Size = new System.Drawing.Size(96, 23);
            this.buttonBroadcast.TabIndex = 2;
            this.buttonBroadcast.Text = "同報";
            this.buttonBroadcast.UseVisualStyleBackColor = true;
            this.buttonBroadcast.Click += new System.EventHandler(this.buttonBroadcast_Click);
            // 
            // textBoxRecipients
            // 
            this.textBoxRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRecipients.Location = new System.Drawing.Point(84, 39);
            this.textBoxRecipients.Name = "textBoxRecipients";
            this.textBoxRecipients.ReadOnly = true;
            this.textBoxRecipients.Size = new System.Drawing.Size(384, 19);
            this.textBoxRecipients.TabIndex = 3;
            // 
            // labelAttach
            // 
            this.labelAttach.AutoSize = true;
            this.labelAttach.Location = new System.Drawing.Point(12, 69);
            this.labelAttach.Name = "labelAttach";
            this.labelAttach.Size = new System.Drawing.Size(65, 12);
            this.labelAttach.TabIndex = 4;
            this.labelAttach.Text = "添付ファイル";
            // 
            // textBoxAttach
            // 
            this.textBoxAttach.Location = new System.Drawing.Point(84, 66);
            this.textBoxAttach.Name = "textBoxAttach";
            this.textBoxAttach.ReadOnly = true;
            this.textBoxAttach.Size = new System.Drawing.Size(282, 19);
            this.textBoxAttach.TabIndex = 5;
            // 
            // buttonAttach
            // 
            this.buttonAttach.Location = new System.Drawing.Point(372, 64);
            this.buttonAttach.Name = "buttonAttach";
            this.buttonAttach.Size = new System.Drawing.Size(96, 23);
            this.buttonAttach.TabIndex = 6;
            this.buttonAttach.Text = "添付";
            this.buttonAttach.UseVisualStyleBackColor = true;
            this.buttonAttach.Click += new System.EventHandler(this.buttonAttach_Click);
            // 
            // textBoxBody
            // 
            this.textBoxBody.AcceptsReturn = true;
            this.textBoxBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBody.Location = new System.Drawing.Point(12, 93);
            this.textBoxBody.Multiline = true;
            this.textBoxBody.Name = "textBoxBody";
            this.textBoxBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxBody.Size = new System.Drawing.Size(456, 226);
            this.textBoxBody.TabIndex = 7;
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Location = new System.Drawing.Point(312, 327);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(75, 23);
            this.buttonSend.TabIndex = 8;
            this.buttonSend.Text = "送信";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(393, 327);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SendMailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(480, 362);
            this.Controls.Add(this.labelRecipient);
            this.Controls.Add(this.comboBoxRecipient);
            this.Controls.Add(this.buttonBroadcast);
            this.Controls.Add(this.textBoxRecipients);
            this.Controls.Add(this.labelAttach);
            this.Controls.Add(this.textBoxAttach);
            this.Controls.Add(this.buttonAttach);
            this.Controls.Add(this.textBoxBody);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.buttonCancel);
            this.Name = "SendMailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メッセージの送信";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelRecipient;
        private System.Windows.Forms.ComboBox comboBoxRecipient;
        private System.Windows.Forms.Button buttonBroadcast;
        private System.Windows.Forms.TextBox textBoxRecipients;
        private System.Windows.Forms.Label labelAttach;
        private System.Windows.Forms.TextBox textBoxAttach;
        private System.Windows.Forms.Button buttonAttach;
        private System.Windows.Forms.TextBox textBoxBody;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonCancel;
    }
}
