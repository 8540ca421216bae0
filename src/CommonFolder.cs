/*
 * Reads optional control files from the shared folder named in Settings and copies each file's
 * first line, decoded as Shift_JIS, into a Settings value: a new shared-folder path, an
 * auto-reload interval, or a UDP port. Each method does nothing when its file is absent, when
 * FileUtility returns no stream, or when the first line is empty. Move replaces
 * Settings.Instance.CommonFolder, so the other methods read from the new folder if they are called
 * after it.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ImaDokoBoard
{
	/// <summary>
	/// 共有フォルダの設定
	/// </summary>
	static class CommonFolder
	{
		private const string MOVE_FILE_NAME = "Move.txt";
		private const string RELOAD_FILE_NAME = "Reload.txt";
		private const string REREGISTRATION_FILE_NAME = "Reregistration.txt";
		private const string PORT_FILE_NAME = "Port.txt";

		/// <summary>
		/// 共有フォルダを移動
		/// </summary>
		public static void Move()
		{
			// 共有フォルダを移動（もしはMove.txtがあれば）
			string path = Path.Combine(Settings.Instance.CommonFolder, MOVE_FILE_NAME);

			if (File.Exists(path))
			{
				FileStream fs = FileUtility.GetFileStream(
				path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);

				if (fs == null) return;

				using (StreamReader sr = new StreamReader(
					fs, Encoding.GetEncoding("Shift_JIS")))
				{
					string line = sr.ReadLine();
					if (line != null && line != "")
					{
						// Only a path to an existing directory replaces the setting; otherwise the
						// current folder is kept.
						if (Directory.Exists(line))
						{
							Settings.Instance.CommonFolder = line;
						}
					}
				}
			}
		}

		/// <summary>
		/// 自動更新の間隔
		/// </summary>
		public static void SetAutoReloadInterval()
		{
			string path = Path.Combine(Settings.Instance.CommonFolder, RELOAD_FILE_NAME);

			if (File.Exists(path))
			{
				FileStream fs = FileUtility.GetFileStream(
				path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);

				if (fs == null) return;

				using (StreamReader sr = new StreamReader(
					fs, Encoding.GetEncoding("Shift_JIS")))
				{
					string line = sr.ReadLine();
					if (line != null && line != "")
					{
						// A positive value such as "30" enables auto reload with interval 30. Zero
						// or a negative value disables it and leaves the previous interval
						// unchanged. Non-numeric text makes int.Parse throw a FormatException.
						if (int.Parse(line) > 0)
						{
							Settings.Instance.AutoReloaded = true;
							Settings.Instance.AutoReloadInterval = int.Parse(line);
						}
						else
						{
							Settings.Instance.AutoReloaded = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// UDPのポート
		/// </summary>
		public static void SetUDPPort()
		{
			string path = Path.Combine(Settings.Instance.CommonFolder, PORT_FILE_NAME);

			if (File.Exists(path))
			{
				FileStream fs = FileUtility.GetFileStream(
				path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);

				if (fs == null) return;

				using (StreamReader sr = new StreamReader(
					fs, Encoding.GetEncoding("Shift_JIS")))
				{
					string line = sr.ReadLine();
					if (line != null && line != "")
					{
						// Non-numeric text makes int.Parse throw a FormatException here as well.
						Settings.Instance.UDPPort = int.Parse(line);
					}
				}
			}
		}
	}
}
