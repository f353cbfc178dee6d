namespace OptionDialog
{
    internal class FdrPrpDictationTrayClass : FdrPrpFolderCoreClass { public YesNoType Enabled{get;set;} public string Name{get;set;} internal YesNoType blnEnabled; internal string strName; }
}
