/*
 * Keeps a grid of tiles, each 2 by 2 cells, one for each DataTable row on the shown floor, and
 * draws them into a PictureBox over an optional background picture. Tile positions live in three
 * dictionaries keyed by row ID. RefreshMap fills them from a comma-separated Shift_JIS text file
 * with one "id,x,y" line per tile, stored in the unrotated orientation, then places any rows that
 * have no entry. Insert and CellMove write the whole floor back through WriteMap. baseX, baseY and
 * scale turn cell indices into pixels as (cell + base) * scale, and the move, zoom, rotate,
 * centering and hit-test methods all read or adjust these three values. Drawing uses two bitmaps:
 * SizeChange renders the background into bmpBack, the Draw methods render tiles into bmp, and
 * Paint stacks the two onto the control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ImaDokoBoard
{
	class Map
	{
		//定数
		private const string MAP_FILE_NAME = "Map.txt";
		/// <summary>
		/// Subfolder of the common folder that holds one "&lt;floor&gt;.txt" file per floor; when
		/// no floor is chosen, Map.txt in the common folder itself is used instead.
		/// </summary>
		private const string MAP_FOLDER_NAME = "Map";
		/// <summary>
		/// The same separator splits lines on read and joins them on write, so changing it changes
		/// the format expected of existing map files.
		/// </summary>
		private const string SEPARATOR = ",";
		private const float SCALE_CHANGE_SCALE = 1.5f;	//拡大縮小の倍率
		/// <summary>
		/// ScaleUp and ScaleDown apply this limit and MAX_SCALE only when a step would cross them;
		/// a scale already outside the range, reached through the 1-pixel steps or OptimizeView, is
		/// kept.
		/// </summary>
		private const float MIN_SCALE = 16f;	//マップサイズの最小値
		private const float MAX_SCALE = 81f;	//マップサイズの最大値
		/// <summary>
		/// The 1-pixel zoom steps and OptimizeView clamp to this wider range instead.
		/// </summary>
		private const float EXTENDED_MIN_SCALE = 2f;	//拡張マップサイズの最小値
		private const float EXTENDED_MAX_SCALE = 1000f;	//拡張マップサイズの最大値
		private const float OPTIMAL_MARGIN = 18f;	//表示の最適化の際の余白
		//メンバ変数
		private PictureBox pictureBox;
		/// <summary>
		/// Rows are read by the columns ID, Floor, Name, Dest, Back and Memo, and RefreshMap looks
		/// rows up with Rows.Find, which needs a primary key on the table.
		/// </summary>
		private DataTable dataTable;
		/// <summary>
		/// A key in cellSelected marks an ID as placed; RefreshMap and Insert always add all three
		/// entries for an ID together, so the three dictionaries share one key set.
		/// </summary>
		private Dictionary<string, int> cellX = new Dictionary<string, int>();	//ID、セルのX位置
		private Dictionary<string, int> cellY = new Dictionary<string, int>();	//ID、セルのY位置
		private Dictionary<string, bool> cellSelected = new Dictionary<string, bool>();	//ID、セルがマウスカーソルで選択されていることを示すフラグ
		private string currentID;		//カーソルを合わせている個人、組織のID
		private string currentFloor = "";	//現在表示中の階(空白の場合は全階)
		private int rotationIndex;		//左回転するごとに+1(右回転なら3)、表示上の東西南北の向き
		/// <summary>
		/// Offset in cells added to every cell index before multiplying by scale: a tile at column
		/// c is drawn at pixel (c + baseX) * scale, and dragging or zooming leaves fractional
		/// values here.
		/// </summary>
		private float baseX;			//左端から何列目までが画面上にあるか
		private float baseY;			//上端から何行目までが画面上にあるか
		/// <summary>
		/// Pixels per cell; every tile is drawn 2 * scale pixels square.
		/// </summary>
		private float scale = 36f;		//1マスのピクセル数。デフォルトサイズは36
		private bool showName = true;	//名前の表示
		private bool showStatus = true;	//ステータスの表示
		private bool showSeparator = true;	//区切り線の表示
		private bool fillByStatusColor = true;	//ステータスで色を変える
		private FileInfo fileInfoMap;	//Map.txtのFileInfo
		/// <summary>
		/// Starts at MinValue so that the first RefreshMap always reads the file.
		/// </summary>
		private DateTime mapLastWriteTime = DateTime.MinValue;	//Map.txtの最終更新時間
		/// <summary>
		/// Kept open between SizeChange calls; each rebuild of bmpBack disposes it and creates a
		/// new one on the new bitmap.
		/// </summary>
		private Graphics backGraphic;	//背景画像の描画対象
		/// <summary>
		/// Tile layer; DrawMap clears it to transparent so that bmpBack shows through in Paint.
		/// </summary>
		private Bitmap bmp = new Bitmap(1, 1);	//描画対象
		/// <summary>
		/// Background layer; only SizeChange redraws it, and it stays 1 by 1 until SizeChange first
		/// runs.
		/// </summary>
		private Bitmap bmpBack = new Bitmap(1, 1);	//背景画像

		//コンストラクタ
		public Map(PictureBox pictureBox, DataTable dataTable)
		{
			this.pictureBox = pictureBox;
			this.dataTable = dataTable;
			bmp = new Bitmap(pictureBox.Width, pictureBox.Height);
			// fileInfoMap is bound to the path for the floor current at this moment; after
			// CurrentFloor changes, RefreshFileInfo re-points it so the timestamp check in
			// RefreshMap watches the new file.
			fileInfoMap = new FileInfo(GetMapFileFullName());
		}

		//プロパティ
		/// <summary>現在表示中の階</summary>
		public String CurrentFloor
		{
			get
			{
				return currentFloor;
			}
			set
			{
				// Only the field changes here; the cell dictionaries keep the previous floor's
				// tiles until RefreshMap reloads them.
				currentFloor = value;
			}
		}

		/// <summary>カーソルを合わせている個人、組織のID</summary>
		public String CurrentID
		{
			get
			{
				return currentID;
			}
			set
			{
				currentID = value;
				// Setting an ID marks its tile selected but never clears other tiles; an ID with
				// no tile only updates currentID.
				if (cellSelected.ContainsKey(this.currentID) && currentID != "")
				{
					cellSelected[this.currentID] = true;
				}
			}
		}

		/// <summary>表示上の東西南北の向き</summary>
		public int RotationIndex
		{
			get
			{
				return rotationIndex;
			}
			set
			{
				// Setting this only changes how RefreshMap and WriteMap translate file
				// coordinates; unlike LeftRotation and RightRotation, it does not turn the cells
				// already in memory.
				rotationIndex = value;
			}
		}

		/// <summary>マップサイズ</summary>
		public float Scale
		{
			get
			{
				return scale;
			}
			set
			{
				// Unlike ChangeScale, this neither clamps nor adjusts baseX and baseY, so the view
				// grows or shrinks around the top-left pixel.
				scale = value;
			}
		}

		/// <summary>x軸方向の移動量</summary>
		public float BaseX
		{
			get
			{
				return baseX;
			}
			set
			{
				baseX = value;
			}
		}

		/// <summary>y軸方向の移動量</summary>
		public float BaseY
		{
			get
			{
				return baseY;
			}
			set
			{
				baseY = value;
			}
		}

		/// <summary>指定したIDを持つセルのx軸方向の位置</summary>
		public int GetCellX(string id)
		{
			if (cellX.ContainsKey(id))
			{
				return cellX[id];
			}
			else
			{
				// An ID with no tile also gives 0, the same result as a tile that really sits at
				// column 0.
				return 0;
			}
		}

		/// <summary>指定したIDを持つセルのy軸方向の位置</summary>
		public int GetCellY(string id)
		{
			if (cellY.ContainsKey(id))
			{
				return cellY[id];
			}
			else
			{
				return 0;
			}
		}

		/// <summary>名前の表示</summary>
		public bool ShowName
		{
			get
			{
				return showName;
			}
			set
			{
				showName = value;
			}
		}

		/// <summary>ステータスの表示</summary>
		public bool ShowStatus
		{
			get
			{
				return showStatus;
			}
			set
			{
				showStatus = value;
			}
		}

		/// <summary>区切り線の表示</summary>
		public bool ShowSeparator
		{
			get
			{
				return showSeparator;
			}
			set
			{
				showSeparator = value;
			}
		}

		/// <summary>ステータスで色を変える</summary>
		public bool FillByStatusColor
		{
			get
			{
				return fillByStatusColor;
			}
			set
			{
				fillByStatusColor = value;
			}
		}

		//メソッド

		//ファイル関連
		public void RefreshFileInfo()
		{
			// Re-points the timestamp watch at the file for the current floor.
			fileInfoMap = new FileInfo(GetMapFileFullName());
		}

		public String GetMapFileFullName()
		{
			// A null or empty floor selects the all-floors file; any other floor maps to
			// "<floor>.txt" inside the Map subfolder.
			if (currentFloor == null || currentFloor == "")
			{
				return Path.Combine(Settings.Instance.CommonFolder, MAP_FILE_NAME);
			}
			else
			{
				return Path.Combine(GetMapDirectory(), currentFloor + ".txt");
			}
		}

		public static string GetMapDirectory()
		{
			return Path.Combine(Settings.Instance.CommonFolder, MAP_FOLDER_NAME);
		}

		/// <summary>マップ格納用ディレクトリを作成する</summary>
		public static void CreatMap()
		{
			//フォルダーがなければ作成する
			if (!Directory.Exists(GetMapDirectory()))
			{
				Directory.CreateDirectory(GetMapDirectory());
			}
		}

		//内部処理
		/// <summary>指定した行が現在の階であるかを判定する</summary>
		private bool IsCurrentFloor(DataRow row)
		{
			// An empty floor means every floor is shown, so every row passes.
			return (currentFloor == "" || row["Floor"].ToString() == currentFloor);
		}

		/// <summary>ピクチャーボックスのサイズに合うように背景をリセットする</summary>
		public void SizeChangeNoImage()
		{
			// Rebuilds only the tile layer at the new control size; bmpBack and its background are
			// left as they were.
			bmp.Dispose();
			bmp = new Bitmap(pictureBox.Width, pictureBox.Height);
		}

		/// <summary>ピクチャーボックスのサイズに合うように図形をリセットする</summary>
		public void SizeChange()
		{
			// Rebuilds both layers at the control size and redraws the background from the
			// settings; if the file setting is empty, the file is not an image, or the file does
			// not exist, the background is plain white.
			bmp.Dispose();
			bmp = new Bitmap(pictureBox.Width, pictureBox.Height);
			
			bmpBack.Dispose();
			bmpBack = new Bitmap(pictureBox.Width, pictureBox.Height);
			if (backGraphic != null)
			{
				backGraphic.Dispose();
			}
			backGraphic = Graphics.FromImage(bmpBack);
			if (Settings.Instance.BackImageFile != "")
			{
				if (FileUtility.IsImageFile(Settings.Instance.BackImageFile))
				{
					if (System.IO.File.Exists(Settings.Instance.BackImageFile))
					{
						// The image is released after it is drawn, so the file is not kept open.
						Image img = Image.FromFile(Settings.Instance.BackImageFile);
						float width;
						float height;
						switch (Settings.Instance.BackImageLayout)
						{
							case BackImageLayout.Zoom:
								// Zoom fills the whole control and crops the side that is too
								// long. The test is true when the image is relatively wider than
								// the control. Example: a 1600x900 image in an 800x600 box gives
								// 960000 > 720000, so the source width becomes 900*800/600 = 1200,
								// taken from x 200 so the crop stays centered.
								if (pictureBox.Height * img.Width > pictureBox.Width * img.Height)
								{
									// The product and division are done in integers before the
									// result becomes a float.
									width = img.Height * pictureBox.Width / pictureBox.Height;
									backGraphic.DrawImage(img, backGraphic.VisibleClipBounds, new RectangleF((img.Width - width) / 2f, 0, width, img.Height), GraphicsUnit.Pixel);
								}
								else
								{
									height = img.Width * pictureBox.Height / pictureBox.Width;
									backGraphic.DrawImage(img, backGraphic.VisibleClipBounds, new RectangleF(0, (img.Height - height) / 2f, img.Width, height), GraphicsUnit.Pixel);
								}
								break;
							case BackImageLayout.Stretch:
								// Stretch ignores the aspect ratio and maps the whole image onto
								// the control.
								backGraphic.DrawImage(img, 0, 0, pictureBox.Width, pictureBox.Height);
								break;
							case BackImageLayout.Tile:
								// The brush repeats the image from the origin across the whole
								// visible area.
								TextureBrush imgBrush = new TextureBrush(img);
								backGraphic.FillRectangle(imgBrush, backGraphic.VisibleClipBounds);
								imgBrush.Dispose();
								break;
							case BackImageLayout.Center:
								// Center draws the image at its own size; an image larger than the
								// control gets negative offsets and is clipped evenly on both
								// sides.
								backGraphic.DrawImage(img, (pictureBox.Width - img.Width) / 2, (pictureBox.Height - img.Height) / 2, img.Width, img.Height);
								break;
							default:
								backGraphic.Clear(Color.White);
								break;
						}
						img.Dispose();
					}
					else
					{
						backGraphic.Clear(Color.White);
					}
				}
				else
				{
					backGraphic.Clear(Color.White);
				}
			}
			else
			{
				backGraphic.Clear(Color.White);
			}
		}

		/// <summary>画像を描画する</summary>
		public void Paint(PaintEventArgs e)
		{
			// Background first, tiles on top.
			e.Graphics.DrawImage(bmpBack, 0, 0);
			e.Graphics.DrawImage(bmp, 0, 0);
		}

		/// <summary>マップを印刷する</summary>
		public void Print(PrintPageEventArgs e)
		{
			//変更前のスケールを保存する
			float tmpScale = scale;

			//スケールを印刷サイズに合わせて変更
			if (pictureBox.Height * e.MarginBounds.Width > pictureBox.Width * e.MarginBounds.Height)
			{
				// The first test compares the control's aspect with the page margin box, and
				// inside each branch the control's orientation chooses which printable-area side
				// is divided by which control side; the factor multiplies the screen scale and is
				// truncated to whole pixels. Example: scale 36, printable width 800 and control
				// height 600 in the first inner branch gives (int)(36 * 800 / 600) = 48. baseX and
				// baseY stay as they are, and scale is restored after DrawMap so the screen view
				// does not change.
				if (pictureBox.Width > pictureBox.Height)
				{
					scale = (int)(scale * e.PageSettings.PrintableArea.Width / pictureBox.Height);
				}
				else
				{
					scale = (int)(scale * e.PageSettings.PrintableArea.Height / pictureBox.Height);
				}
			}
			else
			{
				if (pictureBox.Width > pictureBox.Height)
				{
					scale = (int)(scale * e.PageSettings.PrintableArea.Height / pictureBox.Width);
				}
				else
				{
					scale = (int)(scale * e.PageSettings.PrintableArea.Width / pictureBox.Width);
				}
			}

			//変更したスケールで印刷する
			DrawMap(e.Graphics, Settings.Instance.MapType, null);

			//変更したスケールを戻す
			scale = tmpScale;
		}

		/// <summary>画面上のx座標値を該当するセルのx配列指数に変換する</summary>
		public int XToIndexX(float x)
		{
			// Converts pixels to cells, subtracts the offset, and takes the ceiling minus one, so
			// a pixel exactly on a cell border belongs to the cell on its left. Example: scale 36,
			// baseX 0: x 40 gives ceil(1.11) - 1 = 1, x 36 gives 0, and x 0 gives -1.
			return (int)Math.Ceiling(x / scale - baseX) - 1;
		}

		/// <summary>画面上のy座標値を該当するセルのy配列指数に変換する</summary>
		public int YToIndexY(float y)
		{
			return (int)Math.Ceiling(y / scale - baseY) - 1;
		}

		/// <summary>マップを最新の状態に更新する</summary>
		public void RefreshMap(bool isMustRead)
		{
			// Without the common folder there is nothing to read or create, and the placement pass
			// below is skipped too.
			if (!Directory.Exists(Settings.Instance.CommonFolder))
			{
				return;
			}

			fileInfoMap.Refresh();
			// The file is read only when it is newer than the last read, or when the caller forces
			// a read.
			if (fileInfoMap.LastWriteTime > mapLastWriteTime || isMustRead)
			{
				// The timestamp is taken before the open, so if the stream cannot be obtained, the
				// same file version is not retried unless forced.
				mapLastWriteTime = fileInfoMap.LastWriteTime;
				// OpenOrCreate makes an empty file when none exists, which then reads as a map
				// with no tiles.
				FileStream fs = FileUtility.GetFileStream(GetMapFileFullName(), FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
				if (fs == null)
				{
					return;
				}
				using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
				{
					// Fresh dictionaries drop every earlier position and selection flag, including
					// those of the floor shown before.
					cellX = new Dictionary<string, int>();
					cellY = new Dictionary<string, int>();
					cellSelected = new Dictionary<string, bool>();
					string line = "";
					while ((line = sr.ReadLine()) != null)
					{
						if (line != "")
						{
							// Each line must hold at least an ID and two integers; a missing field
							// or non-numeric value throws from the indexing or int.Parse.
							string[] buffer = line.Split(SEPARATOR.ToCharArray());
							string id = buffer[0];
							// IDs not in the table, or on another floor, are skipped; WriteMap
							// writes only table rows, so such lines are gone after the next save.
							if (dataTable.Rows.Find(id) != null)
							{
								if (currentFloor == "" || dataTable.Rows.Find(id)["Floor"].ToString() == currentFloor)
								{
									int cX = int.Parse(buffer[1]);
									int cY = int.Parse(buffer[2]);
									// File coordinates are in orientation 0 and are turned into
									// the current one, matching repeated LeftRotation steps.
									// Example: file (3,1) at rotationIndex 1 becomes (1,-3).
									switch (rotationIndex)
									{
										case 0:
											cellX[id] = cX;
											cellY[id] = cY;
											break;
										case 1:
											cellX[id] = cY;
											cellY[id] = -cX;
											break;
										case 2:
											cellX[id] = -cX;
											cellY[id] = -cY;
											break;
										case 3:
											cellX[id] = -cY;
											cellY[id] = cX;
											break;
									}
									cellSelected[id] = false;
								}
							}
						}
					}
				}
			}

			//未配置の行がある場合、新しい箇所に配置する
			foreach (DataRow row in dataTable.Rows)
			{
				// This pass runs even when the file was not re-read: every current-floor row with
				// no cellSelected entry is placed by Insert, which searches from (0,0) and saves
				// the file.
				if (IsCurrentFloor(row))
				{
					string id = row["ID"].ToString();
					if (!cellSelected.ContainsKey(id))
					{
						Insert(0, 0, id);
					}
				}
			}
		}
		/// <summary>マップを書き込む</summary>
		private void WriteMap()
		{
			// Only rows on the current floor are written, in table order, to the current floor's
			// file; with no floor chosen, all rows go to Map.txt.
			string path = GetMapFileFullName();

			StringBuilder sb = new StringBuilder();
			foreach (DataRow row in dataTable.Rows)
			{
				if (IsCurrentFloor(row))
				{
					string id = row["ID"].ToString();
					if (cellX.ContainsKey(id) && cellY.ContainsKey(id))
					{
						sb.Append(id + SEPARATOR);
						int cX = cellX[id];
						int cY = cellY[id];
						// Undoes the rotation applied on read so the file always stays in
						// orientation 0. Example: in memory (1,-3) at rotationIndex 1 is written
						// as 3,1.
						switch (rotationIndex)
						{
							case 0:
								sb.Append(cX.ToString() + SEPARATOR);
								sb.Append(cY.ToString() + "\n");
								break;
							case 1:
								sb.Append((-cY).ToString() + SEPARATOR);
								sb.Append(cX.ToString() + "\n");
								break;
							case 2:
								sb.Append((-cX).ToString() + SEPARATOR);
								sb.Append((-cY).ToString() + "\n");
								break;
							case 3:
								sb.Append(cY.ToString() + SEPARATOR);
								sb.Append((-cX).ToString() + "\n");
								break;
						}
					}
				}
			}
			// FileMode.Create truncates the old file; if no stream can be obtained, nothing is
			// written.
			FileStream fs = FileUtility.GetFileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
			if (fs == null)
			{
				return;
			}
			using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
			{
				sw.Write(sb);
			}
		}
		/// <summary>マップにセルを挿入する</summary>
		public void Insert(int indexX, int indexY, string insertKey)
		{
			// Searches for the first free tile position, starting at the given indices.
			bool result = true;
			foreach (string key in cellSelected.Keys)
			{
				// Tiles span two cells each way, so any existing origin within one cell of the
				// candidate in both directions would overlap it; origins two apart only touch.
				if (cellX[key] >= indexX - 1 && cellX[key] <= indexX + 1 && cellY[key] >= indexY - 1 && cellY[key] <= indexY + 1)
				{
					result = false;
					break;
				}
			}
			if(result)
			{
				cellX[insertKey] = indexX;
				cellY[insertKey] = indexY;
				cellSelected[insertKey] = false;
			}
			else if (indexX + 2 >= 16)
			{
				// The search steps two columns right, and once the next column would be 16 or
				// more, it restarts at column 0 two rows down. Example: from (0,0) with tiles at
				// (0,0) and (2,0), it tries (2,0) and settles at (4,0). WriteMap runs once for
				// each level of the recursion.
				Insert(0, indexY + 2, insertKey);
			}
			else
			{
				Insert(indexX + 2, indexY, insertKey);
			}
			WriteMap();
		}

		/// <summary>マップを上下左右に移動する</summary>
		public void Move(float dx, float dy)
		{
			// Drag distances arrive in pixels and are turned into cells before being added to the
			// offsets.
			baseX += dx / scale;
			baseY += dy / scale;
			LostCorrection();
		}

		/// <summary>マップのサイズを変更する</summary>
		public void ChangeScale(float afterScale, float x, float y)
		{
			// Keeps the cell under pixel (x, y) fixed while the scale changes, because
			// x/afterScale - newBaseX equals x/scale - baseX. Example: scale 36 to 54, x 108,
			// baseX 0: the offset becomes -(0.5) * 108 / 54 = -1, and cell 3 stays under the
			// cursor.
			baseX -= (afterScale / scale - 1) * x / afterScale;
			baseY -= (afterScale / scale - 1) * y / afterScale;
			scale = afterScale;
			LostCorrection();
		}
		/// <summary>マップのサイズを拡大する</summary>
		public void ScaleUp(float x, float y)
		{
			// Steps of 1.5 are floored: 36 gives 54, then 81, and 81 stays at 81 because 121 is
			// over the limit and Max keeps the current value. A scale of 100 reached by 1-pixel
			// steps also stays at 100.
			float afterScale = (float)Math.Floor(scale * SCALE_CHANGE_SCALE);
			if (afterScale > MAX_SCALE)
			{
				afterScale = Math.Max(MAX_SCALE, scale);
			}
			ChangeScale(afterScale, x, y);
		}
		/// <summary>マップのサイズを縮小する</summary>
		public void ScaleDown(float x, float y)
		{
			// Example: 36 gives 24, then 16, and 16 stays at 16 because floor(10.67) is below the
			// limit; a smaller scale reached by 1-pixel steps is kept.
			float afterScale = (float)Math.Floor(scale / SCALE_CHANGE_SCALE);
			if (afterScale < MIN_SCALE)
			{
				afterScale = Math.Min(MIN_SCALE, scale);
			}
			ChangeScale(afterScale, x, y);
		}

		/// <summary>マップのサイズを1px拡大する</summary>
		public void InchScaleUp(float x, float y)
		{
			float afterScale = scale + 1;
			if (afterScale > EXTENDED_MAX_SCALE)
			{
				afterScale = EXTENDED_MAX_SCALE;
			}
			ChangeScale(afterScale, x, y);
		}
		/// <summary>マップのサイズを1px縮小する</summary>
		public void InchScaleDown(float x, float y)
		{
			float afterScale = scale - 1;
			if (afterScale < EXTENDED_MIN_SCALE)
			{
				afterScale = EXTENDED_MIN_SCALE;
			}
			ChangeScale(afterScale, x, y);
		}

		/// <summary>マップを左に90度回転させる</summary>
		public void LeftRotation(float x, float y)
		{
			// Turns each current-floor origin as (x, y) to (y, -x), the same mapping RefreshMap
			// applies for one step of rotationIndex.
			foreach (DataRow row in dataTable.Rows)
			{
				if (IsCurrentFloor(row))
				{
					string key = row["ID"].ToString();
					if (cellX.ContainsKey(key) && cellY.ContainsKey(key))
					{
						int tmp_cellX = cellX[key];
						cellX[key] = cellY[key];
						cellY[key] = -tmp_cellX;
					}
				}
			}
			// Moves the offsets so the point under the cursor goes through the same mapping and
			// stays under the cursor. Example: scale 36, both offsets 0, cursor (72, 36) gives
			// point (2, 1); the offsets become 1 and 3, and (72, 36) now shows point (1, -2).
			float idX = x / scale - baseX;
			float idY = y / scale - baseY;
			baseX += idX - idY;
			baseY += idX + idY;

			// One left turn adds one step; the value stays in 0..3, which the switches in
			// RefreshMap and WriteMap expect.
			rotationIndex = (rotationIndex + 1) % 4;
			LostCorrection();
		}
		/// <summary>マップを右に90度回転させる</summary>
		public void RightRotation(float x, float y)
		{
			foreach (DataRow row in dataTable.Rows)
			{
				if (IsCurrentFloor(row))
				{
					string key = row["ID"].ToString();
					if (cellX.ContainsKey(key) && cellY.ContainsKey(key))
					{
						int tmp_cellX = cellX[key];
						// The inverse of a left turn: (x, y) becomes (-y, x).
						cellX[key] = -cellY[key];
						cellY[key] = tmp_cellX;
					}
				}
			}
			float idX = x / scale - baseX;
			float idY = y / scale - baseY;
			// The same cursor-anchoring rule as LeftRotation, using the inverse mapping.
			baseX += idX + idY;
			baseY += -idX + idY;

			// Adding 3 modulo 4 steps back by one without going negative.
			rotationIndex = (rotationIndex + 3) % 4;
			LostCorrection();
		}

		/// <summary>指定位置に該当するIDとItemTypeを取得する</summary>
		public void GetID(float x, float y, out string id, out ItemType itemType)
		{
			// Finds the first current-floor tile under the pixel and tells which text band was
			// hit; a miss gives a null ID and ItemType.None.
			int indexX = XToIndexX(x);
			int indexY = YToIndexY(y);
			foreach (DataRow row in dataTable.Rows)
			{
				if (IsCurrentFloor(row))
				{
					id = row["ID"].ToString();
					if (cellX.ContainsKey(id) && cellY.ContainsKey(id))
					{
						// A tile covers its origin cell and the next one on each axis, so either
						// index counts as a hit.
						if (indexX == cellX[id] || indexX == cellX[id] + 1)
						{
							if (indexY == cellY[id] || indexY == cellY[id] + 1)
							{
								// idY is the offset inside the tile, measured in cells. Below 0.5
								// is the name band. Below 1.5 is the destination band. Anything
								// lower on the tile is the return-time band.
								float idY = y / scale - baseY - cellY[id];
								if (idY < 0.5f)
								{
									itemType = ItemType.Name;
								}
								else if (idY < 1.5f)
								{
									itemType = ItemType.Dest;
								}
								else
								{
									itemType = ItemType.Back;
								}
								return;
							}
						}
					}
				}
			}
			id = null;
			itemType = ItemType.None;
		}

		/// <summary>指定した座標にあるセル、IDを選択する</summary>
		public void SelectCellAndID(float x, float y, Keys keys, ref Dictionary<string, bool> idSelected)
		{
			// A Ctrl-click toggles the tile's entry in idSelected and adds it to the highlight. A
			// Shift-click adds a rectangle of tiles. A plain click clears the highlight and
			// toggles just this tile. idSelected is read with the indexer, so it needs an entry
			// for every placed ID on the floor.
			int indexX = XToIndexX(x);
			int indexY = YToIndexY(y);
			foreach (DataRow row in dataTable.Rows)
			{
				if (IsCurrentFloor(row))
				{
					string rowID = row["ID"].ToString();
					if (cellX.ContainsKey(rowID) && cellY.ContainsKey(rowID) && cellSelected.ContainsKey(rowID))
					{
						if (indexX == cellX[rowID] || indexX == cellX[rowID] + 1)
						{
							if (indexY == cellY[rowID] || indexY == cellY[rowID] + 1)
							{
								if ((keys & Keys.Control) == Keys.Control)
								{
									idSelected[rowID] = !idSelected[rowID];
									cellSelected[rowID] = true;
								}
								else if ((keys & Keys.Shift) == Keys.Shift && currentID != null && cellX.ContainsKey(currentID) && cellY.ContainsKey(currentID))
								{
									int maxX;
									int minX;
									// Range selection spans from the tile currentID points to up
									// to the clicked tile. Without a current tile on this map, the
									// Shift-click selects like a plain click.
									if (indexX > cellX[currentID])
									{
										maxX = cellX[rowID];
										minX = cellX[currentID];
									}
									else
									{
										maxX = cellX[currentID];
										minX = cellX[rowID];
									}
									int maxY;
									int minY;
									if (indexY > cellY[currentID])
									{
										maxY = cellY[rowID];
										minY = cellY[currentID];
									}
									else
									{
										maxY = cellY[currentID];
										minY = cellY[rowID];
									}
									// Every placed tile on the floor whose origin lies inside the
									// box, edges included, is selected; nothing is deselected.
									// Example: currentID at (0,0) and a click on the tile at (4,2)
									// give X 0..4 and Y 0..2, so tiles at (2,0) and (2,2) join.
									foreach (DataRow r in dataTable.Rows)
									{
										if (IsCurrentFloor(r))
										{
											string key = r["ID"].ToString();
											if (cellSelected.ContainsKey(key) && cellX[key] >= minX && cellX[key] <= maxX && cellY[key] >= minY && cellY[key] <= maxY)
											{
												idSelected[key] = true;
												cellSelected[key] = true;
											}
										}
									}
								}
								else
								{
									// The highlight is cleared, but idSelected entries of other
									// tiles are left as they were.
									InitializeCellSelect();
									idSelected[rowID] = !idSelected[rowID];
									cellSelected[rowID] = true;
								}
								// The clicked tile becomes the anchor for the next Shift-click.
								currentID = rowID;
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>指定した座標にあるセルを選択する</summary>
		public void SelectCell(float x, float y, Keys keys)
		{
			// Same hit test and modifier rules as SelectCellAndID, but only the highlight flags
			// change.
			int indexX = XToIndexX(x);
			int indexY = YToIndexY(y);
			foreach (DataRow row in dataTable.Rows)
			{
				if (IsCurrentFloor(row))
				{
					string rowID = row["ID"].ToString();
					if (cellX.ContainsKey(rowID) && cellY.ContainsKey(rowID) && cellSelected.ContainsKey(rowID))
					{
						if (indexX == cellX[rowID] || indexX == cellX[rowID] + 1)
						{
							if (indexY == cellY[rowID] || indexY == cellY[rowID] + 1)
							{
								if ((keys & Keys.Control) == Keys.Control)
								{
									cellSelected[rowID] = true;
								}
								else if ((keys & Keys.Shift) == Keys.Shift && currentID != null && cellX.ContainsKey(currentID) && cellY.ContainsKey(currentID))
								{
									int maxX;
									int minX;
									if (indexX > cellX[currentID])
									{
										maxX = cellX[rowID];
										minX = cellX[currentID];
									}
									else
									{
										maxX = cellX[currentID];
										minX = cellX[rowID];
									}
									int maxY;
									int minY;
									if (indexY > cellY[currentID])
									{
										maxY = cellY[rowID];
										minY = cellY[currentID];
									}
									else
									{
										maxY = cellY[currentID];
										minY = cellY[rowID];
									}
									foreach (DataRow r in dataTable.Rows)
									{
										if (IsCurrentFloor(r))
										{
											string key = r["ID"].ToString();
											if (cellSelected.ContainsKey(key) && cellX[key] >= minX && cellX[key] <= maxX && cellY[key] >= minY && cellY[key] <= maxY)
											{
												cellSelected[key] = true;
											}
										}
									}
								}
								else
								{
									InitializeCellSelect();
									cellSelected[rowID] = true;
								}
								currentID = rowID;
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>指定したIDを持つ行のセル選択状態をONにする</summary>
		public void CellSelect(string id)
		{
			// Unplaced or empty IDs are ignored.
			if (cellSelected.ContainsKey(id) && id != "")
			{
				cellSelected[id] = true;
			}
		}

		/// <summary>セルの選択状態を全解除する</summary>
		public void InitializeCellSelect()
		{
			// Clears flags only for the current floor's rows; flags of tiles whose rows are
			// missing from the table are left unchanged.
			foreach (DataRow row in dataTable.Rows)
			{
				if(IsCurrentFloor(row))
				{
					string key = row["ID"].ToString();
					if (cellSelected.ContainsKey(key))
					{
						cellSelected[key] = false;
					}
				}
			}
		}

		/// <summary>指定したIDの行のセル選択状態をONにしたうえで、セルの選択状態を全解除する</summary>
		public void InitializeCellSelect(string selectID, out string selectedID)
		{
			// Leaves exactly one tile highlighted: selectID if it is placed on this floor,
			// otherwise the last other placed ID met in table order, which also becomes currentID.
			// With no placed tiles, selectedID stays empty.
			selectedID = "";
			bool isSelected = false;
			foreach (DataRow row in dataTable.Rows)
			{
				if (IsCurrentFloor(row))
				{
					string key = row["ID"].ToString();
					if (cellSelected.ContainsKey(key))
					{
						cellSelected[key] = (key == selectID);
						if (key == selectID)
						{
							cellSelected[key] = true;
							isSelected = true;
						}
						else
						{
							cellSelected[key] = false;
							selectedID = key;
						}
					}
				}
			}
			if (isSelected)
			{
				selectedID = selectID;
			}
			if (cellSelected.ContainsKey(selectedID))
			{
				cellSelected[selectedID] = true;
				currentID = selectedID;
			}
		}

		/// <summary>指定したIDの行のセル選択状態を取得する(選択状態ならtrue)</summary>
		public bool CellSelected(string id)
		{
			// Unplaced IDs report false instead of throwing.
			return cellSelected.ContainsKey(id) && cellSelected[id];
		}

		/// <summary>指定したIDを持つ行を基点に、選択したセルを指定位置まで移動する</summary>
		public void CellMove(string movingBaseID, float x, float y)
		{
			// Moves every highlighted tile by the same offset, the one that brings the anchor tile
			// movingBaseID onto the cell under (x, y).
			if (cellX.ContainsKey(movingBaseID) && cellY.ContainsKey(movingBaseID))
			{
				int indexX = XToIndexX(x);
				int indexY = YToIndexY(y);
				int oldX = cellX[movingBaseID];
				int oldY = cellY[movingBaseID];
				bool cellMovable = true;
				foreach (DataRow row1 in dataTable.Rows)
				{
					if (IsCurrentFloor(row1))
					{
						string id1 = row1["ID"].ToString();
						if (cellX.ContainsKey(id1) && cellY.ContainsKey(id1) && cellSelected.ContainsKey(id1) && !cellSelected[id1])
						{
							foreach (DataRow row2 in dataTable.Rows)
							{
								if (IsCurrentFloor(row2))
								{
									string id2 = row2["ID"].ToString();
									if (cellSelected[id2])
									{
										// Destination of each highlighted tile. Example: anchor at
										// (2,2) dropped on cell (6,3) moves a tile at (4,2) to
										// (8,3).
										int moveX = indexX + cellX[id2] - oldX;
										int moveY = indexY + cellY[id2] - oldY;
										// The move is refused if any tile that is not moving would
										// overlap a destination; highlighted tiles are not checked
										// against each other because they move together.
										if (cellX[id1] >= moveX - 1 && cellX[id1] <= moveX + 1 && cellY[id1] >= moveY - 1 && cellY[id1] <= moveY + 1)
										{
											cellMovable = false;
										}
									}
								}
							}
						}
					}
				}
				// On refusal nothing changes and the file is not written.
				if (cellMovable)
				{
					foreach (DataRow row in dataTable.Rows)
					{
						if(IsCurrentFloor(row))
						{
							string key = row["ID"].ToString();
							if (cellX.ContainsKey(key) && cellY.ContainsKey(key) && cellSelected.ContainsKey(key) && cellSelected[key])
							{
								int moveX = indexX + cellX[key] - oldX;
								int moveY = indexY + cellY[key] - oldY;
								cellX[key] = moveX;
								cellY[key] = moveY;
							}
						}
					}
					WriteMap();
				}
			}
		}

		/// <summary>画面上にセルが一つもない場合、現在のIDのセルを中心に表示する</summary>
		public void LostCorrection()
		{
			// Leaves the view alone as long as at least one tile origin lies within the bitmap, in
			// cells; only the top-left corner is tested, so a tile that shows only its right half
			// does not count.
			foreach (DataRow row in dataTable.Rows)
			{
				if(IsCurrentFloor(row))
				{
					string key = row["ID"].ToString();
					if (cellX.ContainsKey(key) && cellY.ContainsKey(key))
					{
						if (cellX[key] + baseX >= 0 && cellX[key] + baseX <= bmp.Width / scale && cellY[key] + baseY >= 0 && cellY[key] + baseY <= bmp.Height / scale)
						{
							return;
						}
					}
				}
			}
			if (currentID != null && cellX.ContainsKey(currentID) && cellY.ContainsKey(currentID))
			{
				// Centers currentID's tile; the +1 aims at the middle of the two-cell tile.
				// Example: width 720, scale 36 gives 360 / 36 = 10, so a tile at column 4 gets
				// baseX 5 and is drawn from 324 to 396 pixels.
				baseX = bmp.Width / 2 / scale - (cellX[currentID] + 1);
				baseY = bmp.Height / 2 / scale - (cellY[currentID] + 1);
			}
		}

		/// <summary>指定したIDを持つ行のセルを中心に表示する</summary>
		public void Centering(String id)
		{
			// Uses the same centering rule as LostCorrection; an unplaced ID leaves the view
			// unchanged.
			if (cellX.ContainsKey(id) && cellY.ContainsKey(id))
			{
				baseX = bmp.Width / 2 / scale - (cellX[id] + 1);
				baseY = bmp.Height / 2 / scale - (cellY[id] + 1);
			}
		}

		/// <summary>全体の表示を最適化する</summary>
		public void OptimizeView()
		{
			// Finds the bounding box of tile origins on the current floor.
			PointF max = new PointF(float.MinValue, float.MinValue);
			PointF min = new PointF(float.MaxValue, float.MaxValue);
			foreach (DataRow row in dataTable.Rows)
			{
				if(IsCurrentFloor(row))
				{
					string key = row["ID"].ToString();
					if (cellX.ContainsKey(key) && cellY.ContainsKey(key))
					{
						if (cellX[key] > max.X)
						{
							max.X = cellX[key];
						}
						if (cellX[key] < min.X)
						{
							min.X = cellX[key];
						}
						if (cellY[key] > max.Y)
						{
							max.Y = cellY[key];
						}
						if (cellY[key] < min.Y)
						{
							min.Y = cellY[key];
						}
					}
				}
			}

			// The +2 adds the size of the far tile, since origins mark top-left corners.
			float width = max.X - min.X + 2;
			float height = max.Y - min.Y + 2;
			float boxWidth = bmp.Width - OPTIMAL_MARGIN * 2;
			float boxHeight = bmp.Height - OPTIMAL_MARGIN * 2;

			// Picks the dimension that runs out of room first. Example: origins X 0..10 and Y 0..4
			// give 12 by 6 cells; an 800x400 bitmap less 18-pixel margins gives 764x364; 4584 >
			// 4368, so height limits and scale becomes floor(364 / 6) = 60.
			if (height * boxWidth > width * boxHeight)
			{
				scale = (float)Math.Floor(boxHeight / height);
			}
			else
			{
				scale = (float)Math.Floor(boxWidth / width);
			}
			if (scale < EXTENDED_MIN_SCALE)
			{
				scale = EXTENDED_MIN_SCALE;
			}
			if (scale > EXTENDED_MAX_SCALE)
			{
				scale = EXTENDED_MAX_SCALE;
			}

			// Centers the box's midpoint. Continuing the example, 400 / 60 - 6 gives baseX 0.67.
			baseX = bmp.Width / 2 / scale - ((max.X + min.X) / 2 + 1);
			baseY = bmp.Height / 2 / scale - ((max.Y + min.Y) / 2 + 1);
		}

		/// <summary>選択中モードで図形描画する</summary>
		public void DrawSelection(Dictionary<string, bool> idSelected)
		{
			// Only tiles that have an entry in idSelected are drawn, each with a check mark when
			// its value is true.
			Graphics g = Graphics.FromImage(bmp);
			DrawMap(g, MapType.Selection, idSelected);
			g.Dispose();
			pictureBox.Refresh();
		}

		/// <summary>指定したマップ形式で図形描画する</summary>
		public void Draw(MapType mapType)
		{
			Graphics g = Graphics.FromImage(bmp);
			DrawMap(g, mapType, null);
			g.Dispose();
			pictureBox.Refresh();
		}

		/// <summary>設定中のマップ形式で図形描画する</summary>
		public void Draw()
		{
			Graphics g = Graphics.FromImage(bmp);
			DrawMap(g, Settings.Instance.MapType, null);
			g.Dispose();
			pictureBox.Refresh();
		}

		/// <summary>座標に基づきマップを描画する</summary>
		private void DrawMap(Graphics g, MapType mapType, Dictionary<string, bool> idSelected)
		{
			// Transparent clearing lets bmpBack show through in Paint; when printing, the page
			// graphics is cleared the same way.
			g.Clear(Color.Transparent);

			foreach (DataRow row in dataTable.Rows)
			{
				if (IsCurrentFloor(row))
				{
					string id = row["ID"].ToString();
					string name = row["Name"].ToString();

					if (cellX.ContainsKey(id) && cellY.ContainsKey(id) && cellSelected.ContainsKey(id))
					{
						Color textColor;
						Color backColor;

						// Highlighted tiles use the system highlight colours instead of the row's
						// status colour.
						if (cellSelected[id])
						{
							textColor = SystemColors.HighlightText;
							backColor = SystemColors.Highlight;
						}
						else
						{
							textColor = Color.Black;
							backColor = Status.GetStatusColor(row);
						}

						if (Settings.Instance.BackImageFile != "")
						{
							// With a background picture, the tile fill is made partly transparent
							// using the alpha value from the settings.
							backColor = Color.FromArgb(Settings.Instance.BackColorAlpha, backColor);
						}

						// Map types other than these three draw no tiles.
						switch (mapType)
						{
							case MapType.DestAndBack:
								string dest = row["Dest"].ToString();
								string back = row["Back"].ToString();
								DrawStatus(cellX[id] + baseX, cellY[id] + baseY, name, dest, back, textColor, backColor, g);
								break;
							case MapType.Memo:
								string memo = row["Memo"].ToString();
								DrawMemo(cellX[id] + baseX, cellY[id] + baseY, name, memo, textColor, backColor, g);
								break;
							case MapType.Selection:
								if (idSelected != null && idSelected.ContainsKey(id))
								{
									DrawSelection(cellX[id] + baseX, cellY[id] + baseY, name, idSelected[id], textColor, backColor, g);
								}
								break;
						}
					}
				}
			}
		}

		/// <summary>マップの特定の行を指定位置に移動する形で描画する</summary>
		public void DrawMoving(string movingBaseID, float x, float y)
		{
			// Draws a drag preview: a blank grid, the tiles at their current places, and a
			// translucent ghost of each highlighted tile at its drop position.
			if (cellX.ContainsKey(movingBaseID) && cellY.ContainsKey(movingBaseID))
			{
				Graphics g = Graphics.FromImage(bmp);
				// White replaces the transparent clear, so the background picture stays hidden
				// until the next Draw.
				g.Clear(Color.White);

				//グリッド線を描く
				float tmpx = baseX % 1 * scale;
				// The first line starts at the fractional part of the offset. C# % keeps the sign,
				// so baseX -0.25 at scale 36 starts at -9 pixels, and the next line falls at 27.
				while (tmpx < bmp.Width)
				{
					g.DrawLine(Pens.LightBlue, tmpx, 0, tmpx, bmp.Height);
					tmpx += scale;
				}
				float tmpy = baseY % 1 * scale;
				while (tmpy < bmp.Height)
				{
					g.DrawLine(Pens.LightBlue, 0, tmpy, bmp.Width, tmpy);
					tmpy += scale;
				}

				int indexX = XToIndexX(x);
				int indexY = YToIndexY(y);
				int oldX = cellX[movingBaseID];
				int oldY = cellY[movingBaseID];
				bool cellMovable = true;
				foreach (DataRow row1 in dataTable.Rows)
				{
					if (IsCurrentFloor(row1))
					{
						string id1 = row1["ID"].ToString();
						if (cellX.ContainsKey(id1) && cellY.ContainsKey(id1) && cellSelected.ContainsKey(id1))
						{
							// Tiles being moved are shown faded in light blue at their old spot;
							// with MapType.Selection, no tiles are drawn here.
							if (cellSelected[id1])
							{
								string name = row1["Name"].ToString();
								Color textColor = Color.White;
								Color backColor = Color.LightBlue;
								switch (Settings.Instance.MapType)
								{
									case MapType.DestAndBack:
										string dest = row1["Dest"].ToString();
										string back = row1["Back"].ToString();
										DrawStatus(cellX[id1] + baseX, cellY[id1] + baseY, name, dest, back, textColor, backColor, g);
										break;
									case MapType.Memo:
										string memo = row1["Memo"].ToString();
										DrawMemo(cellX[id1] + baseX, cellY[id1] + baseY, name, memo, textColor, backColor, g);
										break;
								}
							}
							else
							{
								string name = row1["Name"].ToString();
								Color textColor = Color.Black;
								Color backColor = Status.GetStatusColor(row1);
								switch (Settings.Instance.MapType)
								{
									case MapType.DestAndBack:
										string dest = row1["Dest"].ToString();
										string back = row1["Back"].ToString();
										DrawStatus(cellX[id1] + baseX, cellY[id1] + baseY, name, dest, back, textColor, backColor, g);
										break;
									case MapType.Memo:
										string memo = row1["Memo"].ToString();
										DrawMemo(cellX[id1] + baseX, cellY[id1] + baseY, name, memo, textColor, backColor, g);
										break;
								}

								// The same overlap test as CellMove, so the ghost colour predicts
								// whether the drop will be accepted.
								foreach (DataRow row2 in dataTable.Rows)
								{
									if (IsCurrentFloor(row2))
									{
										string id2 = row2["ID"].ToString();
										if (cellX.ContainsKey(id2) && cellY.ContainsKey(id2) && cellSelected.ContainsKey(id2) && cellSelected[id2])
										{
											int moveX = indexX + cellX[id2] - oldX;
											int moveY = indexY + cellY[id2] - oldY;
											if (cellX[id1] >= moveX - 1 && cellX[id1] <= moveX + 1 && cellY[id1] >= moveY - 1 && cellY[id1] <= moveY + 1)
											{
												cellMovable = false;
											}
										}
									}
								}
							}
						}
					}
				}

				SolidBrush brush;
				if (cellMovable)
				{
					// Cyan means the drop is allowed and magenta means it is blocked; alpha 224
					// keeps the grid faintly visible.
					brush = new SolidBrush(Color.FromArgb(224, Color.Cyan));
				}
				else
				{
					brush = new SolidBrush(Color.FromArgb(224, Color.Magenta));
				}

				foreach (DataRow row in dataTable.Rows)
				{
					if (IsCurrentFloor(row))
					{
						string key = row["ID"].ToString();
						if (cellX.ContainsKey(key) && cellY.ContainsKey(key) && cellSelected.ContainsKey(key) && cellSelected[key])
						{
							int moveX = indexX + cellX[key] - oldX;
							int moveY = indexY + cellY[key] - oldY;
							// Ghosts are drawn last so they lie over every tile.
							g.FillRectangle(brush, (moveX + baseX) * scale, (moveY + baseY) * scale, 2 * scale, 2 * scale);
						}
					}
				}
				brush.Dispose();
				g.Dispose();

				pictureBox.Refresh();
			}
		}

		/// <summary>ステータスモードのセルを描画する</summary>
		private void DrawStatus(float x, float y, string name, string dest, string back, Color textColor, Color backColor, Graphics g)
		{
			//マス目に収まらない文字列を切り詰める
			if (name.Length > 7)
			{
				// A name longer than 7 characters is cut to 5 plus "..."; destinations keep at
				// most 14 characters and return times at most 7.
				name = name.Substring(0, 5) + "...";
			}
			if (dest.Length > 14)
			{
				dest = dest.Substring(0, 12) + "...";
			}
			if (back.Length > 7)
			{
				back = back.Substring(0, 5) + "...";
			}

			string destUpper = "";
			string destLower = "";
			if (dest != null && dest != "")
			{
				// The destination is split after 7 characters across two lines. Example: a
				// 10-character text gives 7 on the upper line and 3 on the lower.
				if (dest.Length >= 7)
				{
					destUpper = dest.Substring(0, 7);
					destLower = dest.Substring(7, dest.Length - 7);
				}
				else
				{
					destUpper = dest;
				}
			}

			// Without a fill, the text is forced to black, overriding the highlight text colour.
			if (fillByStatusColor)
			{
				g.FillRectangle(new SolidBrush(backColor), x * scale, y * scale, 2 * scale, 2 * scale);
			}
			else
			{
				textColor = Color.Black;
			}
			if (showStatus)
			{
				if (destUpper != null && destUpper != "")
				{
					// Bands in cells, from the top of the tile: name at 0.05, destination at 0.55
					// and 1.05, return time at 1.55. Each band is 1.9 wide by 0.4 high, which
					// leaves a 0.05 margin; GetID uses the same 0.5 and 1.5 limits.
					DrawStringFitDouble(destUpper, destLower, new SolidBrush(textColor), x + 0.05f, y + 0.55f, y + 1.05f, 1.9f, 0.4f, g);
				}
				if (back != null && back != "")
				{
					DrawStringFit(back, new SolidBrush(textColor), x + 0.05f, y + 1.55f, 1.9f, 0.4f, FontStyle.Regular, g);
				}
			}
			if (showName && name != null && name != "")
			{
				DrawStringFit(name, new SolidBrush(textColor), x + 0.05f, y + 0.05f, 1.9f, 0.4f, FontStyle.Regular, g);
			}
			if (showSeparator)
			{
				// A solid line under the name band and a dashed line above the return-time band.
				g.DrawLine(new Pen(Color.DimGray, 1), x * scale, (y + 0.5f) * scale, (x + 2) * scale, (y + 0.5f) * scale);
				Pen dashPen = new Pen(Color.DimGray, 1);
				dashPen.DashStyle = DashStyle.Dash;
				g.DrawLine(dashPen, x * scale, (y + 1.5f) * scale, (x + 2) * scale, (y + 1.5f) * scale);
			}
			// The 2-pixel border is drawn last so that it lies over the fill and the separators.
			g.DrawRectangle(new Pen(Color.Black, 2), new Rectangle((int)(x * scale), (int)(y * scale), (int)(2 * scale), (int)(2 * scale)));
		}
		/// <summary>選択モードのセルを描画する</summary>
		private void DrawSelection(float x, float y, string name, bool selected, Color textColor, Color backColor, Graphics g)
		{

			//マス目に収まらない文字列を切り詰める
			if (name.Length > 7)
			{
				name = name.Substring(0, 5) + "...";
			}

			if (fillByStatusColor)
			{
				g.FillRectangle(new SolidBrush(backColor), x * scale, y * scale, 2 * scale, 2 * scale);
			}
			else
			{
				textColor = Color.Black;
			}
			if (showName && name != null && name != "")
			{
				DrawStringFit(name, new SolidBrush(textColor), x + 0.05f, y + 0.05f, 1.9f, 0.4f, FontStyle.Regular, g);
			}
			if (showSeparator)
			{
				g.DrawLine(new Pen(Color.DimGray, 1), x * scale, (y + 0.5f) * scale, (x + 2) * scale, (y + 0.5f) * scale);
			}
			if (selected)
			{
				// The check mark is drawn as two strokes over the lower part of the tile.
				PointF[] points = new PointF[]
				{
					new PointF((x + 0.2f) * scale, (y + 1.2f) * scale),
					new PointF((x + 0.7f) * scale, (y + 1.7f) * scale),
					new PointF((x + 1.8f) * scale, (y + 0.6f) * scale)
				};
				g.DrawLines(new Pen(Color.DimGray, 4), points);
			}
			g.DrawRectangle(new Pen(Color.Black, 2), new Rectangle((int)(x * scale), (int)(y * scale), (int)(2 * scale), (int)(2 * scale)));
		}

		/// <summary>メモモードのセルを描画する</summary>
		private void DrawMemo(float x, float y, string name, string memo, Color textColor, Color backColor, Graphics g)
		{

			//マス目に収まらない文字列を切り詰める
			if (name.Length > 7)
			{
				// A memo longer than 21 characters is cut to 19 plus "...", so at most 22
				// characters reach the three lines.
				name = name.Substring(0, 5) + "...";
			}
			if (memo.Length > 21)
			{
				memo = memo.Substring(0, 19) + "...";
			}

			string memoLine1 = "";
			string memoLine2 = "";
			string memoLine3 = "";
			if (memo != null && memo != "")
			{
				// Lines take 7, 7 and the rest. Example: 16 characters split into 7, 7 and 2; 10
				// characters split into 7 and 3.
				if (memo.Length >= 7)
				{
					memoLine1 = memo.Substring(0, 7);
					if (memo.Length >= 14)
					{
						memoLine2 = memo.Substring(7, 7);
						memoLine3 = memo.Substring(14, memo.Length - 14);
					}
					else
					{
						memoLine2 = memo.Substring(7, memo.Length - 7);
					}
				}
				else
				{
					memoLine1 = memo;
				}
			}

			if (fillByStatusColor)
			{
				g.FillRectangle(new SolidBrush(backColor), x * scale, y * scale, 2 * scale, 2 * scale);
			}
			else
			{
				textColor = Color.Black;
			}
			if (showStatus)
			{
				// The memo shares the status switch, so hiding status also hides memos.
				DrawStringFitTriple(memoLine1, memoLine2, memoLine3, new SolidBrush(textColor), x + 0.05f, y + 0.55f, y + 1.05f, y + 1.55f, 1.9f, 0.4f, g);
			}
			if (showName && name != null && name != "")
			{
				DrawStringFit(name, new SolidBrush(textColor), x + 0.05f, y + 0.05f, 1.9f, 0.4f, FontStyle.Regular, g);
			}
			if (showSeparator)
			{
				g.DrawLine(new Pen(Color.DimGray, 1), x * scale, (y + 0.5f) * scale, (x + 2) * scale, (y + 0.5f) * scale);
			}
			g.DrawRectangle(new Pen(Color.Black, 2), new Rectangle((int)(x * scale), (int)(y * scale), (int)(2 * scale), (int)(2 * scale)));
		}

		/// <summary>文字列をマス目に収める</summary>
		private void DrawStringFit(string s, Brush brush, float x, float y, float width, float height, FontStyle fontStyle, Graphics g)
		{
			if (s != null && s != "")
			{
				// Measures the text once at size 10 and scales the size in proportion, since text
				// size grows linearly with font size. Width and height are in cells, so
				// multiplying by scale converts them to pixels.
				float size = 10;
				Font font = new Font("MS UI Gothic", size, fontStyle);
				float height2 = g.MeasureString(s, font).Height;
				float width2 = g.MeasureString(s, font).Width;
				// Whichever side is tighter limits the size. Example: text measuring 100 by 15 at
				// size 10 in a 1.9 by 0.4 box has ratio 0.15, below 0.21, so width limits and the
				// size becomes 10 * 1.9 / 100 * 36 = 6.84 at scale 36.
				if (height2 / width2 > height / width)
				{
					size *= height / height2 * scale;
				}
				else
				{
					size *= width / width2 * scale;
				}
				font = new Font("MS UI Gothic", size, fontStyle);
				height2 = g.MeasureString(s, font).Height;
				// Half the leftover band height, in cells, centers the line vertically.
				float offset = (height - height2 / scale) / 2;
				g.DrawString(s, font, brush, new PointF(x * scale, (y + offset) * scale));
			}
		}
		/// <summary>文字列をマス目に収める(2行用)</summary>
		private void DrawStringFitDouble(string sUpper, string sLower, Brush brush, float x, float yUpper, float yLower, float width, float height, Graphics g)
		{
			// Both lines share the smaller of their two fitted sizes so they look alike; with an
			// empty lower line, the text is drawn as a single line.
			if (sLower != null && sLower != "")
			{
				float size = 10;
				float sizeUpper = size;
				float sizeLower = size;
				Font font = new Font("MS UI Gothic", size);

				float height2 = g.MeasureString(sUpper, font).Height;
				float width2 = g.MeasureString(sUpper, font).Width;
				if (height2 / width2 > height / width)
				{
					sizeUpper *= height / height2 * scale;
				}
				else
				{
					sizeUpper *= width / width2 * scale;
				}

				height2 = g.MeasureString(sLower, font).Height;
				width2 = g.MeasureString(sLower, font).Width;
				if (height2 / width2 > height / width)
				{
					sizeLower *= height / height2 * scale;
				}
				else
				{
					sizeLower *= width / width2 * scale;
				}

				// The smaller size is taken so that the longer line still fits its band.
				if (sizeUpper < sizeLower)
				{
					size = sizeUpper;
				}
				else
				{
					size = sizeLower;
				}

				font = new Font("MS UI Gothic", size);

				height2 = g.MeasureString(sUpper, font).Height;
				float offsetUpper = (height - height2 / scale) / 2;
				g.DrawString(sUpper, font, brush, new PointF(x * scale, (yUpper + offsetUpper) * scale));

				height2 = g.MeasureString(sLower, font).Height;
				float offsetLower = (height - height2 / scale) / 2;
				g.DrawString(sLower, font, brush, new PointF(x * scale, (yLower + offsetLower) * scale));
			}
			else
			{
				DrawStringFit(sUpper, brush, x, yUpper, width, height, FontStyle.Regular, g);
			}
		}

		/// <summary>文字列をマス目に収める(3行用)</summary>
		private void DrawStringFitTriple(string s1, string s2, string s3, Brush brush, float x, float y1, float y2, float y3, float width, float height, Graphics g)
		{
			// Three lines share the smallest fitted size; with an empty third line, this falls
			// back to two lines, and from there to one.
			if (s3 != null && s3 != "")
			{
				float size = 10;
				float size1 = size;
				float size2 = size;
				float size3 = size;
				Font font = new Font("MS UI Gothic", size);

				float height1 = g.MeasureString(s1, font).Height;
				float width1 = g.MeasureString(s1, font).Width;
				if (height1 / width1 > height / width)
				{
					size1 *= height / height1 * scale;
				}
				else
				{
					size1 *= width / width1 * scale;
				}

				float height2 = g.MeasureString(s2, font).Height;
				float width2 = g.MeasureString(s2, font).Width;
				if (height2 / width2 > height / width)
				{
					size2 *= height / height2 * scale;
				}
				else
				{
					size2 *= width / width2 * scale;
				}

				float height3 = g.MeasureString(s3, font).Height;
				float width3 = g.MeasureString(s3, font).Width;
				if (height3 / width3 > height / width)
				{
					size3 *= height / height3 * scale;
				}
				else
				{
					size3 *= width / width3 * scale;
				}

				// Picks the smallest of the three sizes.
				if (size1 < size2)
				{
					if (size1 < size3)
					{
						size = size1;
					}
					else
					{
						size = size3;
					}
				}
				else
				{
					if (size2 < size3)
					{
						size = size2;
					}
					else
					{
						size = size3;
					}
				}

				font = new Font("MS UI Gothic", size);

				height1 = g.MeasureString(s1, font).Height;
				float offsetLine1 = (height - height1 / scale) / 2;
				g.DrawString(s1, font, brush, new PointF(x * scale, (y1 + offsetLine1) * scale));

				height2 = g.MeasureString(s2, font).Height;
				float offsetLine2 = (height - height2 / scale) / 2;
				g.DrawString(s2, font, brush, new PointF(x * scale, (y2 + offsetLine2) * scale));

				height3 = g.MeasureString(s3, font).Height;
				float offsetLine3 = (height - height3 / scale) / 2;
				g.DrawString(s3, font, brush, new PointF(x * scale, (y3 + offsetLine3) * scale));
			}
			else
			{
				DrawStringFitDouble(s1, s2, brush, x, y1, y2, width, height, g);
			}
		}
	}
}
