/*
 * Holds help texts and display strings in static fields, and converts option values between
 * numeric codes and display strings for the option dialog. Callers first push strings in through
 * the write-only setters, the audio and cleaning-option arrays and the month, week and day texts,
 * and set Profile. Only then do the conversion methods and GetHelpText give meaningful results.
 * GetHelpText maps a property name to one stored help string, in some cases also looking at the
 * folder object passed with it or at the stored profile. Each Conv pair translates both ways
 * through the same arrays, so both directions depend on those arrays keeping one index layout.
 */
namespace OptionDialog
{
	using System;

	/// <summary>
	/// Static-only holder: all state lives in static fields, so every caller in the process shares
	/// the same help texts, arrays and profile.
	/// </summary>
	internal class FDComClass
	{
		/// <summary>
		/// The private constructor stops instances from being created; members are reached only
		/// through the class name.
		/// </summary>
		private FDComClass()
		{
		}

		/// <summary>
		/// Each help-text property below is write-only; the stored value is read back only through
		/// GetHelpText under the property-name key that selects it.
		/// </summary>
		internal static string HelpEnabled
		{
			set{_strHelpEnabled  = value;}
		}

		internal static string HelpName
		{
			set{_strHelpName = value;}
		}

		internal static string HelpPath
		{
			set{_strHelpPath = value;}
		}

		internal static string HelpEncryption
		{
			set{_strHelpEncryption = value;}
		}

		internal static string HelpPassword
		{
			set{_strHelpPassword = value;}
		}

		internal static string HelpOwnership
		{
			set{_strHelpOwnership = value;}
		}

		internal static string HelpSupportDocumentType
		{
			set{_strHelpSupportDocumentType = value;}
		}

		internal static string HelpAutoDownload
		{
			set{_strHelpAutoDownload = value;}
		}

		internal static string HelpFormatConversion
		{
			set{_strHelpFormatConversion = value;}
		}

		internal static string HelpFormatConversionEnabled
		{
			set{_strHelpFormatConversionEnabled = value;}
		}

		internal static string HelpFormatConversionFormat
		{
			set{_strHelpFormatConversionFormat = value;}
		}

		internal static string HelpFormatConversionAttribute
		{
			set{_strHelpFormatConversionAttribute = value;}
		}

		internal static string HelpFormatConversionOrgDel
		{
			set{_strHelpFormatConversionOrgDel = value;}
		}

		internal static string HelpAutoSendviaEmail
		{
			set{_strHelpAutoSendviaEmail = value;}
		}

		internal static string HelpAutoSendviaEmailEnabled
		{
			set{_strHelpAutoSendviaEmailEnabled = value;}
		}

		internal static string HelpAutoSendviaEmailProfile
		{
			set{_strHelpAutoSendviaEmailProfile = value;}
		}

		internal static string HelpAutoSendviaEmailTO
		{
			set{_strHelpAutoSendviaEmailTO = value;}
		}

		internal static string HelpAutoSendviaEmailCC
		{
			set{_strHelpAutoSendviaEmailCC = value;}
		}

		internal static string HelpAutoSendviaEmailBCC
		{
			set{_strHelpAutoSendviaEmailBCC = value;}
		}

		internal static string HelpAutoSendviaEmailSubject
		{
			set{_strHelpAutoSendviaEmailSubject = value;}
		}

		internal static string HelpAutoSendviaEmailBody
		{
			set{_strHelpAutoSendviaEmailBody = value;}
		}

		internal static string HelpAutoSendviaEmailPrompt
		{
			set{_strHelpAutoSendviaEmailPrompt = value;}
		}

		internal static string HelpAutoSendviaEmailAlt
		{
			set{_strHelpAutoSendviaEmailAlt = value;}
		}

		internal static string HelpAutoSendviaFTP
		{
			set{_strHelpAutoSendviaFTP = value;}
		}

		internal static string HelpAutoSendviaFTPEnabled
		{
			set{_strHelpAutoSendviaFTPEnabled = value;}
		}

		internal static string HelpAutoSendviaFTPProfile
		{
			set{_strHelpAutoSendviaFTPProfile = value;}
		}

		internal static string HelpAutoSendviaFTPPrompt
		{
			set{_strHelpAutoSendviaFTPPrompt = value;}
		}

		internal static string HelpAutoSendviaFTPAlt
		{
			set{_strHelpAutoSendviaFTPAlt = value;}
		}

		internal static string HelpBackup
		{
			set{_strHelpBackup = value;}
		}

		internal static string HelpCleaning
		{
			set{_strHelpCleaning = value;}
		}

		internal static string HelpCleaningEnabled
		{
			set{_strHelpCleaningEnabled = value;}
		}

		internal static string HelpCleaningPeriod
		{
			set{_strHelpCleaningPeriod = value;}
		}

		internal static string HelpCleaningUnit
		{
			set{_strHelpCleaningUnit = value;}
		}

		internal static string HelpCleaningOption
		{
			set{_strHelpCleaningOption = value;}
		}

