/*
 * Six sub-objects, each made with its field, carry the transcriptionist inbox settings. Setting
 * OlyDataKeepDl stores the glossary on the base and then passes it to FormatConversion and
 * Password only. Derived views such as FdrPrpGroupTmInboxClass hide the properties and forward
 * here, so these fields are the one store for both. The internal flags sit beside them, and
 * nothing in this class reads them.
 */
using System;
using GlossaryLibrary;

namespace OptionDialog
{
    /// <summary>
    /// Base of the transcriptionist inbox: owns the sub-object of each setting and points each
    /// one's Parent back at this instance.
    /// </summary>
    internal abstract class FdrPrpTmInboxClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpReadonlyName, IFdrPrpPath, IFdrPrpPassword, IFdrPrpFormatConversion, IFdrPrpNotification
    {
        private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
        /// <summary>
        /// Name uses the read-only string type, where the author folders use FdrPrpSubStrLockClass.
        /// </summary>
        private FdrPrpSubROStrLockClass _objName = new FdrPrpSubROStrLockClass();
        private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
        private FdrPrpSubPasswordLockClass _objPassword = new FdrPrpSubPasswordLockClass();
        private FdrPrpSubFormatConversionClass _objFormatConversion = new FdrPrpSubFormatConversionClass();
        private FdrPrpSubYesNoLockClass _objNotification = new FdrPrpSubYesNoLockClass();

        /// <summary>
        /// Every sub-object gets this folder as its Parent.
        /// </summary>
        public FdrPrpTmInboxClass()
        {
            _objEnabled.Parent = this;
            _objName.Parent = this;
            _objPath.Parent = this;
            _objPassword.Parent = this;
            _objFormatConversion.Parent = this;
            _objNotification.Parent = this;
        }

        /// <summary>
        /// Pushes the glossary to the sub-objects whose editors and texts need it.
        /// </summary>
        protected internal override api OlyDataKeepDl
        {
            get { return base.OlyDataKeepDl; }
            set
            {
                // The base is set first, then FormatConversion and Password. Enabled, Name, Path
                // and Notification are skipped, and the getter returns only the base's value.
                base.OlyDataKeepDl = value;
                _objFormatConversion.OlyDataKeepDl = value;
                _objPassword.OlyDataKeepDl = value;
            }
        }

        /// <summary>
        /// Each setter stores the object it is given as is, without setting its Parent or passing
        /// on the glossary, so a replacement keeps whatever Parent and glossary it already had.
        /// </summary>
        public FdrPrpSubYesNoLockClass Enabled
        {
            get { return _objEnabled; }
            set { _objEnabled = value; }
        }

        public FdrPrpSubROStrLockClass Name
        {
            get { return _objName; }
            set { _objName = value; }
        }

        public FdrPrpSubPathLockClass Path
        {
            get { return _objPath; }
            set { _objPath = value; }
        }

        public FdrPrpSubPasswordLockClass Password
        {
            get { return _objPassword; }
            set { _objPassword = value; }
        }

        public FdrPrpSubFormatConversionClass FormatConversion
        {
            get { return _objFormatConversion; }
            set { _objFormatConversion = value; }
        }

        public FdrPrpSubYesNoLockClass Notification
        {
            get { return _objNotification; }
            set { _objNotification = value; }
        }

        /// <summary>
        /// There are five lock flags, for Enabled, Path, FormatConversion, Notification and
        /// Password, and none for Name. All default to false, and this class never copies them to
        /// or from the sub-objects.
        /// </summary>
        internal uint uiFolderAccess { get; set; }
        internal bool blnEnabledLocked { get; set; }
        internal bool blnPathLocked { get; set; }
        internal bool blnFormatConversionLocked { get; set; }
        internal bool blnNotificationLocked { get; set; }
        internal bool blnPasswordLocked { get; set; }
    }
}
