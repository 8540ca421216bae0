/*
 * Keeps a newest-first list of destination strings in a Shift_JIS text file in the shared folder,
 * one entry per line. ReadDest parses the file into a list without duplicates. WriteDest reads
 * that list, moves the given entry to the front and rewrites the whole file.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ImaDokoBoard
{
    /// <summary>
    /// 行先の候補（共有フォルダに新しい順、重複なしで保持する）
    /// </summary>
    static class CI
    {
        private const string DEST_FILE_NAME = "Dest.txt";

        public static string GetDestFileFullName()
        {
            return Path.Combine(Settings.Instance.CommonFolder, DEST_FILE_NAME);
        }

        /// <summary>
        /// 行先の候補を読み込む（新しい順）
        /// </summary>
        public static List<string> ReadDest()
        {
            List<string> destList = new List<string>();
            // OpenOrCreate makes a missing file read as an empty list. A null stream means the
            // open failed after its retries, and that also gives an empty list.
            using (FileStream fs = FileUtility.GetFileStream(GetDestFileFullName(), FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fs == null)
                {
                    return destList;
                }

                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    string s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                        // Blank lines are dropped, and only the first occurrence of a repeated
                        // line is kept, so the earlier (newer) position wins.
                        if (s != "" && !destList.Contains(s))
                        {
                            destList.Add(s);
                        }
                    }
                }
            }
            return destList;
        }

        /// <summary>
        /// 行先を候補の先頭に書き込む
        /// </summary>
        public static void WriteDest(string dest)
        {
            List<string> destList = ReadDest();
            // ReadDest returns no duplicates, so Remove drops at most one entry before the
            // reinsert. With A, B, C in the file, writing B gives B, A, C.
            destList.Remove(dest);
            destList.Insert(0, dest);

            using (FileStream fs = FileUtility.GetFileStream(GetDestFileFullName(), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    foreach (string s in destList)
                    {
                        sw.WriteLine(s);
                    }
                }
            }
        }
    }
}
