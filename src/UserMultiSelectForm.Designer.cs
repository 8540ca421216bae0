namespace ImaDokoBoard
{
    partial class UserMultiSelectForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.checkedListBoxUser = new System.Windows.Forms.CheckedListBox();
            this.panelFloor = new System.Windows.Forms.Panel();
            this.comboBoxFloor = new System.Windows.Forms.ComboBox();
            this.labelFloor = new System.Windows.Forms.Label();
            this.pictureBoxMapSelection = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelFloor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMapSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainer1.Panel2.Controls.Add(this.buttonOK);
            this.splitContainer1.Size = new System.Drawing.Size(784, 561);
            this.splitContainer1.SplitterDistance = 514;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.checkedListBoxUser);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panelFloor);
            this.splitContainer2.Panel2.Controls.Add(this.pictureBoxMapSelection);
            this.splitContainer2.Size = new System.Drawing.Size(784, 514);
            this.splitContainer2.SplitterDistance = 250;
            this.splitContainer2.TabIndex = 1;
            // 
            // checkedListBoxUser
            // 
            this.checkedListBoxUser.CheckOnClick = true;
            this.checkedListBoxUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxUser.FormattingEnabled = true;
            this.checkedListBoxUser.Location = new System.Drawing.Point(0, 0);
            this.checkedListBoxUser.Name = "checkedListBoxUser";
            this.checkedListBoxUser.Size = new System.Drawing.Size(250, 514);
            this.checkedListBoxUser.Sorted = true;
            this.checkedListBoxUser.TabIndex = 0;
            this.checkedListBoxUser.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxUser_ItemCheck);
            // 
            // panelFloor
            // 
            this.panelFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelFloor.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelFloor.Controls.Add(this.comboBoxFloor);
            this.panelFloor.Controls.Add(this.labelFloor);
            this.panelFloor.Location = new System.Drawing.Point(12, 476);
            this.panelFloor.Name = "panelFloor";
            this.panelFloor.Size = new System.Drawing.Size(168, 26);
            this.panelFloor.TabIndex = 8;
            // 
            // comboBoxFloor
            // 
            this.comboBoxFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFloor.FormattingEnabled = true;
            this.comboBoxFloor.Location = new System.Drawing.Point(40, 3);
            this.comboBoxFloor.Name = "comboBoxFloor";
            this.comboBoxFloor.Size = new System.Drawing.Size(125, 20);
            this.comboBoxFloor.Sorted = true;
            this.comboBoxFloor.TabIndex = 0;
            this.comboBoxFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxFloor_SelectedIndexChanged);
            // 
            // labelFloor
            // 
            this.labelFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFloor.AutoSize = true;
            this.labelFloor.Location = new System.Drawing.Point(3, 7);
            this.labelFloor.Name = "labelFloor";
            this.labelFloor.Size = new System.Drawing.Size(31, 12);
            this.labelFloor.TabIndex = 6;
            this.labelFloor.Text = "フロア";
            this.labelFloor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxMapSelection
            // 
            this.pictureBoxMapSelection.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBoxMapSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxMapSelection.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxMapSelection.Name = "pictureBoxMapSelection";
            this.pictureBoxMapSelection.Size = new System.Drawing.Size(530, 514);
            this.pictureBoxMapSelection.TabIndex = 0;
            this.pictureBoxMapSelection.TabStop = false;
            this.pictureBoxMapSelection.SizeChanged += new System.EventHandler(this.pictureBoxMapSelection_SizeChanged);
            this.pictureBoxMapSelection.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMapSelection_Paint);
            this.pictureBoxMapSelection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMapSelection_MouseDown);
            this.pictureBoxMapSelection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMapSelection_MouseMove);
            this.pictureBoxMapSelection.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMapSelection_MouseUp);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(697, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(616, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // UserMultiSelectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UserMultiSelectForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ユーザーを選択";
            this.Load += new System.EventHandler(this.UserMultiSelectForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelFloor.ResumeLayout(false);
            this.panelFloor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMapSelection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckedListBox checkedListBoxUser;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox pictureBoxMapSelection;
        private System.Windows.Forms.Panel panelFloor;
        private System.Windows.Forms.ComboBox comboBoxFloor;
        private System.Windows.Forms.Label labelFloor;
    }
}
