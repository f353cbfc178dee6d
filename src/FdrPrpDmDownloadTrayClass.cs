namespace OptionDialog
{
    internal class FdrPrpDmDownloadTrayClass : FdrPrpFolderCoreClass {
  public FdrPrpSubYesNoLockClass Enabled{get;set;} public FdrPrpSubROStrLockClass Name{get;set;} public FdrPrpSubPathLockClass Path{get;set;}
  public FdrPrpSubYesNoLockClass Ownership{get;set;} public FdrPrpSubYesNoLockClass AutoDownload{get;set;} public FdrPrpSubYesNoLockClass Backup{get;set;}
  public FdrPrpSubFormatConversionClass FormatConversion{get;set;}
  public FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail{get;set;} public FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt{get;set;}
  public FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP{get;set;} public FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt{get;set;}
  public FdrPrpSubCleaningClass Cleaning{get;set;}
  internal uint uiType; internal bool blnAuthorType;
 }
}
