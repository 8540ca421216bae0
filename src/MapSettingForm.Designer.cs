using System.Windows.Forms;
using System.Drawing;

namespace ImaDokoBoard
{
    partial class MapSettingForm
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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxShowName = new System.Windows.Forms.CheckBox();
            this.checkBoxShowStatus = new System.Windows.Forms.CheckBox();
            this.checkBoxShowSeparator = new System.Windows.Forms.CheckBox();
            this.checkBoxFillByStatusColor = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(126, 137);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(207, 137);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowName
            // 
            this.checkBoxShowName.AutoSize = true;
            this.checkBoxShowName.Location = new System.Drawing.Point(12, 12);
            this.checkBoxShowName.Name = "checkBoxShowName";
            this.checkBoxShowName.Size = new System.Drawing.Size(81, 16);
            this.checkBoxShowName.TabIndex = 0;
            this.checkBoxShowName.Text = "名前を表示";
            this.checkBoxShowName.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowStatus
            // 
            this.checkBoxShowStatus.AutoSize = true;
            this.checkBoxShowStatus.Location = new System.Drawing.Point(12, 34);
            this.checkBoxShowStatus.Name = "checkBoxShowStatus";
            this.checkBoxShowStatus.Size = new System.Drawing.Size(102, 16);
            this.checkBoxShowStatus.TabIndex = 1;
            this.checkBoxShowStatus.Text = "ステータスを表示";
            this.checkBoxShowStatus.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowSeparator
            // 
            this.checkBoxShowSeparator.AutoSize = true;
            this.checkBoxShowSeparator.Location = new System.Drawing.Point(12, 56);
            this.checkBoxShowSeparator.Name = "checkBoxShowSeparator";
            this.checkBoxShowSeparator.Size = new System.Drawing.Size(101, 16);
            this.checkBoxShowSeparator.TabIndex = 2;
            this.checkBoxShowSeparator.Text = "区切り線を表示";
            this.checkBoxShowSeparator.UseVisualStyleBackColor = true;
            // 
            // checkBoxFillByStatusColor
            // 
            this.checkBoxFillByStatusColor.AutoSize = true;
            this.checkBoxFillByStatusColor.Location = new System.Drawing.Point(12, 78);
            this.checkBoxFillByStatusColor.Name = "checkBoxFillByStatusColor";
            this.checkBoxFillByStatusColor.Size = new System.Drawing.Size(119, 16);
            this.checkBoxFillByStatusColor.TabIndex = 3;
            this.checkBoxFillByStatusColor.Text = "状態色で塗りつぶす";
            this.checkBoxFillByStatusColor.UseVisualStyleBackColor = true;
            // 
            // MapSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 171);
            this.Controls.Add(this.checkBoxFillByStatusColor);
            this.Controls.Add(this.checkBoxShowSeparator);
            this.Controls.Add(this.checkBoxShowStatus);
            this.Controls.Add(this.checkBoxShowName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "地図の設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxShowName;
        private System.Windows.Forms.CheckBox checkBoxShowStatus;
        private System.Windows.Forms.CheckBox checkBoxShowSeparator;
        private System.Windows.Forms.CheckBox checkBoxFillByStatusColor;
    }
}
