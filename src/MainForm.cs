using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    /// <summary>
    /// メインフォーム（状態一覧と通知領域のアイコン）
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 状態一覧（表示と地図で共有する）
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// 自分が不在（行先または戻が入力されている）かどうか
        /// </summary>
        private bool isAbsent;

        /// <summary>
        /// 編集欄で選択中のメンバーのID
        /// </summary>
        private string selectedID;

        /// <summary>
        /// 終了処理中（フォームを閉じてよい）
        /// </summary>
        private bool exiting;

        /// <summary>
        /// アクティブにせずに表示する
        /// </summary>
        private bool showsWithoutActivation;

        /// <summary>
        /// 点滅中の通知領域アイコンの状態
        /// </summary>
        private bool blinkTurned;

        /// <summary>
        /// 地図
        /// </summary>
        private Map map;

        /// <summary>
        /// フロアの一覧を更新中（選択の変更を地図に反映しない）
        /// </summary>
        private bool floorItemsUpdating;

        private float currentX;
        private float currentY;
        private float mouseDownX;
        private float mouseDownY;
        private bool movesEnabled;

        /// <summary>
        /// ドラッグ中の選択されたセルの基点のID（地図を移動する場合はnull）
        /// </summary>
        private string movingID;

        /// <summary>
        /// クリックとみなすマウスの移動量（ピクセル）
        /// </summary>
        private const float TOLERANCE_INTERVAL = 5;

        /// <summary>
        /// ホットキーのID
        /// </summary>
        private const int HOT_KEY_ID = 1;

        /// <summary>
        /// ホットキーが押された時のメッセージ
        /// </summary>
        private const int WM_HOTKEY = 0x0312;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        private Icon iconHito = Properties.Resources.Hito;
        private Icon iconHitoTurn = Properties.Resources.HitoTurn;
        private Icon iconMailInfo = Properties.Resources.MailInfoIcon;

        /// <summary>
        /// 表示中のバルーンがメッセージの受信を知らせるものかどうか
        /// </summary>
        private bool mailBalloonShown;

        /// <summary>
        /// コンストラクタ（起動時の状態を書き込み、起動時の動作に従って表示する）
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            this.Icon = Properties.Resources.ImaDokoBoard;
            this.Text = Settings.Instance.ProductNameWithSubApplicationNo;
            this.notifyIcon.Icon = iconHito;
            this.notifyIcon.Text = Settings.Instance.ProductNameWithSubApplicationNo;
            this.notifyIcon.Visible = true;
            switch (Settings.Instance.MailIconType)
            {
                case MailIconType.Yagi:
                    toolStripButtonSendMail.Image = Properties.Resources.SendMailYagi;
                    toolStripButtonUnreadMail.Image = Properties.Resources.ReceiveMailYagi;
                    break;
                case MailIconType.Hato:
                    toolStripButtonSendMail.Image = Properties.Resources.SendMailHato;
                    toolStripButtonUnreadMail.Image = Properties.Resources.ReceiveMailHato;
                    break;
                default:
                    toolStripButtonSendMail.Image = Properties.Resources.SendMail;
                    toolStripButtonUnreadMail.Image = Properties.Resources.ReceiveMail;
                    break;
            }

            // メッセージの検索のために本文のログを読み込む
            Mail.GetLogBody();

            dataTable = new DataTable();
            foreach (string columnName in new string[] { "ID", "Name", "Dest", "Back", "Status", "UpdateTime", "UpdateUser", "ApplicationEvent", "Version", "Address", "Memo", "Floor" })
            {
                dataTable.Columns.Add(columnName, typeof(string));
            }
            // The primary key is what makes Rows.Find(id) work throughout this form. Two rows with
            // the same ID would raise a ConstraintException.
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["ID"] };
            dataGridView.DataSource = dataTable;

            pictureBoxMap.MouseWheel += pictureBoxMap_MouseWheel;
            // The map holds the same DataTable, so every read into dataTable also feeds the map.
            map = new Map(pictureBoxMap, dataTable);
            map.RotationIndex = Settings.Instance.RotationIndex;
            map.Scale = Settings.Instance.Scale;
            map.BaseX = Settings.Instance.BaseX;
            map.BaseY = Settings.Instance.BaseY;
            // Runs after scale and base are restored, so sizing uses the saved view.
            map.SizeChange();
            toolStripMenuItemViewFixed.Checked = Settings.Instance.ViewFixed;
            ApplyViewType();

            // 起動を知らせる（メッセージを受信した場合は、そのバルーンに替わる）
            notifyIcon.ShowBalloonTip(3000, Settings.Instance.ProductNameWithSubApplicationNo, "起動しました。", ToolTipIcon.Info);

            // 起動を書き込む
            Status.Instance.ReadWriteStatus(ref dataTable, ref isAbsent, Settings.Instance.UserID, Settings.Instance.UserName, null, null, null, "起動", Application.ProductVersion, Mail.GetIPV4Address(), null, null);
            ReloadStatus();
            // Own row only. CurrentID makes the map start on the own cell.
            SelectMember(Settings.Instance.UserID);
            map.CurrentID = Settings.Instance.UserID;
            map.Draw();

            ApplyAutoReload();
            timerBlink.Enabled = true;
            // Reading Handle here creates the window handle even when the form stays hidden.
            // WM_HOTKEY therefore reaches WndProc while the app lives only in the notification
            // area.
            ApplyHotKey(true);

            // 起動時の動作
            switch (Settings.Instance.StartupBehavior)
            {
                // Any other StartupBehavior leaves the form hidden, with only the notification
                // icon.
                case StartupBehavior.ShowMainForm:
                    Show();
                    break;
                case StartupBehavior.ShowMainFormWhenDestRemain:
                    if (isAbsent)
                    {
                        Show();
                    }
                    break;
                case StartupBehavior.ShowMainFormWithoutActivation:
                    // The flag is true only for the duration of this Show. ShowWithoutActivation
                    // is read during that call, and later shows activate normally.
                    showsWithoutActivation = true;
                    Show();
                    showsWithoutActivation = false;
                    break;
            }
        }

        /// <summary>
        /// アクティブにせずに表示するかどうか
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return showsWithoutActivation; }
        }

        /// <summary>
        /// 依頼された変更を反映してから状態一覧を読み込む
        /// </summary>
        internal void ReloadStatus()
        {
            // Commissioned changes are applied before reading, so changes requested by other
            // members appear in this same reload.
            Status.Instance.AcceptCommissionStatus();
            Status.Instance.ReadStatus(ref dataTable, ref isAbsent);
            Status.Instance.RefreshStatusCheck();
            ReceiveMail();
            // The floor list is rebuilt before the map refresh, and map.CurrentFloor is kept
            // selected.
            RefreshFloorItems();
            map.RefreshMap(false);
            map.Draw();
            RefreshView();
        }

        /// <summary>
        /// 届いているメッセージをすべて受信して未読にする
        /// </summary>
        internal void ReceiveMail()
        {
            int mailSN;
            string[] header;
            string body;
            string attachFileFullNameList;
            bool received = false;
            // Takes every waiting message until ReceiveMail returns false, and marks each one
            // unread.
            while (Mail.ReceiveMail(out mailSN, out header, out body, out attachFileFullNameList))
            {
                Mail.AddUnreadMailSN(mailSN);
                received = true;
            }
            // Settings are saved and the balloon shown once per batch, and only when something
            // arrived.
            if (received)
            {
                Settings.Save();
                // Marks the balloon as a mail notice so that clicking it opens the unread message.
                mailBalloonShown = true;
                notifyIcon.ShowBalloonTip(3000, Settings.Instance.ProductNameWithSubApplicationNo, "メッセージを受信しました。", ToolTipIcon.Info);
            }
        }

        /// <summary>
        /// 未読のメッセージがあるかどうか
        /// </summary>
        private static bool HasUnreadMail()
        {
            FileInfo fileInfo = new FileInfo(Mail.GetUnreadMailFileFullName());
            // An empty unread file counts as no unread mail.
            return fileInfo.Exists && fileInfo.Length > 0;
        }

        /// <summary>
        /// フロアの一覧（空白は全フロア）を状態一覧から作り直す
        /// </summary>
        private void RefreshFloorItems()
        {
            // Clear, Add and the SelectedItem assignment below all raise SelectedIndexChanged. The
            // flag makes that handler ignore them so the map is not reloaded.
            floorItemsUpdating = true;
            string floor = map.CurrentFloor;
            toolStripComboBoxFloor.Items.Clear();
            // The empty entry stands for all floors. Rows with an empty Floor fall onto it through
            // the Contains check.
            toolStripComboBoxFloor.Items.Add("");
            foreach (DataRow row in dataTable.Rows)
            {
                if (!toolStripComboBoxFloor.Items.Contains(row["Floor"].ToString()))
                {
                    toolStripComboBoxFloor.Items.Add(row["Floor"].ToString());
                }
            }
            // Keeps the floor being shown selectable even when no member row has it any more.
            if (!toolStripComboBoxFloor.Items.Contains(floor))
            {
                toolStripComboBoxFloor.Items.Add(floor);
            }
            toolStripComboBoxFloor.SelectedItem = floor;
            floorItemsUpdating = false;
        }

        /// <summary>
        /// 表示種別と地図種別をメニューと表示に反映する
        /// </summary>
        private void ApplyViewType()
        {
            toolStripMenuItemTable.Checked = Settings.Instance.ViewType == ViewType.Table;
            toolStripMenuItemMap.Checked = Settings.Instance.ViewType == ViewType.Map;
            toolStripMenuItemDestAndBack.Checked = Settings.Instance.MapType == MapType.DestAndBack;
            toolStripMenuItemMemo.Checked = Settings.Instance.MapType == MapType.Memo;
            dataGridView.Visible = Settings.Instance.ViewType == ViewType.Table;
            pictureBoxMap.Visible = Settings.Instance.ViewType == ViewType.Map;
            map.Draw();
        }

        /// <summary>
        /// 不在表示を更新して再描画する
        /// </summary>
        private void RefreshView()
        {
            // The warning colors on the tool strip signal that the user is currently absent.
            toolStrip.Renderer = isAbsent ? new ToolStripProfessionalRenderer(new WarningProfessionalColors()) : new ToolStripProfessionalRenderer();
            dataGridView.Invalidate();
        }

        /// <summary>
        /// 編集欄のメンバーを選択する
        /// </summary>
        private void SelectMember(string id)
        {
            DataRow row = dataTable.Rows.Find(id);
            if (row == null)
            {
                return;
            }
            selectedID = id;
            labelMember.Text = Mail.NameAddr(row["Name"].ToString(), id);
            comboBoxDest.Text = row["Dest"].ToString();
            textBoxBack.Text = row["Back"].ToString();
            textBoxStatus.Text = row["Status"].ToString();
            textBoxMemo.Text = row["Memo"].ToString();
            textBoxFloor.Text = row["Floor"].ToString();
        }

        /// <summary>
        /// メンバーの状態を書き込む（自分は直接、他のメンバーは変更の依頼で）
        /// </summary>
        internal void WriteMember(string id, string dest, string back, string status, string memo, string floor)
        {
            // Only the own row is written directly. Any other member is changed through a
            // commission request, and the reload below applies it and shows the result.
            if (id == Settings.Instance.UserID)
            {
                Status.Instance.ReadWriteStatus(ref dataTable, ref isAbsent, id, Settings.Instance.UserName, dest, back, status, "", null, null, memo, floor);
                RefreshView();
                return;
            }

            DataRow row = dataTable.Rows.Find(id);
            // If the member's row has disappeared, no request is written, but the list is still
            // reloaded.
            if (row != null)
            {
                // Version and Address are carried over from the current row. The requester
                // recorded is the own user ID.
                Status.CommisionStatus(id, row["Name"].ToString(), dest, back, status, DateTime.Now.ToString(FileUtility.DATETIME_FORMAT), Settings.Instance.UserID, "", row["Version"].ToString(), row["Address"].ToString(), memo, floor);
            }
            ReloadStatus();
        }

        /// <summary>
        /// メンバーを削除する（状態、公開鍵、メールボックス）
        /// </summary>
        internal void DeleteMember(string id)
        {
            Status.Instance.DeleteStatus(id);
            Mail.DeletePublicKey(id);
            Mail.DeleteMailbox(id);
            ReloadStatus();
        }

        /// <summary>
        /// 自動再読込の間隔（分）と有無をタイマーに反映する
        /// </summary>
        private void ApplyAutoReload()
        {
            // Minutes to milliseconds, e.g. 5 becomes 300000. A Windows Forms timer rejects an
            // interval below 1, so AutoReloadInterval must be at least 1.
            timerReload.Interval = Settings.Instance.AutoReloadInterval * 60 * 1000;
            timerReload.Enabled = Settings.Instance.AutoReloaded;
        }

        /// <summary>
        /// ホットキーの登録を解除し、registersが真なら登録し直す（user32がない環境では、DllNotFoundExceptionやEntryPointNotFoundExceptionとなり、ホットキーなしで動作する）
        /// </summary>
        private void ApplyHotKey(bool registers)
        {
            try
            {
                // Always unregisters first, so re-registering after a settings change replaces the
                // old key combination instead of adding a second one. The return value is ignored,
                // so unregistering when nothing was registered is harmless.
                UnregisterHotKey(Handle, HOT_KEY_ID);
                // Keys.None as the stored key means no hotkey. Only the unregister above takes
                // effect then.
                if (registers && Settings.Instance.HotKeyKey != Convert.ToUInt32(Keys.None))
                {
                    // MOD_NOREPEAT stops a held key combination from sending repeated WM_HOTKEY
                    // messages.
                    RegisterHotKey(Handle, HOT_KEY_ID, Settings.Instance.HotKeyModifiers | (uint)MOD.MOD_NOREPEAT, Settings.Instance.HotKeyKey);
                }
            }
            catch (TypeLoadException)
            {
            }
        }

        /// <summary>
        /// ホットキーが押されたらメインフォームを表示する
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // base.WndProc still runs for every message, including WM_HOTKEY.
            if (m.Msg == WM_HOTKEY)
            {
                ShowMainForm();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 設定フォームの値を設定に書き込んで保存し、自動再読込、スタートアップ登録、ホットキーに反映する
        /// </summary>
        internal void ApplySettings(SettingForm settingForm)
        {
            Settings.Instance.CommonFolder = settingForm.CommonFolder;
            Settings.Instance.UserID = settingForm.UserID;
            Settings.Instance.UserName = settingForm.UserName;
            Settings.Instance.StartupRegistered = settingForm.StartupRegistered;
            Settings.Instance.AutoReloaded = settingForm.AutoReloaded;
            Settings.Instance.AutoReloadInterval = settingForm.AutoReloadInterval;
            Settings.Instance.AbsentationBlinked = settingForm.AbsentationBlinked;
            Settings.Instance.HotKeyKey = settingForm.HotKeyKey;
            Settings.Instance.HotKeyModifiers = settingForm.HotKeyModifiers;
            Settings.Instance.StartupBehavior = settingForm.StartupBehavior;
            Settings.Instance.AutoSetStatus = settingForm.AutoSetStatus;
            Settings.Save();

            ApplyAutoReload();
            // Startup registration is done per SubApplicationNo.
            if (Settings.Instance.StartupRegistered == true)
            {
                FileUtility.AddStartup(Settings.Instance.SubApplicationNo);
            }
            else
            {
                FileUtility.RemoveStartup(Settings.Instance.SubApplicationNo);
            }
            ApplyHotKey(true);
        }

        /// <summary>
        /// メインフォームを表示してアクティブにする
        /// </summary>
        private void ShowMainForm()
        {
            Show();
            // Show alone does not restore a minimized window.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        /// <summary>
        /// 終了を書き込み、設定を保存してアプリケーションを終了する
        /// </summary>
        private void ExitApplication()
        {
            // Timers and the hotkey are stopped first, so no reload or hotkey can run while the
            // end status and settings are written.
            timerReload.Enabled = false;
            timerBlink.Enabled = false;
            ApplyHotKey(false);
            // The map view is copied back so the next start restores the same rotation, scale and
            // position.
            Settings.Instance.RotationIndex = map.RotationIndex;
            Settings.Instance.Scale = map.Scale;
            Settings.Instance.BaseX = map.BaseX;
            Settings.Instance.BaseY = map.BaseY;
            Status.Instance.WriteStatus(Settings.Instance.UserID, null, null, null, null, "終了", null, null, null, null);
            Settings.Save();
            // Hiding the icon explicitly removes it from the notification area at exit.
            notifyIcon.Visible = false;
            // Set before Application.Exit so FormClosing does not cancel the close and hide the
            // form instead.
            exiting = true;
            Application.Exit();
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            // selectedID stays null until SelectMember finds a row, for example when the own ID is
            // not in the table.
            if (selectedID == null)
            {
                return;
            }
            WriteMember(selectedID, comboBoxDest.Text, textBoxBack.Text, textBoxStatus.Text, textBoxMemo.Text, textBoxFloor.Text);
        }

        private void buttonPresent_Click(object sender, EventArgs e)
        {
            // Empty Dest and Back mark the user as present. Null leaves the other fields as passed
            // to ReadWriteStatus.
            Status.Instance.ReadWriteStatus(ref dataTable, ref isAbsent, Settings.Instance.UserID, Settings.Instance.UserName, "", "", null, "", null, null, null, null);
            SelectMember(Settings.Instance.UserID);
            RefreshView();
        }

        private void toolStripButtonReload_Click(object sender, EventArgs e)
        {
            ReloadStatus();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // The null check avoids calling Find with a null key.
            DataRow row = selectedID == null ? null : dataTable.Rows.Find(selectedID);
            if (row == null)
            {
                return;
            }
            if (MessageBox.Show(Mail.NameAddr(row["Name"].ToString(), selectedID) + "さんを削除しますか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DeleteMember(selectedID);
                SelectMember(Settings.Instance.UserID);
            }
        }

        private void comboBoxDest_DropDown(object sender, EventArgs e)
        {
            comboBoxDest.Items.Clear();
            // Destinations are read again on every drop-down, so entries added elsewhere appear at
            // once.
            comboBoxDest.Items.AddRange(CI.ReadDest().ToArray());
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header clicks, which have no member to select.
            if (e.RowIndex >= 0)
            {
                SelectMember(dataGridView.Rows[e.RowIndex].Cells[ColumnID.Index].Value.ToString());
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataRowView rowView = dataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // Rows without a bound DataRowView keep the default background.
            if (rowView != null)
            {
                e.CellStyle.BackColor = Status.GetStatusColor(rowView.Row);
            }
        }

        private void toolStripMenuItemTable_Click(object sender, EventArgs e)
        {
            Settings.Instance.ViewType = ViewType.Table;
            ApplyViewType();
        }

        private void toolStripMenuItemMap_Click(object sender, EventArgs e)
        {
            Settings.Instance.ViewType = ViewType.Map;
            ApplyViewType();
        }

        private void toolStripMenuItemDestAndBack_Click(object sender, EventArgs e)
        {
            Settings.Instance.MapType = MapType.DestAndBack;
            ApplyViewType();
        }

        private void toolStripMenuItemMemo_Click(object sender, EventArgs e)
        {
            Settings.Instance.MapType = MapType.Memo;
            ApplyViewType();
        }

        private void toolStripMenuItemLeftRotation_Click(object sender, EventArgs e)
        {
            // Rotates about the picture's center. The new index goes into Settings right away but
            // reaches disk only on the next Settings.Save.
            map.LeftRotation(pictureBoxMap.Width / 2f, pictureBoxMap.Height / 2f);
            Settings.Instance.RotationIndex = map.RotationIndex;
            map.Draw();
        }

        private void toolStripMenuItemRightRotation_Click(object sender, EventArgs e)
        {
            map.RightRotation(pictureBoxMap.Width / 2f, pictureBoxMap.Height / 2f);
            Settings.Instance.RotationIndex = map.RotationIndex;
            map.Draw();
        }

        private void toolStripMenuItemOptimizeView_Click(object sender, EventArgs e)
        {
            map.OptimizeView();
            map.Draw();
        }

        private void toolStripMenuItemCentering_Click(object sender, EventArgs e)
        {
            map.Centering(Settings.Instance.UserID);
            map.Draw();
        }

        private void toolStripMenuItemViewFixed_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.ViewFixed = toolStripMenuItemViewFixed.Checked;
        }

        private void toolStripMenuItemMapSetting_Click(object sender, EventArgs e)
        {
            using (MapSettingForm mapSettingForm = new MapSettingForm())
            {
                mapSettingForm.ShowName = map.ShowName;
                mapSettingForm.ShowStatus = map.ShowStatus;
                mapSettingForm.ShowSeparator = map.ShowSeparator;
                mapSettingForm.FillByStatusColor = map.FillByStatusColor;
                if (mapSettingForm.ShowDialog(this) == DialogResult.OK)
                {
                    map.ShowName = mapSettingForm.ShowName;
                    map.ShowStatus = mapSettingForm.ShowStatus;
                    map.ShowSeparator = mapSettingForm.ShowSeparator;
                    map.FillByStatusColor = mapSettingForm.FillByStatusColor;
                    map.Draw();
                }
            }
        }

        private void toolStripMenuItemMapPrint_Click(object sender, EventArgs e)
        {
            using (PrintDialog printDialog = new PrintDialog())
            {
                printDialog.Document = printDocumentMap;
                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    printDocumentMap.Print();
                }
            }
        }

        private void printDocumentMap_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            map.Print(e);
        }

        private void toolStripComboBoxFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (floorItemsUpdating)
            {
                return;
            }
            // Order matters: set the floor, then refresh the file information and map, then select
            // the own cell, then correct the position.
            map.CurrentFloor = toolStripComboBoxFloor.Text;
            map.RefreshFileInfo();
            map.RefreshMap(true);
            string id;
            map.InitializeCellSelect(Settings.Instance.UserID, out id);
            // 誤差修正
            map.LostCorrection();
            map.Draw();
        }

        private void pictureBoxMap_Paint(object sender, PaintEventArgs e)
        {
            map.Paint(e);
        }

        private void pictureBoxMap_SizeChanged(object sender, EventArgs e)
        {
            // デザイナの初期化中（地図の作成前）や最小化中は何もしない
            if (map != null && pictureBoxMap.Width > 0 && pictureBoxMap.Height > 0)
            {
                map.SizeChange();
                map.Draw();
            }
        }

        private void pictureBoxMap_MouseDown(object sender, MouseEventArgs e)
        {
            // ホイールのイベントを受け取るためにフォーカスを移す
            pictureBoxMap.Focus();
            if (e.Button == MouseButtons.Left)
            {
                movesEnabled = true;
                currentX = e.X;
                currentY = e.Y;
                mouseDownX = e.X;
                mouseDownY = e.Y;

                // 選択されたセルの上で押した場合は、セルをドラッグする
                string id;
                ItemType itemType;
                map.GetID(e.X, e.Y, out id, out itemType);
                // Drag mode is decided at press time. Pressing on an already selected cell drags
                // it; pressing anywhere else pans the map.
                movingID = (id != null && map.CellSelected(id)) ? id : null;
            }
        }

        private void pictureBoxMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (movesEnabled)
            {
                if (movingID != null)
                {
                    map.DrawMoving(movingID, e.X, e.Y);
                }
                else if (!Settings.Instance.ViewFixed)
                {
                    // The offset is taken from the last mouse position, not from the press point.
                    // For example, moving from (100,50) to (103,48) pans by (3,-2).
                    map.Move(e.X - currentX, e.Y - currentY);
                    map.Draw();
                }
                // Updated even when nothing moved, so panning does not jump after ViewFixed is
                // turned off mid-drag.
                currentX = e.X;
                currentY = e.Y;
            }
        }

        private void pictureBoxMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && movesEnabled)
            {
                movesEnabled = false;

                // 最小値「TOLERANCE_INTERVAL」未満の移動はクリックとして選択する
                if (Math.Abs(e.X - mouseDownX) < TOLERANCE_INTERVAL
                    && Math.Abs(e.Y - mouseDownY) < TOLERANCE_INTERVAL)
                {
                    map.SelectCell(e.X, e.Y, ModifierKeys);
                    string id;
                    ItemType itemType;
                    map.GetID(e.X, e.Y, out id, out itemType);
                    // Selection is applied first, then the edit fields follow the member under the
                    // cursor, if there is one.
                    if (id != null)
                    {
                        SelectMember(id);
                    }
                }
                else if (movingID != null)
                {
                    // During the drag, DrawMoving only previews the move. The cell position is
                    // committed here, on release.
                    map.CellMove(movingID, e.X, e.Y);
                }
                movingID = null;
                map.Draw();
            }
        }

        private void pictureBoxMap_MouseWheel(object sender, MouseEventArgs e)
        {
            // ビュー固定の場合は拡大縮小しない
            if (Settings.Instance.ViewFixed)
            {
                return;
            }
            // Holding Ctrl switches to the Inch scale steps. A Delta of zero falls through to
            // scaling down.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    map.InchScaleUp(e.X, e.Y);
                }
                else
                {
                    map.InchScaleDown(e.X, e.Y);
                }
            }
            else
            {
                if (e.Delta > 0)
                {
                    map.ScaleUp(e.X, e.Y);
                }
                else
                {
                    map.ScaleDown(e.X, e.Y);
                }
            }
            map.Draw();
        }

        private void pictureBoxMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string id;
            ItemType itemType;
            map.GetID(e.X, e.Y, out id, out itemType);
            if (id == null)
            {
                return;
            }
            SelectMember(id);
            // Focuses the edit field that matches the double-clicked item. Other item types only
            // select the member.
            if (itemType == ItemType.Dest)
            {
                comboBoxDest.Focus();
            }
            else if (itemType == ItemType.Back)
            {
                textBoxBack.Focus();
            }
        }

        private void timerReload_Tick(object sender, EventArgs e)
        {
            ReloadStatus();
        }

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            // Alternates on each tick only while absent with blinking enabled. Otherwise it is
            // forced to false, so the icon settles back on iconHito once the user returns or
            // blinking is turned off.
            blinkTurned = isAbsent && Settings.Instance.AbsentationBlinked && !blinkTurned;
            // An unread message outranks the absence blink. The mail icon stays fixed as long as
            // the unread file is non-empty.
            notifyIcon.Icon = HasUnreadMail() ? iconMailInfo : blinkTurned ? iconHitoTurn : iconHito;
        }

        private void toolStripMenuItemShow_Click(object sender, EventArgs e)
        {
            ShowMainForm();
        }

        private void toolStripButtonSendMail_Click(object sender, EventArgs e)
        {
            new SendMailForm(dataTable, selectedID).Show();
        }

        private void toolStripButtonLog_Click(object sender, EventArgs e)
        {
            new LogForm(dataTable).Show();
        }

        private void toolStripButtonInformation_Click(object sender, EventArgs e)
        {
            if (selectedID != null)
            {
                new UserInformationForm(dataTable, selectedID).Show();
            }
        }

        private void toolStripMenuItemSetting_Click(object sender, EventArgs e)
        {
            using (SettingForm settingForm = new SettingForm())
            {
                settingForm.CommonFolder = Settings.Instance.CommonFolder;
                settingForm.UserID = Settings.Instance.UserID;
                settingForm.UserName = Settings.Instance.UserName;
                settingForm.StartupRegistered = Settings.Instance.StartupRegistered;
                settingForm.AutoReloaded = Settings.Instance.AutoReloaded;
                settingForm.AutoReloadInterval = Settings.Instance.AutoReloadInterval;
                settingForm.AbsentationBlinked = Settings.Instance.AbsentationBlinked;
                settingForm.HotKeyKey = Settings.Instance.HotKeyKey;
                settingForm.HotKeyModifiers = Settings.Instance.HotKeyModifiers;
                settingForm.StartupBehavior = Settings.Instance.StartupBehavior;
                settingForm.AutoSetStatus = Settings.Instance.AutoSetStatus;
                if (settingForm.ShowDialog() == DialogResult.OK)
                {
                    ApplySettings(settingForm);
                }
            }
        }

        private void toolStripMenuItemUnreadMail_Click(object sender, EventArgs e)
        {
            int mailSN = Mail.GetUnreadMailSN();
            // A negative serial number means there is no unread message.
            if (mailSN < 0)
            {
                MessageBox.Show("未読のメッセージはありません。", Application.ProductName);
                return;
            }
            new ReceiveMailForm(dataTable, mailSN).Show();
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // Only a mail balloon opens the unread message. The flag is cleared so a later click
            // on another balloon does nothing.
            if (mailBalloonShown)
            {
                mailBalloonShown = false;
                toolStripMenuItemUnreadMail_Click(sender, e);
            }
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                ReloadStatus();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 閉じるボタンでは終了せず、通知領域に格納する
            if (!exiting && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
