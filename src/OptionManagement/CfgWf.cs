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
		public ArrayList cntRule = new ArrayList();
		public string strAddUser = "", strAddGroup = "", strModifyUser = "", strModifyGroup = "", strRemoveUser = "", strRemoveGroup = "";
	}

	[Serializable]
	public class CfgWfAutoCollection
	{
		public ArrayList cntAutomaticCollectionRuleList = new ArrayList();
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
		public uint uiDeleteOption;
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

	public enum DeleteOption : uint { Done, Delete }
	public enum AutomaticCollection : uint { Done, Rule }
}