		/// <summary>
		/// The value stored here is not what GetHelpText returns for the "CleaningTarget" key; that
		/// key returns the text set through HelpCleaningAgingPeriod.
		/// </summary>
		internal static string HelpCleaningTarget
		{
			set{_strHelpCleaningTarget = value;}
		}

		internal static string HelpPurgeTarget
		{
			set{_strHelpPurgeTarget = value;}
		}

		internal static string HelpPurge
		{
			set{_strHelpPurge = value;}
		}

		internal static string HelpPurgeEnabled
		{
			set{_strHelpPurgeEnabled = value;}
		}

		internal static string HelpPurgePeriod
		{
			set{_strHelpPurgePeriod = value;}
		}

		internal static string HelpPurgeUnit
		{
			set{_strHelpPurgeUnit = value;}
		}

		internal static string HelpNotification
		{
			set{_strHelpNotification = value;}
		}

		internal static string HelpDeviceEnabled
		{
			set{_strHelpDeviceEnabled = value;}
		}

		internal static string HelpDeviceFolderName
		{
			set{_strHelpDeviceFolderName = value;}
		}

		internal static string HelpDeviceWorkType
		{
			set{_strHelpDeviceWorkType = value;}
		}

		internal static string HelpDeviceAutoLock
		{
			set{_strHelpDeviceAutoLock = value;}
		}

		internal static string HelpDeviceEncryption
		{
			set{_strHelpDeviceEncryption = value;}
		}

		internal static string HelpDevicePassword
		{
			set{_strHelpDevicePassword = value;}
		}

		internal static string HelpFDLocked
		{
			set{_strHelpFDLocked = value;}
		}

		internal static string HelpItemEnabled
		{
			set{_strHelpItemEnabled = value;}
		}

		/// <summary>
		/// The conversions read index 0 as the WAV format, 1 as DSS, 2 as DSS Pro and 3 as WMA, so
		/// this array needs at least four entries in that order.
		/// </summary>
		internal static string[] strAudioFormat
		{
			set{_strAudioFormat = value;}
		}

		/// <summary>
		/// ConvAudioFormat reads indices 0 to 7 of this array, so it needs at least eight entries.
		/// </summary>
		internal static string[] strAudioAttributeWAV
		{
			set{_strAudioAttributeWAV = value;}
		}

		/// <summary>
		/// Only index 0 is read, for code 16.
		/// </summary>
		internal static string[] strAudioAttributeDSS
		{
			set{_strAudioAttributeDSS = value;}
		}

		/// <summary>
		/// Index 0 pairs with code 19 and index 1 with code 18, so at least two entries are needed.
		/// </summary>
		internal static string[] strAudioAttributeDSSPro
		{
			set{_strAudioAttributeDSSPro = value;}
		}

		/// <summary>
		/// Indices 0 to 7 are read, with index = 27 - code, so at least eight entries are needed.
		/// </summary>
		internal static string[] strAudioAttributeWMA
		{
			set{_strAudioAttributeWMA = value;}
		}

		/// <summary>
		/// Index 0 pairs with cleaning code 1 and index 1 with code 2; strMoveToTrashBox also reads
		/// index 0.
		/// </summary>
		internal static string[] strCleaningOption
		{
			set{_strCleaningOption = value;}
		}

		internal static string[] strUnit
		{
			set{_strUnit = value;}
		}

		/// <summary>
		/// Returns the first cleaning-option string; it throws if strCleaningOption has not been
		/// set, because the backing array starts as null.
		/// </summary>
		internal static string strMoveToTrashBox
		{
			get{return _strCleaningOption[0];}
		}

		/// <summary>
		/// Read by both ConvUnit overloads as the string for unit code 1; the week and day texts
		/// below stand for codes 2 and 3.
		/// </summary>
		internal static string TxtMonth
		{
			get{return _strTxtMonth;}
			set{_strTxtMonth = value;}
		}

		internal static string TxtWeek
		{
			get{return _strTxtWeek;}
			set{_strTxtWeek = value;}
		}

		internal static string TxtDay
		{
			get{return _strTxtDay;}
			set{_strTxtDay = value;}
		}

		internal static string HelpDictationEnabled
		{
			set{_strHelpDictationEnabled = value;}
		}

		internal static string HelpDownloadEnabled
		{
			set{_strHelpDownloadEnabled  = value;}
		}

		internal static string HelpOutboxEnabled
		{
			set{_strHelpOutboxEnabled = value;}
		}

		internal static string HelpOutboxEmailEnabled
		{
			set{_strHelpOutboxEmailEnabled = value;}
		}
		internal static string HelpOutboxFTPEnabled
		{
			set{_strHelpOutboxFTPEnabled = value;}
		}
		/// <summary>
		/// The name differs from its field: the value goes into _strHelpTranscriptionTrayEnabled,
		/// which GetHelpText returns for "DictationTrayEnabled" when the tray is named
		/// "Transcriptionist Tray".
		/// </summary>
		internal static string HelpTranscriptionEnabled
		{
			set{_strHelpTranscriptionTrayEnabled = value;}
		}

		internal static string HelpDocumentOutboxSentItemEnabled
		{
			set{_strHelpDocumentOutboxSentItemEnabled = value;}
		}

