/*
 * Abstract base for a finished folder's editable settings. It bundles four lockable sub-objects:
 * an enabled flag, a read-only name, a path and a cleaning setting. Each is created with the
 * instance and linked back to it through Parent in the constructor. A value assigned to
 * OlyDataKeepDl is stored on the base and pushed into all four. Lock flags and a numeric type code
 * are kept alongside as internal state.
 */
using System;
using GlossaryLibrary;

namespace OptionDialog
{
    internal abstract class FdrPrpFinishedClass: FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpReadonlyName, IFdrPrpCleaning, IFdrPrpPath
    {
        private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
        private FdrPrpSubCleaningClass _objCleaning = new FdrPrpSubCleaningClass();
        private FdrPrpSubROStrLockClass _objName = new FdrPrpSubROStrLockClass();

        public FdrPrpFinishedClass()
        {
            _objEnabled.Parent = this;
            _objPath.Parent = this;
            _objCleaning.Parent = this;
            _objName.Parent = this;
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

        public FdrPrpSubCleaningClass Cleaning
        {
            get { return _objCleaning; }
            set 
            {
                // Only a cleaning object with no Parent is adopted, and one that already has a
                // Parent keeps it; the Enabled, Name and Path setters never touch Parent at all.
                if (value.Parent == null)
                {
                   value.Parent = this; 
                }
                
                _objCleaning = value; 
            }
        }

        protected internal override api OlyDataKeepDl
        {
            get
            {
                return base.OlyDataKeepDl;
            }
            set
            {
                // The getter reads only the base, so the sub-objects see the value solely through
                // this push. A sub-object swapped in later through a property setter keeps
                // whatever it had until this is set again.
                base.OlyDataKeepDl = value;
                _objName.OlyDataKeepDl = value;
                _objCleaning.OlyDataKeepDl = value;
                _objEnabled.OlyDataKeepDl = value;
                _objPath.OlyDataKeepDl = value;
            }
        }

        private bool _blnEnabledLocked = false;
        private bool _blnPathLocked = false;
        private bool _blnCleaningLocked = false;
        internal bool blnEnabledLocked
        {
            get { return _blnEnabledLocked; }
            set { _blnEnabledLocked = value; }
        }

        internal bool blnPathLocked
        {
            get { return _blnPathLocked; }
            set { _blnPathLocked = value; }
        }

        internal bool blnCleaningLocked
        {
            get { return _blnCleaningLocked; }
            set { _blnCleaningLocked = value; }
        }

        private UInt32 _uiType = 0;
        internal UInt32 uiType
        {
            get { return _uiType; }
            set { _uiType = value; }
        }
    }
}
