using System;
using System.Collections;

namespace OptionManagement
{
	[Serializable]
	public class CfgMfEmailProfile
	{
		public uint uiProfileId;
		public string strProfileName = "";
	}

	[Serializable]
	public class CfgMfFTPProfile
	{
		public uint uiProfileId;
		public string strProfileName = "", strServerInformationAddress = "", strLoginID = "", strDirectryForDictation = "", strDirectryForDocument = "";
	}

	[Serializable]
	public class CfgMfMailAddress
	{
		public string strName = "", strAddress = "";
	}

	/// <summary>
	/// The address book of the mail profiles.
	/// </summary>
	[Serializable]
	public class CfgMfPopSmtpAddress
	{
		public ArrayList arrMailAddress = new ArrayList();
	}
}
