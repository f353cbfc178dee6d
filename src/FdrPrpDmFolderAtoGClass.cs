namespace OptionDialog
{
    internal class FdrPrpDmFolderAtoGClass : FdrPrpFolderCoreClass {
  public FdrPrpSubYesNoLockClass Enabled{get;set;} public FdrPrpSubStrLockClass Name{get;set;} public FdrPrpSubPathLockClass Path{get;set;}
  public FdrPrpSubYesNoLockClass Encryption{get;set;} public FdrPrpSubYesNoLockClass Ownership{get;set;} public FdrPrpSubYesNoLockClass AutoDownload{get;set;} public FdrPrpSubYesNoLockClass Backup{get;set;}
  public FdrPrpSubPasswordLockClass Password{get;set;} public FdrPrpSubFormatConversionClass FormatConversion{get;set;}
  public FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail{get;set;} public FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt{get;set;}
  public FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP{get;set;} public FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt{get;set;}
  public FdrPrpSubCleaningClass Cleaning{get;set;}
  internal uint uiType, uiFolderAccess; internal bool blnAuthorType;
  internal bool blnEnabledLocked, blnNameLocked, blnPathLocked, blnEncryptionLocked, blnPasswordLocked, blnOwnershipLocked, blnFormatConversionLocked, blnAutoSendViaEmailLocked, blnAutoSendViaEmailAltLocked, blnAutoSendViaFTPLocked, blnAutoSendViaFTPAltLocked, blnBackupLocked, blnCleaningLocked, blnAutoDownloadLocked;
 }
}
