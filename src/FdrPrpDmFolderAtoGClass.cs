/*
 * Fourteen sub-objects, each created with its field, hold the settings of one author folder, so a
 * getter never returns null on a new instance. Setting OlyDataKeepDl stores the glossary on the
 * base and passes the same value to seven of them. Derived views such as
 * FdrPrpUserDmFolderAtoGClass hide each property with new and forward to these getters and
 * setters, so the view and the base share one backing field. The internal uint and bool properties
 * sit beside the sub-objects, and nothing in this class reads them.
 */
using System;
using GlossaryLibrary;

namespace OptionDialog
{
    /// <summary>
    /// Base of the author folders A to G: owns the sub-object of each setting and points each
    /// one's Parent back at this instance.
    /// </summary>
    internal abstract class FdrPrpDmFolderAtoGClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpName, IFdrPrpPath, IFdrPrpEncryption, IFdrPrpPassword, IFdrPrpOwnership, IFdrPrpAutoDownload, IFdrPrpFormatConversion, IFdrPrpAutoSend, IFdrPrpBackup, IFdrPrpCleaning
    {
        /// <summary>
        /// Enabled, Encryption, Ownership, AutoDownload and Backup all use FdrPrpSubYesNoLockClass,
        /// but each field gets its own instance, so changing one flag never changes another.
        /// </summary>
        private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubStrLockClass _objName = new FdrPrpSubStrLockClass();
        private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
        private FdrPrpSubYesNoLockClass _objEncryption = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
        private FdrPrpSubYesNoLockClass _objOwnership = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubYesNoLockClass _objAutoDownload = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubFormatConversionClass _objFormatConversion = new FdrPrpSubFormatConversionClass();
        /// <summary>
        /// The primary and Alt email targets are two separate instances of one type, as are the two
        /// FTP targets below, so each keeps its own settings and gets its own Parent and glossary.
        /// </summary>
        private FdrPrpSubDmAutoSubmitEmailClass _objAutoSendViaEmail = new FdrPrpSubDmAutoSubmitEmailClass();
        private FdrPrpSubDmAutoSubmitEmailClass _objAutoSendViaEmailAlt = new FdrPrpSubDmAutoSubmitEmailClass();
        private FdrPrpSubDmAutoSubmitFTPClass _objAutoSendViaFTP = new FdrPrpSubDmAutoSubmitFTPClass();
        private FdrPrpSubDmAutoSubmitFTPClass _objAutoSendViaFTPAlt = new FdrPrpSubDmAutoSubmitFTPClass();
        private FdrPrpSubYesNoLockClass _objBackup = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubCleaningClass _objCleaning = new FdrPrpSubCleaningClass();

        /// <summary>
        /// Every sub-object gets this folder as its Parent.
        /// </summary>
        public FdrPrpDmFolderAtoGClass()
        {
            // This runs after the field initialisers, so every field is already a fresh object
            // here, and a subclass constructor body runs after this one and sees the Parents set.
            _objEnabled.Parent = this;
            _objName.Parent = this;
            _objPath.Parent = this;
            _objEncryption.Parent = this;
            _objPassword.Parent = this;
            _objOwnership.Parent = this;
            _objAutoDownload.Parent = this;
            _objFormatConversion.Parent = this;
            _objAutoSendViaEmail.Parent = this;
            _objAutoSendViaEmailAlt.Parent = this;
            _objAutoSendViaFTP.Parent = this;
            _objAutoSendViaFTPAlt.Parent = this;
            _objBackup.Parent = this;
            _objCleaning.Parent = this;
        }