		internal static string HelpDictationName
		{
			set{_strHelpDictationName = value;}
		}

		internal static string HelpDownloadName
		{
			set{_strHelpDownloadName = value;}
		}

		internal static string HelpFolderName
		{
			set{_strHelpFolderName = value;}
		}

		internal static string HelpTranscriptionistName
		{
			set{_strHelpTranscriptionistName = value;}
		}

		internal static string HelpDownloadPath
		{
			set{_strHelpDownloadPath = value;}
		}

		internal static string HelpDownloadAutoDownload
		{
			set{_strHelpDownloadAutoDownload = value;}
		}

		internal static string HelpDownloadEmail
		{
			set{_strHelpDownloadEmail = value;}
		}

		internal static string HelpDownloadEmailAlt
		{
			set{_strHelpDownloadEmailAlt = value;}
		}

		internal static string HelpDownloadFTP
		{
			set{_strHelpDownloadFTP = value;}
		}

		internal static string HelpDownloadFTPAlt
		{
			set{_strHelpDownloadFTPAlt = value;}
		}

		internal static string HelpDownloadBuckup
		{
			set{_strHelpDownloadBuckup = value;}
		}
		internal static string HelpDownloadFormatConv
		{
			set{_strHelpDownloadFormatconv = value;}
		}

		internal static string HelpDownloadClean
		{
			set{_strHelpDownloadClean = value;}
		}

		internal static string HelpFinishedClean
		{
			set{_strHelpFinishedClean = value;}
		}

		internal static string HelpSentItemsClean
		{
			set{_strHelpSentItemsClean = value;}
		}

		internal static string HelpForwardedClean
		{
			set{_strHelpForwardedClean = value;}
		}

		internal static string HelpFolderNotification
		{
			set{_strHelpFolderNotification = value;}
		}

		internal static string HelpDMFolderEncryption
		{
			set{_strHelpDMFolderEncryption = value;}
		}

		internal static string HelpTMFolderEncryption
		{
			set{_strHelpTMFolderEncryption = value;}
		}

		internal static string HelpDMFolderPassword
		{
			set{_strHelpDMFolderPassword = value;}
		}

		internal static string  HelpTMFolderPassword
		{
			set{_strHelpTMFolderPassword = value;}
		}
		internal static string HelpMyDocumentPassword
		{
			set{_strHelpMyDocumentPassword = value;}
		}

		internal static string HelpDMFolderOwnership
		{
			set{_strHelpDMFolderOwnership = value;}
		}

		internal static string  HelpTMFolderOwnership
		{
			set{_strHelpTMFolderOwnership = value;}
		}

		/// <summary>
		/// Returned by GetHelpText for the "CleaningTarget" key.
		/// </summary>
		internal static string HelpCleaningAgingPeriod
		{
			set{_strHelpCleaningAgingPeriod = value;}
		}

		internal static string  HelpTMFinishedClean
		{
			set{_strHelpTMFinishedClean = value;}
		}

		/// <summary>
		/// Stored for GetHelpText, which checks it under the "FinishedTrayClean" and
		/// "MyDocumentPassword" keys; until set it holds the enum's default value.
		/// </summary>
		internal static OptionBaseForm.ProfileType Profile
		{
			set{enumProfileType = value;}
		}

		internal static string HelpDocumentEMailEncryption
		{
			set{_strHelpDocumentEMailEncryption = value;}
		}

		internal static string HelpDocumentFTPEncryption
		{
			set{_strHelpDocumentFTPEncryption = value;}
		}

		internal static string HelpDictationEMailEncryption
		{
			set{_strHelpDictationEMailEncryption = value;}
		}

		internal static string HelpDictationFTPEncryption
		{
			set{_strHelpDictationFTPEncryption = value;}
		}

		internal static string  HelpTMOutboxPassword
		{
			set{_strHelpTMOutboxPassword = value;}
		}

		internal static string HelpApplyToTheMembers
		{
			set{_strHelpApplyToTheMembers = value;}
		}

		/// <summary>
		/// Shared profile that picks between profile-specific help texts; it stays until the next
		/// Profile set.
		/// </summary>
		private static OptionBaseForm.ProfileType enumProfileType;

		#region メンバー変数

