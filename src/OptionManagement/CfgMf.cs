using System;
using System.Collections;

namespace OptionManagement
{
	/// <summary>
	/// A mail or FTP profile: its number and name.
	/// </summary>
	[Serializable]
	public class CfgMfProfile
	{
		public uint uiProfileId;
		public string strProfileName = "";
	}

	[Serializable]
	public class CfgMfEmailProfile : CfgMfProfile
	{
	}

	[Serializable]
	public class CfgMfFTPProfile : CfgMfProfile
	{
		public string strServerInformationAddress = "", strLoginID = "", strDirectryForDictation = "", strDirectryForDocument = "";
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
