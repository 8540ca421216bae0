namespace ImaDokoBoard
{
    partial class UserInformationForm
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
            this.listViewInformation = new System.Windows.Forms.ListView();
            this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonTrust = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewInformation
            // 
            this.listViewInformation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItem,
            this.columnHeaderValue});
            this.listViewInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInformation.FullRowSelect = true;
            this.listViewInformation.Location = new System.Drawing.Point(0, 0);
            this.listViewInformation.Name = "listViewInformation";
            this.listViewInformation.Size = new System.Drawing.Size(544, 291);
            this.listViewInformation.TabIndex = 0;
            this.listViewInformation.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderItem
            // 
            this.columnHeaderItem.Text = "項目";
            this.columnHeaderItem.Width = 160;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "値";
            this.columnHeaderValue.Width = 360;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonTrust);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 291);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(544, 35);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonTrust
            // 
            this.buttonTrust.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTrust.Location = new System.Drawing.Point(376, 6);
            this.buttonTrust.Name = "buttonTrust";
            this.buttonTrust.Size = new System.Drawing.Size(75, 23);
            this.buttonTrust.TabIndex = 0;
            this.buttonTrust.Text = "信頼する";
            this.buttonTrust.UseVisualStyleBackColor = true;
            this.buttonTrust.Click += new System.EventHandler(this.buttonTrust_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(457, 6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // UserInformationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(544, 326);
            this.Controls.Add(this.listViewInformation);
            this.Controls.Add(this.panelButtons);
            this.Name = "UserInformationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メンバーの情報";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewInformation;
        private System.Windows.Forms.ColumnHeader columnHeaderItem;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonTrust;
        private System.Windows.Forms.Button buttonClose;
    }
}
