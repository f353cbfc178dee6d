using System;
using GlossaryLibrary;

namespace OptionDialog
{
    /// <summary>
    /// Base of the backup tray: owns the enabled, name, path and purge sub-objects and points each
    /// one's Parent back at this instance.
    /// </summary>
    internal abstract class FdrPrpBackupClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpReadonlyName, IFdrPrpPath, IFdrPrpPurge
    {
        private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubROStrLockClass _objName = new FdrPrpSubROStrLockClass();
        private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
        private FdrPrpSubDmPurgeClass _objPurge = new FdrPrpSubDmPurgeClass();

        /// <summary>
        /// Every sub-object gets this folder as its Parent.
        /// </summary>
        public FdrPrpBackupClass()
        {
            _objEnabled.Parent = this;
            _objName.Parent = this;
            _objPath.Parent = this;
            _objPurge.Parent = this;
        }

        /// <summary>
        /// Pushes the glossary to the sub-objects whose editors and texts need it.
        /// </summary>
        protected internal override api OlyDataKeepDl
        {
            get { return base.OlyDataKeepDl; }
            set
            {
                base.OlyDataKeepDl = value;
                _objPurge.OlyDataKeepDl = value;
            }
        }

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

        public FdrPrpSubDmPurgeClass Purge
        {
            get { return _objPurge; }
            set { _objPurge = value; }
        }

        internal uint uiType { get; set; }
    }
}
