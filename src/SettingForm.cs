/*
 * A settings dialog whose public properties read and write its controls directly, so values are
 * put in before it is shown and read back after it closes. The constructor fills the hotkey combo
 * box with the key names A–Z and F1–F12 by turning numeric Keys values into names through
 * StringToKeys. When the dialog closes with OK, IsEffective checks the fields in order, shows a
 * message for the first bad one and cancels the close. Load and two change handlers keep the
 * interval box enabled only while auto reload is checked, and the modifier group enabled only
 * while a key is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImaDokoBoard
{
	/// <summary>
	/// アプリケーションの設定用Form
	/// </summary>
	public class SettingForm : System.Windows.Forms.Form
	{
		//デザイナ用オブジェクト
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxCommonFolder;
		private System.Windows.Forms.Button buttonCommonFolderDialog;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxUserID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.CheckBox checkBoxStartupRegistered;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxAutoReload;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxAutoReloadInterval;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox checkBoxAbsentationBlink;
		private System.Windows.Forms.GroupBox groupBoxModifiers;
		private System.Windows.Forms.CheckBox checkBoxModifiersControl;
		private System.Windows.Forms.CheckBox checkBoxModifiersAlt;
		private System.Windows.Forms.CheckBox checkBoxModifiersShift;
		private System.Windows.Forms.ComboBox comboBoxHotKeyKey;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonShowMainformWhenDestRemain;
		private System.Windows.Forms.RadioButton radioButtonShowMainForm;
		private System.Windows.Forms.RadioButton radioButtonStoredInTasktray;
		private System.Windows.Forms.CheckBox checkBoxAutoSetStatus;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SettingForm()
		{
			//デザイナでのフォーム初期化関数
			InitializeComponent();

			//アイコンの設定
			this.Icon = Properties.Resources.ImaDokoBoard;

			//ホットキーのキー選択コンボボックスの作成
			this.comboBoxHotKeyKey.Items.Add("");
			// Enum.Parse accepts a numeric string, so i = 65 parses to Keys.A and is added as "A".
			// The blank item added first stands for no hotkey.
			for (uint i = (uint)Keys.A; i <= (uint)Keys.Z; ++i) {
				this.comboBoxHotKeyKey.Items.Add(this.StringToKeys(i.ToString()).ToString());
			}
			// Keys.F1 through Keys.F12 are consecutive values, so this loop adds "F1" to "F12"
			// after the letters.
			for (uint i = (uint)Keys.F1; i <= (uint)Keys.F12; ++i) {
				this.comboBoxHotKeyKey.Items.Add(this.StringToKeys(i.ToString()).ToString());
			}
		}

		/// <summary>
		/// 文字列からKeys型に変換する
		/// </summary>
		/// <param name="s">変換元文字列</param>
		/// <returns>変換後のKeys型</returns>
		private Keys StringToKeys(string s)
		{
			// Accepts either a name such as "A" or a numeric string such as "65". A string that
			// matches no Keys member throws ArgumentException.
			return (Keys)System.Enum.Parse(typeof(Keys), s);
		}

		/// <summary>
		/// 共通フォルダ
		/// </summary>
		public string CommonFolder
		{
			get { return this.textBoxCommonFolder.Text; }
			set { this.textBoxCommonFolder.Text = value; }
		}

		/// <summary>
		/// ユーザーID
		/// </summary>
		public string UserID
		{
			get { return this.textBoxUserID.Text; }
			set { this.textBoxUserID.Text = value; }
		}

		/// <summary>
		/// 名前
		/// </summary>
		public string UserName
		{
			get { return this.textBoxUserName.Text; }
			set { this.textBoxUserName.Text = value; }
		}

		/// <summary>
		/// スタートアップに登録しているかどうか
		/// </summary>
		public bool StartupRegistered
		{
			get { return this.checkBoxStartupRegistered.Checked; }
			set { this.checkBoxStartupRegistered.Checked = value; }
		}

		/// <summary>
		/// 自動再読込が有効かどうか
		/// </summary>
		public bool AutoReloaded
		{
			get { return this.checkBoxAutoReload.Checked; }
			set { this.checkBoxAutoReload.Checked = value; }
		}

		/// <summary>
		/// 自動再読込する場合の周期（分）
		/// </summary>
		public int AutoReloadInterval
		{
			// int.Parse throws FormatException on text that is not a number. IsEffective only
			// checks this text when the dialog closes with OK, so read it after an OK result.
			get { return int.Parse(this.textBoxAutoReloadInterval.Text); }
			set { this.textBoxAutoReloadInterval.Text = value.ToString(); }
		}

		/// <summary>
		/// 席を外している時に通知領域のアイコンを明滅させるかどうか
		/// </summary>
		public bool AbsentationBlinked
		{
			get { return this.checkBoxAbsentationBlink.Checked; }
			set { this.checkBoxAbsentationBlink.Checked = value; }
		}

		/// <summary>
		/// ホットキーの修飾子
		/// </summary>
		public uint HotKeyModifiers
		{
			get
			{
				// Each checked box ORs in its own MOD flag, so Alt plus Shift gives MOD_ALT |
				// MOD_SHIFT as a uint, and no boxes give 0.
				MOD modifiers = 0;
				if (this.checkBoxModifiersAlt.Checked) { modifiers |= MOD.MOD_ALT; }
				if (this.checkBoxModifiersControl.Checked) { modifiers |= MOD.MOD_CONTROL; }
				if (this.checkBoxModifiersShift.Checked) { modifiers |= MOD.MOD_SHIFT; }
				return (uint)modifiers;
			}
			set
			{
				// Each box is checked only when its own flag bit is set in value; any other bits
				// in value are ignored.
				this.checkBoxModifiersAlt.Checked= ((value & (uint)MOD.MOD_ALT) == (uint)MOD.MOD_ALT);
				this.checkBoxModifiersControl.Checked = ((value & (uint)MOD.MOD_CONTROL) == (uint)MOD.MOD_CONTROL);
				this.checkBoxModifiersShift.Checked = ((value & (uint)MOD.MOD_SHIFT) == (uint)MOD.MOD_SHIFT);
			}
		}

		/// <summary>
		/// ホットキーで指定されたキー
		/// </summary>
		public uint HotKeyKey
		{
			get
			{
				// The blank item maps to Keys.None. Any other text is a Keys name added in the
				// constructor, such as "F3", and parses back to its numeric value.
				if (this.comboBoxHotKeyKey.Text == "")
				{
					return (uint)Keys.None;
				}
				else
				{
					return (uint)this.StringToKeys(this.comboBoxHotKeyKey.Text);
				}
			}
			set
			{

				if (value == (uint)Keys.None)
				{
					this.comboBoxHotKeyKey.Text = "";
				}
				else
				{
					// The number is turned into a string and parsed to get its name, so 65 shows
					// "A" in the box.
					this.comboBoxHotKeyKey.Text = this.StringToKeys(value.ToString()).ToString();
				}
			}
		}

		/// <summary>
		/// 起動時の動作
		/// </summary>
		public StartupBehavior StartupBehavior
		{
			get
			{
				// The radio buttons are tested in this order. If none is checked, the result falls
				// through to ShowMainFormWhenDestRemain.
				if (this.radioButtonStoredInTasktray.Checked) {
					return StartupBehavior.StoredInTasktray;
				} else if (this.radioButtonShowMainForm.Checked) {
					return StartupBehavior.ShowMainForm;
				} else {
					return StartupBehavior.ShowMainFormWhenDestRemain;
				}
			}
			set
			{
				// A value that matches none of these three cases leaves the radio buttons as they
				// are.
				switch (value) {
					case StartupBehavior.StoredInTasktray:
						this.radioButtonStoredInTasktray.Checked = true;
						break;
					case StartupBehavior.ShowMainForm:
						this.radioButtonShowMainForm.Checked = true;
						break;
					case StartupBehavior.ShowMainFormWhenDestRemain:
						this.radioButtonShowMainformWhenDestRemain.Checked = true;
						break;
				}
			}
		}

		/// <summary>
		/// PCの起動状態による自動状態設定が有効かどうか
		/// </summary>
		public bool AutoSetStatus
		{
			get { return this.checkBoxAutoSetStatus.Checked; }
			set { this.checkBoxAutoSetStatus.Checked = value; }
		}

		/// <summary>
		/// フォームが閉じようとしている
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント対象</param>
		private void SettingForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only a close with DialogResult.OK is validated. Cancel, or any other result, closes
			// with no checks. Setting e.Cancel to true keeps the dialog open so the user can
			// correct the input.
			if (this.DialogResult == DialogResult.OK) {
				e.Cancel = !this.IsEffective();	//整合性チェック
			}
		}

		/// <summary>
		/// ダイアログボタンが押された
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント対象</param>
		private void buttonDialog_Click(object sender, System.EventArgs e)
		{
			// The chosen path replaces the text box only when the user confirms the folder dialog.
			// The dialog is disposed whether or not a folder was chosen.
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog() {Description = "共有フォルダを選択してください。"};
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {
				this.textBoxCommonFolder.Text = folderBrowserDialog.SelectedPath;
			}
			folderBrowserDialog.Dispose();
		}

		/// <summary>
		/// 整合性のチェック
		/// </summary>
		/// <returns>true/false == OK/NG</returns>
		private bool IsEffective()
		{
			//IDのチェック
			if (this.textBoxUserID.Text == "") {
				// The checks run in the order ID, then name, then interval. The first failure
				// shows its message and returns false, so only one problem is reported per OK
				// press.
				MessageBox.Show("IDを入力してください。", Application.ProductName);
				return false;
			} else if (this.textBoxUserID.Text.IndexOf(Status.SEPARATOR) != -1) {
				MessageBox.Show("IDには\"" + Status.SEPARATOR + "\"は使用できません。", Application.ProductName);
				return false;
			} else if (this.textBoxUserID.Text.IndexOf(Mail.SUB_SEPARATOR) != -1) {
				MessageBox.Show("IDには\"" + Mail.SUB_SEPARATOR + "\"は使用できません。", Application.ProductName);
				return false;
			}

			//名前のチェック
			if (this.textBoxUserName.Text == "") {
				MessageBox.Show("名前を入力してください。", Application.ProductName);
				return false;
			} else if (this.textBoxUserName.Text.IndexOf(Status.SEPARATOR) != -1) {
				MessageBox.Show("名前には\"" + Status.SEPARATOR + "\"は使用できません。", Application.ProductName);
				return false;
			} else if (this.textBoxUserName.Text.IndexOf(Mail.SUB_SEPARATOR) != -1) {
				MessageBox.Show("名前には\"" + Mail.SUB_SEPARATOR + "\"は使用できません。", Application.ProductName);
				return false;
			}

			//自動再読込間隔のチェック
			int i;
			// The interval must parse as an integer from 1 to 60 inclusive, so "0", "61" and "abc"
			// all fail with the same message. This check also runs when auto reload is unchecked
			// and the box is disabled.
			if (int.TryParse(this.textBoxAutoReloadInterval.Text, out i)) {
				if (i < 1 || i > 60) {
					MessageBox.Show("自動更新間隔を1以上60以下の整数にしてください。", Application.ProductName);
					return false;
				}
			} else {
				MessageBox.Show("自動更新間隔を1以上60以下の整数にしてください。", Application.ProductName);
				return false;
			}

			//何も問題がないのでOK
			return true;
		}

		/// <summary>
		/// 自動再読込のチェックボックスがクリックされた
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント対象</param>
		private void checkBoxAutoReload_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turning auto reload off disables the interval box, but its value is kept.
			this.textBoxAutoReloadInterval.Enabled = this.checkBoxAutoReload.Checked;
		}

		/// <summary>
		/// ホットキーキー選択コンボボックスの値が変わった
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント対象</param>
		private void comboBoxHotKeyKey_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing the blank item disables the modifier group, because modifiers mean nothing
			// without a key.
			this.groupBoxModifiers.Enabled = (this.comboBoxHotKeyKey.Text != "");
		}

		/// <summary>
		/// フォームロード直後
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">イベント対象</param>
		private void SettingForm_Load(object sender, System.EventArgs e)
		{
			// Applies both enable rules once for the values set before showing. A CheckedChanged
			// handler does not fire when a property is set to the value the control already had.
			this.textBoxAutoReloadInterval.Enabled = this.checkBoxAutoReload.Checked;
			this.groupBoxModifiers.Enabled = (this.comboBoxHotKeyKey.Text != "");
		}

		/// <summary>
		/// リソースの解放
		/// </summary>
		/// <param name="disposing">管理対象と管理対象外のリソースを破棄する場合はtrue、管理対象のみを破棄する場合はfalse</param>
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created components. It is disposed only on an explicit
			// Dispose, and the base class then releases the form's controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// デザイナサポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxCommonFolder = new System.Windows.Forms.TextBox();
			this.buttonCommonFolderDialog = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxUserID = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.checkBoxStartupRegistered = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxAutoReload = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxAutoReloadInterval = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBoxAbsentationBlink = new System.Windows.Forms.CheckBox();
			this.groupBoxModifiers = new System.Windows.Forms.GroupBox();
			this.checkBoxModifiersShift = new System.Windows.Forms.CheckBox();
			this.checkBoxModifiersControl = new System.Windows.Forms.CheckBox();
			this.checkBoxModifiersAlt = new System.Windows.Forms.CheckBox();
			this.comboBoxHotKeyKey = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.checkBoxAutoSetStatus = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonShowMainformWhenDestRemain = new System.Windows.Forms.RadioButton();
			this.radioButtonShowMainForm = new System.Windows.Forms.RadioButton();
			this.radioButtonStoredInTasktray = new System.Windows.Forms.RadioButton();
			this.groupBoxModifiers.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "共有フォルダ";
			// 
			// textBoxCommonFolder
			// 
			this.textBoxCommonFolder.Location = new System.Drawing.Point(76, 8);
			this.textBoxCommonFolder.Name = "textBoxCommonFolder";
			this.textBoxCommonFolder.Size = new System.Drawing.Size(400, 19);
			this.textBoxCommonFolder.TabIndex = 0;
			// 
			// buttonCommonFolderDialog
			// 
			this.buttonCommonFolderDialog.Location = new System.Drawing.Point(482, 6);
			this.buttonCommonFolderDialog.Name = "buttonCommonFolderDialog";
			this.buttonCommonFolderDialog.Size = new System.Drawing.Size(40, 23);
			this.buttonCommonFolderDialog.TabIndex = 1;
			this.buttonCommonFolderDialog.Text = "...";
			this.buttonCommonFolderDialog.UseVisualStyleBackColor = true;
			this.buttonCommonFolderDialog.Click += new System.EventHandler(this.buttonDialog_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "ID";
			// 
			// textBoxUserID
			// 
			this.textBoxUserID.Location = new System.Drawing.Point(76, 33);
			this.textBoxUserID.Name = "textBoxUserID";
			this.textBoxUserID.Size = new System.Drawing.Size(140, 19);
			this.textBoxUserID.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 61);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "名前";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Location = new System.Drawing.Point(76, 58);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(140, 19);
			this.textBoxUserName.TabIndex = 3;
			// 
			// checkBoxStartupRegistered
			// 
			this.checkBoxStartupRegistered.AutoSize = true;
			this.checkBoxStartupRegistered.Location = new System.Drawing.Point(6, 6);
			this.checkBoxStartupRegistered.Name = "checkBoxStartupRegistered";
			this.checkBoxStartupRegistered.Size = new System.Drawing.Size(136, 16);
			this.checkBoxStartupRegistered.TabIndex = 0;
			this.checkBoxStartupRegistered.Text = "スタートアップに登録する";
			this.checkBoxStartupRegistered.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(426, 437);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(507, 437);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// checkBoxAutoReload
			// 
			this.checkBoxAutoReload.AutoSize = true;
			this.checkBoxAutoReload.Location = new System.Drawing.Point(6, 36);
			this.checkBoxAutoReload.Name = "checkBoxAutoReload";
			this.checkBoxAutoReload.Size = new System.Drawing.Size(72, 16);
			this.checkBoxAutoReload.TabIndex = 1;
			this.checkBoxAutoReload.Text = "自動更新";
			this.checkBoxAutoReload.UseVisualStyleBackColor = true;
			this.checkBoxAutoReload.CheckedChanged += new System.EventHandler(this.checkBoxAutoReload_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 61);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 12);
			this.label4.TabIndex = 10;
			this.label4.Text = "自動更新間隔";
			// 
			// textBoxAutoReloadInterval
			// 
			this.textBoxAutoReloadInterval.Location = new System.Drawing.Point(89, 58);
			this.textBoxAutoReloadInterval.Name = "textBoxAutoReloadInterval";
			this.textBoxAutoReloadInterval.Size = new System.Drawing.Size(75, 19);
			this.textBoxAutoReloadInterval.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(170, 61);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 12;
			this.label5.Text = "分";
			// 
			// checkBoxAbsentationBlink
			// 
			this.checkBoxAbsentationBlink.AutoSize = true;
			this.checkBoxAbsentationBlink.Location = new System.Drawing.Point(6, 91);
			this.checkBoxAbsentationBlink.Name = "checkBoxAbsentationBlink";
			this.checkBoxAbsentationBlink.Size = new System.Drawing.Size(215, 16);
			this.checkBoxAbsentationBlink.TabIndex = 3;
			this.checkBoxAbsentationBlink.Text = "席を外しているときにアイコンを明滅させる";
			this.checkBoxAbsentationBlink.UseVisualStyleBackColor = true;
			// 
			// groupBoxModifiers
			// 
			this.groupBoxModifiers.Controls.Add(this.checkBoxModifiersShift);
			this.groupBoxModifiers.Controls.Add(this.checkBoxModifiersControl);
			this.groupBoxModifiers.Controls.Add(this.checkBoxModifiersAlt);
			this.groupBoxModifiers.Location = new System.Drawing.Point(6, 147);
			this.groupBoxModifiers.Name = "groupBoxModifiers";
			this.groupBoxModifiers.Size = new System.Drawing.Size(200, 50);
			this.groupBoxModifiers.TabIndex = 5;
			this.groupBoxModifiers.TabStop = false;
			this.groupBoxModifiers.Text = "ホットキー修飾子";
			// 
			// checkBoxModifiersShift
			// 
			this.checkBoxModifiersShift.AutoSize = true;
			this.checkBoxModifiersShift.Location = new System.Drawing.Point(118, 18);
			this.checkBoxModifiersShift.Name = "checkBoxModifiersShift";
			this.checkBoxModifiersShift.Size = new System.Drawing.Size(48, 16);
			this.checkBoxModifiersShift.TabIndex = 2;
			this.checkBoxModifiersShift.Text = "Shift";
			this.checkBoxModifiersShift.UseVisualStyleBackColor = true;
			// 
			// checkBoxModifiersControl
			// 
			this.checkBoxModifiersControl.AutoSize = true;
			this.checkBoxModifiersControl.Location = new System.Drawing.Point(51, 18);
			this.checkBoxModifiersControl.Name = "checkBoxModifiersControl";
			this.checkBoxModifiersControl.Size = new System.Drawing.Size(61, 16);
			this.checkBoxModifiersControl.TabIndex = 1;
			this.checkBoxModifiersControl.Text = "Control";
			this.checkBoxModifiersControl.UseVisualStyleBackColor = true;
			// 
			// checkBoxModifiersAlt
			// 
			this.checkBoxModifiersAlt.AutoSize = true;
			this.checkBoxModifiersAlt.Location = new System.Drawing.Point(6, 18);
			this.checkBoxModifiersAlt.Name = "checkBoxModifiersAlt";
			this.checkBoxModifiersAlt.Size = new System.Drawing.Size(39, 16);
			this.checkBoxModifiersAlt.TabIndex = 0;
			this.checkBoxModifiersAlt.Text = "Alt";
			this.checkBoxModifiersAlt.UseVisualStyleBackColor = true;
			// 
			// comboBoxHotKeyKey
			// 
			this.comboBoxHotKeyKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHotKeyKey.FormattingEnabled = true;
			this.comboBoxHotKeyKey.Location = new System.Drawing.Point(62, 121);
			this.comboBoxHotKeyKey.Name = "comboBoxHotKeyKey";
			this.comboBoxHotKeyKey.Size = new System.Drawing.Size(75, 20);
			this.comboBoxHotKeyKey.TabIndex = 4;
			this.comboBoxHotKeyKey.SelectedIndexChanged += new System.EventHandler(this.comboBoxHotKeyKey_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 124);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(50, 12);
			this.label6.TabIndex = 15;
			this.label6.Text = "ホットキー";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(570, 419);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.textBoxCommonFolder);
			this.tabPage1.Controls.Add(this.buttonCommonFolderDialog);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.textBoxUserID);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.textBoxUserName);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(562, 393);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "基本";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.checkBoxAutoSetStatus);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.checkBoxStartupRegistered);
			this.tabPage2.Controls.Add(this.checkBoxAutoReload);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.groupBoxModifiers);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.textBoxAutoReloadInterval);
			this.tabPage2.Controls.Add(this.comboBoxHotKeyKey);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.checkBoxAbsentationBlink);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(562, 393);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "詳細";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// checkBoxAutoSetStatus
			// 
			this.checkBoxAutoSetStatus.AutoSize = true;
			this.checkBoxAutoSetStatus.Location = new System.Drawing.Point(6, 317);
			this.checkBoxAutoSetStatus.Name = "checkBoxAutoSetStatus";
			this.checkBoxAutoSetStatus.Size = new System.Drawing.Size(196, 16);
			this.checkBoxAutoSetStatus.TabIndex = 7;
			this.checkBoxAutoSetStatus.Text = "PCの起動状態による自動状態設定";
			this.checkBoxAutoSetStatus.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonShowMainformWhenDestRemain);
			this.groupBox1.Controls.Add(this.radioButtonShowMainForm);
			this.groupBox1.Controls.Add(this.radioButtonStoredInTasktray);
			this.groupBox1.Location = new System.Drawing.Point(6, 211);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 100);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "起動時の動作";
			// 
			// radioButtonShowMainformWhenDestRemain
			// 
			this.radioButtonShowMainformWhenDestRemain.AutoSize = true;
			this.radioButtonShowMainformWhenDestRemain.Location = new System.Drawing.Point(6, 62);
			this.radioButtonShowMainformWhenDestRemain.Name = "radioButtonShowMainformWhenDestRemain";
			this.radioButtonShowMainformWhenDestRemain.Size = new System.Drawing.Size(264, 16);
			this.radioButtonShowMainformWhenDestRemain.TabIndex = 2;
			this.radioButtonShowMainformWhenDestRemain.TabStop = true;
			this.radioButtonShowMainformWhenDestRemain.Text = "行先が設定されている場合はメイン画面を表示する";
			this.radioButtonShowMainformWhenDestRemain.UseVisualStyleBackColor = true;
			// 
			// radioButtonShowMainForm
			// 
			this.radioButtonShowMainForm.AutoSize = true;
			this.radioButtonShowMainForm.Location = new System.Drawing.Point(6, 40);
			this.radioButtonShowMainForm.Name = "radioButtonShowMainForm";
			this.radioButtonShowMainForm.Size = new System.Drawing.Size(125, 16);
			this.radioButtonShowMainForm.TabIndex = 1;
			this.radioButtonShowMainForm.TabStop = true;
			this.radioButtonShowMainForm.Text = "メイン画面を表示する";
			this.radioButtonShowMainForm.UseVisualStyleBackColor = true;
			// 
			// radioButtonStoredInTasktray
			// 
			this.radioButtonStoredInTasktray.AutoSize = true;
			this.radioButtonStoredInTasktray.Location = new System.Drawing.Point(6, 18);
			this.radioButtonStoredInTasktray.Name = "radioButtonStoredInTasktray";
			this.radioButtonStoredInTasktray.Size = new System.Drawing.Size(123, 16);
			this.radioButtonStoredInTasktray.TabIndex = 0;
			this.radioButtonStoredInTasktray.TabStop = true;
			this.radioButtonStoredInTasktray.Text = "通知領域に格納する";
			this.radioButtonStoredInTasktray.UseVisualStyleBackColor = true;
			// 
			// SettingForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(594, 471);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "アプリケーションの設定";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
			this.Load += new System.EventHandler(this.SettingForm_Load);
			this.groupBoxModifiers.ResumeLayout(false);
			this.groupBoxModifiers.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
