/*
 * Holds the settings of one DV folder for display in a property grid: use, folder name, work type,
 * auto lock, password and encryption. TypeConverterClassDevice builds the grid rows from the
 * public properties, using each Description string as a key for the shown name and help text, and
 * CategoryAttributeDevise turns the General and Security keys into display text. The internal
 * members carry data the grid does not list as rows, because TypeDescriptor only reports public
 * properties. blnDictationLock must be set before Encryption, because the Encryption setter reads
 * the lock at the moment of assignment.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace OptionDialog
{
    /// <summary>
    /// DV用プロパティクラス
    /// </summary>
    [DefaultProperty("Enabled")]
    [TypeConverter(typeof(TypeConverterClassDevice))]
    internal class DVFolderDataClass : FdrPrpBaseClass
    {
        #region コンストラクタ

        /// <summary>
        /// Nothing is initialised here, so every field starts at its type's default, and the string
        /// fields start as null until a caller assigns them.
        /// </summary>
        public DVFolderDataClass()
        {
        }

        #endregion

        #region ローカル変数

        /// <summary>
        /// Backing fields for the grid properties; the property name used in the grid matches the
        /// field's suffix.
        /// </summary>
        private YesNoType _blnEnabled;
        private string _strFolderName;
        private string _strWorkType;
        private YesNoType _blnAutoLock;
        private string _strPassword;
        private YesNoType _blnEncryption;

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// パブリックプロパティ:フォルダ使用の有無
        /// </summary>
        [Description("DeviceEnabled")]
        [CategoryAttributeDevise("General")]
        public YesNoType Enabled
        {
            get { return _blnEnabled; }
            set { _blnEnabled = value; }
        }

        /// <summary>
        /// パブリックプロパティ:フォルダ名
        /// </summary>
        [Description("DeviceFolderName")]
        [DisplayName("Folder Name")]
        [CategoryAttributeDevise("General")]
        public string FolderName
        {
            get { return _strFolderName; }
            set { _strFolderName = value; }
        }

        /// <summary>
        /// パブリックプロパティ:用途名
        /// </summary>
        [Description("DeviceWorkType")]
        [TypeConverter(typeof(ComboBoxTypeConverterClass))]
        [CategoryAttributeDevise("General")]
        public string WorkType
        {
            get { return _strWorkType; }
            set { _strWorkType = value; }
        }

        /// <summary>
        /// パブリックプロパティ:自動ロック
        /// </summary>
        [Description("DeviceAutoLock")]
        [DisplayName("Auto Lock")]
        [CategoryAttributeDevise("Security")]
        public YesNoType AutoLock
        {
            get { return _blnAutoLock; }
            set { _blnAutoLock = value; }
        }

        /// <summary>
        /// パブリックプロパティ:パスワード
        /// </summary>
        [Description("DevicePassword")]
        [Editor(typeof(DVUIEditorClass), typeof(UITypeEditor))]
        [PasswordPropertyText(true)]
        [ReadOnly(true)]
        [CategoryAttributeDevise("Security")]
        public string Password
        {
            // PasswordPropertyText masks the shown text, and ReadOnly blocks typing in the cell,
            // so a new value has to come from the DVUIEditorClass editor or from code that sets
            // the property.
            get { return _strPassword; }
            set { _strPassword = value; }
        }

        /// <summary>
        /// パブリックプロパティ:暗号化
        /// </summary>
        [Description("DeviceEncryption")]
        [CategoryAttributeDevise("Security")]
        public YesNoType Encryption
        {
            get { return _blnEncryption; }
            set
            {
                //ディクテーションロックは暗号化不可
                if (_blnDictationLock == YesNoType.Yes)
                {
                    _blnEncryption = YesNoType.No;
                }
                else
                {
                    _blnEncryption = value;
                }

            }
        }

        #endregion

        #region 非公開プロパティ

        /// <summary>
        /// Internal, so it never appears as a grid row; it holds the list of work type names kept
        /// with this folder.
        /// </summary>
        private string[] _strWorkTypeNames;
        /// <summary>
        /// 非公開プロパティ 用途名のコレクション
        /// </summary>
        internal string[] strWorkTypeNames
        {
            get { return _strWorkTypeNames; }
            set { _strWorkTypeNames = value; }
        }

        /// <summary>
        /// Also read by TypeConverterClassDevice, which marks the Encryption row read-only while
        /// this is Yes.
        /// </summary>
        private YesNoType _blnDictationLock;
        /// <summary>
        /// 非公開プロパティ ディクテーションロック
        /// </summary>
        internal YesNoType blnDictationLock
        {
            get { return _blnDictationLock; }
            set { _blnDictationLock = value; }
        }

        /// <summary>
        /// A plain bool, unlike the YesNoType lock flags above, and not referenced by any other
        /// shown code.
        /// </summary>
        private bool _blnGroupLock;
        /// <summary>
        /// 非公開プロパティ グループロック
        /// </summary>
        internal bool blnGroupLock
        {
            get { return _blnGroupLock; }
            set { _blnGroupLock = value; }
        }
        #endregion

    }
}
