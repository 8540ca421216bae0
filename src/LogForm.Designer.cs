namespace ImaDokoBoard
{
    partial class LogForm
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.tabPageMail = new System.Windows.Forms.TabPage();
            this.dataGridViewStatus = new System.Windows.Forms.DataGridView();
            this.panelStatusSearch = new System.Windows.Forms.Panel();
            this.checkBoxStatusStart = new System.Windows.Forms.CheckBox();
            this.dateTimePickerStatusStart = new System.Windows.Forms.DateTimePicker();
            this.checkBoxStatusEnd = new System.Windows.Forms.CheckBox();
            this.dateTimePickerStatusEnd = new System.Windows.Forms.DateTimePicker();
            this.buttonStatusShow = new System.Windows.Forms.Button();
            this.buttonStatusSearch = new System.Windows.Forms.Button();
            this.labelStatusID = new System.Windows.Forms.Label();
            this.textBoxStatusID = new System.Windows.Forms.TextBox();
            this.labelStatusName = new System.Windows.Forms.Label();
            this.comboBoxStatusName = new System.Windows.Forms.ComboBox();
            this.labelStatusDest = new System.Windows.Forms.Label();
            this.textBoxStatusDest = new System.Windows.Forms.TextBox();
            this.labelStatusBack = new System.Windows.Forms.Label();
            this.textBoxStatusBack = new System.Windows.Forms.TextBox();
            this.labelStatusStatus = new System.Windows.Forms.Label();
            this.textBoxStatusStatus = new System.Windows.Forms.TextBox();
            this.labelStatusUpdateUser = new System.Windows.Forms.Label();
            this.textBoxStatusUpdateUser = new System.Windows.Forms.TextBox();
            this.labelStatusApplicationEvent = new System.Windows.Forms.Label();
            this.textBoxStatusApplicationEvent = new System.Windows.Forms.TextBox();
            this.splitContainerMail = new System.Windows.Forms.SplitContainer();
            this.dataGridViewMail = new System.Windows.Forms.DataGridView();
            this.textBoxMailPreview = new System.Windows.Forms.TextBox();
            this.panelMailSearch = new System.Windows.Forms.Panel();
            this.checkBoxMailStart = new System.Windows.Forms.CheckBox();
            this.dateTimePickerMailStart = new System.Windows.Forms.DateTimePicker();
            this.checkBoxMailEnd = new System.Windows.Forms.CheckBox();
            this.dateTimePickerMailEnd = new System.Windows.Forms.DateTimePicker();
            this.checkBoxMarkedMailAlwaysVisible = new System.Windows.Forms.CheckBox();
            this.buttonMailShow = new System.Windows.Forms.Button();
            this.buttonMailSearch = new System.Windows.Forms.Button();
            this.labelMailSN = new System.Windows.Forms.Label();
            this.textBoxMailSN = new System.Windows.Forms.TextBox();
            this.labelSendOrReceived = new System.Windows.Forms.Label();
            this.textBoxSendOrReceived = new System.Windows.Forms.TextBox();
            this.labelSourceName = new System.Windows.Forms.Label();
            this.textBoxSourceName = new System.Windows.Forms.TextBox();
            this.labelDestName = new System.Windows.Forms.Label();
            this.textBoxDestName = new System.Windows.Forms.TextBox();
            this.labelMark = new System.Windows.Forms.Label();
            this.comboBoxMark = new System.Windows.Forms.ComboBox();
            this.labelMailBody = new System.Windows.Forms.Label();
            this.textBoxMailBody = new System.Windows.Forms.TextBox();
            this.labelMailAttach = new System.Windows.Forms.Label();
            this.textBoxMailAttach = new System.Windows.Forms.TextBox();
            this.labelAttachSize = new System.Windows.Forms.Label();
            this.textBoxAttachSize = new System.Windows.Forms.TextBox();
            this.labelLabel = new System.Windows.Forms.Label();
            this.comboBoxLabel = new System.Windows.Forms.ComboBox();
            this.buttonMark = new System.Windows.Forms.Button();
            this.textBoxRowLabels = new System.Windows.Forms.TextBox();
            this.buttonLabel = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonDeleteSelf = new System.Windows.Forms.Button();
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
            this.ColumnMailMark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSendOrReceived = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailSourceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailDestID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailSourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailDestName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailAttach = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailBroadcastID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMailBroadcastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.tabPageMail.SuspendLayout();
            this.panelStatusSearch.SuspendLayout();
            this.panelMailSearch.SuspendLayout();
            this.splitContainerMail.Panel1.SuspendLayout();
            this.splitContainerMail.Panel2.SuspendLayout();
            this.splitContainerMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMail)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageStatus);
            this.tabControl.Controls.Add(this.tabPageMail);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(800, 600);
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 0;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.dataGridViewStatus);
            this.tabPageStatus.Controls.Add(this.panelStatusSearch);
            this.tabPageStatus.Text = "状態";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            this.tabPageStatus.Name = "tabPageStatus";
            // 
            // tabPageMail
            // 
            this.tabPageMail.Controls.Add(this.splitContainerMail);
            this.tabPageMail.Controls.Add(this.panelMailSearch);
            this.tabPageMail.Text = "メッセージ";
            this.tabPageMail.UseVisualStyleBackColor = true;
            this.tabPageMail.Name = "tabPageMail";
            // 
            // dataGridViewStatus
            // 
            this.dataGridViewStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.dataGridViewStatus.AllowUserToAddRows = false;
            this.dataGridViewStatus.AllowUserToDeleteRows = false;
            this.dataGridViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStatus.ReadOnly = true;
            this.dataGridViewStatus.RowHeadersVisible = false;
            this.dataGridViewStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStatus.Name = "dataGridViewStatus";
            this.dataGridViewStatus.TabIndex = 0;
            // 
            // panelStatusSearch
            // 
            this.panelStatusSearch.Controls.Add(this.checkBoxStatusStart);
            this.panelStatusSearch.Controls.Add(this.dateTimePickerStatusStart);
            this.panelStatusSearch.Controls.Add(this.checkBoxStatusEnd);
            this.panelStatusSearch.Controls.Add(this.dateTimePickerStatusEnd);
            this.panelStatusSearch.Controls.Add(this.buttonStatusShow);
            this.panelStatusSearch.Controls.Add(this.buttonStatusSearch);
            this.panelStatusSearch.Controls.Add(this.labelStatusID);
            this.panelStatusSearch.Controls.Add(this.textBoxStatusID);
            this.panelStatusSearch.Controls.Add(this.labelStatusName);
            this.panelStatusSearch.Controls.Add(this.comboBoxStatusName);
            this.panelStatusSearch.Controls.Add(this.labelStatusDest);
            this.panelStatusSearch.Controls.Add(this.textBoxStatusDest);
            this.panelStatusSearch.Controls.Add(this.labelStatusBack);
            this.panelStatusSearch.Controls.Add(this.textBoxStatusBack);
            this.panelStatusSearch.Controls.Add(this.labelStatusStatus);
            this.panelStatusSearch.Controls.Add(this.textBoxStatusStatus);
            this.panelStatusSearch.Controls.Add(this.labelStatusUpdateUser);
            this.panelStatusSearch.Controls.Add(this.textBoxStatusUpdateUser);
            this.panelStatusSearch.Controls.Add(this.labelStatusApplicationEvent);
            this.panelStatusSearch.Controls.Add(this.textBoxStatusApplicationEvent);
            this.panelStatusSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStatusSearch.Size = new System.Drawing.Size(792, 84);
            this.panelStatusSearch.Name = "panelStatusSearch";
            this.panelStatusSearch.TabIndex = 1;
            // 
            // checkBoxStatusStart
            // 
            this.checkBoxStatusStart.AutoSize = true;
            this.checkBoxStatusStart.Location = new System.Drawing.Point(6, 8);
            this.checkBoxStatusStart.Text = "開始";
            this.checkBoxStatusStart.Checked = true;
            this.checkBoxStatusStart.Name = "checkBoxStatusStart";
            this.checkBoxStatusStart.TabIndex = 0;
            // 
            // dateTimePickerStatusStart
            // 
            this.dateTimePickerStatusStart.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerStatusStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStatusStart.Location = new System.Drawing.Point(60, 6);
            this.dateTimePickerStatusStart.Size = new System.Drawing.Size(140, 19);
            this.dateTimePickerStatusStart.Name = "dateTimePickerStatusStart";
            this.dateTimePickerStatusStart.TabIndex = 1;
            // 
            // checkBoxStatusEnd
            // 
            this.checkBoxStatusEnd.AutoSize = true;
            this.checkBoxStatusEnd.Location = new System.Drawing.Point(210, 8);
            this.checkBoxStatusEnd.Text = "終了";
            this.checkBoxStatusEnd.Checked = true;
            this.checkBoxStatusEnd.Name = "checkBoxStatusEnd";
            this.checkBoxStatusEnd.TabIndex = 2;
            // 
            // dateTimePickerStatusEnd
            // 
            this.dateTimePickerStatusEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerStatusEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStatusEnd.Location = new System.Drawing.Point(264, 6);
            this.dateTimePickerStatusEnd.Size = new System.Drawing.Size(140, 19);
            this.dateTimePickerStatusEnd.Name = "dateTimePickerStatusEnd";
            this.dateTimePickerStatusEnd.TabIndex = 3;
            // 
            // buttonStatusShow
            // 
            this.buttonStatusShow.Location = new System.Drawing.Point(420, 5);
            this.buttonStatusShow.Size = new System.Drawing.Size(75, 23);
            this.buttonStatusShow.Text = "表示";
            this.buttonStatusShow.UseVisualStyleBackColor = true;
            this.buttonStatusShow.Name = "buttonStatusShow";
            this.buttonStatusShow.TabIndex = 4;
            this.buttonStatusShow.Click += new System.EventHandler(this.buttonStatusShow_Click);
            // 
            // buttonStatusSearch
            // 
            this.buttonStatusSearch.Location = new System.Drawing.Point(501, 5);
            this.buttonStatusSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonStatusSearch.Text = "検索";
            this.buttonStatusSearch.UseVisualStyleBackColor = true;
            this.buttonStatusSearch.Name = "buttonStatusSearch";
            this.buttonStatusSearch.TabIndex = 5;
            this.buttonStatusSearch.Click += new System.EventHandler(this.buttonStatusSearch_Click);
            // 
            // labelStatusID
            // 
            this.labelStatusID.AutoSize = true;
            this.labelStatusID.Location = new System.Drawing.Point(6, 35);
            this.labelStatusID.Text = "ID";
            this.labelStatusID.Name = "labelStatusID";
            this.labelStatusID.TabIndex = 6;
            // 
            // textBoxStatusID
            // 
            this.textBoxStatusID.Location = new System.Drawing.Point(60, 32);
            this.textBoxStatusID.Size = new System.Drawing.Size(80, 19);
            this.textBoxStatusID.Name = "textBoxStatusID";
            this.textBoxStatusID.TabIndex = 7;
            // 
            // labelStatusName
            // 
            this.labelStatusName.AutoSize = true;
            this.labelStatusName.Location = new System.Drawing.Point(150, 35);
            this.labelStatusName.Text = "氏名";
            this.labelStatusName.Name = "labelStatusName";
            this.labelStatusName.TabIndex = 8;
            // 
            // comboBoxStatusName
            // 
            this.comboBoxStatusName.Location = new System.Drawing.Point(190, 32);
            this.comboBoxStatusName.Size = new System.Drawing.Size(100, 20);
            this.comboBoxStatusName.Name = "comboBoxStatusName";
            this.comboBoxStatusName.TabIndex = 9;
            // 
            // labelStatusDest
            // 
            this.labelStatusDest.AutoSize = true;
            this.labelStatusDest.Location = new System.Drawing.Point(300, 35);
            this.labelStatusDest.Text = "行先";
            this.labelStatusDest.Name = "labelStatusDest";
            this.labelStatusDest.TabIndex = 10;
            // 
            // textBoxStatusDest
            // 
            this.textBoxStatusDest.Location = new System.Drawing.Point(340, 32);
            this.textBoxStatusDest.Size = new System.Drawing.Size(100, 19);
            this.textBoxStatusDest.Name = "textBoxStatusDest";
            this.textBoxStatusDest.TabIndex = 11;
            // 
            // labelStatusBack
            // 
            this.labelStatusBack.AutoSize = true;
            this.labelStatusBack.Location = new System.Drawing.Point(450, 35);
            this.labelStatusBack.Text = "戻";
            this.labelStatusBack.Name = "labelStatusBack";
            this.labelStatusBack.TabIndex = 12;
            // 
            // textBoxStatusBack
            // 
            this.textBoxStatusBack.Location = new System.Drawing.Point(480, 32);
            this.textBoxStatusBack.Size = new System.Drawing.Size(80, 19);
            this.textBoxStatusBack.Name = "textBoxStatusBack";
            this.textBoxStatusBack.TabIndex = 13;
            // 
            // labelStatusStatus
            // 
            this.labelStatusStatus.AutoSize = true;
            this.labelStatusStatus.Location = new System.Drawing.Point(6, 61);
            this.labelStatusStatus.Text = "補足";
            this.labelStatusStatus.Name = "labelStatusStatus";
            this.labelStatusStatus.TabIndex = 14;
            // 
            // textBoxStatusStatus
            // 
            this.textBoxStatusStatus.Location = new System.Drawing.Point(60, 58);
            this.textBoxStatusStatus.Size = new System.Drawing.Size(80, 19);
            this.textBoxStatusStatus.Name = "textBoxStatusStatus";
            this.textBoxStatusStatus.TabIndex = 15;
            // 
            // labelStatusUpdateUser
            // 
            this.labelStatusUpdateUser.AutoSize = true;
            this.labelStatusUpdateUser.Location = new System.Drawing.Point(150, 61);
            this.labelStatusUpdateUser.Text = "更新者";
            this.labelStatusUpdateUser.Name = "labelStatusUpdateUser";
            this.labelStatusUpdateUser.TabIndex = 16;
            // 
            // textBoxStatusUpdateUser
            // 
            this.textBoxStatusUpdateUser.Location = new System.Drawing.Point(190, 58);
            this.textBoxStatusUpdateUser.Size = new System.Drawing.Size(100, 19);
            this.textBoxStatusUpdateUser.Name = "textBoxStatusUpdateUser";
            this.textBoxStatusUpdateUser.TabIndex = 17;
            // 
            // labelStatusApplicationEvent
            // 
            this.labelStatusApplicationEvent.AutoSize = true;
            this.labelStatusApplicationEvent.Location = new System.Drawing.Point(300, 61);
            this.labelStatusApplicationEvent.Text = "アプリケーション";
            this.labelStatusApplicationEvent.Name = "labelStatusApplicationEvent";
            this.labelStatusApplicationEvent.TabIndex = 18;
            // 
            // textBoxStatusApplicationEvent
            // 
            this.textBoxStatusApplicationEvent.Location = new System.Drawing.Point(400, 58);
            this.textBoxStatusApplicationEvent.Size = new System.Drawing.Size(80, 19);
            this.textBoxStatusApplicationEvent.Name = "textBoxStatusApplicationEvent";
            this.textBoxStatusApplicationEvent.TabIndex = 19;
            // 
            // splitContainerMail
            // 
            this.splitContainerMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMail.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMail.SplitterDistance = 250;
            this.splitContainerMail.Name = "splitContainerMail";
            this.splitContainerMail.TabIndex = 0;
            // 
            // splitContainerMail.Panel1
            // 
            this.splitContainerMail.Panel1.Controls.Add(this.dataGridViewMail);
            // 
            // splitContainerMail.Panel2
            // 
            this.splitContainerMail.Panel2.Controls.Add(this.textBoxMailPreview);
            // 
            // dataGridViewMail
            // 
            this.dataGridViewMail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMailMark,
            this.ColumnMailSN,
            this.ColumnSendOrReceived,
            this.ColumnMailVersion,
            this.ColumnMailDate,
            this.ColumnMailSourceID,
            this.ColumnMailDestID,
            this.ColumnMailSourceName,
            this.ColumnMailDestName,
            this.ColumnMailAttach,
            this.ColumnMailBroadcastID,
            this.ColumnMailBroadcastName});
            this.dataGridViewMail.AllowUserToAddRows = false;
            this.dataGridViewMail.AllowUserToDeleteRows = false;
            this.dataGridViewMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMail.MultiSelect = false;
            this.dataGridViewMail.ReadOnly = true;
            this.dataGridViewMail.RowHeadersVisible = false;
            this.dataGridViewMail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMail.Name = "dataGridViewMail";
            this.dataGridViewMail.TabIndex = 0;
            this.dataGridViewMail.SelectionChanged += new System.EventHandler(this.dataGridViewMail_SelectionChanged);
            // 
            // textBoxMailPreview
            // 
            this.textBoxMailPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMailPreview.Multiline = true;
            this.textBoxMailPreview.ReadOnly = true;
            this.textBoxMailPreview.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMailPreview.Name = "textBoxMailPreview";
            this.textBoxMailPreview.TabIndex = 0;
            // 
            // panelMailSearch
            // 
            this.panelMailSearch.Controls.Add(this.checkBoxMailStart);
            this.panelMailSearch.Controls.Add(this.dateTimePickerMailStart);
            this.panelMailSearch.Controls.Add(this.checkBoxMailEnd);
            this.panelMailSearch.Controls.Add(this.dateTimePickerMailEnd);
            this.panelMailSearch.Controls.Add(this.checkBoxMarkedMailAlwaysVisible);
            this.panelMailSearch.Controls.Add(this.buttonMailShow);
            this.panelMailSearch.Controls.Add(this.buttonMailSearch);
            this.panelMailSearch.Controls.Add(this.labelMailSN);
            this.panelMailSearch.Controls.Add(this.textBoxMailSN);
            this.panelMailSearch.Controls.Add(this.labelSendOrReceived);
            this.panelMailSearch.Controls.Add(this.textBoxSendOrReceived);
            this.panelMailSearch.Controls.Add(this.labelSourceName);
            this.panelMailSearch.Controls.Add(this.textBoxSourceName);
            this.panelMailSearch.Controls.Add(this.labelDestName);
            this.panelMailSearch.Controls.Add(this.textBoxDestName);
            this.panelMailSearch.Controls.Add(this.labelMark);
            this.panelMailSearch.Controls.Add(this.comboBoxMark);
            this.panelMailSearch.Controls.Add(this.labelMailBody);
            this.panelMailSearch.Controls.Add(this.textBoxMailBody);
            this.panelMailSearch.Controls.Add(this.labelMailAttach);
            this.panelMailSearch.Controls.Add(this.textBoxMailAttach);
            this.panelMailSearch.Controls.Add(this.labelAttachSize);
            this.panelMailSearch.Controls.Add(this.textBoxAttachSize);
            this.panelMailSearch.Controls.Add(this.labelLabel);
            this.panelMailSearch.Controls.Add(this.comboBoxLabel);
            this.panelMailSearch.Controls.Add(this.buttonMark);
            this.panelMailSearch.Controls.Add(this.textBoxRowLabels);
            this.panelMailSearch.Controls.Add(this.buttonLabel);
            this.panelMailSearch.Controls.Add(this.buttonDelete);
            this.panelMailSearch.Controls.Add(this.buttonOpen);
            this.panelMailSearch.Controls.Add(this.buttonPrint);
            this.panelMailSearch.Controls.Add(this.buttonDeleteSelf);
            this.panelMailSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMailSearch.Size = new System.Drawing.Size(792, 110);
            this.panelMailSearch.Name = "panelMailSearch";
            this.panelMailSearch.TabIndex = 1;
            // 
            // checkBoxMailStart
            // 
            this.checkBoxMailStart.AutoSize = true;
            this.checkBoxMailStart.Location = new System.Drawing.Point(6, 8);
            this.checkBoxMailStart.Text = "開始";
            this.checkBoxMailStart.Checked = true;
            this.checkBoxMailStart.Name = "checkBoxMailStart";
            this.checkBoxMailStart.TabIndex = 0;
            // 
            // dateTimePickerMailStart
            // 
            this.dateTimePickerMailStart.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerMailStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMailStart.Location = new System.Drawing.Point(60, 6);
            this.dateTimePickerMailStart.Size = new System.Drawing.Size(140, 19);
            this.dateTimePickerMailStart.Name = "dateTimePickerMailStart";
            this.dateTimePickerMailStart.TabIndex = 1;
            // 
            // checkBoxMailEnd
            // 
            this.checkBoxMailEnd.AutoSize = true;
            this.checkBoxMailEnd.Location = new System.Drawing.Point(210, 8);
            this.checkBoxMailEnd.Text = "終了";
            this.checkBoxMailEnd.Checked = true;
            this.checkBoxMailEnd.Name = "checkBoxMailEnd";
            this.checkBoxMailEnd.TabIndex = 2;
            // 
            // dateTimePickerMailEnd
            // 
            this.dateTimePickerMailEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerMailEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMailEnd.Location = new System.Drawing.Point(264, 6);
            this.dateTimePickerMailEnd.Size = new System.Drawing.Size(140, 19);
            this.dateTimePickerMailEnd.Name = "dateTimePickerMailEnd";
            this.dateTimePickerMailEnd.TabIndex = 3;
            // 
            // checkBoxMarkedMailAlwaysVisible
            // 
            this.checkBoxMarkedMailAlwaysVisible.AutoSize = true;
            this.checkBoxMarkedMailAlwaysVisible.Location = new System.Drawing.Point(414, 8);
            this.checkBoxMarkedMailAlwaysVisible.Text = "マーク付きは常に表示";
            this.checkBoxMarkedMailAlwaysVisible.Name = "checkBoxMarkedMailAlwaysVisible";
            this.checkBoxMarkedMailAlwaysVisible.TabIndex = 4;
            // 
            // buttonMailShow
            // 
            this.buttonMailShow.Location = new System.Drawing.Point(560, 5);
            this.buttonMailShow.Size = new System.Drawing.Size(75, 23);
            this.buttonMailShow.Text = "表示";
            this.buttonMailShow.UseVisualStyleBackColor = true;
            this.buttonMailShow.Name = "buttonMailShow";
            this.buttonMailShow.TabIndex = 5;
            this.buttonMailShow.Click += new System.EventHandler(this.buttonMailShow_Click);
            // 
            // buttonMailSearch
            // 
            this.buttonMailSearch.Location = new System.Drawing.Point(641, 5);
            this.buttonMailSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonMailSearch.Text = "検索";
            this.buttonMailSearch.UseVisualStyleBackColor = true;
            this.buttonMailSearch.Name = "buttonMailSearch";
            this.buttonMailSearch.TabIndex = 6;
            this.buttonMailSearch.Click += new System.EventHandler(this.buttonMailSearch_Click);
            // 
            // labelMailSN
            // 
            this.labelMailSN.AutoSize = true;
            this.labelMailSN.Location = new System.Drawing.Point(6, 35);
            this.labelMailSN.Text = "SN";
            this.labelMailSN.Name = "labelMailSN";
            this.labelMailSN.TabIndex = 7;
            // 
            // textBoxMailSN
            // 
            this.textBoxMailSN.Location = new System.Drawing.Point(60, 32);
            this.textBoxMailSN.Size = new System.Drawing.Size(60, 19);
            this.textBoxMailSN.Name = "textBoxMailSN";
            this.textBoxMailSN.TabIndex = 8;
            // 
            // labelSendOrReceived
            // 
            this.labelSendOrReceived.AutoSize = true;
            this.labelSendOrReceived.Location = new System.Drawing.Point(130, 35);
            this.labelSendOrReceived.Text = "送受";
            this.labelSendOrReceived.Name = "labelSendOrReceived";
            this.labelSendOrReceived.TabIndex = 9;
            // 
            // textBoxSendOrReceived
            // 
            this.textBoxSendOrReceived.Location = new System.Drawing.Point(165, 32);
            this.textBoxSendOrReceived.Size = new System.Drawing.Size(50, 19);
            this.textBoxSendOrReceived.Name = "textBoxSendOrReceived";
            this.textBoxSendOrReceived.TabIndex = 10;
            // 
            // labelSourceName
            // 
            this.labelSourceName.AutoSize = true;
            this.labelSourceName.Location = new System.Drawing.Point(225, 35);
            this.labelSourceName.Text = "発信者名";
            this.labelSourceName.Name = "labelSourceName";
            this.labelSourceName.TabIndex = 11;
            // 
            // textBoxSourceName
            // 
            this.textBoxSourceName.Location = new System.Drawing.Point(280, 32);
            this.textBoxSourceName.Size = new System.Drawing.Size(90, 19);
            this.textBoxSourceName.Name = "textBoxSourceName";
            this.textBoxSourceName.TabIndex = 12;
            // 
            // labelDestName
            // 
            this.labelDestName.AutoSize = true;
            this.labelDestName.Location = new System.Drawing.Point(380, 35);
            this.labelDestName.Text = "受信者名";
            this.labelDestName.Name = "labelDestName";
            this.labelDestName.TabIndex = 13;
            // 
            // textBoxDestName
            // 
            this.textBoxDestName.Location = new System.Drawing.Point(435, 32);
            this.textBoxDestName.Size = new System.Drawing.Size(90, 19);
            this.textBoxDestName.Name = "textBoxDestName";
            this.textBoxDestName.TabIndex = 14;
            // 
            // labelMark
            // 
            this.labelMark.AutoSize = true;
            this.labelMark.Location = new System.Drawing.Point(535, 35);
            this.labelMark.Text = "マーク";
            this.labelMark.Name = "labelMark";
            this.labelMark.TabIndex = 15;
            // 
            // comboBoxMark
            // 
            this.comboBoxMark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMark.Location = new System.Drawing.Point(575, 32);
            this.comboBoxMark.Size = new System.Drawing.Size(50, 20);
            this.comboBoxMark.Name = "comboBoxMark";
            this.comboBoxMark.TabIndex = 16;
            // 
            // labelMailBody
            // 
            this.labelMailBody.AutoSize = true;
            this.labelMailBody.Location = new System.Drawing.Point(6, 61);
            this.labelMailBody.Text = "本文";
            this.labelMailBody.Name = "labelMailBody";
            this.labelMailBody.TabIndex = 17;
            // 
            // textBoxMailBody
            // 
            this.textBoxMailBody.Location = new System.Drawing.Point(60, 58);
            this.textBoxMailBody.Size = new System.Drawing.Size(155, 19);
            this.textBoxMailBody.Name = "textBoxMailBody";
            this.textBoxMailBody.TabIndex = 18;
            // 
            // labelMailAttach
            // 
            this.labelMailAttach.AutoSize = true;
            this.labelMailAttach.Location = new System.Drawing.Point(225, 61);
            this.labelMailAttach.Text = "添付";
            this.labelMailAttach.Name = "labelMailAttach";
            this.labelMailAttach.TabIndex = 19;
            // 
            // textBoxMailAttach
            // 
            this.textBoxMailAttach.Location = new System.Drawing.Point(280, 58);
            this.textBoxMailAttach.Size = new System.Drawing.Size(90, 19);
            this.textBoxMailAttach.Name = "textBoxMailAttach";
            this.textBoxMailAttach.TabIndex = 20;
            // 
            // labelAttachSize
            // 
            this.labelAttachSize.AutoSize = true;
            this.labelAttachSize.Location = new System.Drawing.Point(380, 61);
            this.labelAttachSize.Text = "添付サイズ下限 MB";
            this.labelAttachSize.Name = "labelAttachSize";
            this.labelAttachSize.TabIndex = 21;
            // 
            // textBoxAttachSize
            // 
            this.textBoxAttachSize.Location = new System.Drawing.Point(480, 58);
            this.textBoxAttachSize.Size = new System.Drawing.Size(45, 19);
            this.textBoxAttachSize.Name = "textBoxAttachSize";
            this.textBoxAttachSize.TabIndex = 22;
            // 
            // labelLabel
            // 
            this.labelLabel.AutoSize = true;
            this.labelLabel.Location = new System.Drawing.Point(535, 61);
            this.labelLabel.Text = "ラベル";
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.TabIndex = 23;
            // 
            // comboBoxLabel
            // 
            this.comboBoxLabel.Location = new System.Drawing.Point(575, 58);
            this.comboBoxLabel.Size = new System.Drawing.Size(100, 20);
            this.comboBoxLabel.Name = "comboBoxLabel";
            this.comboBoxLabel.TabIndex = 24;
            // 
            // buttonMark
            // 
            this.buttonMark.Location = new System.Drawing.Point(6, 83);
            this.buttonMark.Size = new System.Drawing.Size(75, 23);
            this.buttonMark.Text = "マーク";
            this.buttonMark.UseVisualStyleBackColor = true;
            this.buttonMark.Name = "buttonMark";
            this.buttonMark.TabIndex = 25;
            this.buttonMark.Click += new System.EventHandler(this.buttonMark_Click);
            // 
            // textBoxRowLabels
            // 
            this.textBoxRowLabels.Location = new System.Drawing.Point(87, 84);
            this.textBoxRowLabels.Size = new System.Drawing.Size(120, 19);
            this.textBoxRowLabels.Name = "textBoxRowLabels";
            this.textBoxRowLabels.TabIndex = 26;
            // 
            // buttonLabel
            // 
            this.buttonLabel.Location = new System.Drawing.Point(213, 83);
            this.buttonLabel.Size = new System.Drawing.Size(75, 23);
            this.buttonLabel.Text = "ラベル";
            this.buttonLabel.UseVisualStyleBackColor = true;
            this.buttonLabel.Name = "buttonLabel";
            this.buttonLabel.TabIndex = 27;
            this.buttonLabel.Click += new System.EventHandler(this.buttonLabel_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(294, 83);
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.Text = "削除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.TabIndex = 28;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(375, 83);
            this.buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen.Text = "開く";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.TabIndex = 29;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(456, 83);
            this.buttonPrint.Size = new System.Drawing.Size(75, 23);
            this.buttonPrint.Text = "印刷";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.TabIndex = 30;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonDeleteSelf
            // 
            this.buttonDeleteSelf.Location = new System.Drawing.Point(537, 83);
            this.buttonDeleteSelf.Size = new System.Drawing.Size(140, 23);
            this.buttonDeleteSelf.Text = "自分宛送信を削除";
            this.buttonDeleteSelf.UseVisualStyleBackColor = true;
            this.buttonDeleteSelf.Name = "buttonDeleteSelf";
            this.buttonDeleteSelf.TabIndex = 31;
            this.buttonDeleteSelf.Click += new System.EventHandler(this.buttonDeleteSelf_Click);
            // 
            // ColumnID
            // 
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "氏名";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnDest
            // 
            this.ColumnDest.HeaderText = "行先";
            this.ColumnDest.Name = "ColumnDest";
            this.ColumnDest.ReadOnly = true;
            // 
            // ColumnBack
            // 
            this.ColumnBack.HeaderText = "戻";
            this.ColumnBack.Name = "ColumnBack";
            this.ColumnBack.ReadOnly = true;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.HeaderText = "補足";
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            // 
            // ColumnUpdateTime
            // 
            this.ColumnUpdateTime.HeaderText = "時刻";
            this.ColumnUpdateTime.Name = "ColumnUpdateTime";
            this.ColumnUpdateTime.ReadOnly = true;
            // 
            // ColumnUpdateUser
            // 
            this.ColumnUpdateUser.HeaderText = "更新者";
            this.ColumnUpdateUser.Name = "ColumnUpdateUser";
            this.ColumnUpdateUser.ReadOnly = true;
            // 
            // ColumnApplicationEvent
            // 
            this.ColumnApplicationEvent.HeaderText = "アプリケーション";
            this.ColumnApplicationEvent.Name = "ColumnApplicationEvent";
            this.ColumnApplicationEvent.ReadOnly = true;
            // 
            // ColumnVersion
            // 
            this.ColumnVersion.HeaderText = "バージョン";
            this.ColumnVersion.Name = "ColumnVersion";
            this.ColumnVersion.ReadOnly = true;
            // 
            // ColumnAddress
            // 
            this.ColumnAddress.HeaderText = "IPアドレス";
            this.ColumnAddress.Name = "ColumnAddress";
            this.ColumnAddress.ReadOnly = true;
            // 
            // ColumnMemo
            // 
            this.ColumnMemo.HeaderText = "備考";
            this.ColumnMemo.Name = "ColumnMemo";
            this.ColumnMemo.ReadOnly = true;
            // 
            // ColumnFloor
            // 
            this.ColumnFloor.HeaderText = "フロア";
            this.ColumnFloor.Name = "ColumnFloor";
            this.ColumnFloor.ReadOnly = true;
            // 
            // ColumnMailMark
            // 
            this.ColumnMailMark.HeaderText = "マーク";
            this.ColumnMailMark.Name = "ColumnMailMark";
            this.ColumnMailMark.ReadOnly = true;
            // 
            // ColumnMailSN
            // 
            this.ColumnMailSN.HeaderText = "SN";
            this.ColumnMailSN.Name = "ColumnMailSN";
            this.ColumnMailSN.ReadOnly = true;
            // 
            // ColumnSendOrReceived
            // 
            this.ColumnSendOrReceived.HeaderText = "送受";
            this.ColumnSendOrReceived.Name = "ColumnSendOrReceived";
            this.ColumnSendOrReceived.ReadOnly = true;
            // 
            // ColumnMailVersion
            // 
            this.ColumnMailVersion.HeaderText = "バージョン";
            this.ColumnMailVersion.Name = "ColumnMailVersion";
            this.ColumnMailVersion.ReadOnly = true;
            // 
            // ColumnMailDate
            // 
            this.ColumnMailDate.HeaderText = "発信日時";
            this.ColumnMailDate.Name = "ColumnMailDate";
            this.ColumnMailDate.ReadOnly = true;
            // 
            // ColumnMailSourceID
            // 
            this.ColumnMailSourceID.HeaderText = "発信者ID";
            this.ColumnMailSourceID.Name = "ColumnMailSourceID";
            this.ColumnMailSourceID.ReadOnly = true;
            // 
            // ColumnMailDestID
            // 
            this.ColumnMailDestID.HeaderText = "受信者ID";
            this.ColumnMailDestID.Name = "ColumnMailDestID";
            this.ColumnMailDestID.ReadOnly = true;
            // 
            // ColumnMailSourceName
            // 
            this.ColumnMailSourceName.HeaderText = "発信者名";
            this.ColumnMailSourceName.Name = "ColumnMailSourceName";
            this.ColumnMailSourceName.ReadOnly = true;
            // 
            // ColumnMailDestName
            // 
            this.ColumnMailDestName.HeaderText = "受信者名";
            this.ColumnMailDestName.Name = "ColumnMailDestName";
            this.ColumnMailDestName.ReadOnly = true;
            // 
            // ColumnMailAttach
            // 
            this.ColumnMailAttach.HeaderText = "添付";
            this.ColumnMailAttach.Name = "ColumnMailAttach";
            this.ColumnMailAttach.ReadOnly = true;
            // 
            // ColumnMailBroadcastID
            // 
            this.ColumnMailBroadcastID.HeaderText = "同報ID";
            this.ColumnMailBroadcastID.Name = "ColumnMailBroadcastID";
            this.ColumnMailBroadcastID.ReadOnly = true;
            // 
            // ColumnMailBroadcastName
            // 
            this.ColumnMailBroadcastName.HeaderText = "同報者名";
            this.ColumnMailBroadcastName.Name = "ColumnMailBroadcastName";
            this.ColumnMailBroadcastName.ReadOnly = true;
            // 
            // LogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tabControl);
            this.Name = "LogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "履歴";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMail)).EndInit();
            this.splitContainerMail.Panel1.ResumeLayout(false);
            this.splitContainerMail.Panel2.ResumeLayout(false);
            this.splitContainerMail.Panel2.PerformLayout();
            this.splitContainerMail.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.tabPageMail.ResumeLayout(false);
            this.panelStatusSearch.ResumeLayout(false);
            this.panelStatusSearch.PerformLayout();
            this.panelMailSearch.ResumeLayout(false);
            this.panelMailSearch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.TabPage tabPageMail;
        private System.Windows.Forms.DataGridView dataGridViewStatus;
        private System.Windows.Forms.Panel panelStatusSearch;
        private System.Windows.Forms.CheckBox checkBoxStatusStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerStatusStart;
        private System.Windows.Forms.CheckBox checkBoxStatusEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerStatusEnd;
        private System.Windows.Forms.Button buttonStatusShow;
        private System.Windows.Forms.Button buttonStatusSearch;
        private System.Windows.Forms.Label labelStatusID;
        private System.Windows.Forms.TextBox textBoxStatusID;
        private System.Windows.Forms.Label labelStatusName;
        private System.Windows.Forms.ComboBox comboBoxStatusName;
        private System.Windows.Forms.Label labelStatusDest;
        private System.Windows.Forms.TextBox textBoxStatusDest;
        private System.Windows.Forms.Label labelStatusBack;
        private System.Windows.Forms.TextBox textBoxStatusBack;
        private System.Windows.Forms.Label labelStatusStatus;
        private System.Windows.Forms.TextBox textBoxStatusStatus;
        private System.Windows.Forms.Label labelStatusUpdateUser;
        private System.Windows.Forms.TextBox textBoxStatusUpdateUser;
        private System.Windows.Forms.Label labelStatusApplicationEvent;
        private System.Windows.Forms.TextBox textBoxStatusApplicationEvent;
        private System.Windows.Forms.SplitContainer splitContainerMail;
        private System.Windows.Forms.DataGridView dataGridViewMail;
        private System.Windows.Forms.TextBox textBoxMailPreview;
        private System.Windows.Forms.Panel panelMailSearch;
        private System.Windows.Forms.CheckBox checkBoxMailStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerMailStart;
        private System.Windows.Forms.CheckBox checkBoxMailEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerMailEnd;
        private System.Windows.Forms.CheckBox checkBoxMarkedMailAlwaysVisible;
        private System.Windows.Forms.Button buttonMailShow;
        private System.Windows.Forms.Button buttonMailSearch;
        private System.Windows.Forms.Label labelMailSN;
        private System.Windows.Forms.TextBox textBoxMailSN;
        private System.Windows.Forms.Label labelSendOrReceived;
        private System.Windows.Forms.TextBox textBoxSendOrReceived;
        private System.Windows.Forms.Label labelSourceName;
        private System.Windows.Forms.TextBox textBoxSourceName;
        private System.Windows.Forms.Label labelDestName;
        private System.Windows.Forms.TextBox textBoxDestName;
        private System.Windows.Forms.Label labelMark;
        private System.Windows.Forms.ComboBox comboBoxMark;
        private System.Windows.Forms.Label labelMailBody;
        private System.Windows.Forms.TextBox textBoxMailBody;
        private System.Windows.Forms.Label labelMailAttach;
        private System.Windows.Forms.TextBox textBoxMailAttach;
        private System.Windows.Forms.Label labelAttachSize;
        private System.Windows.Forms.TextBox textBoxAttachSize;
        private System.Windows.Forms.Label labelLabel;
        private System.Windows.Forms.ComboBox comboBoxLabel;
        private System.Windows.Forms.Button buttonMark;
        private System.Windows.Forms.TextBox textBoxRowLabels;
        private System.Windows.Forms.Button buttonLabel;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonDeleteSelf;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailMark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSendOrReceived;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailSourceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailDestID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailSourceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailDestName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailAttach;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailBroadcastID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMailBroadcastName;
    }
}
