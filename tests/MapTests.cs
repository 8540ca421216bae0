using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// The floor map on a picture box, over a table like the main window's.
    /// </summary>
    public class MapTests
    {
        static DataTable Table(params string[][] members)
        {
            DataTable table = TestHelper.NewTable();
            foreach (string[] m in members)
            {
                table.Rows.Add(m[0], m[0], "", "", "", "", "", "", "", "", "", m[1]);
            }
            return table;
        }

        static string[] MapLines(Map map)
        {
            return TestHelper.ReadLines(map.GetMapFileFullName());
        }

        /// <summary>The pixel at the middle of a cell at scale 36, with the view's offset in cells.</summary>
        static float Pixel(int index, float offset = 0)
        {
            return 36 * (index + offset) + 18;
        }

        [Fact]
        public void TilesArePlacedDraggedRotatedAndSplitByFloor()
        {
            TestHelper.Setup();
            var pictureBox = new PictureBox { Width = 600, Height = 400 };
            DataTable table = Table(new[] { "hanako", "2F" }, new[] { "jiro", "2F" }, new[] { "saburo", "3F" });
            var map = new Map(pictureBox, table);
            map.RefreshMap(false);
            Assert.Equal(new[] { "hanako,0,0", "jiro,2,0", "saburo,4,0" }, MapLines(map));

            // Before any tile is current, a pan that leaves no tile on screen keeps the view, and
            // a Shift-click selects like a plain click, here and in the recipients' map.
            map.Move(-6000, 0);
            map.Move(6000, 0);
            map.SelectCell(Pixel(0), Pixel(0), Keys.Shift);
            Assert.True(map.CellSelected("hanako"));
            var selectionMap = new Map(pictureBox, table) { CurrentID = TestHelper.OWN_ID };
            selectionMap.RefreshMap(false);
            var idSelected = table.Rows.Cast<DataRow>().ToDictionary(r => r["ID"].ToString(), r => false);
            selectionMap.SelectCellAndID(Pixel(0), Pixel(0), Keys.Shift, ref idSelected);
            Assert.True(idSelected["hanako"]);

            // Dropped on free cells the selected tile moves and is saved.
            map.CellMove("hanako", Pixel(0), Pixel(3));
            Assert.Equal("hanako,0,3", MapLines(map)[0]);
            // Dropped onto jiro's tile it is refused.
            map.CellMove("hanako", Pixel(2), Pixel(0));
            Assert.Equal("hanako,0,3", MapLines(map)[0]);

            // After a left turn the view moves but Map.txt keeps unrotated coordinates.
            map.LeftRotation(300, 200);
            Assert.Equal(3, map.GetCellX("hanako"));
            Assert.Equal(0, map.GetCellY("hanako"));
            map.CellMove("hanako", Pixel(map.GetCellX("hanako") + 2, map.BaseX), Pixel(map.GetCellY("hanako"), map.BaseY));
            Assert.Equal(new[] { "hanako,0,5", "jiro,2,0", "saburo,4,0" }, MapLines(map));

            // A floor has its own file and shows only its members.
            map.CurrentFloor = "3F";
            map.RefreshFileInfo();
            map.RefreshMap(true);
            Assert.Equal(Path.Combine(Map.GetMapDirectory(), "3F.txt"), map.GetMapFileFullName());
            Assert.Equal(new[] { "saburo" }, MapLines(map).Select(l => l.Split(',')[0]));
            map.GetID(Pixel(map.GetCellX("saburo"), map.BaseX), Pixel(map.GetCellY("saburo"), map.BaseY) - 10, out string id, out ItemType itemType);
            Assert.Equal("saburo", id);
            Assert.Equal(ItemType.Name, itemType);
        }
    }
}
