using System;
using GlossaryLibrary;

namespace OptionDialog
{
    /// <summary>
    /// Base of the document tray: owns the enabled, name and document type sub-objects and points
    /// each one's Parent back at this instance.
    /// </summary>
    internal abstract class FdrPrpDocumentTrayClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpReadonlyName, IFdrPrpDocumentType
    {
        private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubROStrLockClass _objName = new FdrPrpSubROStrLockClass();
        private FdrPrpSubDocTypeLockClass _objSupportDocumentType = new FdrPrpSubDocTypeLockClass();

        /// <summary>
        /// Every sub-object gets this folder as its Parent.
        /// </summary>
        public FdrPrpDocumentTrayClass()
        {
            _objEnabled.Parent = this;
            _objName.Parent = this;
            _objSupportDocumentType.Parent = this;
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
                _objSupportDocumentType.OlyDataKeepDl = value;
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

        public FdrPrpSubDocTypeLockClass SupportDocumentType
        {
            get { return _objSupportDocumentType; }
            set { _objSupportDocumentType = value; }
        }
    }
}
