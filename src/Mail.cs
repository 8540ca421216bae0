/*
 * Stores and exchanges encrypted messages between users through a shared folder, and keeps a local
 * plain-text history of them. SendMail encrypts the header, body and attachments with a fresh
 * 128-bit session key and signs the body with the sender's RSA key. It then appends the session
 * key, RSA-encrypted for the recipient, as one line to the recipient's mailbox file. ReceiveMail
 * takes the oldest line of the user's own mailbox, recovers the key, uses its SHA-1 hash to find,
 * decrypt and remove the matching shared files, and writes local copies. Both directions append a
 * comma-separated row to a local log whose field layout the read, search, update and delete
 * methods all share, while bodies are cached in the static logBody array indexed by mail serial
 * number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    public static class Mail
    {
        /// <summary>
        /// MARK[0] is the default, unmarked state: log rows without a mark field read as MARK[0],
        /// and searching and the always-visible filter treat any other value as marked.
        /// </summary>
        public static readonly string[] MARK = { "☆", "★" };
        /// <summary>
        /// Local file in the program folder holding "id,fingerprint" lines that pin each peer's
        /// public key.
        /// </summary>
        public static readonly string TRUSTED_FINGER_PRINT_FILE_NAME = "Trent.txt";
        public static readonly string SEPARATOR = ",";	//NameAddr(IPV4Address:PortNumber)で:を使用しているためセパレーターは,にしているが, buraとa,nebaのような名前を許可する場合には、名前の利用を禁止する必要あり。
        /// <summary>
        /// SendMail replaces every SEPARATOR inside the attachment name list with this string so
        /// the names stay one field when the header and the log row are split on commas.
        /// </summary>
        public static readonly string SEPARATOR_ESCAPE = "_";
        /// <summary>
        /// Joins items inside a single comma-separated field: attachment names, labels and the
        /// attachment paths handed back to callers.
        /// </summary>
        public static readonly string SUB_SEPARATOR = "|";
        public static readonly string UDP_MESSAGE_SEPARATOR = ",";
        /// <summary>
        /// The same folder name is used both under the shared CommonFolder and under the program
        /// folder.
        /// </summary>
        public static readonly string POST_FOLDER_NAME = "Post";
        public static readonly string TEMP_FOLDER_NAME = "Temp";
        private const string MAIL_LOG_FILE_NAME = "MailLog.txt";        //送受信メールログのファイル名
        private const string UNREAD_MAIL_FILE_NAME = "UnreadMail.txt";  //未読メールログのファイル名
        private const string MERGED_MAIL_LOG_BODY_FILE_NAME = "MergedMailLogBody.txt";  //全メール本文ログをまとめたファイルの名前
        private const int FILE_BLOCK_SIZE = 1024;  //暗号化または復号化するファイルブロックのバイト数
        private const int KEY_EXCHANGE_KEY_SIZE = 2048;    //鍵交換暗号の鍵サイズ
        private const int SESSION_KEY_SIZE = 128;     //セッション暗号の鍵サイズ
        private const int TEMP_FOLDER_NAME_SIZE = 32;   //一時フォルダの名前のサイズ
        /// <summary>
        /// Index is the mail serial number, and a null slot means no body was loaded for that
        /// number. The length is fixed when GetLogBody runs, so mails numbered later fall outside
        /// it and SearchLog reads their bodies from file instead.
        /// </summary>
        private static string[] logBody;    //初期化処理でメールログを読み込む時に、本文についても読み込んで保持する。
        /// <summary>
        /// Only serializes ReceiveMail calls inside this process; between processes the mailbox is
        /// guarded by opening it with FileShare.None.
        /// </summary>
        private static readonly object mailboxLock = new object();    //メール交換紙の読み書きを排他制御する

        /// <summary>
        /// Fills logBody: bodies already in the merged file come from ReadMergedLogBody, and only
        /// log rows whose serial is above the last merged one are read from their own .pbody files.
        /// For example, if the merged file ends at serial 40 and the log reaches 45, only 41 to 45
        /// are opened individually. The merged file is then rewritten in the background so the next
        /// start finds all 46 entries there.
        /// </summary>
        public static void GetLogBody()
        {
            // With no log file GetMaxMailSN returns -1, which gives an empty array.
            logBody = new string[GetMaxMailSN() + 1];   //メールログのメールSN最大値をもとにメール本文の配列を確保する
            // Must follow the allocation, since ReadMergedLogBody stores straight into logBody.
            int lastMergedSN = ReadMergedLogBody();
            string s = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));    //プログラムのバージョンアップを想定して絶対パスにする。
            if (!File.Exists(s))
            {
                // Entries already read from the merged file stay in the array, but no background
                // rewrite is started on this path.
                return;
            }
            using (StreamReader sr = new StreamReader(s, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                while ((line = sr.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string[] temp = line.Split(SEPARATOR.ToCharArray());   // temp[0]にメールSNが入っている
                        // The first field is parsed with int.Parse, so a row whose first field is
                        // not a number throws out of this method.
                        int sn = int.Parse(temp[0]);
                        if (sn > lastMergedSN)
                        {
                            string logBodyFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, sn.ToString() + ".pbody"));
                            // A mail whose body file is missing keeps a null slot, which the
                            // merged file records with a line count of -1.
                            if (File.Exists(logBodyFileName))
                            {
                                using (StreamReader srLogBody = new StreamReader(logBodyFileName, Encoding.GetEncoding("Shift_JIS")))
                                {
                                    logBody[sn] = srLogBody.ReadToEnd();      //メール本文を配列に取り込む
                                }
                            }
                        }
                    }
                }
            }
            // The task is discarded, so the caller does not wait for the rewrite and an exception
            // inside it is not observed here.
            _ = Task.Run(async () =>
            {
                await WriteMergedLogBodyAsync();
            });
        }

            // 指定文字列の行数を取得する
        private static int LineCount(string s)
        {
            // Counts '\n' characters plus one, so "a\nb" gives 2 and "" gives 1; a null body gives
            // -1, which ReadMergedLogBody treats as zero data lines.
            if (s == null)
            {
                return -1;  //初期値-1(行が存在しない)
            }
            int count = 0;
            foreach (char c in s)
            {
                if (c == '\n')
                {
                    count++;
                }
            }
            return count + 1;
        }

        /// <summary>
        /// Writes the whole logBody array as consecutive entries of serial, line count and body,
        /// one entry for every index including empty slots, so the file's last serial always equals
        /// the array's last index. Entries are built in parallel, each into its own slot, and then
        /// appended in index order, which keeps the file ordered by serial number.
        /// </summary>
        private static async Task WriteMergedLogBodyAsync()
        {
            // An empty array writes nothing, leaving any earlier merged file as it is.
            if (logBody == null || logBody.Length == 0)
            {
                return;
            }

            string path = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MERGED_MAIL_LOG_BODY_FILE_NAME));

            // 1ログあたり100文字と仮定した場合の初期化
            StringBuilder sb = new StringBuilder(logBody.Length * 100);

            // シリアル番号 + 行数 + メール本文
            string[] logEntries = new string[logBody.Length];

            // 並列処理で文字列を生成
            Parallel.For(0, logBody.Length, i =>
            {
                // A null slot yields "i\n-1\n\n". On reading, the -1 count consumes no lines and
                // the slot becomes "", and the blank line left behind is skipped as an invalid
                // serial.
                logEntries[i] = $"{i}\n{LineCount(logBody[i])}\n{logBody[i]}\n";
                //例えばシリアル番号2, 行数5, メール本文「Line 1\nLine 2\nLine 3\nLine 4\nLine 5」の場合、メールログは以下の形式になる
                //2\n
                //5\n
                //Line 1\n
                //Line 2\n
                //Line 3\n
                //Line 4\n
                //Line 5
            });

            foreach (string entry in logEntries)
            {
                sb.Append(entry);
            }

            using (FileStream logWriteStream = FileUtility.GetFileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // On a null stream nothing is written.
                if (logWriteStream == null)
                {
                    return;
                }
                using (StreamWriter writer = new StreamWriter(logWriteStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    await writer.WriteAsync(sb.ToString().TrimEnd('\n', '\r'));     //最後の改行は不要なので取り除く
                }
            }
        }
        /// <summary>
        /// Reads entries in the format WriteMergedLogBodyAsync writes and stores each body into
        /// logBody[serial]. A non-numeric serial line is skipped one line at a time, and a bad
        /// count skips only its serial. A body cut short stops the scan and returns the last
        /// complete serial, so GetLogBody re-reads later mails from their .pbody files. Any
        /// exception, including a serial beyond the array length, returns -1, which makes
        /// GetLogBody read every body from its own file.
        /// </summary>
        private static int ReadMergedLogBody()  //読み込みが成功した最後のシリアル番号を返す
        {
            string logFilePath = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MERGED_MAIL_LOG_BODY_FILE_NAME));
            if (!File.Exists(logFilePath))
            {
                return -1;
            }

            try
            {
                // The whole file is read at once, and the lines are rejoined below with '\n', so
                // CRLF line breaks in a body come back as LF.
                string[] lines = File.ReadAllLines(logFilePath, Encoding.GetEncoding("Shift_JIS"));
                int lastSN = -1;
                int i = 0;

                while (i < lines.Length)
                {
                    if (!int.TryParse(lines[i], out int serial))     // シリアル番号を取得
                    {
                        Console.WriteLine($"[Warning] 無効なシリアル番号: {lines[i]}");
                        i++;
                        continue;
                    }
                    i++;  // 次の行へ移動(次はメール本文の行数)

                    // 行数を取得
                    if (i >= lines.Length || !int.TryParse(lines[i], out int numLines))
                    {
                        Console.WriteLine($"[Warning] シリアル番号 {serial} の行数が不正");
                        // i already points at the bad count line, so the next pass tries that line
                        // as a serial number.
                        continue;
                    }
                    i++;  // データ行へ進める

                    // Checked before copying, so a truncated final entry is never stored
                    // partially.
                    if (i + numLines > lines.Length)
                    {
                        Console.WriteLine($"[Error] シリアル番号 {serial} のデータが途中で途切れています");
                        return lastSN;
                    }

                    StringBuilder logContent = new StringBuilder();
                    for (int j = 0; j < numLines; j++)
                    {
                        logContent.Append(lines[i]); // データ行を結合
                        logContent.Append('\n');     // 改行を追加
                        i++;
                    }

                    // Drops the '\n' added after the last data line; a zero-line entry stores ""
                    // here.
                    logBody[serial] = logContent.ToString().TrimEnd('\n');     // 末尾の改行削除       
                    lastSN = serial;
                }
                return lastSN;

            }
            catch (Exception ex)
            {
                Console.WriteLine($"[Error] ログの読み込み中にエラーが発生しました: {ex.Message}");
            }
            return -1;
        }

        /// <summary>
        /// Creates the shared Post folder, the local Post folder and this user's empty mailbox
        /// file, each only when missing; the mailbox lives in the shared folder, so that folder is
        /// made first.
        /// </summary>
        public static void CreatePost()
        {
            if (!Directory.Exists(GetPublicPostDirectory()))
            {
                Directory.CreateDirectory(GetPublicPostDirectory());
            }
            if (!Directory.Exists(GetPrivatePostDirectory()))
            {
                Directory.CreateDirectory(GetPrivatePostDirectory());
            }
            if (!File.Exists(GetMailboxFileFullName()))
            {
                // Dispose releases the handle File.Create leaves open, so later exclusive opens of
                // the mailbox are not blocked by it.
                File.Create(GetMailboxFileFullName()).Dispose();
            }
        }

        public static void CreateParentTemp()
        {
            if (!Directory.Exists(GetParentTempDirectory()))
            {
                Directory.CreateDirectory(GetParentTempDirectory());
            }
        }

        public static string GetPublicPostDirectory()
        {
            // Shared location under Settings.Instance.CommonFolder that every user's program reads
            // and writes: mailboxes, public keys and the encrypted mail files live here.
            return Path.Combine(Settings.Instance.CommonFolder, POST_FOLDER_NAME);
        }

        public static string GetPrivatePostDirectory()
        {
            // Local location for the log, plain bodies (.pbody), plain attachments (.pattach), the
            // unread list and the merged body file.
            return Path.Combine(Application.StartupPath, POST_FOLDER_NAME);
        }

        public static string GetParentTempDirectory()
        {
            return Path.Combine(Application.StartupPath, TEMP_FOLDER_NAME);
        }

        /// <summary>
        /// Each call creates a new folder under the parent temp folder, named by 32 / 8 = 4 random
        /// bytes written as 8 hex digits; for example, bytes 0A 1B 2C 3D give "0A1B2C3D".
        /// DeleteTempDirectory removes these folders again.
        /// </summary>
        public static string GetTempDirectory()
        {
            byte[] randomByte = new byte[TEMP_FOLDER_NAME_SIZE / 8];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(randomByte);
            // BitConverter.ToString puts hyphens between the bytes, and they are removed here to
            // form the name.
            string temporaryPath = Path.Combine(GetParentTempDirectory(), BitConverter.ToString(randomByte).Replace("-", ""));
            Directory.CreateDirectory(temporaryPath);
            return temporaryPath;
        }

        /// <summary>
        /// Returns the largest first-field serial over all non-blank log rows, which need not be in
        /// order, or -1 when the log is missing or has no such rows.
        /// </summary>
        public static int GetMaxMailSN()
        {
            int maxSN = -1;
            string s = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));   //プログラムのバージョンアップを想定して絶対パスにする。
            if (!File.Exists(s))
            {
                return maxSN;
            }
            using (StreamReader sr = new StreamReader(s, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                while ((line = sr.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string[] temp = line.Split(SEPARATOR.ToCharArray());   // temp[0]にメールSNが入っている
                        int sn = int.Parse(temp[0]);
                        if (sn > maxSN)
                        {
                            maxSN = sn;
                        }
                    }
                }
            }
            return maxSN;
        }

        /// <summary>
        /// Deletes every subfolder of the temp folder and leaves files directly inside it alone;
        /// GetDirectories throws when the parent folder does not exist, so CreateParentTemp has to
        /// have run.
        /// </summary>
        public static void DeleteTempDirectory()
        {
            DirectoryInfo di = new DirectoryInfo(GetParentTempDirectory());
            DirectoryInfo[] directoryInfos = di.GetDirectories();
            foreach (DirectoryInfo directoryInfo in directoryInfos)
            {
                // A folder that raises IOException, for example one still in use, is skipped so
                // the remaining folders are still tried.
                try
                {
                    // Read-only files would make the recursive Delete fail, so their attribute is
                    // cleared across the whole tree first.
                    RemoveReadonlyAttribute(directoryInfo);
                    directoryInfo.Delete(true);
                }
                catch (IOException)
                {
                }
            }
        }

        public static void RemoveReadonlyAttribute(DirectoryInfo directoryInfo)
        {
            FileInfo[] fileInfoList = directoryInfo.GetFiles();
            foreach (FileInfo fileInfo in fileInfoList)
            {
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // Setting Normal clears every other attribute as well, not only ReadOnly;
                    // folders themselves keep their attributes.
                    fileInfo.Attributes = FileAttributes.Normal;
                }
            }
            DirectoryInfo[] directoryInfoList = directoryInfo.GetDirectories();
            foreach (DirectoryInfo subDirectoryInfo in directoryInfoList)
            {
                RemoveReadonlyAttribute(subDirectoryInfo);
            }
        }

        /// <summary>
        /// Generates a new 2048-bit RSA pair as XML key strings, the private one including the
        /// private parameters. This is the format in which SendMail and ReceiveMail load
        /// Settings.Instance.PrivateKey and the .publickey files through FromXmlString.
        /// </summary>
        public static void CreateRSAKeys(out string publicKey, out string privateKey)
        {
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(KEY_EXCHANGE_KEY_SIZE);
            publicKey = RSA.ToXmlString(false);
            privateKey = RSA.ToXmlString(true);
        }

        /// <summary>
        /// SHA-1 of the UTF-8 text, formatted by BitConverter as 20 uppercase hex pairs joined by
        /// hyphens, 59 characters in all. It is compared by plain string equality with values from
        /// the trusted file, so both sides must use this same formatting.
        /// </summary>
        public static string ComputeFingerPrint(string s)
        {
            return BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(s)));
        }

        /// <summary>
        /// 128 / 8 = 16 random bytes, used directly as the Rijndael key and hashed to name the
        /// mail's shared files.
        /// </summary>
        public static byte[] GetSessionKey()
        {
            byte[] sessionKey = new byte[SESSION_KEY_SIZE / 8];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(sessionKey);
            return sessionKey;
        }

        /// <summary>
        /// Runs in a fixed order: check the key and fingerprint, take a serial, write the encrypted
        /// header, the log row, the encrypted body, the local body, the attachments and the
        /// signature. Only then does it append the RSA-encrypted session key to the recipient's
        /// mailbox. The recipient finds a mail only through that last line, so every file it opens
        /// already exists when the line appears. A false return after any write leaves the earlier
        /// files in place. attachFileNameList and attachFileFullNameList are '|' lists whose
        /// positions correspond.
        /// </summary>
        public static bool SendMail(string id, string name, string body, string attachFileNameList, string attachFileFullNameList, string idBroadcastList, string nameBroadcastList)
        {
            // 送信先の公開鍵を取得する
            string publicKey = GetPublicKey(id);

            // 公開鍵を取得できなかったらメール送信を中止
            if (publicKey == "")
            {
                MessageBox.Show(NameAddr(name, id) + "さんはメッセージ機能に対応していません。", Application.ProductName);
                return false;
            }

            // 送信先の公開鍵のフィンガープリントが信頼済みのフィンガープリントと一致するか確認する
            string fingerPrint = ComputeFingerPrint(publicKey);
            string trustedFingerPrint = GetTrustedFingerPrint(id);
            // An empty trusted fingerprint means none is stored for this ID, and sending goes
            // ahead with whatever key is present; only a stored, differing fingerprint blocks it.
            if (trustedFingerPrint != "" && trustedFingerPrint != fingerPrint)
            {
                MessageBox.Show("なりすましの可能性があるので送信できません。\n" + NameAddr(name, id) + "さんの公開鍵のフィンガープリントが信頼済みのフィンガープリントと一致しません。", Application.ProductName);
                return false;
            }

            // The serial is read and incremented before anything is written, so a send that
            // returns false later still uses up the number.
            int mailSN = Settings.Instance.MailSN;
            Settings.Instance.MailSN++;

            byte[] sessionKey = GetSessionKey();

            Rijndael rijndael = new RijndaelManaged();
            rijndael.Key = sessionKey;
            // A zero-filled IV of the algorithm's default length, built the same way in
            // ReceiveMail, so both sides derive their transforms from the key alone. Each part
            // gets its own CreateEncryptor, so every file starts from this IV.
            rijndael.IV = new byte[rijndael.IV.Length];
            // 40 hex characters with no hyphens. This name ties together the .cheader, .cbody,
            // _n.cattach and .signature files of one mail, and the receiver recomputes it from the
            // decrypted session key to find them.
            string sessionKeyHash = BitConverter.ToString(SHA1.Create().ComputeHash(sessionKey)).Replace("-", "");

            // ヘッダーファイルを生成する
            string plainTextHeader = Application.ProductVersion
                                     + SEPARATOR
                                     + DateTime.Now.ToString(FileUtility.DATETIME_FORMAT)
                                     + SEPARATOR
                                     + Settings.Instance.UserID
                                     + SEPARATOR
                                     + id
                                     + SEPARATOR
                                     + Settings.Instance.UserName
                                     + SEPARATOR
                                     + name
                                     + SEPARATOR
                                     + attachFileNameList.Replace(SEPARATOR, SEPARATOR_ESCAPE)
                                     + SEPARATOR
                                     + idBroadcastList
                                     + SEPARATOR
                                     + nameBroadcastList;
            // The header has nine comma-separated fields: version, send time, sender ID, recipient
            // ID, sender name, recipient name, attachment names, broadcast IDs and broadcast
            // names. ReceiveMail relies on these positions.
            byte[] plainTextByteHeader = Encoding.UTF8.GetBytes(plainTextHeader);
            byte[] encryptedByteHeader = rijndael.CreateEncryptor().TransformFinalBlock(plainTextByteHeader, 0, plainTextByteHeader.Length);
            // FileMode.Create overwrites any file of the same hash name in the shared Post folder.
            using (FileStream fileStream = FileUtility.GetFileStream(Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, sessionKeyHash + ".cheader")), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fileStream == null)
                {
                    return false;
                }
                fileStream.Write(encryptedByteHeader, 0, encryptedByteHeader.Length);
            }
            // 送信メールログを生成する
            using (FileStream logWriteStream = FileUtility.GetFileStream(Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME)), FileMode.Append, FileAccess.Write, FileShare.None))
            {
                if (logWriteStream == null)
                {
                    return false;
                }
                using (StreamWriter logWriter = new StreamWriter(logWriteStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Log row: serial, direction, the nine header fields, then MARK[0]. This gives
                    // the 12-field layout (0 serial to 11 mark) that ReadLog and SearchLog index,
                    // and UpdateLog may add a label as field 12.
                    logWriter.WriteLine(mailSN.ToString() + SEPARATOR + "送信" + SEPARATOR + plainTextHeader + SEPARATOR + MARK[0]);
                }
            }

            // 本文ファイルを生成する
            byte[] plainTextByteBody = Encoding.UTF8.GetBytes(body);
            // The body is encrypted as one final block with a fresh encryptor from the same key
            // and IV.
            byte[] encryptedByteBody = rijndael.CreateEncryptor().TransformFinalBlock(plainTextByteBody, 0, plainTextByteBody.Length);
            using (FileStream fileStream = FileUtility.GetFileStream(Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, sessionKeyHash + ".cbody")), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fileStream == null)
                {
                    return false;
                }
                fileStream.Write(encryptedByteBody, 0, encryptedByteBody.Length);
            }
            // メール別本文を生成する
            using (FileStream logWriteStream = FileUtility.GetFileStream(Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, mailSN.ToString() + ".pbody")), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (logWriteStream == null)
                {
                    return false;
                }

                using (StreamWriter logWriter = new StreamWriter(logWriteStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    // The plain body is kept locally as <serial>.pbody, the file GetBody and
                    // GetLogBody read; it is not added to the logBody array.
                    logWriter.Write(body);
                }
            }

            // 添付ファイルを暗号化して配置する
            // あわせて別名の添付ファイルを生成する
            if (attachFileFullNameList != "")
            {
                // Position n of the full names becomes <hash>_n.cattach in the shared folder and
                // <serial>_n.pattach locally.
                string[] attachFileFullNames = attachFileFullNameList.Split(SUB_SEPARATOR.ToCharArray());
                // One temporary path is reused for every attachment. Each attachment is encrypted
                // completely before it is moved, so a partly written file never appears under its
                // shared name.
                string temporaryFileName = Path.Combine(Application.StartupPath, sessionKeyHash + ".temp");

                for (int index = 0; index < attachFileFullNames.Length; index++)
                {
                    using (FileStream temporaryFileStream = FileUtility.GetFileStream(temporaryFileName, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        if (temporaryFileStream == null)
                        {
                            return false;
                        }
                        using (FileStream attachFileStream = FileUtility.GetFileStream(attachFileFullNames[index], FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            if (attachFileStream == null)
                            {
                                return false;
                            }
                            ICryptoTransform encryptor = rijndael.CreateEncryptor();
                            // Disposing the CryptoStream writes the final padded block before the
                            // temporary file is moved.
                            using (CryptoStream cryptoStream = new CryptoStream(temporaryFileStream, encryptor, CryptoStreamMode.Write))
                            {
                                byte[] buffer = new byte[FILE_BLOCK_SIZE];
                                int size;
                                while ((size = attachFileStream.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    cryptoStream.Write(buffer, 0, size);
                                }
                            }
                        }
                    }
                    string encryptedAttachFileFullName = Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, sessionKeyHash + "_" + index.ToString() + ".cattach"));
                    // Moving empties the temporary path again, so the next index can recreate it.
                    File.Move(temporaryFileName, encryptedAttachFileFullName);

                    string atatchFileFullName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, mailSN.ToString() + "_" + index.ToString() + ".pattach"));
                    // The local copy is the original plain file, overwriting any earlier copy for
                    // this serial and index.
                    File.Copy(attachFileFullNames[index], atatchFileFullName, true);
                }
            }

            // デジタル署名ファイルを生成する
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(KEY_EXCHANGE_KEY_SIZE);
            // Signs with the sender's own private key from settings. The same provider is later
            // loaded with the recipient's public key, so the signature has to be made first.
            RSA.FromXmlString(Settings.Instance.PrivateKey);
            RSAPKCS1SignatureFormatter RSAFormatter = new RSAPKCS1SignatureFormatter(RSA);
            RSAFormatter.SetHashAlgorithm("SHA1");
            // The signature covers the SHA-1 hash of the UTF-8 body bytes; ReceiveMail hashes the
            // decrypted body the same way to verify it.
            byte[] plainTextByteSign = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(body));
            byte[] encryptedByteSign = RSAFormatter.CreateSignature(plainTextByteSign);
            using (FileStream fileStream = FileUtility.GetFileStream(Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, sessionKeyHash + ".signature")), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fileStream == null)
                {
                    return false;
                }
                fileStream.Write(encryptedByteSign, 0, encryptedByteSign.Length);
            }

            RSA.FromXmlString(publicKey);
            // The false argument selects PKCS#1 v1.5 padding, and Base64 lets the encrypted key
            // fit on one text line of the mailbox.
            string encryptedSessionKeyStr = Convert.ToBase64String(RSA.Encrypt(sessionKey, false));
            using (FileStream fileStream = FileUtility.GetFileStream(Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, id + ".mailbox")), FileMode.Append, FileAccess.Write, FileShare.None))
            {
                if (fileStream == null)
                {
                    return false;
                }
                using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    // One line per mail makes the mailbox a queue that ReceiveMail reads from its
                    // first line.
                    streamWriter.WriteLine(encryptedSessionKeyStr);
                }
            }
            return true;
        }

        /// <summary>
        /// Takes one pending mail from the user's mailbox and turns it into local records: a log
        /// row, a .pbody file and .pattach files. The shared header, body and attachment files are
        /// deleted as they are consumed. The signature is checked last, against the sender's public
        /// key and trusted fingerprint; on failure the local records are removed with DeleteLog and
        /// the shared signature file stays. Once a line is taken it is gone from the mailbox
        /// whatever happens afterwards, and mailSN stays -1 if no serial was assigned.
        /// </summary>
        public static bool ReceiveMail(out int mailSN, out string[] header, out string body, out string attachFileFullNameList)
        {
            // Placeholder of seven fields until the decrypted header replaces it; that header may
            // hold nine fields.
            header = new string[7];
            body = "";
            attachFileFullNameList = "";
            mailSN = -1;

            string encryptedSessionKeyStr = null;
            string remainingEncryptedSessionKeyStrList = "";
            lock (mailboxLock)     //メール交換紙用のファイルへのアクセスを排他制御する
            {
                //メール交換紙の一番先頭行を取り出し、残りを開いたままのファイルに書き戻す
                using (FileStream fileStreamMailbox = FileUtility.GetFileStream(GetMailboxFileFullName(), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))      //なぜNoneなのか？他に誰も使うべききではない。メール交換紙ファイルは、他とは違ってここでアプリケーション専有にしてしまおう。書き戻すまで閉じないので、その間に追記されることもない。
                {
                    if (fileStreamMailbox == null)
                    {
                        return false;
                    }
                    // leaveOpen is true so disposing the reader keeps the stream open for the
                    // truncate-and-rewrite below.
                    using (StreamReader streamReaderMailbox = new StreamReader(fileStreamMailbox, Encoding.GetEncoding("Shift_JIS"), false, 1024, true))
                    {
                        if ((encryptedSessionKeyStr = streamReaderMailbox.ReadLine()) != null)      //一行目が、最も古いもの
                        {
                            remainingEncryptedSessionKeyStrList = streamReaderMailbox.ReadToEnd();  //ReadToEnd()は、読み込む位置から最後までを読み込む。つまり一行目が消える
                        }
                        else
                        {
                            // The mailbox is left unchanged when it has no line.
                            return false;
                        }
                    }
                    // SetLength(0) also moves the position back to the start when it lies beyond
                    // the new length, so the writer below begins at offset 0.
                    fileStreamMailbox.SetLength(0);     //ファイルを空にして、先頭から書き直す
                    using (StreamWriter streamWriterMailbox = new StreamWriter(fileStreamMailbox, Encoding.GetEncoding("Shift_JIS")))
                    {
                        //一行目を除いたものをファイルに書き込む。
                        streamWriterMailbox.Write(remainingEncryptedSessionKeyStrList);      //一行目が無くなったものeで、もとのファイルを上書きする。
                    }
                }
            }

            // A blank first line has already been removed from the mailbox, so it is dropped with
            // no serial taken.
            if (encryptedSessionKeyStr == "")
            {
                return false;
            }

            // メール番号取得
            mailSN = Settings.Instance.MailSN;
            Settings.Instance.MailSN++;

            // 送られてきたメールを取り出し、セッションキーを復号する(エラー時)
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(KEY_EXCHANGE_KEY_SIZE);
            RSA.FromXmlString(Settings.Instance.PrivateKey);
            byte[] sessionKey = new byte[0];
            try
            {
                // Recovers the 16-byte session key with this user's private key; if this fails,
                // the line has already been removed from the mailbox.
                sessionKey = RSA.Decrypt(Convert.FromBase64String(encryptedSessionKeyStr), false);
            }
            catch (CryptographicException exception)
            {
                Error.WriteErrorLog(exception);
                MessageBox.Show("セッションキーの復号に失敗しました。", Application.ProductName);
                return false;
            }
            // The same hash the sender used for the file names, so it locates this mail's header,
            // body, attachments and signature.
            string sessionKeyHash = BitConverter.ToString(SHA1.Create().ComputeHash(sessionKey)).Replace("-", "");
            Rijndael rijndael = new RijndaelManaged();
            rijndael.Key = sessionKey;
            rijndael.IV = new byte[rijndael.IV.Length];

            string headerFileName = Path.Combine(GetPublicPostDirectory(), sessionKeyHash + ".cheader");
            string mailLogFileName = Path.Combine(GetPrivatePostDirectory(), MAIL_LOG_FILE_NAME);
            byte[] encryptedByteHeader = new byte[0];
            string[] plainTextHeader = new string[0];
            // OpenOrCreate creates an empty header file when none exists, giving zero bytes to
            // decrypt.
            using (FileStream fileStream = FileUtility.GetFileStream(headerFileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fileStream == null)
                {
                    return false;
                }
                encryptedByteHeader = new byte[fileStream.Length];
                fileStream.Read(encryptedByteHeader, 0, encryptedByteHeader.Length);
            }
            try
            {
                // Split on commas into the fields SendMail joined: 0 version, 1 time, 2 sender ID,
                // 3 recipient ID, 4 sender name, 5 recipient name, 6 attachment names, then 7 and
                // 8 for broadcasts.
                plainTextHeader = Encoding.UTF8.GetString(rijndael.CreateDecryptor().TransformFinalBlock(encryptedByteHeader, 0, encryptedByteHeader.Length)).Split(SEPARATOR.ToCharArray());
            }
            catch (CryptographicException exception)
            {
                Error.WriteErrorLog(exception);
                MessageBox.Show("ヘッダーの復号に失敗しました。", Application.ProductName);
                return false;
            }
            // Deleted only after a successful decryption, so a failed one leaves the header in the
            // shared folder.
            File.Delete(headerFileName);
            header = plainTextHeader;
            using (FileStream logWriteStream = FileUtility.GetFileStream(mailLogFileName, FileMode.Append, FileAccess.Write, FileShare.None))
            {
                if (logWriteStream == null)
                {
                    return false;
                }
                using (StreamWriter logWriter = new StreamWriter(logWriteStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    string logLine = mailSN.ToString() + SEPARATOR + "受信" + SEPARATOR
                        + plainTextHeader[0] + SEPARATOR   //version
                        + plainTextHeader[1] + SEPARATOR   //送信日時
                        + plainTextHeader[2] + SEPARATOR   //送信元ID
                        + plainTextHeader[3] + SEPARATOR   //送信先ID
                        + plainTextHeader[4] + SEPARATOR   //送信元name
                        + plainTextHeader[5] + SEPARATOR   //送信先name
                        + plainTextHeader[6];             //添付ファイル名
                    if (plainTextHeader.Length > 7)  //同報メールのSN, nameを追加
                    {
                        logLine += SEPARATOR
                                + plainTextHeader[7] + SEPARATOR   //同報メール送信先ID
                                + plainTextHeader[8];             //同報送信参加者名
                    }
                    else
                    {
                        // Without broadcast fields, two empty fields keep the mark at position 11;
                        // for example "...,report.txt,,,☆".
                        logLine += SEPARATOR + SEPARATOR;
                    }
                    logLine += SEPARATOR + MARK[0];
                    logWriter.WriteLine(logLine);
                }
            }

            // 本文を取り出し、復号してログを作成する(エラー時)
            string bodyFileName = Path.Combine(GetPublicPostDirectory(), sessionKeyHash + ".cbody");
            // Body files use the sender's hash name in the shared folder but the receiver's own
            // serial locally.
            string logBodyFileName = Path.Combine(GetPrivatePostDirectory(), mailSN.ToString() + ".pbody");
            string plainTextBody = null;
            using (FileStream fileStream = FileUtility.GetFileStream(bodyFileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fileStream == null)
                {
                    return false;
                }
                byte[] encryptedByteBody = new byte[fileStream.Length];
                fileStream.Read(encryptedByteBody, 0, encryptedByteBody.Length);
                try
                {
                    plainTextBody = Encoding.UTF8.GetString(rijndael.CreateDecryptor().TransformFinalBlock(encryptedByteBody, 0, encryptedByteBody.Length));
                }
                catch (CryptographicException exception)
                {
                    Error.WriteErrorLog(exception);
                    MessageBox.Show("本文の復号に失敗しました。", Application.ProductName);
                    return false;
                }
            }

            // Removed only after the body decrypted.
            File.Delete(bodyFileName);
            body = plainTextBody;
            using (FileStream logWriteStream = FileUtility.GetFileStream(logBodyFileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (logWriteStream == null)
                {
                    return false;
                }
                using (StreamWriter logWriter = new StreamWriter(logWriteStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    // As in SendMail, the received body goes to .pbody and not into the logBody
                    // array.
                    logWriter.Write(plainTextBody);
                }
            }

            // いったん一時ファイルに復号してから、受信フォルダにコピーする。
            // タイムスタンプが最新になることを利用して、メール一覧表示処理が未読であることを判定できるようにするため。
            // 添付ファイルを取り出し、復号し保存する(エラー時)
            if (header[6] != "")
            {
                // The attachment count is the number of '|'-separated names in header field 6, and
                // attachment n is expected at <hash>_n.cattach.
                string[] attachFileFullNames = new string[header[6].Split(SUB_SEPARATOR.ToCharArray()).Length];
                string temporaryFileName = Path.Combine(Application.StartupPath, sessionKeyHash + ".temp");
                //モバイル端末など一部の機種でインデックスエクセプションが発生するため、添付ファイル数だけ繰り返してファイルを作る。
                for (int index = 0; index < header[6].Split(SUB_SEPARATOR.ToCharArray()).Length; index++)
                {
                    // The encrypted file is moved out of the shared folder before decryption, so
                    // it has left the shared folder even if decryption then fails.
                    File.Move(Path.Combine(GetPublicPostDirectory(), sessionKeyHash + "_" + index.ToString() + ".cattach"), temporaryFileName);
                    string attachFileFullName = Path.Combine(GetPrivatePostDirectory(), mailSN.ToString() + "_" + index.ToString() + ".pattach");
                    attachFileFullNames[index] = attachFileFullName;
                    using (FileStream attachFileStream = FileUtility.GetFileStream(attachFileFullName, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        if (attachFileStream == null)
                        {
                            return false;
                        }
                        using (FileStream temporaryFileStream = FileUtility.GetFileStream(temporaryFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            if (temporaryFileStream == null)
                            {
                                return false;
                            }
                            ICryptoTransform decryptor = rijndael.CreateDecryptor();
                            try
                            {
                                // Plain output goes straight into <serial>_n.pattach. A padding
                                // error is raised when the CryptoStream is disposed, which still
                                // happens inside the try.
                                using (CryptoStream cryptoStream = new CryptoStream(attachFileStream, decryptor, CryptoStreamMode.Write))
                                {
                                    byte[] buffer = new byte[FILE_BLOCK_SIZE];
                                    int size;
                                    while ((size = temporaryFileStream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        cryptoStream.Write(buffer, 0, size);
                                    }
                                }
                            }
                            catch (CryptographicException exception)
                            {
                                Error.WriteErrorLog(exception);
                                MessageBox.Show("添付ファイルの復号に失敗しました。", Application.ProductName);
                                return false;
                            }
                        }
                    }
                    // Removing the temporary file lets the next attachment be moved to the same
                    // path.
                    File.Delete(temporaryFileName);

                }
                // Paths are '|'-joined in attachment order, the same form
                // GetAttachFileFullNameList builds.
                attachFileFullNameList = string.Join(SUB_SEPARATOR, attachFileFullNames);
            }

            // デジタル署名を検証する(エラー時)
            // 送信元の公開鍵を取得する
            string publicKey = GetPublicKey(header[2]);
            if (publicKey == "")
            {
                MessageBox.Show(NameAddr(header[4], header[2]) + "さんの公開鍵がないので受信できません。", Application.ProductName);
                DeleteLog(mailSN);
                return false;
            }

            // 送信元の公開鍵のフィンガープリントが信頼済みのフィンガープリントと一致するか確認する
            string fingerPrint = ComputeFingerPrint(publicKey);
            string trustedFingerPrint = GetTrustedFingerPrint(header[2]);
            // Same rule as in SendMail: with no stored fingerprint, the current key is accepted.
            if (trustedFingerPrint != "" && trustedFingerPrint != fingerPrint)
            {
                MessageBox.Show("なりすましの可能性があるので受信できません。\n" + NameAddr(header[4], header[2]) + "さんの公開鍵のフィンガープリントが信頼済みのフィンガープリントと一致しません。", Application.ProductName);
                DeleteLog(mailSN);
                return false;
            }

            // Reuses the provider that held the private key, now loaded with only the sender's
            // public key for verification.
            RSA.FromXmlString(publicKey);

            RSAPKCS1SignatureDeformatter RSADeformatter = new RSAPKCS1SignatureDeformatter(RSA);
            RSADeformatter.SetHashAlgorithm("SHA1");
            string signatureFileName = Path.Combine(GetPublicPostDirectory(), sessionKeyHash + ".signature");
            byte[] encryptedByteSign = new byte[0];
            using (FileStream fileStream = FileUtility.GetFileStream(signatureFileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
                if (fileStream == null)
                {
                    return false;
                }
                encryptedByteSign = new byte[fileStream.Length];
                fileStream.Read(encryptedByteSign, 0, encryptedByteSign.Length);
            }
            // Hashes the decrypted body exactly as SendMail hashed the original.
            byte[] plainTextByteSign = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(body));
            if (!RSADeformatter.VerifySignature(plainTextByteSign, encryptedByteSign))
            {
                MessageBox.Show(NameAddr(header[4], header[2]) + "さんのデジタル署名の検証に失敗しました。", Application.ProductName);
                DeleteLog(mailSN);
                return false;
            }

            // The signature file is the last shared file of this mail to be removed; callers get
            // the header, body and attachment paths through the out parameters.
            File.Delete(signatureFileName);

            return true;
        }

        public static string GetMailboxFileFullName()
        {
            // This user's own mailbox in the shared folder; SendMail appends to the recipient's
            // mailbox, which is named the same way.
            return Path.Combine(GetPublicPostDirectory(), Settings.Instance.UserID + ".mailbox");
        }

        public static string GetUnreadMailFileFullName()
        {
            return Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, UNREAD_MAIL_FILE_NAME));
        }

        /// <summary>
        /// Appends the serial at the end of the unread list, which GetUnreadMailSN consumes from
        /// the front.
        /// </summary>
        public static void AddUnreadMailSN(int mailSN)
        {
            using (FileStream fileStream = FileUtility.GetFileStream(GetUnreadMailFileFullName(), FileMode.Append, FileAccess.Write, FileShare.None))
            {
                if (fileStream == null)
                {
                    return;
                }
                using (StreamWriter sw = new StreamWriter(fileStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.WriteLine(mailSN.ToString());
                }
            }
        }

        /// <summary>
        /// Rewrites the unread list without any line equal to the serial and without blank lines,
        /// so every duplicate of that serial is removed.
        /// </summary>
        public static void RemoveUnreadMailSN(int mailSN)
        {
            StringBuilder builder = new StringBuilder();
            using (FileStream fileStream = FileUtility.GetFileStream(GetUnreadMailFileFullName(), FileMode.OpenOrCreate, FileAccess.Read, FileShare.None))
            {
                if (fileStream == null)
                {
                    return;
                }
                using (StreamReader streamReader = new StreamReader(fileStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    string readLine = "";
                    while ((readLine = streamReader.ReadLine()) != null)
                    {
                        if (readLine != "" && readLine != mailSN.ToString())
                        {
                            builder.AppendLine(readLine);
                        }
                    }
                }
            }
            using (FileStream fileStream = FileUtility.GetFileStream(GetUnreadMailFileFullName(), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fileStream == null)
                {
                    return;
                }
                using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    streamWriter.Write(builder);
                }
            }
        }

        /// <summary>
        /// Takes the first line off the unread list, writes the rest back, and parses that line as
        /// a serial. Returns -1 when the list is empty, and also when the first line is not a
        /// number, in which case the line is still removed. For example, a file "7\n9\n" returns 7
        /// and leaves "9\n".
        /// </summary>
        public static int GetUnreadMailSN()
        {
            string readLine = "";
            string readAll = "";
            using (FileStream fileStream = FileUtility.GetFileStream(GetUnreadMailFileFullName(), FileMode.OpenOrCreate, FileAccess.Read, FileShare.None))
            {
                if (fileStream == null)
                {
                    return -1;
                }
                using (StreamReader streamReader = new StreamReader(fileStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    if ((readLine = streamReader.ReadLine()) != null)
                    {
                        readAll = streamReader.ReadToEnd();
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            using (FileStream fileStream = FileUtility.GetFileStream(GetUnreadMailFileFullName(), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (fileStream == null)
                {
                    return -1;
                }
                using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    streamWriter.Write(readAll);
                }
            }
            if (int.TryParse(readLine, out int unreadMailSN))
            {
                return unreadMailSN;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Looks up the fingerprint pinned for an ID in the trusted file, whose lines are
        /// "id,fingerprint". The first matching line wins, and "" means nothing is stored.
        /// OpenOrCreate creates the file empty when it is missing.
        /// </summary>
        public static string GetTrustedFingerPrint(string id)
        {
            FileStream fileStream = FileUtility.GetFileStream(Path.Combine(Application.StartupPath, TRUSTED_FINGER_PRINT_FILE_NAME), FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
            if (fileStream == null)
            {
                return "";
            }
            using (StreamReader sr = new StreamReader(fileStream, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                while ((line = sr.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string[] temp = line.Split(SEPARATOR.ToCharArray());
                        if (temp[0] == id)
                        {
                            return temp[1];
                        }
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Keeps every line for other IDs, drops all existing lines for this ID, and appends the
        /// new pair at the end before rewriting the whole file. The reader is disposed before the
        /// file is reopened with FileMode.Create, and that disposal closes the read stream.
        /// </summary>
        public static void SetTrustedFingerPrint(string id, string fingerPrint)
        {
            string s = Path.Combine(Application.StartupPath, TRUSTED_FINGER_PRINT_FILE_NAME);
            StringBuilder builder = new StringBuilder();
            FileStream fileStream = FileUtility.GetFileStream(s, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
            if (fileStream == null)
            {
                return;
            }
            using (StreamReader streamReader = new StreamReader(fileStream, Encoding.GetEncoding("Shift_JIS")))
            {
                string readLine = "";
                while ((readLine = streamReader.ReadLine()) != null)
                {
                    if (readLine != "" && readLine.Split(SEPARATOR.ToCharArray())[0] != id)
                    {
                        builder.AppendLine(readLine);
                    }
                }
                builder.AppendLine(id + SEPARATOR + fingerPrint);
            }
            FileStream stream = FileUtility.GetFileStream(s, FileMode.Create, FileAccess.Write, FileShare.None);
            if (stream == null)
            {
                return;
            }
            using (StreamWriter sw = new StreamWriter(stream, Encoding.GetEncoding("Shift_JIS")))
            {
                sw.Write(builder);
            }
        }

        /// <summary>
        /// Returns the whole XML key text of &lt;id&gt;.publickey in the shared folder. A missing
        /// file is created empty by OpenOrCreate and yields "", which SendMail and ReceiveMail
        /// treat as having no key.
        /// </summary>
        public static string GetPublicKey(string id)
        {
            FileStream fileStream = FileUtility.GetFileStream(Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, id + ".publickey")), FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
            if (fileStream == null)
            {
                return "";
            }
            using (StreamReader sr = new StreamReader(fileStream, Encoding.GetEncoding("Shift_JIS")))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Overwrites any existing key for the ID. Fingerprints are computed over this exact text,
        /// so the same key written with different whitespace gets a different fingerprint.
        /// </summary>
        public static void SetPublicKey(string id, string publicKey)
        {
            FileStream fileStream = FileUtility.GetFileStream(Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, id + ".publickey")), FileMode.Create, FileAccess.Write, FileShare.None);
            if (fileStream == null)
            {
                return;
            }
            using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("Shift_JIS")))
            {
                streamWriter.Write(publicKey);
            }
        }

        /// <summary>
        /// File.Delete does nothing for a missing file, so the message appears only for real
        /// failures such as denied access.
        /// </summary>
        public static void DeletePublicKey(string id)
        {
            string publicKeyFile = Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, id + ".publickey"));
            try
            {
                File.Delete(publicKeyFile);
            }
            catch (Exception exception)
            {
                Error.WriteErrorLog(exception);
                MessageBox.Show("公開鍵の削除に失敗しました。", Application.ProductName);
            }
        }

        /// <summary>
        /// Removing a mailbox discards any session-key lines still queued in it, and with them the
        /// only way to decrypt the matching shared files.
        /// </summary>
        public static void DeleteMailbox(string id)
        {
            string mailboxFile = Path.Combine(Settings.Instance.CommonFolder, Path.Combine(POST_FOLDER_NAME, id + ".mailbox"));
            try
            {
                File.Delete(mailboxFile);
            }
            catch (Exception exception)
            {
                Error.WriteErrorLog(exception);
                MessageBox.Show("メールボックスの削除に失敗しました。", Application.ProductName);
            }
        }

        /// <summary>
        /// Fills the grid with log rows whose date (field 3) lies within start and end, both
        /// inclusive. With markedMailAlwaysVisible, rows whose mark differs from MARK[0] are shown
        /// whatever their date. Rows whose date does not parse are never shown. labelList receives
        /// each shown row's label field, possibly several '|'-joined labels, keyed by serial.
        /// </summary>
        public static void ReadLog(
            DataGridView dataGridView,
            DateTime startDateTime,
            DateTime endDateTime,
            bool markedMailAlwaysVisible,
            out Dictionary<int, string> labelList)
        {
            string logFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));    //プログラムのバージョンアップを想定して絶対パスにする。

            labelList = new Dictionary<int, string>();
            dataGridView.Rows.Clear();

            if (!File.Exists(logFileName))
            {
                return;
            }
            using (StreamReader streamReader = new StreamReader(logFileName, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string[] temp = line.Split(SEPARATOR.ToCharArray());
                        string date = temp[3];
                        // Rows with fewer than 12 fields read as unmarked.
                        string mark = (temp.Length > 11) ? temp[11] : MARK[0];
                        if (DateTime.TryParse(date, out DateTime dateTime))
                        {
                            if (markedMailAlwaysVisible)
                            {
                                if ((dateTime >= startDateTime && dateTime <= endDateTime) || mark != MARK[0])
                                {
                                    // 処理:start-end範囲内の時刻、またはマーク済みの場合のみ実行される
                                }
                                else
                                {
                                    continue; // 条件を満たさないため、ループの次の反復に進む
                                }
                            }
                            else if (dateTime < startDateTime || dateTime > endDateTime)
                            {
                                continue;
                            }
                            string mailSNText = temp[0];
                            string sendOrReceived = temp[1];
                            string version = temp[2];
                            string sourceID = temp[4];
                            string destID = temp[5];
                            string sourceName = temp[6];
                            string destName = temp[7];
                            // A '?' in attachment names is shown as '_'.
                            string attachedFileNameList = temp[8].Replace('?', '_');
                            string idBroadcastList = (temp.Length > 9) ? temp[9] : "";
                            string nameBroadcastList = (temp.Length > 10) ? temp[10] : "";
                            string label = (temp.Length > 12) ? temp[12] : "";
                            // int.Parse on the serial field throws for a non-numeric serial.
                            int mailSN = int.Parse(mailSNText);
                            labelList[mailSN] = label;
                            // Column order: mark, serial, direction, version, date, sender ID,
                            // recipient ID, sender name, recipient name, attachments, broadcast
                            // IDs, broadcast names. The date column keeps the original text.
                            dataGridView.Rows.Add(mark, mailSNText, sendOrReceived, version, date, sourceID, destID, sourceName, destName, attachedFileNameList, idBroadcastList, nameBroadcastList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows log rows that pass every filter: exact mark (empty means any), optional start and
        /// end dates, a label contained in the row's '|' label list (empty means any), and the
        /// serial (negative means any). It also applies wildcard patterns for direction, names,
        /// attachments and body, and an optional attachment-size floor. Patterns match anywhere in
        /// the field and ignore case, so an empty pattern matches every row, and rows whose date
        /// does not parse are never shown.
        /// </summary>
        public static void SearchLog(
            DataGridView dataGridView,
            bool startDateTimeEnabled,
            DateTime startDateTime,
            bool endDateTimeEnabled,
            DateTime endDateTime,
            int mailSN,
            string sendOrRecieved,
            string sourceName,
            string destName,
            string body,
            string attach,
            double attachedFileLowerLimitSize,
            string mark,
            string label,
            out Dictionary<int, string> labelList)
        {
            string logFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));
            labelList = new Dictionary<int, string>();
            dataGridView.Rows.Clear();
            if (!File.Exists(logFileName))
            {
                return;
            }
            using (StreamReader streamReader = new StreamReader(logFileName, Encoding.GetEncoding("Shift_JIS")))
            {
                RegexOptions regexOptions = RegexOptions.None;
                regexOptions |= RegexOptions.IgnoreCase;
                regexOptions |= RegexOptions.Compiled;
                // RegexEscape makes regex metacharacters in the user's text literal, except '|',
                // '?' and '*'.
                sendOrRecieved = RegexEscape(sendOrRecieved);
                sourceName = RegexEscape(sourceName);
                destName = RegexEscape(destName);
                body = RegexEscape(body);
                attach = RegexEscape(attach);
                Regex sendOrRecievedRegex = new Regex(sendOrRecieved, regexOptions);
                Regex sourceNameRegex = new Regex(sourceName, regexOptions);
                Regex destNameRegex = new Regex(destName, regexOptions);
                Regex bodyRegex = new Regex(body, regexOptions);
                Regex attachRegex = new Regex(attach, regexOptions);
                string line = "";
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string[] temp = line.Split(SEPARATOR.ToCharArray());
                        string mailSNText = temp[0];
                        string sendOrRecieved_ = temp[1];
                        string version = temp[2];
                        string date = temp[3];
                        string sourceID = temp[4];
                        string destID = temp[5];
                        string sourceName_ = temp[6];
                        string destName_ = temp[7];
                        string attachedFileNameList = temp[8];
                        string idBroadcastList = (temp.Length > 9) ? temp[9] : "";
                        string nameBroadcastList = (temp.Length > 10) ? temp[10] : "";
                        string mark_ = (temp.Length > 11) ? temp[11] : MARK[0];
                        string label_ = (temp.Length > 12) ? temp[12] : "";
                        // Replaced before matching, so the attachment pattern tests the same text
                        // the grid shows.
                        attachedFileNameList = attachedFileNameList.Replace('?', '_');

                        if (!string.IsNullOrEmpty(mark) && mark_ != mark)
                        {
                            continue;
                        }
                        if (DateTime.TryParse(date, out DateTime dateTime))
                        {
                            // A disabled bound is ignored, and both bounds are inclusive.
                            if (!(startDateTimeEnabled && dateTime < startDateTime))
                            {
                                if (!(endDateTimeEnabled && dateTime > endDateTime))
                                {
                                    int rowMailSN = int.Parse(mailSNText);
                                    if (label != "")
                                    {
                                        // 選択中のラベルを含んでいるかチェック
                                        bool containsLabel = false;
                                        string[] labels = label_.Split(SUB_SEPARATOR.ToCharArray());
                                        foreach (string l in labels)
                                        {
                                            if (l == label)
                                            {
                                                containsLabel = true;
                                                break;
                                            }
                                        }
                                        if (!containsLabel)
                                        {
                                            continue; // 一致しないためスキップ
                                        }
                                    }
                                    // A negative mailSN disables the serial filter.
                                    if (mailSN < 0 || rowMailSN == mailSN)
                                    {
                                        if (sendOrRecievedRegex.IsMatch(sendOrRecieved_))
                                        {
                                            if (sourceNameRegex.IsMatch(sourceName_))
                                            {
                                                if (destNameRegex.IsMatch(destName_))
                                                {
                                                    if (attachRegex.IsMatch(attachedFileNameList))
                                                    {
                                                        // Mails numbered at or above the array length
                                                        // arrived after GetLogBody sized the cache, so their
                                                        // body is read from the .pbody file, which shows a
                                                        // message box if that file is missing. A null cache
                                                        // slot is matched as "".
                                                        if (rowMailSN < logBody.Length)
                                                        {
                                                            if (!bodyRegex.IsMatch(logBody[rowMailSN] ?? ""))
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!bodyRegex.IsMatch(GetBody(rowMailSN)))
                                                            {
                                                                continue;
                                                            }
                                                        }

                                                        // A negative limit turns the size filter off. When
                                                        // it is on, rows without attachments are dropped,
                                                        // and the rest need a total size strictly above the
                                                        // limit after FileUtility.ByteToMByte converts it.
                                                        // Missing .pattach files count as zero bytes.
                                                        if (attachedFileLowerLimitSize >= 0)
                                                        {
                                                            if (attachedFileNameList == "")
                                                            {
                                                                continue;
                                                            }
                                                            string[] attachedFileNames = attachedFileNameList.Split(SUB_SEPARATOR.ToCharArray());
                                                            long totalSize = 0;
                                                            for (int index = 0; index < attachedFileNames.Length; index++)
                                                            {
                                                                string attachFileFullName = GetAttach(rowMailSN, index);
                                                                if (File.Exists(attachFileFullName))
                                                                {
                                                                    totalSize += new FileInfo(attachFileFullName).Length;
                                                                }
                                                            }
                                                            if (FileUtility.ByteToMByte(totalSize) <= attachedFileLowerLimitSize)
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        labelList[rowMailSN] = label_;
                                                        dataGridView.Rows.Add(mark_, mailSNText, sendOrRecieved_, version, date, sourceID, destID, sourceName_, destName_, attachedFileNameList, idBroadcastList, nameBroadcastList);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the log with a new mark and label for rows whose first field equals mailSN;
        /// passing null for either keeps the row's current value. Rows are cut or padded to 11
        /// fields before the two are appended, so the result always has 13 fields. For example, an
        /// 11-field row ending "...,nameB" with mark MARK[1] and label "work" becomes
        /// "...,nameB,★,work". Blank lines are dropped from the file.
        /// </summary>
        public static void UpdateLog(int mailSN, string mark, string label)
        {
            string logFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));
            if (!File.Exists(logFileName))
            {
                return;
            }
            StringBuilder builder = new StringBuilder();
            using (StreamReader streamReader = new StreamReader(logFileName, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string[] temp = line.Split(SEPARATOR.ToCharArray());
                        if (temp[0] == mailSN.ToString())
                        {
                            if (mark == null)
                            {
                                mark = (temp.Length > 11) ? temp[11] : MARK[0];
                            }
                            if (label == null)
                            {
                                label = (temp.Length > 12) ? temp[12] : "";
                            }
                            // Padding adds null entries, which string.Join writes as empty fields.
                            Array.Resize(ref temp, 11);
                            builder.AppendLine(string.Join(SEPARATOR, temp) + SEPARATOR + mark + SEPARATOR + label);
                        }
                        else
                        {
                            builder.AppendLine(line);
                        }
                    }
                }
            }
            // With append set to false, the whole file is truncated and rewritten from the
            // builder.
            using (StreamWriter streamWriter = new StreamWriter(logFileName, false, Encoding.GetEncoding("Shift_JIS")))
            {
                streamWriter.Write(builder);
            }
        }

        /// <summary>
        /// Removes the log rows for mailSN together with their .pattach files, taking the count
        /// from the '|' names in field 8. It deletes the .pbody even when no log exists, clears the
        /// cached body, and rewrites the merged body file in the background. ReceiveMail uses it to
        /// undo a mail whose key or signature checks failed.
        /// </summary>
        public static void DeleteLog(int mailSN)
        {
            string logFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));

            if (File.Exists(logFileName))
            {
                StringBuilder builder = new StringBuilder();
                using (StreamReader streamReader = new StreamReader(logFileName, Encoding.GetEncoding("Shift_JIS")))
                {
                    string line = "";
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        if (line != "")
                        {
                            string[] temp = line.Split(SEPARATOR.ToCharArray());
                            if (temp[0] == mailSN.ToString())
                            {
                                if (temp[8] != "")
                                {
                                    // One .pattach per name, numbered from 0 the way SendMail and
                                    // ReceiveMail created them.
                                    int numAttach = temp[8].Split(SUB_SEPARATOR.ToCharArray()).Length;
                                    for (int index = 0; index < numAttach; index++)
                                    {
                                        File.Delete(Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, mailSN.ToString() + "_" + index.ToString() + ".pattach")));
                                    }
                                }
                            }
                            else
                            {
                                builder.AppendLine(line);
                            }
                        }
                    }
                }
                using (StreamWriter streamWriter = new StreamWriter(logFileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    streamWriter.Write(builder);
                }
            }
            File.Delete(Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, mailSN.ToString() + ".pbody")));

            // logBodyのメール本文も削除する
            if (logBody != null && mailSN >= 0 && mailSN < logBody.Length)
            {
                // The merged file then records an empty string as a one-line entry with no text.
                logBody[mailSN] = "";
            }

            _ = Task.Run(async () =>
            {
                await WriteMergedLogBodyAsync();
            });
        }

        /// <summary>
        /// Removes every sent row whose recipient ID (field 5) is this user's own ID, that is,
        /// mails sent to oneself, and deletes their .pbody and .pattach files; numDelete counts the
        /// removed rows.
        /// </summary>
        public static void DeleteLogSelf(out int numDelete)
        {
            numDelete = 0;
            string logFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));
            if (!File.Exists(logFileName))
            {
                return;
            }
            StringBuilder builder = new StringBuilder();
            using (StreamReader streamReader = new StreamReader(logFileName, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string[] temp = line.Split(SEPARATOR.ToCharArray());
                        if (temp[5] == Settings.Instance.UserID && temp[1] == "送信")
                        {
                            numDelete += 1;
                            File.Delete(Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, temp[0] + ".pbody")));
                            if (temp[8] != "")
                            {
                                int numAttach = temp[8].Split(SUB_SEPARATOR.ToCharArray()).Length;
                                for (int index = 0; index < numAttach; index++)
                                {
                                    File.Delete(Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, temp[0] + "_" + index.ToString() + ".pattach")));
                                }
                            }
                        }
                        else
                        {
                            builder.AppendLine(line);
                        }
                    }
                }
            }
            using (StreamWriter streamWriter = new StreamWriter(logFileName, false, Encoding.GetEncoding("Shift_JIS")))
            {
                streamWriter.Write(builder);
            }
        }

        /// <summary>
        /// Returns fields 2 to 8 of the log row, plus the broadcast fields 9 and 10 when the row
        /// has more than 10 fields. They come in the same order as the decrypted header in
        /// ReceiveMail: version, time, sender ID, recipient ID, sender name, recipient name,
        /// attachments, broadcast IDs, broadcast names. A missing row or log shows a message and
        /// returns nine null strings.
        /// </summary>
        public static string[] GetHeader(int mailSN)
        {
            string logFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));  //プログラムのバージョンアップを想定して絶対パスにする。
            if (File.Exists(logFileName))
            {
                using (StreamReader streamReader = new StreamReader(logFileName, Encoding.GetEncoding("Shift_JIS")))
                {
                    string line = "";
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        if (line != "")
                        {
                            string[] temp = line.Split(SEPARATOR.ToCharArray());
                            if (temp[0] == mailSN.ToString())
                            {
                                if (temp.Length > 10)  //同報メールでの送信の場合
                                {
                                    return new string[] { temp[2], temp[3], temp[4], temp[5], temp[6], temp[7], temp[8], temp[9], temp[10] };
                                }
                                else
                                {
                                    return new string[] { temp[2], temp[3], temp[4], temp[5], temp[6], temp[7], temp[8] };
                                }

                            }
                        }
                    }
                }
                MessageBox.Show(string.Format("SN: {0}のメールログがありません。", mailSN.ToString()), Application.ProductName);
                return new string[9];
            }
            MessageBox.Show("メールログファイルがありません。", Application.ProductName);
            return new string[9];
        }

        /// <summary>
        /// A missing .pbody shows a message box and yields "", which SearchLog then matches as an
        /// empty body.
        /// </summary>
        public static string GetBody(int mailSN)
        {
            string bodyFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, mailSN.ToString() + ".pbody"));
            if (File.Exists(bodyFileName))
            {
                using (StreamReader streamReader = new StreamReader(bodyFileName, Encoding.GetEncoding("Shift_JIS")))
                {
                    return streamReader.ReadToEnd();
                }
            }
            else
            {
                MessageBox.Show("本文ファイルがありません。", Application.ProductName);
                return "";
            }
        }

        public static string GetAttach(int mailSN, int index)
        {
            // Builds the path only; the file may not exist.
            return Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, mailSN.ToString() + "_" + index.ToString() + ".pattach"));
        }

        /// <summary>
        /// Produces one local attachment path per '|'-separated name, numbered from 0, for a mail
        /// already stored; a null list gives "".
        /// </summary>
        public static string GetAttachFileFullNameList(int mailSN, string attachFileNameList)
        {
            if (attachFileNameList == null)
            {
                return "";
            }
            string[] temp = new string[attachFileNameList.Split(SUB_SEPARATOR.ToCharArray()).Length];
            for (int index = 0; index < temp.Length; index++)
            {
                temp[index] = GetAttach(mailSN, index);
            }
            return string.Join(SUB_SEPARATOR, temp);
        }

        public static string NameAddr(string name, string id)
        {
            // The name, a space, then the ID in angle brackets; used in message boxes and in
            // MailTextWithProperty.
            return name + " <" + id + ">";
        }

        /// <summary>
        /// "" gives an empty list rather than one empty item; ArrayListToSubSeparatedString joins
        /// the list back.
        /// </summary>
        public static ArrayList SubSeparatedStringToArrayList(string list)
        {
            ArrayList arrayList = new ArrayList();
            if (list != "")
            {
                arrayList.AddRange(list.Split(SUB_SEPARATOR.ToCharArray()));
            }
            return arrayList;
        }

        public static string ArrayListToSubSeparatedString(ArrayList arrayList)
        {
            // Every element must be a string for the cast after ToArray.
            return string.Join(SUB_SEPARATOR, (string[])arrayList.ToArray(typeof(string)));
        }

        /// <summary>
        /// Returns the first IPv4 address the host name resolves to, in resolver order, or null
        /// when there is none.
        /// </summary>
        public static string GetIPV4Address()
        {
            foreach(IPAddress ipAd in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if(ipAd.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ipAd.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a plain-text copy of a mail: send time, sender and recipient lines, an attachment
        /// line only when attach is not empty, a blank line, then the body.
        /// </summary>
        public static string MailTextWithProperty(string date, string sourceID, string destID, string sourceName, string destName, string attach, string budy)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("送信日時: " + date);
            builder.AppendLine("送信元: " + NameAddr(sourceName, sourceID));
            builder.AppendLine("送信先: " + NameAddr(destName, destID));
            if (attach != "")
            {
                builder.AppendLine("添付ファイル: " + attach);
            }
            builder.AppendLine();
            builder.Append(budy);
            return builder.ToString();
        }

        private static string RegexEscape(string s)
        {
            // After Regex.Escape, '|' is restored as alternation, '.' stays literal as [.], '?'
            // matches exactly one character and '*' matches any run. For example, "a*.txt|b?"
            // becomes "a.*[.]txt|b.{1}".
            return Regex.Escape(s).Replace("\\|", "|").Replace("\\.", "[.]").Replace("\\?", ".{1}").Replace("\\*", ".*");
        }

        // ラベル一覧を取得する（重複なし）
        public static List<string> GetLabelList()
        {
            // Collects each distinct label from field 12 of every row, splitting '|' lists; rows
            // with fewer than 13 fields or an empty label field add nothing.
            string logFileName = Path.Combine(Application.StartupPath, Path.Combine(POST_FOLDER_NAME, MAIL_LOG_FILE_NAME));
            var labelSet = new List<string>();

            if (!File.Exists(logFileName))
            {
                return labelSet;
            }

            using (StreamReader streamReader = new StreamReader(logFileName, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string[] temp = line.Split(SEPARATOR.ToCharArray());
                        if (temp.Length > 12)
                        {
                            string labelPart = temp[12];
                            if (labelPart != "")
                            {
                                string[] labels = labelPart.Split(SUB_SEPARATOR.ToCharArray());
                                foreach (var l in labels)
                                {
                                    if (!labelSet.Contains(l))
                                    {
                                        labelSet.Add(l);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            labelSet.Sort();    // ラベル一覧を昇順アルファベット順にソート
            return labelSet;
        }
    }
}
