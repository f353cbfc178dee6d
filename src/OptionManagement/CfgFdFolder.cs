using System;
using System.Collections;

namespace OptionManagement
{
	/// <summary>
	/// One folder of the folder design, with the lock owner of each item.
	/// </summary>
	[Serializable]
	public class CfgFdFolder
	{
		public uint uiType, uiParent, uiEnabled, uiEncryption, uiOwnership, uiAutoDownload, uiFormatConversion, uiFormatConversionAudioFormat, uiFormatConversionOriginalDeletion, uiBuckup, uiCleaning, uiCleaningOption, uiCleaningPeriod, uiCleaningUnit, uiPurge, uiPurgePeriod, uiPurgeUnit, uiNotifiacation, uiApplytothemembers;
		public string strName = "", strPath = "", strPassword = "", strSupprotDocumentType = "";
		public string strEnabledUser = "", strEnabledGroup = "", strNameUser = "", strNameGroup = "", strPathUser = "", strPathGroup = "", strEncryptionUser = "", strEncryptionGroup = "", strOwnershipUser = "", strOwnershipGroup = "", strPasswordUser = "", strPasswordGroup = "", strAutoDownloadUser = "", strAutoDownloadGroup = "", strFormatConversionUser = "", strFormatConversionGroup = "", strBuckupUser = "", strBuckupGroup = "", strCleaningUser = "", strCleaningGroup = "", strPurgeUser = "", strPurgeGroup = "", strNotifiacationUser = "", strNotifiacationGroup = "", strSupprotDocumentTypeUser = "", strSupprotDocumentTypeGroup = "";
		public CfgFdFolderMail clsAutoMail = new CfgFdFolderMail(), clsAlternativeAutoMail = new CfgFdFolderMail();
		public CfgFdFolderFtp clsAutoFTP = new CfgFdFolderFtp(), clsAlternativeAutoFTP = new CfgFdFolderFtp();
	}

	/// <summary>
	/// Auto send of a folder via e-mail.
	/// </summary>
	[Serializable]
	public class CfgFdFolderMail
	{
		public uint uiEnable, uiMailProfile, uiMailPrompt;
		public string strMailBody = "", strMailSubject = "", strMailTo = "", strMailCc = "", strMailBcc = "", strUser = "", strGroup = "";
		public ArrayList arrToList = new ArrayList(), arrCcList = new ArrayList(), arrBccList = new ArrayList();
	}

	/// <summary>
	/// Auto send of a folder via FTP.
	/// </summary>
	[Serializable]
	public class CfgFdFolderFtp
	{
		public uint uiEnable, uiFTPProfile, uiFTPPrompt;
		public string strUser = "", strGroup = "";
		public ArrayList arrFTPProfileList = new ArrayList();
	}

	/// <summary>
	/// Lock owners of the New / Add / Remove buttons of the folder design.
	/// </summary>
	[Serializable]
	public class CfgFdFolderDesign
	{
		public string strNewUser = "", strNewGroup = "", strAddUser = "", strAddGroup = "", strDeleteUser = "", strDeleteGroup = "";
	}
}
