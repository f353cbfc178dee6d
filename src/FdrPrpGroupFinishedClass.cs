/*
 * Shows a finished folder for group editing in a property grid. It builds on FdrPrpFinishedClass,
 * whose constructor links the enabled, name, path and cleaning sub-objects to the instance. Those
 * four are re-declared with `new` only to attach an editor and a category, and every accessor
 * forwards to the base. The one value held here is ApplyMembers, placed under
 * "GroupConfiguration".
 */
using System;
using System.ComponentModel;

namespace OptionDialog
{
    [global::System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverterGroup))]
    internal class FdrPrpGroupFinishedClass : FdrPrpFinishedClass, IFdrPrpGroupApplyMembers
    {
        /// <summary>
        /// Not reached by the base OlyDataKeepDl push, which covers only the four inherited
        /// sub-objects.
        /// </summary>
        private YesNoType _objApplyMembers = new YesNoType();
        [ReadOnlyMust]
        [CategoryAttributeClass3("GroupConfiguration")]
        [System.ComponentModel.ReadOnly(false)]
        public YesNoType ApplyMembers
        {
            get { return _objApplyMembers; }
            set { _objApplyMembers = value; }
        }

        /// <summary>
        /// The Enabled description reuses the "SentItemEnabled" string, as the single-user finished
        /// class does.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [global::System.ComponentModel.Description("SentItemEnabled")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public new FdrPrpSubROStrLockClass Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        public new FdrPrpSubPathLockClass Path
        {
            get
            {
                return base.Path;
            }
            set
            {
                base.Path = value;
            }
        }
        /// <summary>
        /// Assignment goes through the base Cleaning setter, so a replacement with no Parent is
        /// given this instance as its Parent.
        /// </summary>
        [global::System.ComponentModel.Editor(typeof(UIEditorClass), typeof(global::System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Actions")]
        [global::System.ComponentModel.Description("FinishedTrayClean")]
        public new FdrPrpSubCleaningClass Cleaning
        {
            get
            {
                return base.Cleaning;
            }
            set
            {
                base.Cleaning = value;
            }
        }
    }
}
