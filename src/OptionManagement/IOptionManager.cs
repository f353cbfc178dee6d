/*
 * Pages reach the configuration through this interface. Most methods return a Return status, where
 * Success is 0 and NotFound and Error are the other results. Data comes back through an out
 * parameter. Set methods take the whole object back.
 */
using System.Collections;

namespace OptionManagement
{
	/// <summary>
	/// The option manager the pages read and write the configuration through.
	/// </summary>
	public interface IOptionManager
	{
		bool MtCheck { get; set; }
		Return CreateCfgFdFolder(out CfgFdFolder objFolder);
		Return GetCfgFdFolder(uint uiType, out CfgFdFolder objFolder);
		Return GetCfgFdFolder(uint uiType, bool blnWrite, out CfgFdFolder objFolder);
		Return GetCfgFdFolderDesign(out CfgFdFolderDesign objDesign);
		Return GetCfgMfEmailProfile(uint uiId, out CfgMfEmailProfile objProfile);
		/// <summary>
		/// Counts are int, while profile ids are uint.
		/// </summary>
		int GetCfgMfEmailProfileCount();
		/// <summary>
		/// This returns an id directly rather than a Return status.
		/// </summary>
		uint GetCfgMfEmailProfileNameToId(string strName);
		Return GetCfgMfEmailProfileList(out ArrayList aryList);
		Return GetCfgMfFTPProfile(uint uiId, out CfgMfFTPProfile objProfile);
		int GetCfgMfFTPProfileCount();
		Return GetCfgMfFTPProfileList(out ArrayList aryList);
		Return GetCfgMfPopSmtpAddress(out CfgMfPopSmtpAddress objAddress);
		Return SetCfgMfPopSmtpAddress(CfgMfPopSmtpAddress objAddress);
		/// <summary>
		/// Unlike the other getters, this uses ref, so the caller must pass an assigned variable,
		/// and the implementation may read or replace it.
		/// </summary>
		Return GetCfgWfAuthorRule(ref CfgWfAuthorRule objRule);
		Return SetCfgWfAuthorRule(CfgWfAuthorRule objRule);
		Return GetCfgWfAutoCollection(out CfgWfAutoCollection objRule);
		Return SetCfgWfAutoCollection(CfgWfAutoCollection objRule);
		Return GetCfgWfDirectRecording(out CfgWfDirectRecording objRule);
		Return SetCfgWfDirectRecording(CfgWfDirectRecording objRule);
		Return GetCfgWfDownload(out CfgWfDownload objRule);
		Return SetCfgWfDownload(CfgWfDownload objRule);
		Return GetCfgWfGeneral(out CfgWfGeneral objGeneral);
		Return GetCfgWfRouting(out CfgWfRouting objRouting);
		Return SetCfgWfRouting(CfgWfRouting objRouting);
		Return GetCfgWfNotification(out CfgWfNotification objNotification);
		Return SetCfgWfNotification(CfgWfNotification objNotification);
		Return GetCfgDvDevice(string strDeviceName, out CfgDvDevice objDevice);
		Return SetCfgDvDevice(CfgDvDevice objDevice);
		/// <summary>
		/// This has the same signature as GetCfgDvDevice, so both look up a device by name.
		/// </summary>
		Return GetDefaultCfgDvDevice(string strDeviceName, out CfgDvDevice objDevice);
	}
}
