// Stand-in for Windows Script Host's shell (WshShell, COM), which does not exist under Mono.
// A shortcut here is a plain text file of two lines, TargetPath and WorkingDirectory; it is not
// a Windows .lnk file.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// WshShellの代替（ショートカットの作成と読み込みのみ）
    /// </summary>
    public class WshShell
    {
        /// <summary>
        /// ショートカットを取得する（ファイルがあれば、その内容を読み込む）
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    /// <summary>
    /// テキストファイルに保存するショートカット
    /// </summary>
    public class WshShortcut : IWshShortcut
    {
        public string FullName { get; private set; }
        public string TargetPath { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";

        public WshShortcut(string fullName)
        {
            FullName = Path.GetFullPath(fullName);
            if (File.Exists(FullName))
            {
                string[] lines = File.ReadAllLines(FullName, Encoding.UTF8);
                TargetPath = lines.Length > 0 ? lines[0] : "";
                WorkingDirectory = lines.Length > 1 ? lines[1] : "";
            }
        }

        public void Save()
        {
            File.WriteAllLines(FullName, new string[] { TargetPath, WorkingDirectory }, Encoding.UTF8);
        }
    }
}
