/*
 * Keeps a shared list of user statuses in the common folder as comma-separated lines, one per user
 * ID, with at least eight fields and up to twelve, all read and written in Shift_JIS. Readers fill
 * a DataTable or lists from it. Writers read the whole file, change or append one user's line, and
 * rewrite the whole file; each written line is also appended to a local log that ReadLog and
 * SearchLog show in a grid. Updates can also be queued as one-line files in the commission folder,
 * which AcceptCommissionStatus merges in by ID. Before most rewrites, RestoreStatus compares the
 * new text's line count with the last text this singleton saw and with the count in the status
 * check file; when the new text is shorter than both, it writes the earlier text back and the
 * caller repeats its work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    class Status
    {
        /// <summary>
        /// Created lazily on first get; the instance holds statusStringBak, the baseline that
        /// RestoreStatus compares against.
        /// </summary>
        static Status instance = null;
        /// <summary>
        /// Setting null makes the next get build a fresh instance, with statusStringBak back to
        /// empty.
        /// </summary>
        public static Status Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Status();
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        const string STATUS_FILE_NAME = "Status.txt";
        const string STATUS_CHECK_FILE_NAME = "StatusCheck.txt";
        public static readonly string LOG_FILE_NAME = "Log.txt";
        public static readonly string SEPARATOR = ",";
        /// <summary>
        /// Used as a bit count: 32 / 8 gives 4 random bytes, so 8 hex digits, in each commission
        /// file name.
        /// </summary>
        const int COMMISSION_FOLDER_NAME_SIZE = 32;
        public static readonly string COMMISSION_FOLDER_NAME = "Commision";

        public static string GetStatusFileFullName()
        {
            return Path.Combine(Settings.Instance.CommonFolder, STATUS_FILE_NAME);
        }

        public static string GetStatusCheckFileFullName()
        {
            return Path.Combine(Settings.Instance.CommonFolder, STATUS_CHECK_FILE_NAME);
        }

        public static string GetLogFileFullName()
        {
            // The log is kept beside the executable, not in the common folder, so each
            // installation keeps its own log.
            return Path.Combine(Application.StartupPath, LOG_FILE_NAME);
        }

        public static string GetCommissionDirectory()
        {
            return Path.Combine(Settings.Instance.CommonFolder, COMMISSION_FOLDER_NAME);
        }

        /// <summary>
        /// Makes the folder that CommisionStatus writes its request files into, if it is not there
        /// yet.
        /// </summary>
        public static void CreateCommission()
        {
            if (!Directory.Exists(GetCommissionDirectory()))
            {
                Directory.CreateDirectory(GetCommissionDirectory());
            }
        }

        public static string GetCommissionFile()
        {
            // Example: the bytes AB CD EF 01 give "AB-CD-EF-01" from BitConverter, then
            // "ABCDEF01.commission" once the dashes are removed.
            byte[] bytes = new byte[COMMISSION_FOLDER_NAME_SIZE / 8];
            new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(bytes);
            return Path.Combine(
                GetCommissionDirectory(),
                BitConverter.ToString(bytes).Replace("-", "") + ".commission");
        }

        /// <summary>
        /// Returns the line count stored by WriteStatusCheck, or -1 when the file cannot be opened,
        /// is empty or does not hold an integer. With -1, RestoreStatus's "count &lt; check" test
        /// can never pass, so no restore happens.
        /// </summary>
        public static int ReadStatusCheck()
        {
            // OpenOrCreate leaves an empty check file behind when none exists, and that file then
            // reads as -1.
            using (FileStream fs = FileUtility.GetFileStream(GetStatusCheckFileFullName(), FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fs == null)
                {
                    return -1;
                }

                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    string s = sr.ReadLine();
                    int i;
                    if (s != null && int.TryParse(s, out i))
                    {
                        return i;
                    }
                    return -1;
                }
            }
        }

        /// <summary>
        /// FileMode.Create truncates the file, so it holds only this number, with no newline.
        /// </summary>
        public static void WriteStatusCheck(int length)
        {
            using (FileStream fs = FileUtility.GetFileStream(GetStatusCheckFileFullName(), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.Write(length.ToString());
                }
            }
        }

        /// <summary>
        /// Last full status text passed to RestoreStatus (or written by DeleteStatus). It starts
        /// empty, so CountLine gives 0 and the first RestoreStatus call can only record a baseline,
        /// never restore.
        /// </summary>
        string statusStringBak = "";

        /// <summary>
        /// Stores the baseline's line count as the value later compared in RestoreStatus.
        /// </summary>
        public void RefreshStatusCheck()
        {
            WriteStatusCheck(CountLine(statusStringBak));
        }

        /// <summary>
        /// Rebuilds dataTable from the status file. isAbsent is changed only when the current
        /// user's row is found, and is then true if Dest or Back is non-empty. Valid lines are
        /// collected in stb1 so the file can be rewritten without the bad ones and the text can be
        /// checked by RestoreStatus.
        /// </summary>
        public void ReadStatus(ref DataTable dataTable, ref bool isAbsent)
        {
            string path = GetStatusFileFullName();
            StringBuilder stb1 = new StringBuilder();
            bool isBroken = false;
            // When GetFileStream gives null, the method returns at once, leaving dataTable and
            // isAbsent untouched.
            using (FileStream fs = FileUtility.GetFileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Cleared only once the file is open, so a failed open keeps the previous rows
                    // on screen.
                    dataTable.Clear();
                    string s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s == "")
                        {
                            continue;
                        }
                        string[] ss = s.Split(SEPARATOR.ToCharArray());
                        // A line with fewer than 8 fields, an ID already loaded, or a field 5 that
                        // is not a date is dropped and flags the file as broken. For duplicates
                        // the first line wins.
                        if (ss.Length < 8)
                        {
                            isBroken = true;
                            continue;
                        }
                        // Rows.Find needs dataTable to have ID as its primary key.
                        var find = dataTable.Rows.Find(ss[0]);
                        if (find != null)
                        {
                            isBroken = true;
                            continue;
                        }
                        DateTime d;
                        if (!DateTime.TryParse(ss[5], out d))
                        {
                            isBroken = true;
                            continue;
                        }
                        if (ss[0] == Settings.Instance.UserID)
                        {
                            isAbsent = (ss[2] != "" || ss[3] != "");
                        }
                        DataRow row = dataTable.NewRow();
                        row["ID"] = ss[0];
                        row["Name"] = ss[1];
                        row["Dest"] = ss[2];
                        row["Back"] = ss[3];
                        row["Status"] = ss[4];
                        row["UpdateTime"] = ss[5];
                        row["UpdateUser"] = ss[6];
                        row["ApplicationEvent"] = ss[7];
                        // Fields 8 to 11 may be missing or empty; Version and Address then show a
                        // full-width question mark, while Memo and Floor stay empty.
                        row["Version"] = "？";
                        row["Address"] = "？";
                        row["Memo"] = "";
                        row["Floor"] = "";
                        if (ss.Length > 8 && ss[8] != "")
                        {
                            row["Version"] = ss[8];
                        }
                        if (ss.Length > 9 && ss[9] != "")
                        {
                            row["Address"] = ss[9];
                        }
                        if (ss.Length > 10 && ss[10] != "")
                        {
                            row["Memo"] = ss[10];
                        }
                        if (ss.Length > 11 && ss[11] != "")
                        {
                            row["Floor"] = ss[11];
                        }
                        dataTable.Rows.Add(row);
                        stb1.AppendLine(s);
                    }
                }
            }

            // The file is rewritten with only the good lines, but never when none survived, so a
            // file where every line is bad is left as it was.
            if (isBroken)
            {
                if (stb1.Length == 0)
                {
                    return;
                }
                
                using (FileStream fs = FileUtility.GetFileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    if (fs == null)
                    {
                        return;
                    }

                    using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        sw.Write(stb1.ToString());
                    }
                }
            }

            // Runs even when nothing was broken, so every read also updates the baseline. After a
            // restore, the file is read again; the recursion ends because RestoreStatus has just
            // set the baseline to this shorter text, which the restored file cannot be shorter
            // than.
            if (RestoreStatus(stb1.ToString()))
            {
                ReadStatus(ref dataTable, ref isAbsent);
            }
        }

        /// <summary>
        /// Changes the line for id, or appends one. A null argument keeps the stored field; fields
        /// 5 to 7 (time, updating user, event) are always replaced. Every line with a matching ID
        /// is changed, and s keeps the last one for the log.
        /// </summary>
        public void WriteStatus(string id, string name, string dest, string back, string status, string applicationEvent, string version, string address, string memo, string floor)
        {
            // The time comes from this machine's clock, in FileUtility.DATETIME_FORMAT, which is
            // what the readers later parse back from field 5.
            string updateTime = DateTime.Now.ToString(FileUtility.DATETIME_FORMAT);
            string updateUser = Settings.Instance.UserID;
            string path = GetStatusFileFullName();
            string s = "";
            StringBuilder stb1 = new StringBuilder();
            using (FileStream fs = FileUtility.GetFileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fs == null)
                {
                    return;
                }

                bool isExist = false;
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    string line = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line == "")
                        {
                            continue;
                        }
                        string[] fields = line.Split(SEPARATOR.ToCharArray());
                        // Unlike ReadStatus, lines are not checked for length here. A short line
                        // whose ID matches is widened to 12 fields before any field is written.
                        if (fields[0] == id)
                        {
                            isExist = true;
                            // Fields added by the resize are null, and string.Join writes them as
                            // empty.
                            if (fields.Length < 12)
                            {
                                Array.Resize(ref fields, 12);
                            }
                            // Only fields 1 to 4 and 8 to 11 follow the keep-on-null rule; fields
                            // 5 to 7 are assigned below whatever was passed in.
                            if (name != null)
                            {
                                fields[1] = name;
                            }
                            if (dest != null)
                            {
                                fields[2] = dest;
                            }
                            if (back != null)
                            {
                                fields[3] = back;
                            }
                            if (status != null)
                            {
                                fields[4] = status;
                            }
                            fields[5] = updateTime;
                            fields[6] = updateUser;
                            fields[7] = applicationEvent;
                            if (version != null)
                            {
                                fields[8] = version;
                            }
                            if (address != null)
                            {
                                fields[9] = address;
                            }
                            if (memo != null)
                            {
                                fields[10] = memo;
                            }
                            if (floor != null)
                            {
                                fields[11] = floor;
                            }
                            // A line longer than 12 fields keeps its extra fields, since only
                            // shorter arrays are resized.
                            s = string.Join(SEPARATOR, fields);
                            stb1.AppendLine(s);
                        }
                        else
                        {
                            stb1.AppendLine(line);
                        }
                    }

                    if (!isExist)
                    {
                        // For a new line, null arguments concatenate as empty strings, so the line
                        // always has 12 fields.
                        s = id + SEPARATOR
                            + name + SEPARATOR
                            + dest + SEPARATOR
                            + back + SEPARATOR
                            + status + SEPARATOR
                            + updateTime + SEPARATOR
                            + updateUser + SEPARATOR
                            + applicationEvent + SEPARATOR
                            + version + SEPARATOR
                            + address + SEPARATOR
                            + memo + SEPARATOR
                            + floor;
                        stb1.AppendLine(s);
                    }
                }
            }

            if (stb1.Length == 0)
            {
                return;
            }
            // After a restore the update is applied again on top of the restored file, and the
            // shorter text built here is not written.
            if (RestoreStatus(stb1.ToString()))
            {
                WriteStatus(id, name, dest, back, status, applicationEvent, version, address, memo, floor);
                return;
            }

            // The whole file is replaced. There is no merge with changes made since the read
            // above.
            using (FileStream fs = FileUtility.GetFileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.Write(stb1.ToString());
                }
            }

            // CI.WriteDest is called only for a non-empty destination, after the file write has
            // succeeded.
            if (dest != null && dest != "")
            {
                CI.WriteDest(dest);
            }

            // The log gets only the changed or added line, not the whole file.
            WriteLog(s);
        }

        /// <summary>
        /// Does the work of WriteStatus and ReadStatus in one pass: it updates or adds id's line
        /// and rebuilds dataTable from the same lines. Unlike ReadStatus, lines that fail the
        /// checks are dropped without a flag, and they are not copied to stb1, so the rewrite below
        /// removes them from the file.
        /// </summary>
        public void ReadWriteStatus(ref DataTable dataTable, ref bool isAbsent, string id, string name, string dest, string back, string status, string applicationEvent, string version, string address, string memo, string floor)
        {
            string updateTime = DateTime.Now.ToString(FileUtility.DATETIME_FORMAT);
            string updateUser = Settings.Instance.UserID;
            string path = GetStatusFileFullName();
            string writtenLine = "";
            StringBuilder stb1 = new StringBuilder();
            using (FileStream fs = FileUtility.GetFileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fs == null)
                {
                    return;
                }

                bool isExist = false;
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    dataTable.Clear();
                    string s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s == "")
                        {
                            continue;
                        }
                        string[] ss = s.Split(SEPARATOR.ToCharArray());
                        // Only the first line for an ID is kept; later duplicates, short lines and
                        // lines with a bad time are left out of both dataTable and the file.
                        if (ss.Length < 8)
                        {
                            continue;
                        }
                        var find = dataTable.Rows.Find(ss[0]);
                        if (find != null)
                        {
                            continue;
                        }
                        DateTime d;
                        if (!DateTime.TryParse(ss[5], out d))
                        {
                            continue;
                        }
                        // Fields 1 to 7 exist here because short lines were already skipped, so
                        // the resize can come after them.
                        if (ss[0] == id)
                        {
                            isExist = true;
                            if (name != null)
                            {
                                ss[1] = name;
                            }
                            if (dest != null)
                            {
                                ss[2] = dest;
                            }
                            if (back != null)
                            {
                                ss[3] = back;
                            }
                            if (status != null)
                            {
                                ss[4] = status;
                            }
                            ss[5] = updateTime;
                            ss[6] = updateUser;
                            ss[7] = applicationEvent;
                            if (ss.Length < 12)
                            {
                                Array.Resize(ref ss, 12);
                            }
                            if (version != null)
                            {
                                ss[8] = version;
                            }
                            if (address != null)
                            {
                                ss[9] = address;
                            }
                            if (memo != null)
                            {
                                ss[10] = memo;
                            }
                            if (floor != null)
                            {
                                ss[11] = floor;
                            }
                            writtenLine = string.Join(SEPARATOR, ss);
                            stb1.AppendLine(writtenLine);
                            // isAbsent follows the updated values, so when id is the current user
                            // it reflects the Dest and Back just written.
                            if (ss[0] == Settings.Instance.UserID)
                            {
                                isAbsent = (ss[2] != "" || ss[3] != "");
                            }
                        }
                        else
                        {
                            stb1.AppendLine(s);
                        }

                        // The row is built from ss, so for the matching line it shows the updated
                        // values; other lines show their stored text.
                        DataRow row = dataTable.NewRow();
                        row["ID"] = ss[0];
                        row["Name"] = ss[1];
                        row["Dest"] = ss[2];
                        row["Back"] = ss[3];
                        row["Status"] = ss[4];
                        row["UpdateTime"] = ss[5];
                        row["UpdateUser"] = ss[6];
                        row["ApplicationEvent"] = ss[7];
                        row["Version"] = "？";
                        row["Address"] = "？";
                        row["Memo"] = "";
                        row["Floor"] = "";
                        if (ss.Length > 8 && ss[8] != "")
                        {
                            row["Version"] = ss[8];
                        }
                        if (ss.Length > 9 && ss[9] != "")
                        {
                            row["Address"] = ss[9];
                        }
                        if (ss.Length > 10 && ss[10] != "")
                        {
                            row["Memo"] = ss[10];
                        }
                        if (ss.Length > 11 && ss[11] != "")
                        {
                            row["Floor"] = ss[11];
                        }
                        dataTable.Rows.Add(row);
                    }

                    if (!isExist)
                    {
                        if (id == null) id = "";
                        if (name == null) name = "";
                        if (dest == null) dest = "";
                        if (back == null) back = "";
                        if (status == null) status = "";
                        if (applicationEvent == null) applicationEvent = "";
                        // Nulls are filled before building the line. Unlike WriteStatus, a new
                        // line here stores the full-width question mark in the file for a missing
                        // Version or Address, and the row shows the same values.
                        if (version == null) version = "？";
                        if (address == null) address = "？";
                        if (memo == null) memo = "";
                        if (floor == null) floor = "";

                        writtenLine = id + SEPARATOR
                            + name + SEPARATOR
                            + dest + SEPARATOR
                            + back + SEPARATOR
                            + status + SEPARATOR
                            + updateTime + SEPARATOR
                            + updateUser + SEPARATOR
                            + applicationEvent + SEPARATOR
                            + version + SEPARATOR
                            + address + SEPARATOR
                            + memo + SEPARATOR
                            + floor;
                        stb1.AppendLine(writtenLine);

                        DataRow row = dataTable.NewRow();
                        row["ID"] = id;
                        row["Name"] = name;
                        row["Dest"] = dest;
                        row["Back"] = back;
                        row["Status"] = status;
                        row["UpdateTime"] = updateTime;
                        row["UpdateUser"] = updateUser;
                        row["ApplicationEvent"] = applicationEvent;
                        row["Version"] = version;
                        row["Address"] = address;
                        row["Memo"] = memo;
                        row["Floor"] = floor;
                        dataTable.Rows.Add(row);
                    }
                }
            }

            if (stb1.Length == 0)
            {
                return;
            }
            // Same pattern as in WriteStatus: the recursive call redoes the read and update on the
            // restored file, and this call's stb1 is not written.
            if (RestoreStatus(stb1.ToString()))
            {
                // dataTable is cleared and filled again by the recursive call, so the rows added
                // in this pass are discarded.
                ReadWriteStatus(ref dataTable, ref isAbsent, id, name, dest, back, status, applicationEvent, version, address, memo, floor);
                return;
            }

            using (FileStream fs = FileUtility.GetFileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.Write(stb1.ToString());
                }
            }

            if (dest != null && dest != "")
            {
                CI.WriteDest(dest);
            }

            // writtenLine is the updated or added line for id.
            WriteLog(writtenLine);
        }

        /// <summary>
        /// Removes every line whose first field equals id, without the checks the readers use, and
        /// writes the result even when it is empty.
        /// </summary>
        public void DeleteStatus(string id)
        {
            string path = GetStatusFileFullName();
            StringBuilder stb1 = new StringBuilder();
            using (FileStream fs = FileUtility.GetFileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    string s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s == "")
                        {
                            continue;
                        }
                        // Only the first field is compared, so a line with no separator is kept
                        // unless the whole line equals id.
                        if (s.Split(SEPARATOR.ToCharArray())[0] != id)
                        {
                            stb1.AppendLine(s);
                        }
                    }
                }
            }

            // RestoreStatus is not called here, because the shorter text is intended.
            using (FileStream fs = FileUtility.GetFileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.Write(stb1.ToString());
                }
            }

            // Setting the baseline and the check count to the shorter text is what stops the next
            // RestoreStatus from treating the removal as lost lines. Example: 10 lines with a
            // check of 10 become 9 lines with a check of 9.
            statusStringBak = stb1.ToString();
            RefreshStatusCheck();
        }

        /// <summary>
        /// Fills two parallel lists from every non-empty line, keeping duplicates and lines the
        /// other readers reject. Each line needs at least two fields for ss[1].
        /// </summary>
        public static void ReadUserIDAndUserName(ArrayList userIDItems, ArrayList userNameItems)
        {
            using (FileStream fs = FileUtility.GetFileStream(GetStatusFileFullName(), FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    userIDItems.Clear();
                    userNameItems.Clear();
                    string s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s == "")
                        {
                            continue;
                        }
                        string[] ss = s.Split(SEPARATOR.ToCharArray());
                        userIDItems.Add(ss[0]);
                        userNameItems.Add(ss[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Same reading as ReadUserIDAndUserName, but keeps only field 1.
        /// </summary>
        public static void ReadUserName(ArrayList userNameItems)
        {
            using (FileStream fs = FileUtility.GetFileStream(GetStatusFileFullName(), FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    userNameItems.Clear();
                    string s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s == "")
                        {
                            continue;
                        }
                        string[] ss = s.Split(SEPARATOR.ToCharArray());
                        userNameItems.Add(ss[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Does not touch the status file. It queues a full 12-field line as its own file under a
        /// new random name, for AcceptCommissionStatus to merge. Nulls concatenate as empty fields.
        /// </summary>
        public static void CommisionStatus(string id, string name, string dest, string back, string status, string updateTime, string updateUser, string applicationEvent, string version, string address, string memo, string floor)
        {
            string s = id + SEPARATOR
                + name + SEPARATOR
                + dest + SEPARATOR
                + back + SEPARATOR
                + status + SEPARATOR
                + updateTime + SEPARATOR
                + updateUser + SEPARATOR
                + applicationEvent + SEPARATOR
                + version + SEPARATOR
                + address + SEPARATOR
                + memo + SEPARATOR
                + floor;
            // The text is written without a newline, and AcceptCommissionStatus reads only its
            // first line.
            using (FileStream fs = FileUtility.GetFileStream(GetCommissionFile(), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fs == null)
                {
                    return;
                }
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.Write(s);
                }
            }

            WriteLog(s);
        }

        /// <summary>
        /// Applies each queued commission file to the status file, oldest last access first, so
        /// later requests overwrite earlier ones for the same ID. Each file is deleted once read,
        /// whether or not its line is used. The times stored are those in the request, and nothing
        /// is logged.
        /// </summary>
        public void AcceptCommissionStatus()
        {
            string[] files = Directory.GetFiles(GetCommissionDirectory());

            // Sorted by last-access time; files with the same time are all kept.
            Array.Sort(Array.ConvertAll(files, File.GetLastAccessTime), files);

            foreach (var file in files)
            {
                // A file listed by GetFiles may be gone by the time it is reached; it is skipped.
                if (!File.Exists(file))
                {
                    continue;
                }

                string s = "";
                // Opened with FileShare.None, so a file held open elsewhere makes GetFileStream
                // give null and is left for a later call.
                using (FileStream fs = FileUtility.GetFileStream(file, FileMode.OpenOrCreate, FileAccess.Read, FileShare.None, 1, false))
                {
                    if (fs == null)
                    {
                        continue;
                    }

                    using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        s = sr.ReadLine();
                    }
                }

                // Deletion errors are ignored; a file that could not be deleted is still applied
                // now and can be applied again on a later call.
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                }

                // An empty file yields null and is dropped, as is a line with fewer than 8 fields.
                if (s == null)
                {
                    continue;
                }
                string[] commissionFields = s.Split(SEPARATOR.ToCharArray());
                if (commissionFields.Length < 8)
                {
                    continue;
                }

                string id = commissionFields[0];
                string dest = commissionFields[2];

                string path = GetStatusFileFullName();
            // The goto target, so that after a restore the whole merge is repeated on the restored
            // file. stb1 is rebuilt each time.
            readStatus:
                StringBuilder stb1 = new StringBuilder();
                using (FileStream fs = FileUtility.GetFileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
                {
                    if (fs == null)
                    {
                        continue;
                    }

                    bool isExist = false;
                    using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        string line = "";
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line == "")
                            {
                                continue;
                            }
                            string[] fields = line.Split(SEPARATOR.ToCharArray());
                            if (fields[0] == id)
                            {
                                isExist = true;
                                // A request with at least as many fields replaces the line
                                // outright. Example: stored line with 12 fields, request with 8;
                                // fields 0 to 7 take the request's values and fields 8 to 11 keep
                                // the stored ones.
                                if (commissionFields.Length >= fields.Length)
                                {
                                    stb1.AppendLine(s);
                                }
                                else
                                {
                                    for (int i = 0; i < commissionFields.Length; i++)
                                    {
                                        fields[i] = commissionFields[i];
                                    }
                                    stb1.AppendLine(string.Join(SEPARATOR, fields));
                                }
                            }
                            else
                            {
                                stb1.AppendLine(line);
                            }
                        }
                        // An ID not yet in the file is appended, so a request can create a user's
                        // line.
                        if (!isExist)
                        {
                            stb1.AppendLine(s);
                        }
                    }
                }

                // return rather than continue, so the files after this one stay in the folder for
                // the next call.
                if (stb1.Length == 0)
                {
                    return;
                }
                // When the file had been restored, the request is merged again into the restored
                // file.
                if (RestoreStatus(stb1.ToString()))
                {
                    goto readStatus;
                }

                using (FileStream fs = FileUtility.GetFileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    if (fs == null)
                    {
                        return;
                    }

                    using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        sw.Write(stb1.ToString());
                    }
                }

                // As in WriteStatus, CI.WriteDest is called only after a successful write and only
                // for a non-empty destination from the request.
                if (dest != null && dest != "")
                {
                    CI.WriteDest(dest);
                }
            }
        }

        /// <summary>
        /// Returns true when it has written statusStringBak back over the status file; the caller
        /// must then repeat its read and update. In every path the baseline becomes statusString,
        /// which is what lets the caller's retry pass the next time.
        /// </summary>
        private bool RestoreStatus(string statusString)
        {
            // Both counts must be beaten. Example: baseline 12 lines, check file 10. New text with
            // 11 lines is accepted (11 is not < 10); new text with 9 lines triggers a restore of
            // the 12.
            if (CountLine(statusString) < CountLine(statusStringBak))
            {
                if (CountLine(statusString) < ReadStatusCheck())
                {
                    using (FileStream fs = FileUtility.GetFileStream(GetStatusFileFullName(), FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        if (fs == null)
                        {
                            return false;
                        }

                        using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                        {
                            sw.Write(statusStringBak);
                        }
                    }

                    // Called before the baseline is replaced, so the check file records the line
                    // count of the restored text, not of the rejected one.
                    RefreshStatusCheck();
                    statusStringBak = statusString;
                    return true;
                }
                else
                {
                    statusStringBak = statusString;
                    return false;
                }
            }
            else
            {
                statusStringBak = statusString;
                return false;
            }
        }

        /// <summary>
        /// The checks run in order and the first match decides. A status of "×" turns a row gray,
        /// even the current user's; a row with Dest or Back filled in and event "起動" turns pale
        /// yellow before the own-row green is considered.
        /// </summary>
        public static Color GetStatusColor(DataRow row)
        {
            string id = row["ID"].ToString();
            string dest = row["Dest"].ToString();
            string back = row["Back"].ToString();
            string status = row["Status"].ToString();
            string applicationEvent = row["ApplicationEvent"].ToString();
            Color color;
            if (status == "×")
            {
                color = Color.LightGray;
            }
            else if ((dest != "" || back != "") && applicationEvent == "起動")
            {
                // Red 255, green 255, blue 128: a pale yellow.
                color = Color.FromArgb(255, 255, 128);
            }
            else if (id == Settings.Instance.UserID)
            {
                color = Color.LightGreen;
            }
            else
            {
                color = Color.White;
            }

            return color;
        }

        /// <summary>
        /// A missing log file gives an empty list. Lines with fewer than 8 fields or an unparsable
        /// time are skipped.
        /// </summary>
        public static void ReadLog(DataGridView dataGridView, DateTime startDateTime, DateTime endDateTime)
        {
            // The grid is cleared in both paths, so rows from an earlier call never remain.
            if (!File.Exists(GetLogFileFullName()))
            {
                dataGridView.Rows.Clear();
                return;
            }
            using (StreamReader sr = new StreamReader(GetLogFileFullName(), Encoding.GetEncoding("Shift_JIS")))
            {
                dataGridView.Rows.Clear();
                string s = "";
                while ((s = sr.ReadLine()) != null)
                {
                    if (s == "")
                    {
                        continue;
                    }
                    string[] ss = s.Split(SEPARATOR.ToCharArray());
                    DateTime d;
                    if (ss.Length < 8 || !DateTime.TryParse(ss[5], out d))
                    {
                        continue;
                    }
                    // Both bounds are inclusive. Each bound is compared with the parsed time in
                    // field 5, so a line whose time fails to parse was already dropped.
                    if (d < startDateTime || d > endDateTime)
                    {
                        continue;
                    }
                    // Same defaults for missing fields 8 to 11 as in ReadStatus, so the grid needs
                    // 12 columns in this order.
                    string version = "？";
                    string address = "？";
                    string memo = "";
                    string floor = "";
                    if (ss.Length > 8 && ss[8] != "")
                    {
                        version = ss[8];
                    }
                    if (ss.Length > 9 && ss[9] != "")
                    {
                        address = ss[9];
                    }
                    if (ss.Length > 10 && ss[10] != "")
                    {
                        memo = ss[10];
                    }
                    if (ss.Length > 11 && ss[11] != "")
                    {
                        floor = ss[11];
                    }
                    dataGridView.Rows.Add(
                        ss[0], ss[1], ss[2], ss[3], ss[4],
                        ss[5], ss[6], ss[7],
                        version, address, memo, floor);
                }
            }
        }

        /// <summary>
        /// Appends one line, creating the file if needed. Lines are in the status file's field
        /// layout, which is what ReadLog and SearchLog split.
        /// </summary>
        public static void WriteLog(string s)
        {
            using (StreamWriter sw = new StreamWriter(GetLogFileFullName(), true, Encoding.GetEncoding("Shift_JIS")))
            {
                sw.WriteLine(s);
            }
        }

        /// <summary>
        /// Each text filter is run through RegexEscape and matched anywhere in its field without
        /// regard to case, so an empty filter matches everything. Unlike ReadLog, each date bound
        /// applies only when it is enabled.
        /// </summary>
        public static void SearchLog(DataGridView dataGridView,
            bool startDateTimeEnabled, DateTime startDateTime,
            bool endDateTimeEnabled, DateTime endDateTime,
            string userID, string userName,
            string dest, string back, string status,
            string updateUser, string applicationEvent)
        {
            if (!File.Exists(GetLogFileFullName()))
            {
                dataGridView.Rows.Clear();
                return;
            }
            using (StreamReader sr = new StreamReader(GetLogFileFullName(), Encoding.GetEncoding("Shift_JIS")))
            {
                // Each pattern is built once per call and reused for every log line; Compiled
                // trades setup time for faster matching.
                RegexOptions regexOptions = RegexOptions.None;
                regexOptions |= RegexOptions.IgnoreCase;
                regexOptions |= RegexOptions.Compiled;
                // Filters must not be null, since Regex.Escape does not accept null.
                userID = RegexEscape(userID);
                userName = RegexEscape(userName);
                dest = RegexEscape(dest);
                back = RegexEscape(back);
                status = RegexEscape(status);
                updateUser = RegexEscape(updateUser);
                applicationEvent = RegexEscape(applicationEvent);
                Regex userIDRegex = new Regex(userID, regexOptions);
                Regex userNameRegex = new Regex(userName, regexOptions);
                Regex destRegex = new Regex(dest, regexOptions);
                Regex backRegex = new Regex(back, regexOptions);
                Regex statusRegex = new Regex(status, regexOptions);
                Regex updateUserRegex = new Regex(updateUser, regexOptions);
                Regex applicationEventRegex = new Regex(applicationEvent, regexOptions);

                dataGridView.Rows.Clear();
                string s = "";
                while ((s = sr.ReadLine()) != null)
                {
                    if (s == "")
                    {
                        continue;
                    }
                    string[] ss = s.Split(SEPARATOR.ToCharArray());
                    DateTime d;
                    if (ss.Length < 8 || !DateTime.TryParse(ss[5], out d))
                    {
                        continue;
                    }
                    // A disabled bound is ignored even though its DateTime argument is still
                    // passed in.
                    if (startDateTimeEnabled && d < startDateTime)
                    {
                        continue;
                    }
                    if (endDateTimeEnabled && d > endDateTime)
                    {
                        continue;
                    }
                    // Field 5 is filtered only by the date bounds, and fields 8 to 11 are not
                    // filtered at all.
                    if (!userIDRegex.IsMatch(ss[0])
                        || !userNameRegex.IsMatch(ss[1])
                        || !destRegex.IsMatch(ss[2])
                        || !backRegex.IsMatch(ss[3])
                        || !statusRegex.IsMatch(ss[4])
                        || !updateUserRegex.IsMatch(ss[6])
                        || !applicationEventRegex.IsMatch(ss[7]))
                    {
                        continue;
                    }
                    string version = "？";
                    string address = "？";
                    string memo = "";
                    string floor = "";
                    if (ss.Length > 8 && ss[8] != "")
                    {
                        version = ss[8];
                    }
                    if (ss.Length > 9 && ss[9] != "")
                    {
                        address = ss[9];
                    }
                    if (ss.Length > 10 && ss[10] != "")
                    {
                        memo = ss[10];
                    }
                    if (ss.Length > 11 && ss[11] != "")
                    {
                        floor = ss[11];
                    }
                    dataGridView.Rows.Add(ss[0], ss[1], ss[2], ss[3], ss[4], ss[5], ss[6], ss[7], version, address, memo, floor);
                }
            }
        }

        /// <summary>
        /// Counts '\n' characters, so "\r\n" endings from AppendLine count once each. Example:
        /// "a\r\nb\r\n" gives 2. A last line with no newline is not counted, which is why
        /// WriteStatusCheck's output and commission text count as 0.
        /// </summary>
        public static int CountLine(string s)
        {
            return s.Length - s.Replace("\n", "").Length;
        }

        /// <summary>
        /// Turns a user filter into a pattern: everything is literal except that "|" separates
        /// alternatives, "?" matches one character and "*" matches any run of characters.
        /// </summary>
        private static string RegexEscape(string s)
        {
            // Regex.Escape escapes every special character first, and the listed escapes are then
            // rewritten. Examples: "ta*" becomes "ta\*" and then "ta.*"; "a.b" becomes "a\.b" and
            // then "a[.]b", still a literal dot; "x|y" matches either x or y.
            return Regex.Escape(s).Replace("\\|", "|").Replace("\\.", "[.]").Replace("\\?", ".{1}").Replace("\\*", ".*");
        }
    }
}
