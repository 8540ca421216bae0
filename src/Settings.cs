using System;
using System.Security.Cryptography;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ImaDokoBoard
{
    /// <summary>
    /// ビューア設定クラス
    /// [NOTE] SerializableAttribute必須
    /// </summary>
    [Serializable()]
    public class Settings
    {
        #region 定数
        public static readonly string SETTING_FILE_NAME = "Settings.xml";
        #endregion

        #region 静的フィールド

        [NonSerialized()]
        private static Settings instance = null;

        #endregion

        #region 静的プロパティ

        /// <summary>
        /// Excluded so the shared instance is not treated as a settings value of itself.
        /// </summary>
        [XmlIgnore()]
        public static Settings Instance
        {
            get
            {
                // Created lazily on first access, so Instance is never null for callers. Values
                // come from the initializers until Load replaces it.
                if (instance == null) instance = new Settings();
                return instance;
            }
            // Assigning here swaps the object that every later Instance read returns. Code that
            // kept a reference from before Load keeps seeing the old values.
            set { instance = value; }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// Needs a public setter so XmlSerializer can read the stored version back. Save resets it
        /// regardless.
        /// </summary>
        public string ProductVersion
        {
            get { return productVersion; }
            set { productVersion = value; }
        }

        /// <summary>
        /// アプリケーションサブ番号
        /// 同一フォルダ内に置かれた複数のアプリケーションを弁別するために使用する
        /// </summary>
        public int SubApplicationNo { get; set; } = 0;

        /// <summary>
        /// サブ番号の付いたアプリケーション名称
        /// </summary>
        public string ProductNameWithSubApplicationNo
        {
            // Getter only, so XmlSerializer skips it and it never appears in the file. It is
            // recomputed on every read.
            get
            {
                // Reads the shared Instance rather than this object, so the suffix follows
                // whatever Load installed. With SubApplicationNo 2 it yields ProductName + "_2".
                // With 0 or a negative number it yields ProductName alone.
                return Application.ProductName
                    + (Settings.Instance.SubApplicationNo > 0 ? String.Format("_{0}", Settings.Instance.SubApplicationNo) : "");
            }
        }

        /// <summary>
        /// 共通フォルダ名
        /// </summary>
        public string CommonFolder { get; set; } = "";

        /// <summary>
        /// ユーザーID
        /// </summary>
        public string UserID { get; set; } = "";

        /// <summary>
        /// ユーザー名称
        /// </summary>
        public string UserName { get; set; } = "";

        /// <summary>
        /// メインフォームのＸ位置
        /// </summary>
        public int MainFormLocationX { get; set; } = 0;

        /// <summary>
        /// メインフォームのＹ位置
        /// </summary>
        public int MainFormLocationY { get; set; } = 0;

        /// <summary>
        /// メインフォームの幅
        /// </summary>
        public int MainFormWidth { get; set; } = 600;

        /// <summary>
        /// メインフォームの高さ
        /// </summary>
        public int MainFormHeight { get; set; } = 500;

        /// <summary>
        /// ログフォームのＸ位置
        /// </summary>
        public int LogFormLocationX { get; set; } = 0;

        /// <summary>
        /// ログフォームのＹ位置
        /// </summary>
        public int LogFormLocationY { get; set; } = 0;

        /// <summary>
        /// ログフォームの幅
        /// </summary>
        public int LogFormWidth { get; set; } = 800;

        /// <summary>
        /// ログフォームの高さ
        /// </summary>
        public int LogFormHeight { get; set; } = 600;

        /// <summary>
        /// メインフォームソートカラム名称
        /// </summary>
        public string MainFormSortedColumnName { get; set; } = "ColumnID";

        /// <summary>
        /// メインフォームソート方向
        /// </summary>
        public ListSortDirection MainFormSortDirection { get; set; }

        /// <summary>
        /// メインフォーム：ＩＤ欄幅
        /// </summary>
        public int MainFormColumnIDWidth { get; set; } = 100;

        /// <summary>
        /// メインフォーム：氏名欄幅
        /// </summary>
        public int MainFormColumnNameWidth { get; set; } = 100;

        /// <summary>
        /// メインフォーム：行先欄幅
        /// </summary>
        public int MainFormColumnDestWidth { get; set; } = 155;

        /// <summary>
        /// メインフォーム：戻欄幅
        /// </summary>
        public int MainFormColumnBackWidth { get; set; } = 75;

        /// <summary>
        /// メインフォーム：補足欄幅
        /// </summary>
        public int MainFormColumnStatusWidth { get; set; } = 75;

        /// <summary>
        /// メインフォーム：時刻欄幅
        /// </summary>
        public int MainFormColumnUpdateTimeWidth { get; set; } = 150;
        /// <summary>
        /// メインフォーム：時刻列表示
        /// </summary>
        public bool MainFormColumnUpdateTimeVisible { get; set; }

        /// <summary>
        /// メインフォーム：更新者欄幅
        /// </summary>
        public int MainFormColumnUpdateUserWidth { get; set; } = 100;
        /// <summary>
        /// メインフォーム：更新者列表示
        /// </summary>
        public bool MainFormColumnUpdateUserVisible { get; set; }
        /// <summary>
        /// メインフォーム：アプリケーション欄幅
        /// </summary>
        public int MainFormColumnApplicationEventWidth { get; set; } = 100;
        /// <summary>
        /// メインフォーム：アプリケーション列表示
        /// </summary>
        public bool MainFormColumnApplicationEventVisible { get; set; }

        /// <summary>
        /// メインフォーム：クライアントアプリケーションバージョン欄幅
        /// </summary>
        public int MainFormColumnVersionWidth { get; set; } = 100;
        /// <summary>
        /// メインフォーム：クライアントアプリケーションバージョン列表示
        /// </summary>
        public bool MainFormColumnVersionVisible { get; set; }

        /// <summary>
        /// メインフォーム：IPアドレス欄幅
        /// </summary>
        public int MainFormColumnAddressWidth { get; set; } = 100;
        /// <summary>
        /// メインフォーム：IPアドレス列表示
        /// </summary>
        public bool MainFormColumnAddressVisible { get; set; }

        /// <summary>
        /// メインフォーム：備考欄幅
        /// </summary>
        public int MainFormColumnMemoWidth { get; set; } = 100;
        /// <summary>
        /// メインフォーム：備考列表示
        /// </summary>
        public bool MainFormColumnMemoVisible { get; set; }

        /// <summary>
        /// メインフォーム：フロア欄幅
        /// </summary>
        public int MainFormColumnFloorWidth { get; set; } = 100;
        /// <summary>
        /// メインフォーム：フロア列表示
        /// </summary>
        public bool MainFormColumnFloorVisible { get; set; }

        /// <summary>
        /// ログフォーム：ＩＤ欄幅
        /// </summary>
        public int LogFormColumnIDWidth { get; set; } = 75;

        /// <summary>
        /// ログフォーム：氏名欄幅
        /// </summary>
        public int LogFormColumnNameWidth { get; set; } = 100;

        /// <summary>
        /// ログフォーム：行先欄幅
        /// </summary>
        public int LogFormColumnDestWidth { get; set; } = 100;

        /// <summary>
        /// ログフォーム：戻欄幅
        /// </summary>
        public int LogFormColumnBackWidth { get; set; } = 75;

        /// <summary>
        /// ログフォーム：補足欄幅
        /// </summary>
        public int LogFormColumnStatusWidth { get; set; } = 75;

        /// <summary>
        /// ログフォーム：時刻欄幅
        /// </summary>
        public int LogFormColumnUpdateTimeWidth { get; set; } = 125;

        /// <summary>
        /// ログフォーム：更新者欄幅
        /// </summary>
        public int LogFormColumnUpdateUserWidth { get; set; } = 75;

        /// <summary>
        /// ログフォーム：メールマーク欄幅
        /// </summary>
        public int LogFormColumnMailMarkWidth { get; set; } = 25;

        /// <summary>
        /// ログフォーム：メールＳＮ欄幅
        /// </summary>
        public int LogFormColumnMailSNWidth { get; set; } = 50;

        /// <summary>
        /// ログフォーム：送受欄幅
        /// </summary>
        public int LogFormColumnSendOrReceivedWidth { get; set; } = 75;

        /// <summary>
        /// ログフォーム：発信日時欄幅
        /// </summary>
        public int LogFormColumnMailDateWidth { get; set; } = 125;

        /// <summary>
        /// ログフォーム：発信者名欄幅
        /// </summary>
        public int LogFormColumnMailSourceNameWidth { get; set; } = 100;

        /// <summary>
        /// ログフォーム：受信者名欄幅
        /// </summary>
        public int LogFormColumnMailDestNameWidth { get; set; } = 100;

        /// <summary>
        /// ログフォーム：添付欄幅
        /// </summary>
        public int LogFormColumnMailAttachWidth { get; set; } = 125;

        /// <summary>
        /// ログフォーム：タブ選択インデックス
        /// </summary>
        public int LogFormTabSelectedIndex { get; set; }

        /// <summary>
        /// ログフォーム：（メール）分割位置
        /// </summary>
        public int LogFormMailSplitterDistance { get; set; } = 250;

        /// <summary>
        /// 起動時自動起動登録済みフラグ
        /// </summary>
        public bool StartupRegistered { get; set; } = true;

        /// <summary>
        /// 自動リロードフラグ
        /// </summary>
        public bool AutoReloaded { get; set; } = true;

        /// <summary>
        /// 自動リロード間隔（分）
        /// </summary>
        public int AutoReloadInterval { get; set; } = 10;

        /// <summary>
        /// 自動開始確認の有無
        /// </summary>
        public bool AutoCommissionAccepts { get; set; }

        /// <summary>
        /// 起動時の動作
        /// </summary>
        public StartupBehavior StartupBehavior { get; set; }

        /// <summary>
        /// スクロール位置Ｘ
        /// </summary>
        public float BaseX { get; set; }

        /// <summary>
        /// スクロール位置Ｙ
        /// </summary>
        public float BaseY { get; set; }

        /// <summary>
        /// 傾き
        /// </summary>
        public int RotationIndex { get; set; } = 0;

        /// <summary>
        /// 現在表示縮尺率（地図）
        /// </summary>
        public float Scale { get; set; } = 36;

        /// <summary>
        /// 不在時点滅
        /// </summary>
        public bool AbsentationBlinked { get; set; } = true;

        /// <summary>
        /// 自動補完
        /// </summary>
        public bool AutoSetStatus { get; set; } = true;

        /// <summary>
        /// ビュー固定
        /// </summary>
        public bool ViewFixed { get; set; }

        /// <summary>
        /// ホームビュー最大化
        /// </summary>
        public bool IsHomeViewOptimization { get; set; } = true;

        /// <summary>
        /// ポジションＸ（ホームビュー）
        /// </summary>
        public float HomeViewBaseX { get; set; }

        /// <summary>
        /// ポジションＹ（ホームビュー）
        /// </summary>
        public float HomeViewBaseY { get; set; }

        /// <summary>
        /// 傾き（ホームビュー）
        /// </summary>
        public int HomeViewRotationIndex { get; set; }

        /// <summary>
        /// 縮尺率（ホームビュー）
        /// </summary>
        public float HomeViewScale { get; set; } = 36;

        /// <summary>
        /// フロア（ホームビュー）
        /// </summary>
        public string HomeViewFloor { get; set; } = "";

        /// <summary>
        /// ビュー種別（私有フィールド）
        /// </summary>
        public ViewType ViewType { get; set; }

        /// <summary>
        /// マップ種別（私有フィールド）
        /// </summary>
        public MapType MapType { get; set; }

        /// <summary>
        /// 秘密鍵
        /// </summary>
        public string PrivateKey { get; set; } = "";

        /// <summary>
        /// 公開鍵
        /// </summary>
        public string PublicKey { get; set; } = "";

        /// <summary>
        /// メールＳＮカウンタ
        /// </summary>
        public int MailSN { get; set; } = 0;

        /// <summary>
        /// メール表示フォント
        /// </summary>
        public string MailFont
        {
            // Font cannot be written by XmlSerializer, so the font travels as its converter
            // string. The private mailFont field is not written itself, because only public
            // members are serialized.
            get
            {
                FontConverter fc = new FontConverter();
                return fc.ConvertToString(mailFont);
            }
            set
            {
                FontConverter fc = new FontConverter();
                // Parsing is done by FontConverter. A string it cannot read throws here, during
                // Deserialize as well as on direct assignment.
                this.mailFont = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// メールアイコン種別（private）
        /// </summary>
        public MailIconType MailIconType { get; set; }

        /// <summary>
        /// 背景画像ファイル
        /// </summary>
        public string BackImageFile { get; set; } = "";
        /// <summary>
        /// 背景画像レイアウト（private）
        /// </summary>
        public BackImageLayout BackImageLayout { get; set; }
        /// <summary>
        /// 背景透過率（private）
        /// </summary>
        public int BackColorAlpha { get; set; } = 224;

        /// <summary>
        /// ホットキー・モディファイア
        /// </summary>
        public uint HotKeyModifiers { get; set; } = (uint)(MOD.MOD_CONTROL | MOD.MOD_SHIFT);
        /// <summary>
        /// ホットキー・キー
        /// </summary>
        public uint HotKeyKey { get; set; } = Convert.ToUInt32(Keys.A);

        /// <summary>
        /// UDPポート番号
        /// </summary>
        public int UDPPort { get; set; } = 2011;

        /// <summary>
        /// Pingタイムアウト（ミリ秒）
        /// </summary>
        public int PingTimeout { get; set; } = 3000;

        /// <summary>
        /// 不在現在抜け補完対象とするのＩＤ接頭辞
        /// </summary>
        public string AutoSetIDPrefix { get; set; } = "zzz_";

        /// <summary>
        /// PC搭載 添付書類サイズの既定（大とする場合：真）
        /// </summary>
        public bool AttachedIconSizeIsLarge { get; set; } = true;

        /// <summary>
        /// 終了時変更対象 行先
        /// </summary>
        public string DestWhenExit { get; set; }

        /// <summary>
        /// 終了時変更対象 戻時間
        /// </summary>
        public string BackWhenExit { get; set; }

        /// <summary>
        /// フォームクローズ時処理 対象行先戻補捜査
        /// </summary>
        public bool ShouldSetStatusWhenExit { get; set; }

        /// <summary>
        /// 製品バージョン
        /// </summary>
        protected string productVersion = "";

        /// <summary>
        /// メール表示フォント
        /// </summary>
        private Font mailFont = new Font("ＭＳ ゴシック", 12);
        #endregion

        #region 公開メソッド

        /// <summary>
        /// データロード
        /// </summary>
        public static void Load()
        {
            // Requires Settings to keep a public parameterless constructor and public read/write
            // properties. Anything else is silently left out of the file.
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // Resolved against the program's own folder, so each install folder keeps its own
            // file. The file name does not vary with SubApplicationNo.
            string fileName = Path.Combine(Application.StartupPath, SETTING_FILE_NAME);

            // With no file, nothing is changed. The first later read of Instance yields an object
            // holding only the defaults. Load never creates the file; only Save does.
            if (File.Exists(fileName))
            {
                using (var fs = FileUtility.GetFileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // XmlSerializer builds a fresh object through the parameterless constructor
                    // before filling it. Elements absent from the file therefore keep the property
                    // initializer defaults, such as width 600 or port 2011. The whole instance is
                    // then replaced, not merged. A malformed file makes Deserialize throw
                    // InvalidOperationException, and the current Instance is left untouched.
                    Settings.Instance = (Settings)serializer.Deserialize(fs);
                }
            }
        }

        /// <summary>
        /// データセーブ
        /// </summary>
        public static void Save()
        {
            // Stamped just before writing, so the file always records the version of the program
            // that last saved it. Any value loaded from the file is overwritten here.
            Settings.Instance.productVersion = Application.ProductVersion;
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // FileMode.Create replaces any existing file, so every property is rewritten from the
            // current Instance. FileShare.None keeps other openers out until the stream is
            // disposed.
            using (var fs = FileUtility.GetFileStream(Path.Combine(Application.StartupPath, SETTING_FILE_NAME), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                serializer.Serialize(fs, Settings.Instance);
            }
        }

        #endregion
    }
}
