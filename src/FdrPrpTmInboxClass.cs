namespace OptionDialog
{
    internal class FdrPrpTmInboxClass : FdrPrpFolderCoreClass {
  public FdrPrpSubYesNoLockClass Enabled{get;set;} public FdrPrpSubROStrLockClass Name{get;set;} public FdrPrpSubPathLockClass Path{get;set;}
  public FdrPrpSubFormatConversionClass FormatConversion{get;set;} public FdrPrpSubYesNoLockClass Notification{get;set;} public FdrPrpSubPasswordLockClass Password{get;set;}
  internal bool blnEnabledLocked, blnPathLocked, blnFormatConversionLocked, blnNotificationLocked, blnPasswordLocked; internal uint uiFolderAccess;
 }
}
