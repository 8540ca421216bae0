namespace ImaDokoBoard
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonReload = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInformation = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonSendMail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnreadMail = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItemUnreadMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonView = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDestAndBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLeftRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRightRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptimizeView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCentering = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemViewFixed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMapSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMapPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabelFloor = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxFloor = new System.Windows.Forms.ToolStripComboBox();
            this.pictureBoxMap = new System.Windows.Forms.PictureBox();
            this.printDocumentMap = new System.Drawing.Printing.PrintDocument();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUpdateUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnApplicationEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.labelMember = new System.Windows.Forms.Label();
            this.labelDest = new System.Windows.Forms.Label();
            this.comboBoxDest = new System.Windows.Forms.ComboBox();
            this.labelBack = new System.Windows.Forms.Label();
            this.textBoxBack = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.labelMemo = new System.Windows.Forms.Label();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.labelFloor = new System.Windows.Forms.Label();
            this.textBoxFloor = new System.Windows.Forms.TextBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonPresent = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timerReload = new System.Windows.Forms.Timer(this.components);
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
            this.panelEdit.SuspendLayout();
            this.contextMenuStripNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonReload,
            this.toolStripButtonSendMail,
            this.toolStripButtonUnreadMail,
            this.toolStripButtonLog,
            this.toolStripButtonInformation,
            this.toolStripButtonDelete,
            this.toolStripButtonSetting,
            this.toolStripDropDownButtonView,
            this.toolStripLabelFloor,
            this.toolStripComboBoxFloor});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(584, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // toolStripButtonReload
            // 
            this.toolStripButtonReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonReload.Name = "toolStripButtonReload";
            this.toolStripButtonReload.Text = "再読込";
            this.toolStripButtonReload.ToolTipText = "再読込 (F5)";
            this.toolStripButtonReload.Click += new System.EventHandler(this.toolStripButtonReload_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = "削除";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonSendMail
            // 
            this.toolStripButtonSendMail.Name = "toolStripButtonSendMail";
            this.toolStripButtonSendMail.Text = "送信";
            this.toolStripButtonSendMail.Click += new System.EventHandler(this.toolStripButtonSendMail_Click);
            // 
            // toolStripButtonUnreadMail
            // 
            this.toolStripButtonUnreadMail.Name = "toolStripButtonUnreadMail";
            this.toolStripButtonUnreadMail.Text = "未読";
            this.toolStripButtonUnreadMail.Click += new System.EventHandler(this.toolStripMenuItemUnreadMail_Click);
            // 
            // toolStripButtonLog
            // 
            this.toolStripButtonLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLog.Name = "toolStripButtonLog";
            this.toolStripButtonLog.Text = "履歴";
            this.toolStripButtonLog.Click += new System.EventHandler(this.toolStripButtonLog_Click);
            // 
            // toolStripButtonInformation
            // 
            this.toolStripButtonInformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonInformation.Name = "toolStripButtonInformation";
            this.toolStripButtonInformation.Text = "情報";
            this.toolStripButtonInformation.Click += new System.EventHandler(this.toolStripButtonInformation_Click);
            // 
            // toolStripButtonSetting
            // 
            this.toolStripButtonSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSetting.Name = "toolStripButtonSetting";
            this.toolStripButtonSetting.Text = "設定";
            this.toolStripButtonSetting.Click += new System.EventHandler(this.toolStripMenuItemSetting_Click);
            // 
            // toolStripDropDownButtonView
            // 
            this.toolStripDropDownButtonView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTable,
            this.toolStripMenuItemMap,
            this.toolStripSeparator1,
            this.toolStripMenuItemDestAndBack,
            this.toolStripMenuItemMemo,
            this.toolStripSeparator2,
            this.toolStripMenuItemLeftRotation,
            this.toolStripMenuItemRightRotation,
            this.toolStripMenuItemOptimizeView,
            this.toolStripMenuItemCentering,
            this.toolStripMenuItemViewFixed,
            this.toolStripSeparator3,
            this.toolStripMenuItemMapSetting,
            this.toolStripMenuItemMapPrint});
            this.toolStripDropDownButtonView.Name = "toolStripDropDownButtonView";
            this.toolStripDropDownButtonView.Text = "表示";
            // 
            // toolStripMenuItemTable
            // 
            this.toolStripMenuItemTable.Name = "toolStripMenuItemTable";
            this.toolStripMenuItemTable.Text = "表";
            this.toolStripMenuItemTable.Click += new System.EventHandler(this.toolStripMenuItemTable_Click);
            // 
            // toolStripMenuItemMap
            // 
            this.toolStripMenuItemMap.Name = "toolStripMenuItemMap";
            this.toolStripMenuItemMap.Text = "地図";
            this.toolStripMenuItemMap.Click += new System.EventHandler(this.toolStripMenuItemMap_Click);
            // 
            // toolStripMenuItemDestAndBack
            // 
            this.toolStripMenuItemDestAndBack.Name = "toolStripMenuItemDestAndBack";
            this.toolStripMenuItemDestAndBack.Text = "行先・戻";
            this.toolStripMenuItemDestAndBack.Click += new System.EventHandler(this.toolStripMenuItemDestAndBack_Click);
            // 
            // toolStripMenuItemMemo
            // 
            this.toolStripMenuItemMemo.Name = "toolStripMenuItemMemo";
            this.toolStripMenuItemMemo.Text = "備考";
            this.toolStripMenuItemMemo.Click += new System.EventHandler(this.toolStripMenuItemMemo_Click);
            // 
            // toolStripMenuItemLeftRotation
            // 
            this.toolStripMenuItemLeftRotation.Name = "toolStripMenuItemLeftRotation";
            this.toolStripMenuItemLeftRotation.Text = "左回転";
            this.toolStripMenuItemLeftRotation.Click += new System.EventHandler(this.toolStripMenuItemLeftRotation_Click);
            // 
            // toolStripMenuItemRightRotation
            // 
            this.toolStripMenuItemRightRotation.Name = "toolStripMenuItemRightRotation";
            this.toolStripMenuItemRightRotation.Text = "右回転";
            this.toolStripMenuItemRightRotation.Click += new System.EventHandler(this.toolStripMenuItemRightRotation_Click);
            // 
            // toolStripMenuItemOptimizeView
            // 
            this.toolStripMenuItemOptimizeView.Name = "toolStripMenuItemOptimizeView";
            this.toolStripMenuItemOptimizeView.Text = "全体表示";
            this.toolStripMenuItemOptimizeView.Click += new System.EventHandler(this.toolStripMenuItemOptimizeView_Click);
            // 
            // toolStripMenuItemCentering
            // 
            this.toolStripMenuItemCentering.Name = "toolStripMenuItemCentering";
            this.toolStripMenuItemCentering.Text = "自分を中央に";
            this.toolStripMenuItemCentering.Click += new System.EventHandler(this.toolStripMenuItemCentering_Click);
            // 
            // toolStripMenuItemViewFixed
            // 
            this.toolStripMenuItemViewFixed.CheckOnClick = true;
            this.toolStripMenuItemViewFixed.Name = "toolStripMenuItemViewFixed";
            this.toolStripMenuItemViewFixed.Text = "ビュー固定";
            this.toolStripMenuItemViewFixed.CheckedChanged += new System.EventHandler(this.toolStripMenuItemViewFixed_CheckedChanged);
            // 
            // toolStripMenuItemMapSetting
            // 
            this.toolStripMenuItemMapSetting.Name = "toolStripMenuItemMapSetting";
            this.toolStripMenuItemMapSetting.Text = "地図の設定";
            this.toolStripMenuItemMapSetting.Click += new System.EventHandler(this.toolStripMenuItemMapSetting_Click);
            // 
            // toolStripMenuItemMapPrint
            // 
            this.toolStripMenuItemMapPrint.Name = "toolStripMenuItemMapPrint";
            this.toolStripMenuItemMapPrint.Text = "地図の印刷";
            this.toolStripMenuItemMapPrint.Click += new System.EventHandler(this.toolStripMenuItemMapPrint_Click);
            // 
            // toolStripLabelFloor
            // 
            this.toolStripLabelFloor.Name = "toolStripLabelFloor";
            this.toolStripLabelFloor.Text = "フロア";
            // 
            // toolStripComboBoxFloor
            // 
            this.toolStripComboBoxFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFloor.Name = "toolStripComboBoxFloor";
            this.toolStripComboBoxFloor.Size = new System.Drawing.Size(80, 25);
            this.toolStripComboBoxFloor.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxFloor_SelectedIndexChanged);
            // 
            // pictureBoxMap
            // 
            this.pictureBoxMap.BackColor = System.Drawing.Color.White;
            this.pictureBoxMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxMap.Location = new System.Drawing.Point(0, 25);
            this.pictureBoxMap.Name = "pictureBoxMap";
            this.pictureBoxMap.Size = new System.Drawing.Size(584, 380);
            this.pictureBoxMap.TabIndex = 3;
            this.pictureBoxMap.TabStop = false;
            this.pictureBoxMap.Visible = false;
            this.pictureBoxMap.SizeChanged += new System.EventHandler(this.pictureBoxMap_SizeChanged);
            this.pictureBoxMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMap_Paint);
            this.pictureBoxMap.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseDoubleClick);
            this.pictureBoxMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseDown);
            this.pictureBoxMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseMove);
            this.pictureBoxMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseUp);
            // 
            // printDocumentMap
            // 
            this.printDocumentMap.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentMap_PrintPage);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnName,
            this.ColumnDest,
            this.ColumnBack,
            this.ColumnStatus,
            this.ColumnUpdateTime,
            this.ColumnUpdateUser,
            this.ColumnApplicationEvent,
            this.ColumnVersion,
            this.ColumnAddress,
            this.ColumnMemo,
            this.ColumnFloor});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 25);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(584, 380);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // ColumnID
            // 
            this.ColumnID.DataPropertyName = "ID";
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            // 
            // ColumnName
            // 
            this.ColumnName.DataPropertyName = "Name";
            this.ColumnName.HeaderText = "氏名";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnDest
            // 
            this.ColumnDest.DataPropertyName = "Dest";
            this.ColumnDest.HeaderText = "行先";
            this.ColumnDest.Name = "ColumnDest";
            this.ColumnDest.ReadOnly = true;
            // 
            // ColumnBack
            // 
            this.ColumnBack.DataPropertyName = "Back";
            this.ColumnBack.HeaderText = "戻";
            this.ColumnBack.Name = "ColumnBack";
            this.ColumnBack.ReadOnly = true;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.DataPropertyName = "Status";
            this.ColumnStatus.HeaderText = "補足";
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            // 
            // ColumnUpdateTime
            // 
            this.ColumnUpdateTime.DataPropertyName = "UpdateTime";
            this.ColumnUpdateTime.HeaderText = "時刻";
            this.ColumnUpdateTime.Name = "ColumnUpdateTime";
            this.ColumnUpdateTime.ReadOnly = true;
            // 
            // ColumnUpdateUser
            // 
            this.ColumnUpdateUser.DataPropertyName = "UpdateUser";
            this.ColumnUpdateUser.HeaderText = "更新者";
            this.ColumnUpdateUser.Name = "ColumnUpdateUser";
            this.ColumnUpdateUser.ReadOnly = true;
            // 
            // ColumnApplicationEvent
            // 
            this.ColumnApplicationEvent.DataPropertyName = "ApplicationEvent";
            this.ColumnApplicationEvent.HeaderText = "アプリケーション";
            this.ColumnApplicationEvent.Name = "ColumnApplicationEvent";
            this.ColumnApplicationEvent.ReadOnly = true;
            // 
            // ColumnVersion
            // 
            this.ColumnVersion.DataPropertyName = "Version";
            this.ColumnVersion.HeaderText = "バージョン";
            this.ColumnVersion.Name = "ColumnVersion";
            this.ColumnVersion.ReadOnly = true;
            // 
            // ColumnAddress
            // 
            this.ColumnAddress.DataPropertyName = "Address";
            this.ColumnAddress.HeaderText = "IPアドレス";
            this.ColumnAddress.Name = "ColumnAddress";
            this.ColumnAddress.ReadOnly = true;
            // 
            // ColumnMemo
            // 
            this.ColumnMemo.DataPropertyName = "Memo";
            this.ColumnMemo.HeaderText = "備考";
            this.ColumnMemo.Name = "ColumnMemo";
            this.ColumnMemo.ReadOnly = true;
            // 
            // ColumnFloor
            // 
            this.ColumnFloor.DataPropertyName = "Floor";
            this.ColumnFloor.HeaderText = "フロア";
            this.ColumnFloor.Name = "ColumnFloor";
            this.ColumnFloor.ReadOnly = true;
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.labelMember);
            this.panelEdit.Controls.Add(this.labelDest);
            this.panelEdit.Controls.Add(this.comboBoxDest);
            this.panelEdit.Controls.Add(this.labelBack);
            this.panelEdit.Controls.Add(this.textBoxBack);
            this.panelEdit.Controls.Add(this.labelStatus);
            this.panelEdit.Controls.Add(this.textBoxStatus);
            this.panelEdit.Controls.Add(this.labelMemo);
            this.panelEdit.Controls.Add(this.textBoxMemo);
            this.panelEdit.Controls.Add(this.labelFloor);
            this.panelEdit.Controls.Add(this.textBoxFloor);
            this.panelEdit.Controls.Add(this.buttonSet);
            this.panelEdit.Controls.Add(this.buttonPresent);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEdit.Location = new System.Drawing.Point(0, 405);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(584, 56);
            this.panelEdit.TabIndex = 2;
            // 
            // labelMember
            // 
            this.labelMember.AutoSize = true;
            this.labelMember.Location = new System.Drawing.Point(3, 8);
            this.labelMember.Name = "labelMember";
            this.labelMember.Size = new System.Drawing.Size(0, 12);
            this.labelMember.TabIndex = 0;
            // 
            // labelDest
            // 
            this.labelDest.AutoSize = true;
            this.labelDest.Location = new System.Drawing.Point(3, 33);
            this.labelDest.Name = "labelDest";
            this.labelDest.Size = new System.Drawing.Size(29, 12);
            this.labelDest.TabIndex = 1;
            this.labelDest.Text = "行先";
            // 
            // comboBoxDest
            // 
            this.comboBoxDest.Location = new System.Drawing.Point(33, 30);
            this.comboBoxDest.Name = "comboBoxDest";
            this.comboBoxDest.Size = new System.Drawing.Size(120, 20);
            this.comboBoxDest.TabIndex = 2;
            this.comboBoxDest.DropDown += new System.EventHandler(this.comboBoxDest_DropDown);
            // 
            // labelBack
            // 
            this.labelBack.AutoSize = true;
            this.labelBack.Location = new System.Drawing.Point(159, 33);
            this.labelBack.Name = "labelBack";
            this.labelBack.Size = new System.Drawing.Size(17, 12);
            this.labelBack.TabIndex = 3;
            this.labelBack.Text = "戻";
            // 
            // textBoxBack
            // 
            this.textBoxBack.Location = new System.Drawing.Point(179, 30);
            this.textBoxBack.Name = "textBoxBack";
            this.textBoxBack.Size = new System.Drawing.Size(60, 19);
            this.textBoxBack.TabIndex = 4;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(245, 33);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(29, 12);
            this.labelStatus.TabIndex = 5;
            this.labelStatus.Text = "補足";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(275, 30);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Size = new System.Drawing.Size(60, 19);
            this.textBoxStatus.TabIndex = 6;
            // 
            // labelMemo
            // 
            this.labelMemo.AutoSize = true;
            this.labelMemo.Location = new System.Drawing.Point(341, 33);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(29, 12);
            this.labelMemo.TabIndex = 7;
            this.labelMemo.Text = "備考";
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Location = new System.Drawing.Point(371, 30);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new System.Drawing.Size(100, 19);
            this.textBoxMemo.TabIndex = 8;
            // 
            // labelFloor
            // 
            this.labelFloor.AutoSize = true;
            this.labelFloor.Location = new System.Drawing.Point(477, 33);
            this.labelFloor.Name = "labelFloor";
            this.labelFloor.Size = new System.Drawing.Size(35, 12);
            this.labelFloor.TabIndex = 9;
            this.labelFloor.Text = "フロア";
            // 
            // textBoxFloor
            // 
            this.textBoxFloor.Location = new System.Drawing.Point(515, 30);
            this.textBoxFloor.Name = "textBoxFloor";
            this.textBoxFloor.Size = new System.Drawing.Size(60, 19);
            this.textBoxFloor.TabIndex = 10;
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(419, 3);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(75, 23);
            this.buttonSet.TabIndex = 11;
            this.buttonSet.Text = "設定";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonPresent
            // 
            this.buttonPresent.Location = new System.Drawing.Point(500, 3);
            this.buttonPresent.Name = "buttonPresent";
            this.buttonPresent.Size = new System.Drawing.Size(75, 23);
            this.buttonPresent.TabIndex = 12;
            this.buttonPresent.Text = "在席";
            this.buttonPresent.UseVisualStyleBackColor = true;
            this.buttonPresent.Click += new System.EventHandler(this.buttonPresent_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStripNotify;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            this.notifyIcon.DoubleClick += new System.EventHandler(this.toolStripMenuItemShow_Click);
            // 
            // contextMenuStripNotify
            // 
            this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShow,
            this.toolStripMenuItemUnreadMail,
            this.toolStripMenuItemSetting,
            this.toolStripMenuItemExit});
            this.contextMenuStripNotify.Name = "contextMenuStripNotify";
            this.contextMenuStripNotify.Size = new System.Drawing.Size(101, 48);
            // 
            // toolStripMenuItemShow
            // 
            this.toolStripMenuItemShow.Name = "toolStripMenuItemShow";
            this.toolStripMenuItemShow.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemShow.Text = "表示";
            this.toolStripMenuItemShow.Click += new System.EventHandler(this.toolStripMenuItemShow_Click);
            // 
            // toolStripMenuItemUnreadMail
            // 
            this.toolStripMenuItemUnreadMail.Name = "toolStripMenuItemUnreadMail";
            this.toolStripMenuItemUnreadMail.Text = "未読メッセージ";
            this.toolStripMenuItemUnreadMail.Click += new System.EventHandler(this.toolStripMenuItemUnreadMail_Click);
            // 
            // toolStripMenuItemSetting
            // 
            this.toolStripMenuItemSetting.Name = "toolStripMenuItemSetting";
            this.toolStripMenuItemSetting.Text = "設定";
            this.toolStripMenuItemSetting.Click += new System.EventHandler(this.toolStripMenuItemSetting_Click);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemExit.Text = "終了";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // timerReload
            // 
            this.timerReload.Tick += new System.EventHandler(this.timerReload_Tick);
            // 
            // timerBlink
            // 
            this.timerBlink.Interval = 1000;
            this.timerBlink.Tick += new System.EventHandler(this.timerBlink_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.pictureBoxMap);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.contextMenuStripNotify.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonReload;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonLog;
        private System.Windows.Forms.ToolStripButton toolStripButtonInformation;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetting;
        private System.Windows.Forms.ToolStripButton toolStripButtonSendMail;
        private System.Windows.Forms.ToolStripButton toolStripButtonUnreadMail;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnreadMail;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTable;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDestAndBack;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMemo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLeftRotation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRightRotation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptimizeView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCentering;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewFixed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMapSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMapPrint;
        private System.Windows.Forms.ToolStripLabel toolStripLabelFloor;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFloor;
        private System.Windows.Forms.PictureBox pictureBoxMap;
        private System.Drawing.Printing.PrintDocument printDocumentMap;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDest;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUpdateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUpdateUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnApplicationEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFloor;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label labelMember;
        private System.Windows.Forms.Label labelDest;
        private System.Windows.Forms.ComboBox comboBoxDest;
        private System.Windows.Forms.Label labelBack;
        private System.Windows.Forms.TextBox textBoxBack;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Label labelMemo;
        private System.Windows.Forms.TextBox textBoxMemo;
        private System.Windows.Forms.Label labelFloor;
        private System.Windows.Forms.TextBox textBoxFloor;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonPresent;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotify;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.Timer timerReload;
        private System.Windows.Forms.Timer timerBlink;
    }
}