        /// <summary>
        /// Pushes the glossary to the sub-objects whose editors and texts need it.
        /// </summary>
        protected internal override api OlyDataKeepDl
        {
            get { return base.OlyDataKeepDl; }
            set
            {
                // The base is set first and then the seven sub-objects. Enabled, Name, Path,
                // Encryption, Ownership, AutoDownload and Backup do not receive the value, and the
                // getter reports only the base's copy.
                base.OlyDataKeepDl = value;
                _objFormatConversion.OlyDataKeepDl = value;
                _objAutoSendViaEmail.OlyDataKeepDl = value;
                _objAutoSendViaEmailAlt.OlyDataKeepDl = value;
                _objAutoSendViaFTP.OlyDataKeepDl = value;
                _objAutoSendViaFTPAlt.OlyDataKeepDl = value;
                _objCleaning.OlyDataKeepDl = value;
                _objPassword.OlyDataKeepDl = value;
            }
        }

        /// <summary>
        /// Like every setter below, this stores the given object as is. It does not set the new
        /// object's Parent or pass on OlyDataKeepDl, and a null is kept and returned by the getter.
        /// </summary>
        public FdrPrpSubYesNoLockClass Enabled
        {
            get { return _objEnabled; }
            set { _objEnabled = value; }
        }

        public FdrPrpSubStrLockClass Name
        {
            get { return _objName; }
            set { _objName = value; }
        }

        public FdrPrpSubPathLockClass Path
        {
            get { return _objPath; }
            set { _objPath = value; }
        }

        public FdrPrpSubYesNoLockClass Encryption
        {
            get { return _objEncryption; }
            set { _objEncryption = value; }
        }

        public FdrPrpSubPasswordLockClass Password
        {
            get { return _objPassword; }
            set { _objPassword = value; }
        }

        public FdrPrpSubYesNoLockClass Ownership
        {
            get { return _objOwnership; }
            set { _objOwnership = value; }
        }

        public FdrPrpSubYesNoLockClass AutoDownload
        {
            get { return _objAutoDownload; }
            set { _objAutoDownload = value; }
        }

        public FdrPrpSubFormatConversionClass FormatConversion
        {
            get { return _objFormatConversion; }
            set { _objFormatConversion = value; }
        }

        public FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail
        {
            get { return _objAutoSendViaEmail; }
            set { _objAutoSendViaEmail = value; }
        }

        public FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt
        {
            get { return _objAutoSendViaEmailAlt; }
            set { _objAutoSendViaEmailAlt = value; }
        }

        public FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP
        {
            get { return _objAutoSendViaFTP; }
            set { _objAutoSendViaFTP = value; }
        }

        public FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt
        {
            get { return _objAutoSendViaFTPAlt; }
            set { _objAutoSendViaFTPAlt = value; }
        }

        public FdrPrpSubYesNoLockClass Backup
        {
            get { return _objBackup; }
            set { _objBackup = value; }
        }

        public FdrPrpSubCleaningClass Cleaning
        {
            get { return _objCleaning; }
            set { _objCleaning = value; }
        }

        /// <summary>
        /// uiType, uiFolderAccess and blnAuthorType are plain auto-properties that nothing in this
        /// class reads or sets, so they start at 0 and false.
        /// </summary>
        internal uint uiType { get; set; }
        internal uint uiFolderAccess { get; set; }
        internal bool blnAuthorType { get; set; }
        /// <summary>
        /// There is one lock flag per sub-object, fourteen in all, matching the fields above. They
        /// default to false, and this class never copies them into or out of the sub-objects.
        /// </summary>
        internal bool blnEnabledLocked { get; set; }
        internal bool blnNameLocked { get; set; }
        internal bool blnPathLocked { get; set; }
        internal bool blnEncryptionLocked { get; set; }
        internal bool blnPasswordLocked { get; set; }
        internal bool blnOwnershipLocked { get; set; }
        internal bool blnFormatConversionLocked { get; set; }
        internal bool blnAutoSendViaEmailLocked { get; set; }
        internal bool blnAutoSendViaEmailAltLocked { get; set; }
        internal bool blnAutoSendViaFTPLocked { get; set; }
        internal bool blnAutoSendViaFTPAltLocked { get; set; }
        internal bool blnBackupLocked { get; set; }
        internal bool blnCleaningLocked { get; set; }
        internal bool blnAutoDownloadLocked { get; set; }
    }
}
