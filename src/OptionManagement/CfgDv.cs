/*
 * Serializable data classes describe one recorder's settings. CfgDvDevice names the recorder and
 * holds its elements, and each element derives from CfgDvElement for a shared uiType and uiId.
 * Many setting fields sit beside a uint field of the same name plus TransferValue. The enums at
 * the end list values under names that match the settings.
 */
using System;
using System.Collections;

namespace OptionManagement
{
	/// <summary>
	/// One recorder: its elements keyed by uiId.ToString().
	/// </summary>
	[Serializable]
	public class CfgDvDevice
	{
		/// <summary>
		/// Numbering starts at 1, so a uint of 0 cast to this enum matches no named member.
		/// </summary>
		public enum DeviceElemantType : uint
		{
			Basic = 1,
			General = 2,
			Recording = 3,
			Display = 4,
			AutherIdJob = 5,
			Folder = 6,
			Author = 7,
			Worktype = 8
		}

		public string strDeviceName = "";
		/// <summary>
		/// This table is non-generic, so each stored element comes back as object and must be cast
		/// to its subclass on read.
		/// </summary>
		public Hashtable hstElementList = new Hashtable();
	}

	[Serializable]
	public class CfgDvElement
	{
		public uint uiType, uiId;
	}

	[Serializable]
	public class CfgDvElmtBasic : CfgDvElement
	{
		public string strAuthorID = "";
		public uint uiAuthorIDTransferValue;
		/// <summary>
		/// The list is untyped, so nothing here fixes what it holds.
		/// </summary>
		public ArrayList arrFolderList = new ArrayList();
	}

	[Serializable]
	public class CfgDvFolderBasic
	{
		public string strFolderName = "";
		public uint uiFolderNameTransferValue;
	}

	[Serializable]
	public class CfgDvElmtGeneral : CfgDvElement
	{
		public uint uiBeepSound, uiBacklight, uiContrast, uiDateFormat, uiUsePCSetting, uiClockFormat, uiCradleCharge;
		/// <summary>
		/// There are seven transfer fields, one for each setting on the line above and in the same
		/// order.
		/// </summary>
		public uint uiBeepSoundTransferValue, uiBacklightTransferValue, uiContrastTransferValue, uiDateFormatTransferValue, uiUsePCSettingTransferValue, uiClockFormatTransferValue, uiCradleChargeTransferValue;
	}

	[Serializable]
	public class CfgDvElmtRecording : CfgDvElement
	{
		public uint uiDSSRecordingMode, uiMicrophoneSensitivity, uiVCVAMode;
		public uint uiDSSRecordingModeTransferValue, uiMicrophoneSensitivityTransferValue, uiVCVAModeTransferValue;
	}

	[Serializable]
	public class CfgDvElmtDisplay : CfgDvElement
	{
		public uint uiDisplayItemStopPlay, uiDisplayItemRecording;
		public uint uiDisplayItemStopPlayTransferValue, uiDisplayItemRecordingTransferValue;
	}

	[Serializable]
	public class CfgDvElmtTmpJobData : CfgDvElement
	{
		public ArrayList arrAuthorIdList = new ArrayList(), arrWorkTypeIdList = new ArrayList();
		public uint uiPriorityLevel;
		public uint uiAuthorIdListTransferValue, uiWorkTypeIdListTransferValue, uiPriorityLevelTransferValue;
	}

	/// <summary>
	/// The device folders of the folder page, with the flags that mark their values for transfer.
	/// </summary>
	[Serializable]
	public class CfgDvElmtFolder : CfgDvElement
	{
		public ArrayList arrFolderList = new ArrayList();
	}

	[Serializable]
	public class CfgDvFolder
	{
		public uint uiEnabled, uiAutoLock, uiEncryption, uiDictationLock;
		public string strFolderName = "", strWorkType = "", strPassword = "";
		/// <summary>
		/// Six of these end in TransferValue, and each matches a value field above.
		/// uiFolderTransferLock and uiDictationLock have no such partner.
		/// </summary>
		public uint uiFolderTransferLock, uiEnabledTransferValue, uiFolderNameTransferValue, uiWorkTypeTransferValue, uiAutoLockTransferValue, uiEncryptionTransferValue, uiPasswordTransferValue;
	}

	[Serializable]
	public class CfgDvId
	{
		public string strId = "";
		public uint uiIdEnable;
	}

	/// <summary>
	/// DeviceOff is 0, the default of an unset uint.
	/// </summary>
	public enum DeviceBMode : uint { DeviceOff = 0, DeviceOn = 1 }
	public enum DeviceMode : uint { DeviceOff = 0, DeviceOn = 1 }
	/// <summary>
	/// These enums set no explicit values, so members number from 0 in declaration order; for
	/// example, DeviceDMY is 2 and Comment is 6. Reordering members changes those numbers.
	/// </summary>
	public enum DeviceClockFormat : uint { DeviceClock12, DeviceClock24 }
	public enum DeviceDateFormat : uint { DeviceMDY, DeviceYMD, DeviceDMY }
	public enum DeviceDSSRecordingMode : uint { LP, SP }
	public enum DeviceMicrophoneSensitivity : uint { Dictation, Conference }
	public enum DeviceDisplayItemRecording : uint { LevelMeter, MemoryBar }
	public enum DeviceDisplayItemStopPlay : uint { Time, RemainingRecordingTime, RecDate, RecDateTime, FileLength, Worktype, Comment }
}