		/// <summary>
		/// All help strings start as "", so GetHelpText returns an empty string for any text whose
		/// setter was never called.
		/// </summary>
		private static string _strHelpEnabled = "";
		private static string _strHelpName = "";
		private static string _strHelpPath = "";
		private static string _strHelpEncryption = "";
		private static string _strHelpPassword = "";
		private static string _strHelpOwnership = "";
		private static string _strHelpSupportDocumentType = "";
		private static string _strHelpAutoDownload = "";
		private static string _strHelpFormatConversion = "";
		private static string _strHelpFormatConversionEnabled = "";
		private static string _strHelpFormatConversionFormat = "";
		private static string _strHelpFormatConversionAttribute = "";
		private static string _strHelpFormatConversionOrgDel = "";
		private static string _strHelpAutoSendviaEmail = "";
		private static string _strHelpAutoSendviaEmailEnabled = "";
		private static string _strHelpAutoSendviaEmailProfile = "";
		private static string _strHelpAutoSendviaEmailTO = "";
		private static string _strHelpAutoSendviaEmailCC = "";
		private static string _strHelpAutoSendviaEmailBCC = "";
		private static string _strHelpAutoSendviaEmailSubject = "";
		private static string _strHelpAutoSendviaEmailBody = "";
		private static string _strHelpAutoSendviaEmailPrompt = "";
		private static string _strHelpAutoSendviaEmailAlt = "";
		private static string _strHelpAutoSendviaFTP = "";
		private static string _strHelpAutoSendviaFTPEnabled = "";
		private static string _strHelpAutoSendviaFTPProfile = "";
		private static string _strHelpAutoSendviaFTPPrompt = "";
		private static string _strHelpAutoSendviaFTPAlt = "";
		private static string _strHelpBackup = "";
		private static string _strHelpCleaning = "";
		private static string _strHelpCleaningEnabled = "";
		private static string _strHelpCleaningPeriod = "";
		private static string _strHelpCleaningUnit = "";
		private static string _strHelpCleaningOption = "";
		private static string _strHelpCleaningTarget = "";
		private static string _strHelpPurgeTarget = "";
		private static string _strHelpPurge = "";
		private static string _strHelpPurgeEnabled = "";
		private static string _strHelpPurgePeriod = "";
		private static string _strHelpPurgeUnit = "";
		private static string _strHelpNotification = "";
		private static string _strHelpDeviceEnabled = "";
		private static string _strHelpDeviceFolderName = "";
		private static string _strHelpDeviceWorkType = "";
		private static string _strHelpDeviceAutoLock = "";
		private static string _strHelpDeviceEncryption = "";
		private static string _strHelpDevicePassword = "";
		private static string _strHelpFDLocked = "";
		private static string _strHelpItemEnabled = "";

		/// <summary>
		/// These arrays start as null; each conversion method indexes into them, so calling one
		/// before its arrays are set throws NullReferenceException.
		/// </summary>
		private static string[] _strAudioFormat;
		private static string[] _strAudioAttributeWAV;
		private static string[] _strAudioAttributeDSS;
		private static string[] _strAudioAttributeDSSPro;
		private static string[] _strAudioAttributeWMA;
		private static string[] _strCleaningOption;
		private static string[] _strUnit;
		private static string _strTxtMonth = "";
		private static string _strTxtWeek = "";
		private static string _strTxtDay = "";

		private static string _strHelpDictationEnabled = "";
		private static string _strHelpDownloadEnabled = "";
		private static string _strHelpOutboxEnabled = "";
		private static string _strHelpOutboxEmailEnabled = "";
		private static string _strHelpOutboxFTPEnabled = "";

		private static string _strHelpTranscriptionTrayEnabled = "";
		private static string _strHelpDocumentOutboxSentItemEnabled = "";
		private static string _strHelpDictationName = "";
		private static string _strHelpDownloadName = "";
		private static string _strHelpFolderName = "";
		private static string _strHelpTranscriptionistName = "";
		private static string _strHelpDownloadPath = "";
		private static string _strHelpDownloadAutoDownload = "";
		private static string _strHelpDownloadEmail = "";
		private static string _strHelpDownloadEmailAlt = "";
		private static string _strHelpDownloadFTP = "";
		private static string _strHelpDownloadFTPAlt = "";
		private static string _strHelpDownloadBuckup = "";
		private static string _strHelpDownloadFormatconv = "";
		private static string _strHelpDownloadClean = "";
		private static string _strHelpFinishedClean = "";
		private static string _strHelpSentItemsClean = "";
		private static string _strHelpForwardedClean = "";

		private static string _strHelpFolderNotification = "";
		private static string _strHelpDMFolderEncryption = "";
		private static string _strHelpTMFolderEncryption = "";
		private static string _strHelpDMFolderPassword = "";
		private static string _strHelpTMFolderPassword = "";
		private static string _strHelpMyDocumentPassword = "";
		private static string _strHelpDMFolderOwnership = "";
		private static string _strHelpTMFolderOwnership = "";
		private static string _strHelpCleaningAgingPeriod = "";
		private static string _strHelpTMFinishedClean = "";
		private static string _strHelpDocumentEMailEncryption = "";
		private static string _strHelpDocumentFTPEncryption = "";
		private static string _strHelpDictationEMailEncryption = "";
		private static string _strHelpDictationFTPEncryption = "";
		private static string _strHelpTMOutboxPassword = "";
		private static string _strHelpApplyToTheMembers = "";

		#endregion

		#region public メソッド

