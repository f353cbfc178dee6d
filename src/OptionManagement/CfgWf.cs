/*
 * Serializable containers hold the workflow settings: routing, auto collection, author rules,
 * direct recording, download, general, notification, and FTP and mail address entries.
 * IOptionManager reads most of these as whole objects and writes them back with a matching Set
 * call. CfgWfGeneral has only a Get there.
 */
using System;
using System.Collections;

namespace OptionManagement
{
	[Serializable]
	public class CfgWfRule
	{
		public string strAuthor = "", strFolder = "";
	}

	/// <summary>
	/// Routing rules (author ID to folder) and the lock owners of Add / Modify / Remove.
	/// </summary>
	[Serializable]
	public class CfgWfRouting
	{
		/// <summary>
		/// The ArrayList keeps rules in the order they were added. It is untyped, so readers must
		/// cast each item.
		/// </summary>
		public ArrayList cntRule = new ArrayList();
		/// <summary>
		/// There is one user string and one group string per button, the same pattern as
		/// CfgFdFolderDesign.
		/// </summary>
		public string strAddUser = "", strAddGroup = "", strModifyUser = "", strModifyGroup = "", strRemoveUser = "", strRemoveGroup = "";
	}

	[Serializable]
	public class CfgWfAutoCollection
	{
		public ArrayList cntAutomaticCollectionRuleList = new ArrayList();
		/// <summary>
		/// These are two separate uints, and nothing here ties either one to the
		/// AutomaticCollection enum.
		/// </summary>
		public uint uiAutomaticCollectionActivateAutomaticCollectionFunction, uiAutomaticCollectionFunctionValue;
	}

	[Serializable]
	public class CfgWfAuthorRule
	{
		public ArrayList cntAuthorRuleList = new ArrayList();
	}

	[Serializable]
	public class CfgWfAuthorRuleDetail
	{
		public string strDestinationFolder = "";
	}

	[Serializable]
	public class CfgWfDirectRecording
	{
		public string strDestinationFolder = "";
	}

	[Serializable]
	public class CfgWfDownload
	{
		public string strAdvancedDownloadFolder = "";
		public uint uiAdvancedDownload, uiAdvancedDownloadValue;
	}

	[Serializable]
	public class CfgWfGeneral
	{
		/// <summary>
		/// If this is read as the DeleteOption enum below, the default of 0 is Done.
		/// </summary>
		public uint uiDeleteOption;
	}

	/// <summary>
	/// The notification dialog's values: each item shown (0/1) and its place, auto closing (0/1)
	/// and its seconds.
	/// </summary>
	[Serializable]
	public class CfgWfNotification
	{
		public uint uiNotificationPriorityLevel, uiNotificationFileName, uiNotificationAuthorID, uiNotificationWorkTypeID, uiNotificationFolder, uiNotificationReceived,
			uiNotificationSender, uiNotificationOptionItem, uiNotificationOptionItem2, uiNotificationOptionItem3, uiNotificationOptionItem4, uiNotificationOptionItem5,
			uiNotificationOptionItem6, uiNotificationOptionItem7, uiNotificationOptionItem8, uiNotificationOptionItem9, uiNotificationOptionItem10;
		/// <summary>
		/// There are seventeen order fields, one for each show flag above and in the same sequence.
		/// </summary>
		public uint uiNotificationPriorityLevelOrder, uiNotificationFileNameOrder, uiNotificationAuthorIDOrder, uiNotificationWorkTypeIDOrder, uiNotificationFolderOrder,
			uiNotificationReceivedOrder, uiNotificationSenderOrder, uiNotificationOptionItemOrder, uiNotificationOptionItem2Order, uiNotificationOptionItem3Order,
			uiNotificationOptionItem4Order, uiNotificationOptionItem5Order, uiNotificationOptionItem6Order, uiNotificationOptionItem7Order, uiNotificationOptionItem8Order,
			uiNotificationOptionItem9Order, uiNotificationOptionItem10Order;
		public uint uiNotificationAutoClosingEnable, uiNotificationClosingTime;
	}

	[Serializable]
	public class CfgWfFTPInfo
	{
		public string strName = "", strAddress = "";
		public uint uiProfile;
	}

	[Serializable]
	public class CfgWfMailAddressInfo
	{
		public string strName = "", strEmailAddress = "";
	}

	/// <summary>
	/// Both enums start at 0 with Done, so an unset uint field reads as Done when cast.
	/// </summary>
	public enum DeleteOption : uint { Done, Delete }
	public enum AutomaticCollection : uint { Done, Rule }
}
