namespace OptionDialog
{
    internal class FdrPrpBackupClass : FdrPrpFolderCoreClass { public FdrPrpSubYesNoLockClass Enabled{get;set;} public FdrPrpSubROStrLockClass Name{get;set;} public FdrPrpSubPathLockClass Path{get;set;} public FdrPrpSubDmPurgeClass Purge{get;set;} internal uint uiType; }
}
