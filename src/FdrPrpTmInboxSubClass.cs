namespace OptionDialog
{
    internal class FdrPrpTmInboxSubClass : FdrPrpBaseClass {
  public FdrPrpSubStrLockClass Name{get;set;} public FdrPrpSubROPathLockClass Path{get;set;}
  public FdrPrpSubDmROFormatConversionClass FormatConversion{get;set;} public FdrPrpSubYesNoROLockClass Notification{get;set;} public FdrPrpSubPasswordLockClass Password{get;set;}
  internal bool blnEnabledLocked, blnPathLocked, blnFormatConversionLocked, blnNotificationLocked, blnIsNewFolder; internal uint uiCfgParentType, uiCustomNumer, uiFolderType, uiParentFolder;
 }
}
