/*
 * Abstract base for a my-document folder's editable settings: an enabled flag, a read-only name, a
 * path and a password. Each is held as its own lockable sub-object created with the instance. The
 * constructor links all four back to the instance through Parent after the base constructor has
 * run. Lock flags for each setting, plus one for encryption, are kept as internal state next to
 * them.
 */
using GlossaryLibrary;

namespace OptionDialog
{
    internal abstract class FdrPrpMyDocumentClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpReadonlyName, IFdrPrpPath, IFdrPrpPassword
    {
        protected internal override api OlyDataKeepDl
        {
            get
            {
                return base.OlyDataKeepDl;
            }
            set
            {
                // Of the four sub-objects, only the password one is handed the value, and the
                // getter reads the base alone.
                base.OlyDataKeepDl = value;
                _objPassword.OlyDataKeepDl = value;
            }
        }

        private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
        /// <summary>
        /// These setters replace the stored object as given and do not set its Parent, so a
        /// replacement keeps whatever Parent it came with.
        /// </summary>
        public FdrPrpSubYesNoLockClass Enabled
        {
            get { return _objEnabled; }
            set { _objEnabled = value; }
        }

        private FdrPrpSubROStrLockClass _objName = new FdrPrpSubROStrLockClass();
        public FdrPrpSubROStrLockClass Name
        {
            get { return _objName; }
            set { _objName = value; }
        }

        private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
        public FdrPrpSubPathLockClass Path
        {
            get { return _objPath; }
            set { _objPath = value; }
        }

        private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
        public FdrPrpSubPasswordLockClass Password
        {
            get { return _objPassword; }
            set { _objPassword = value; }
        }

        /// <summary>
        /// Field initializers run before base(), so all four sub-objects already exist if the base
        /// constructor calls back into this class.
        /// </summary>
        public FdrPrpMyDocumentClass()
            : base()
        {
            _objEnabled.Parent = this;
            _objName.Parent = this;
            _objPath.Parent = this;
            _objPassword.Parent = this;
        }

        private bool _blnEnabledLocked = false;
        private bool _blnNameLocked = false;
        private bool _blnPathLocked = false;
        private bool _blnEncryptionLocked = false;
        private bool _blnPasswordLocked = false;

        internal bool blnEnabledLocked
        {
            get { return _blnEnabledLocked; }
            set { _blnEnabledLocked = value; }
        }

        internal bool blnNameLocked
        {
            get { return _blnNameLocked; }
            set { _blnNameLocked = value; }
        }

        internal bool blnPathLocked
        {
            get { return _blnPathLocked; }
            set { _blnPathLocked = value; }
        }

        internal bool blnEncryptionLocked
        {
            get { return _blnEncryptionLocked; }
            set { _blnEncryptionLocked = value; }
        }

        internal bool blnPasswordLocked
        {
            get { return _blnPasswordLocked; }
            set { _blnPasswordLocked = value; }
        }
    }
}
