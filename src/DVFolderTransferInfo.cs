/*
 * Carries seven boolean flags for a DV folder: one for the folder as a whole and one for each
 * setting that DVFolderDataClass exposes (use, folder name, work type, auto lock, encryption and
 * password). It has no logic of its own; each property simply reads or writes its field.
 */
namespace OptionDialog
{
    /// <summary>
    /// DVトランスファー情報格納クラス
    /// </summary>
    internal class DVFolderTransferInfo
    {
        #region ローカル変数

        /// <summary>
        /// Every flag starts as false because none is initialised and there is no constructor, so a
        /// new instance has all seven switched off until a caller sets them.
        /// </summary>
        private bool _blnFolderTransferLock;
        private bool _blnEnabledTransfer;
        private bool _blnFolderNameTransfer;
        private bool _blnWorkTypeTransfer;
        private bool _blnAutoLockTransfer;
        private bool _blnEncryptionTransfer;
        private bool _blnPasswordTransfer;

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// パブリックプロパティ　情報送信制御フォルダ
        /// </summary>
        public bool FolderTransferLock
        {
            // The folder-level flag is kept separately from the six per-setting flags below, and
            // nothing in this class links it to them; setting it does not change any of the
            // others.
            get { return _blnFolderTransferLock; }
            set { _blnFolderTransferLock = value; }
        }

        /// <summary>
        /// パブリックプロパティ　情報送信制御　使用無
        /// </summary>
        public bool EnabledTransfer
        {
            get { return _blnEnabledTransfer; }
            set { _blnEnabledTransfer = value; }
        }

        /// <summary>
        /// パブリックプロパティ　情報送信制御　フォルダ名
        /// </summary>
        public bool FolderNameTransfer
        {
            get { return _blnFolderNameTransfer; }
            set { _blnFolderNameTransfer = value; }
        }
        
        /// <summary>
        /// パブリックプロパティ　情報送信制御　業務タイプ
        /// </summary>
        public bool WorkTypeTransfer
        {
            get { return _blnWorkTypeTransfer; }
            set { _blnWorkTypeTransfer = value; }
        }

        /// <summary>
        /// パブリックプロパティ　情報送信制御　自動ロック
        /// </summary>
        public bool AutoLockTransfer
        {
            get { return _blnAutoLockTransfer; }
            set { _blnAutoLockTransfer = value; }
        }

        /// <summary>
        /// パブリックプロパティ　情報送信制御　暗号化
        /// </summary>
        public bool EncryptionTransfer
        {
            get { return _blnEncryptionTransfer; }
            set { _blnEncryptionTransfer = value; }
        }

        /// <summary>
        /// パブリックプロパティ　情報送信制御　パスワード
        /// </summary>
        public bool PasswordTransfer
        {
            get { return _blnPasswordTransfer; }
            set { _blnPasswordTransfer = value; }
        }

        #endregion
    }
}