		/// <summary>
		/// 音声フォーマットを厚労仕様に変換する
		/// </summary>
		/// <param name="uiAudioFormat">変換前の音声フォーマット.</param>
		/// <param name="strFormat">変換後の音声フォーマット</param>
		/// <param name="strAttribute">変換後の音声フォーマット属性</param>
		public static void ConvAudioFormat(uint uiAudioFormat, out string strFormat, out string strAttribute)
		{
			
			// Both outputs start empty, so codes with no case (0, 15, 17 and anything above 27)
			// come back as two empty strings.
			strFormat = "";
			strAttribute = "";            
			// Several codes share one attribute string, so this direction loses detail: codes 3
			// and 4, 7 and 8, 9 to 12, and 13 and 14 each give the same pair.
			switch(uiAudioFormat)
			{
				// Codes 1 to 14 all use format index 0 and pick an index in the WAV attribute
				// array; the attribute index does not simply follow the code, as code 2 reads
				// index 4 while code 3 reads index 1.
				case 1:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[0];
                    break;
				case 2:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[4];
					break;
				case 3:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[1];
					break;
				case 4:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[1];
					break;
				case 5:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[2];
					break;
				case 6:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[5];
					break;
				case 7:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[3];
					break;
				case 8:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[3];
					break;
				case 9:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[6];
					break;
				case 10:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[6];
					break;
				case 11:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[6];
					break;
				case 12:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[6];
					break;
				case 13:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[7];
					break;
				case 14:
					strFormat = _strAudioFormat[0];
					strAttribute = _strAudioAttributeWAV[7];
					break;
				// Code 16 is the only DSS code and uses attribute index 0.
				case 16:
					strFormat = _strAudioFormat[1];
					strAttribute = _strAudioAttributeDSS[0];
					break;
				// In the DSS Pro codes the attribute index runs opposite to the code: 18 reads
				// index 1 and 19 reads index 0.
				case 18:
					strFormat = _strAudioFormat[2];
					strAttribute = _strAudioAttributeDSSPro[1];
					break;
				case 19:
					strFormat = _strAudioFormat[2];
					strAttribute = _strAudioAttributeDSSPro[0];
					break;
				// For WMA codes 20 to 27 the attribute index is 27 minus the code; for example
				// code 23 reads index 27 - 23 = 4, and code 20 reads index 7.
				case 20:
					strFormat = _strAudioFormat[3];
					strAttribute = _strAudioAttributeWMA[7];
					break;
				case 21:
					strFormat = _strAudioFormat[3];
					strAttribute = _strAudioAttributeWMA[6];
					break;
				case 22:
					strFormat = _strAudioFormat[3];
					strAttribute = _strAudioAttributeWMA[5];
					break;
				case 23:
					strFormat = _strAudioFormat[3];
					strAttribute = _strAudioAttributeWMA[4];
					break;
				case 24:
					strFormat = _strAudioFormat[3];
					strAttribute = _strAudioAttributeWMA[3];
					break;
				case 25:
					strFormat = _strAudioFormat[3];
					strAttribute = _strAudioAttributeWMA[2];
					break;
				case 26:
					strFormat = _strAudioFormat[3];
					strAttribute = _strAudioAttributeWMA[1];
					break;
				case 27:
					strFormat = _strAudioFormat[3];
					strAttribute = _strAudioAttributeWMA[0];
					break;
				// Codes 15 and 17 fall through to default on purpose and leave both outputs empty.
				case 15:
					//not found
				case 17:
					//not found
				default:
					break;

			}
		}

		/// <summary>
		/// 音声フォーマットをFluentフォーマットに変換する
		/// </summary>
		/// <param name="strFormat">変換前の音声フォーマット</param>
		/// <param name="strAttribute">変換前の音声フォーマット属性</param>
		/// <returns>変換後の音声フォーマット</returns>
		public static uint ConvAudioFormat(string strFormat, string strAttribute)
		{
			// Start at 1 so a format string matching none of the four entries, including null or
			// "", returns code 1.
			uint uiAudioFormat = 1;
			if (strFormat == _strAudioFormat[0])
			{
				// The first matching attribute wins; attributes shared by several codes map back
				// to one of them, so a round trip of code 4 gives 3 and of code 9 gives 10.
				if (strAttribute == _strAudioAttributeWAV[0])
					uiAudioFormat = 1;
				else if (strAttribute == _strAudioAttributeWAV[1])
					uiAudioFormat = 3;
				else if (strAttribute == _strAudioAttributeWAV[2])
					uiAudioFormat = 5;
				else if (strAttribute == _strAudioAttributeWAV[3])
					uiAudioFormat = 7;
				else if (strAttribute == _strAudioAttributeWAV[4])
					uiAudioFormat = 2;
				else if (strAttribute == _strAudioAttributeWAV[5])
					uiAudioFormat = 6;
				else if (strAttribute == _strAudioAttributeWAV[6])
					uiAudioFormat = 10;
				else if (strAttribute == _strAudioAttributeWAV[7])
					uiAudioFormat = 14;
				else 
					uiAudioFormat = 1;
			}
			else if (strFormat == _strAudioFormat[1])
			{
				// A DSS format with an attribute other than index 0 keeps the initial 1 rather
				// than 16.
				if (strAttribute == _strAudioAttributeDSS[0])
					uiAudioFormat = 16;
			}
			else if (strFormat == _strAudioFormat[2])
			{
				// Reverse of the DSS Pro pairing: index 0 gives 19 and index 1 gives 18; any other
				// attribute leaves 1.
				if (strAttribute == _strAudioAttributeDSSPro[0])
					uiAudioFormat = 19;
				else if (strAttribute == _strAudioAttributeDSSPro[1])
					uiAudioFormat = 18;
			}
			else if (strFormat == _strAudioFormat[3])
			{
				// The inverse of code = 27 - index for indices 0 to 6; index 7 and any unmatched
				// WMA attribute both fall to the else and give 20.
				if (strAttribute == _strAudioAttributeWMA[0])
					uiAudioFormat = 27;
				else if (strAttribute == _strAudioAttributeWMA[1])
					uiAudioFormat = 26;
				else if (strAttribute == _strAudioAttributeWMA[2])
					uiAudioFormat = 25;
				else if (strAttribute == _strAudioAttributeWMA[3])
					uiAudioFormat = 24;
				else if (strAttribute == _strAudioAttributeWMA[4])
					uiAudioFormat = 23;
				else if (strAttribute == _strAudioAttributeWMA[5])
					uiAudioFormat = 22;
				else if (strAttribute == _strAudioAttributeWMA[6])
					uiAudioFormat = 21;
				else
					uiAudioFormat = 20;
			}

			// The result is one of 1 to 14, 16, 18, 19 or 20 to 27, so codes 15 and 17 are never
			// produced.
			return uiAudioFormat;
		}

