/*
 * Lets the user pick several users, either by checking names in a list or by clicking cells on a
 * map drawn by Map. The constructor fills the list from the DataTable and builds nameAddrID, which
 * maps each display string back to a user ID, while idSelected holds each ID's checked state. List
 * checks, map clicks and the UserIDs setter all write idSelected, and each handler that changes
 * the view then calls DrawSelection with it. Dragging pans the map, while a press and release
 * within five pixels counts as a selecting click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    public partial class UserMultiSelectForm : Form
    {
        public ArrayList UserIDs
        {
            get
            {
                // 選択されたユーザIDを返す
                ArrayList userIDSelected = new ArrayList();
                // The loop is bounded by the row count, which equals the item count because the
                // constructor adds one item per row; Sorted reorders the items, so i indexes the
                // list, not dataTable.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    if (checkedListBoxUser.GetItemChecked(i))
                    {
                        userIDSelected.Add(nameAddrID[checkedListBoxUser.Items[i].ToString()]);
                    }
                }
                return userIDSelected;
            }
            set
            {
                for (int i = 0; i < checkedListBoxUser.Items.Count; i++)
                {
                    string id = nameAddrID[checkedListBoxUser.Items[i].ToString()];

                    // ArrayList.IndexOf compares with Equals, so value must be non-null and must
                    // hold the IDs as strings to match.
                    if (value.IndexOf(id) != -1)
                    {
                        idSelected[id] = true;
                        // When the state changes, SetItemChecked raises ItemCheck, whose handler
                        // stores the same flag and redraws the map.
                        checkedListBoxUser.SetItemChecked(i, true);
                    }
                    else
                    {
                        idSelected[id] = false;
                        checkedListBoxUser.SetItemChecked(i, false);
                    }
                }
            }
        }

        /// <summary>
        /// Checked flag per user ID, all false at first; it is passed by ref to SelectCellAndID, so
        /// Map may replace the instance this field refers to.
        /// </summary>
        private Dictionary<string, bool> idSelected = new Dictionary<string, bool>();
        /// <summary>
        /// Maps each list string back to its user ID, so each string from Mail.NameAddr must be
        /// unique.
        /// </summary>
        private Dictionary<string, string> nameAddrID = new Dictionary<string, string>();

        private Map mapSelection;
        private DataTable dataTable;

        private float currentX;
        private float currentY;
        private float mouseDownX;
        private float mouseDownY;
        private bool movesEnabled;

        /// <summary>
        /// Example: a press at (100,100) and release at (103,98) is a click, but a release at
        /// (106,100) is a pan.
        /// </summary>
        private const float TOLERANCE_INTERVAL = 5;

        public UserMultiSelectForm(DataTable dataTable)
        {
            InitializeComponent();
            pictureBoxMapSelection.MouseWheel += pictureBoxMapSelection_MouseWheel;

            this.dataTable = dataTable;
            mapSelection = new Map(pictureBoxMapSelection, dataTable);
            // SetFloorItems reads the dataTable field, so it must follow the assignment above.
            this.SetFloorItems(comboBoxFloor.Items);

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string userName = dataTable.Rows[i]["Name"].ToString();
                string userID = dataTable.Rows[i]["ID"].ToString();
                string nameAddr = Mail.NameAddr(userName, userID);
                checkedListBoxUser.Items.Add(nameAddr);
                nameAddrID[nameAddr] = userID;
                idSelected[userID] = false;
            }
        }

        private void pictureBoxMapSelection_Paint(object sender, PaintEventArgs e)
        {
            mapSelection.Paint(e);
        }

        private void UserMultiSelectForm_Load(object sender, EventArgs e)
        {
            // Rows.Find needs a primary key on the table and a row for the logged-in user;
            // otherwise this line or the next one throws.
            DataRow drLogin = dataTable.Rows.Find(Settings.Instance.UserID);

            mapSelection.CurrentFloor = drLogin["Floor"].ToString();
            comboBoxFloor.Text = drLogin["Floor"].ToString();
            mapSelection.CurrentID = Settings.Instance.UserID;
            mapSelection.RotationIndex = Settings.Instance.RotationIndex;
            mapSelection.RefreshMap(false);

            mapSelection.Scale = 36.0f;
            // Scale is set first because this divides by it; for example, width 530 and cell X 3
            // give 265 / 36 − 4 ≈ 3.36, and because Width / 2 is integer division, a width of 531
            // also gives 265.
            mapSelection.BaseX = (pictureBoxMapSelection.Width / 2) / mapSelection.Scale
                                - (mapSelection.GetCellX(Settings.Instance.UserID) + 1);
            mapSelection.BaseY = (pictureBoxMapSelection.Height / 2) / mapSelection.Scale
                                - (mapSelection.GetCellY(Settings.Instance.UserID) + 1);

            mapSelection.CellSelect(Settings.Instance.UserID);
            mapSelection.DrawSelection(idSelected);
        }

        private void pictureBoxMapSelection_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus lets the picture box receive wheel events, which go to the focused control.
            pictureBoxMapSelection.Focus();

            if (e.Button == MouseButtons.Left
                || e.Button == MouseButtons.Middle)
            {
                movesEnabled = true;

                currentX = e.X;
                currentY = e.Y;
                mouseDownX = e.X;
                mouseDownY = e.Y;
            }
        }

        private void pictureBoxMapSelection_MouseMove(object sender, MouseEventArgs e)
        {
            if (movesEnabled)
            {
                // The delta is measured from the previous event, not from the press: moving
                // 100→110→115 calls Move(10) then Move(5).
                mapSelection.Move(e.X - currentX, e.Y - currentY);
                mapSelection.DrawSelection(idSelected);

                currentX = e.X;
                currentY = e.Y;
            }
        }

        private void pictureBoxMapSelection_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left
                || e.Button == MouseButtons.Middle)
            {
                // Both tests below use the press point, so a drag that ends back near its start
                // still counts as a click.
                movesEnabled = false;

                // 最小値「TOLERANCE_INTERVAL」以上動いていたら選択処理にはいらない
                if (Math.Abs(e.X - mouseDownX) < TOLERANCE_INTERVAL
                    && Math.Abs(e.Y - mouseDownY) < TOLERANCE_INTERVAL)
                {
                    mapSelection.SelectCellAndID(e.X, e.Y, ModifierKeys, ref idSelected);

                    // The list is re-synced from idSelected after Map changes it; each changed
                    // item raises ItemCheck, and one final redraw follows.
                    for (int i = 0; i < checkedListBoxUser.Items.Count; i++)
                    {
                        string id = nameAddrID[checkedListBoxUser.Items[i].ToString()];
                        checkedListBoxUser.SetItemChecked(i, idSelected[id]);
                    }

                    mapSelection.DrawSelection(idSelected);
                }
            }
        }

        private void pictureBoxMapSelection_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!Settings.Instance.ViewFixed)
            {
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // A positive Delta scales up and a zero or negative one scales down, with the
                    // pointer position passed along; Control picks the Inch variants.
                    if (e.Delta > 0)
                    {
                        mapSelection.InchScaleUp(e.X, e.Y);
                    }
                    else
                    {
                        mapSelection.InchScaleDown(e.X, e.Y);
                    }
                }
                else
                {
                    if (e.Delta > 0)
                    {
                        mapSelection.ScaleUp(e.X, e.Y);
                    }
                    else
                    {
                        mapSelection.ScaleDown(e.X, e.Y);
                    }
                }
                mapSelection.DrawSelection(idSelected);
            }
        }

        private void pictureBoxMapSelection_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged can fire inside InitializeComponent, before the constructor creates
            // mapSelection; a minimized form or a zero-sized box is skipped as well.
            if (WindowState != FormWindowState.Minimized
                && mapSelection != null
                && pictureBoxMapSelection.Width > 0
                && pictureBoxMapSelection.Height > 0)
            {
                mapSelection.SizeChangeNoImage();
                mapSelection.DrawSelection(idSelected);
            }
        }

        private void SetFloorItems(ComboBox.ObjectCollection items)
        {
            items.Clear();
            // The empty entry stays first because the combo is sorted; for example, floors 2F,
            // blank, 1F, 2F give "", 1F, 2F.
            items.Add("");
            foreach (DataRow dr in dataTable.Rows)
            {
                string floor = dr["Floor"].ToString();
                if (floor != "" && !items.Contains(floor))
                {
                    items.Add(floor);
                }
            }
        }

        private void comboBoxFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only while the combo has focus, so setting its Text from code while it is
            // unfocused does not refresh the map.
            if (comboBoxFloor.Focused)
            {
                mapSelection.CurrentFloor = comboBoxFloor.Text;
                mapSelection.RefreshMap(true);

                string id;
                mapSelection.InitializeCellSelect(Settings.Instance.UserID, out id);

                // 誤差修正
                mapSelection.LostCorrection();

                mapSelection.DrawSelection(idSelected);
            }
        }

        private void checkedListBoxUser_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the item's state updates, so NewValue, not GetItemChecked,
            // gives the state being set.
            idSelected[nameAddrID[checkedListBoxUser.Items[e.Index].ToString()]]
                = e.NewValue == CheckState.Checked;
            mapSelection.DrawSelection(idSelected);
        }
    }
}
