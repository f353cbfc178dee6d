namespace OptionDialog
{
    internal class FdrPrpDocumentTrayClass : FdrPrpFolderCoreClass { public FdrPrpSubYesNoLockClass Enabled{get;set;} public FdrPrpSubROStrLockClass Name{get;set;} public FdrPrpSubDocTypeLockClass SupportDocumentType{get;set;} }
}