		/// <summary>
		/// クリーンアップオプションを厚労仕様に変換する
		/// </summary>
		/// <param name="uiCleaningOption">変換前のクリーンアップオプション</param>
		/// <returns>変換後のクリーンアップオプション</returns>
		public static string ConvCleaningOption(uint uiCleaningOption)
		{
			// Codes other than 1 and 2, including 0, return "".
			string strCleaningOption = "";   

			// Reads indices 0 and 1 of the cleaning-option array, so it throws if that array is
			// null or has fewer entries than the index read.
			switch(uiCleaningOption)
			{
				case 1:
					strCleaningOption = _strCleaningOption[0];
					break;
				case 2:
					strCleaningOption = _strCleaningOption[1];
					break;
			}  
			return strCleaningOption;
		}

		/// <summary>
		/// クリーンアップオプションをFluentフォーマットに変換する
		/// </summary>
		/// <param name="strCleaningOption">変換前のクリーンアップオプション</param>
		/// <returns>変換後のクリーンアップオプション</returns>
		public static uint ConvCleaningOption(string strCleaningOption)
		{
			// The initial 1 is always overwritten by the if or else below.
			uint uiCleaningOption = 1;

			// Only an exact match with index 0 gives 1; every other string, including index 1,
			// null and "", gives 2.
			if (strCleaningOption == _strCleaningOption[0])
				uiCleaningOption = 1;
			else 
				uiCleaningOption = 2;

			return uiCleaningOption;
		}

		/// <summary>
		/// 単位を厚労仕様に変換する
		/// </summary>
		/// <param name="uiUnit">変換前の単位</param>
		/// <returns>変換後の単位</returns>
		public static string ConvUnit(uint uiUnit)
		{
			// Codes other than 1 to 3 return "".
			string strUnit = "";   
            
			// Maps 1 to the month text, 2 to the week text and 3 to the day text through the
			// getters above.
			switch(uiUnit)
			{
				case 1:
					strUnit = TxtMonth;
					break;
				case 2:
					strUnit = TxtWeek;
					break;
				case 3:
					strUnit = TxtDay;
					break;
			}  
			return strUnit;
		}

		/// <summary>
		/// 単位をFluentフォーマットに変換する
		/// </summary>
		/// <param name="strUnit">変換前の単位</param>
		/// <returns>変換後の単位</returns>
		public static uint ConvUnit(string strUnit)
		{
			// A string matching none of the three texts, including null, returns the default 1,
			// the month code.
			uint uiUnit = 1;
            
			// If two of the unit texts were equal, the earlier check would win, so month takes
			// precedence over week and day.
			if (strUnit == TxtMonth)
				uiUnit = 1;
			else if (strUnit == TxtWeek)
				uiUnit = 2;
			else if (strUnit == TxtDay)
				uiUnit = 3;

			return uiUnit;
		}

