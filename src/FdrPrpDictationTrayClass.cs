using System;
using System.ComponentModel;

namespace OptionDialog
{
    /// <summary>
    /// Property grid settings of the dictation tray: only its enabled flag and its name. The
    /// loader fills blnEnabled and strName, the save reads Enabled and Name; both pairs are the
    /// same values.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpDictationTrayClass : FdrPrpFolderCoreClass
    {
        [CategoryAttributeClass("Attribute")]
        [Description("DictationTrayEnabled")]
        public YesNoType Enabled
        {
            get { return blnEnabled; }
            set { blnEnabled = value; }
        }

        [CategoryAttributeClass("Attribute")]
        [Description("DictationTrayName")]
        [ReadOnly(true)]
        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }

        internal YesNoType blnEnabled { get; set; }
        internal string strName { get; set; }
    }
}
