/*
 * Wraps a fixed dialog of four check boxes as bool properties that read and write the boxes
 * directly, so a caller sets them before showing the dialog and reads them back once it returns
 * DialogResult.OK from the OK button or Enter.
 */
using System.Windows.Forms;

namespace ImaDokoBoard
{
    public partial class MapSettingForm : Form
    {
        public bool ShowName
        {
            get { return checkBoxShowName.Checked; }
            set { checkBoxShowName.Checked = value; }
        }

        public bool ShowStatus
        {
            get { return checkBoxShowStatus.Checked; }
            set { checkBoxShowStatus.Checked = value; }
        }

        public bool ShowSeparator
        {
            get { return checkBoxShowSeparator.Checked; }
            set { checkBoxShowSeparator.Checked = value; }
        }

        public bool FillByStatusColor
        {
            get { return checkBoxFillByStatusColor.Checked; }
            set { checkBoxFillByStatusColor.Checked = value; }
        }

        public MapSettingForm()
        {
            InitializeComponent();

            // Every option starts checked, so each property reads true unless the caller assigns
            // it after construction.
            this.checkBoxShowName.Checked = true;
            this.checkBoxShowStatus.Checked = true;
            this.checkBoxShowSeparator.Checked = true;
            this.checkBoxFillByStatusColor.Checked = true;
        }
    }
}