		/// <summary>
		/// プロパティ毎にヘルプテキストを取得する
		/// </summary>
		/// <param name="strPropertyName">ヘルプテキストを取得するプロパティ</param>
		/// <param name="value">フォルダ情報</param>
		/// <returns>ヘルプテキスト</returns>
		public static string GetHelpText(string strPropertyName, object value)
		{
			// Keys are the property names the caller passes; an unknown key leaves the switch and
			// returns "" at the end.
			switch (strPropertyName)
			{
				case "ApplyMembers": 
					return _strHelpApplyToTheMembers;
				case "Enabled": 
					return _strHelpEnabled;
				case "Name":
					return _strHelpName;
				case "Path": 
					return _strHelpPath;
				case "Encryption":	
				{
					// The is test is false for null, so a null value or any other type skips to
					// the general encryption text.
					if (value is FdrPrpTMOutboxClass)
					{
						FdrPrpTMOutboxClass objOutbox = value as FdrPrpTMOutboxClass;
						// Folder types 112 and 113 take the dictation e-mail and FTP texts; every
						// other type takes the document ones.
						if (objOutbox.FolderType == 112u ||
							objOutbox.FolderType == 113u)
						{
						  // When the name is neither "E-mail" nor "FTP", control leaves this block
						  // and reaches the general encryption text.
						  if (objOutbox.Name.Name == "E-mail")
						    return _strHelpDictationEMailEncryption;
						  if (objOutbox.Name.Name == "FTP")
						    return _strHelpDictationFTPEncryption;
						}
						else
						{
							if (objOutbox.Name.Name == "E-mail")
								return _strHelpDocumentEMailEncryption;
							if (objOutbox.Name.Name == "FTP")
								return _strHelpDocumentFTPEncryption;
						}
					}
					return _strHelpEncryption;
				}
				// Any FdrPrpTMOutboxClass value gets the outbox password text regardless of its
				// name or folder type; anything else gets the general one.
				case "Password":
					if (value is FdrPrpTMOutboxClass)
						return _strHelpTMOutboxPassword;
					return _strHelpPassword;
				case "Ownership":
					return _strHelpOwnership;
				case "SupportDocumentType":
					return _strHelpSupportDocumentType;
				case "AutoDownload":
					return _strHelpAutoDownload;
				case "FormatConversion":
					return _strHelpFormatConversion;
				case "FormatConversionEnabled":
					return _strHelpFormatConversionEnabled;
				case "Format":
					return _strHelpFormatConversionFormat;
				case "Attribute":
					return _strHelpFormatConversionAttribute;
				case "OriginalDeletion":
					return _strHelpFormatConversionOrgDel;
				case "AutoSendViaEmail":
					return _strHelpAutoSendviaEmail;
				case "AutoSendViaEmailAlt":
					return _strHelpAutoSendviaEmailAlt;
				case "EmailEnabled":
					return _strHelpAutoSendviaEmailEnabled;
				case "EmailProfile":
					return _strHelpAutoSendviaEmailProfile;
				case "TO":
					return _strHelpAutoSendviaEmailTO;
				case "CC":
					return _strHelpAutoSendviaEmailCC;
				case "BCC":
					return _strHelpAutoSendviaEmailBCC;
				case "Subject":
					return _strHelpAutoSendviaEmailSubject;
				case "Body":
					return _strHelpAutoSendviaEmailBody;
				case "EmailPrompt":
					return _strHelpAutoSendviaEmailPrompt;
				case "AutoSendViaFTP":
					return _strHelpAutoSendviaFTP;
				case "AutoSendViaFTPAlt":
					return _strHelpAutoSendviaFTPAlt;
				case "FTPEnabled":
					return _strHelpAutoSendviaFTPEnabled;
				case "FTPProfile":
					return _strHelpAutoSendviaFTPProfile;
				case "FTPPrompt":
					return _strHelpAutoSendviaFTPPrompt;
				case "Backup":
					return _strHelpBackup;
				case "Cleaning":
					return _strHelpCleaning;
				case "CleaningEnabled":
					return _strHelpCleaningEnabled;
				case "CleaningPeriod":
					return _strHelpCleaningPeriod;
				case "CleaningUnit":
					return _strHelpCleaningUnit;
				case "Option":
					return _strHelpCleaningOption;
				case "Purge":
					return _strHelpPurge;
				case "PurgeEnabled":
					return _strHelpPurgeEnabled;
				case "PurgePeriod":
					return _strHelpPurgePeriod;
				case "PurgeUnit":
					return _strHelpPurgeUnit;
				case "Notification":
					return _strHelpNotification;
				case "DeviceEnabled":
					return _strHelpDeviceEnabled;
				case "DeviceFolderName":
					return _strHelpDeviceFolderName;
				case "DeviceWorkType":
					return _strHelpDeviceWorkType;
				case "DeviceAutoLock":
					return _strHelpDeviceAutoLock;
				case "DeviceEncryption":
					return _strHelpDeviceEncryption;
				case "DevicePassword":
					return _strHelpDevicePassword;
				case "Locked":
					return _strHelpFDLocked;
				case "ItemEnabled":
					return _strHelpItemEnabled;
				// Returns the aging-period text, not the text stored through HelpCleaningTarget.
				case "CleaningTarget":
					return _strHelpCleaningAgingPeriod;
				case "PurgeTarget":
					return _strHelpPurgeTarget;
                case "DictationTrayEnabled":
                    // A direct cast: a value of another type throws InvalidCastException, and a
                    // null value throws NullReferenceException when Name is read.
                    FdrPrpDictationTrayClass DictationTrayEnabled = (FdrPrpDictationTrayClass)value;
                    // Here Name is compared directly, while the other tray keys compare Name.Name.
                    if (DictationTrayEnabled.Name == "Transcriptionist Tray")
                        return _strHelpTranscriptionTrayEnabled;
					return _strHelpDictationEnabled;
				case "DownloadTrayEnabled":
					return _strHelpDownloadEnabled;
				case "OutboxEnabled":
					// Cast as above, so the caller must pass an FdrPrpOutboxClass for this key.
					FdrPrpOutboxClass objOutboxEnabled = (FdrPrpOutboxClass)value;
					// "E-mail" and "FTP" get their own texts; any other name gets the general
					// outbox text.
					if (objOutboxEnabled.Name.Name=="E-mail") 
						return _strHelpOutboxEmailEnabled;
					if (objOutboxEnabled.Name.Name=="FTP") 
						return _strHelpOutboxFTPEnabled;
					return _strHelpOutboxEnabled;
				case "SentItemEnabled":
					// Any name other than "Sent Items" gets the general enabled text shared with
					// the "Enabled" key.
					FdrPrpFinishedClass objSentItemEnabled = (FdrPrpFinishedClass)value;
					if (objSentItemEnabled.Name.Name=="Sent Items") 
						return _strHelpDocumentOutboxSentItemEnabled;
					return _strHelpEnabled;
				case "TMSentItemEnabled":
					// Same rule as "SentItemEnabled", but the value must be an
					// FdrPrpOtherTrayClass.
					FdrPrpOtherTrayClass objTMSentItemEnabled = (FdrPrpOtherTrayClass)value;
					if (objTMSentItemEnabled.Name.Name=="Sent Items") 
						return _strHelpDocumentOutboxSentItemEnabled;
					return _strHelpEnabled;
				case "DictationTrayName":
					FdrPrpDictationTrayClass DictationTrayName = (FdrPrpDictationTrayClass)value;
                    // The transcriptionist tray gets its own name text; any other dictation tray
                    // gets the general one.
                    if (DictationTrayName.Name == "Transcriptionist Tray")
						return _strHelpTranscriptionistName;
					return _strHelpDictationName;
				case "DownloadTrayName":
					return _strHelpDownloadName;
				case "FolderAtoGName":
					return _strHelpFolderName;
				case "DownloadTrayPath":
					return _strHelpDownloadPath;
				case "DownloadTrayAutoDownload":
					return _strHelpDownloadAutoDownload;
				case "DownloadTrayEmail":
					return _strHelpDownloadEmail;
				case "DownloadTrayEmailAlt":
					return _strHelpDownloadEmailAlt;
				case "DownloadTrayFTP":
					return _strHelpDownloadFTP;
				case "DownloadTrayFTPAlt":
					return _strHelpDownloadFTPAlt;
				case "DownloadTrayBuckup":
					return _strHelpDownloadBuckup;
				case "DownloadTrayFormatConv":
					return _strHelpDownloadFormatconv;
				case "DownloadTrayClean":
					return _strHelpDownloadClean;
				case "FinishedTrayClean":
					// The name checks come before the profile check, so "Sent Items" and
					// "Forwarded" keep their own texts even under a transcriptionist profile.
					FdrPrpFinishedClass objFinishedTrayFolder = (FdrPrpFinishedClass)value;
					if (objFinishedTrayFolder.Name.Name=="Sent Items") 
						return _strHelpSentItemsClean;
					if (objFinishedTrayFolder.Name.Name=="Forwarded") 
						return _strHelpForwardedClean;
					// For any other finished folder, both transcriptionist profiles get the TM
					// text; every other profile gets the general finished text.
					if (enumProfileType==OptionBaseForm.ProfileType.Transcriptionist || 	
						enumProfileType==OptionBaseForm.ProfileType.TranscriptionistGroup)
						return _strHelpTMFinishedClean;
					return _strHelpFinishedClean;
				case "FolderNotification":
					return _strHelpFolderNotification;
				case "DMFolderEncryption":
					return _strHelpDMFolderEncryption;
				case "TMFolderEncryption":
					return _strHelpTMFolderEncryption;
				case "DMFolderPassword":
					return _strHelpDMFolderPassword;
				case "TMFolderPassword":
					return _strHelpTMFolderPassword;
				case "MyDocumentPassword":
					// Only the two author profiles get the my-document text; all other profiles
					// get the general password text shared with "Password".
					if (enumProfileType==OptionBaseForm.ProfileType.Author ||
						enumProfileType==OptionBaseForm.ProfileType.AuthorGroup)
						return _strHelpMyDocumentPassword;
					return _strHelpPassword;
				case "DMFolderOwnership":
					return _strHelpDMFolderOwnership;
				case "TMFolderOwnership":
					return _strHelpTMFolderOwnership;
            } 
			// Reached only for a key that no case handles.
			return "";

		}

		
		/// <summary>
		/// Only YesNoType.No gives false; any other value, Yes included, gives true.
		/// </summary>
		public static bool YesNoToBool(YesNoType value)
		{
			if (value==YesNoType.No)
				return false;
			return true;			
		}
        /// <summary>
        /// The inverse for Yes and No: true gives Yes and false gives No.
        /// </summary>
        public static YesNoType BoolToYesNo(bool value)
        {
            if (value == true)
                return YesNoType.Yes;
            return YesNoType.No;            
        }

		#endregion
	}
}
