/*
 * Writes the folder-design page's settings back into the cached option manager, CacheOptMgr. One
 * path stores who locks creating, adding and removing folders. Another walks the subcategory tree
 * in pre-order and sends each node's property object to the SetData overload picked by its runtime
 * type. It then builds a hashtable of per-folder property tables for folders set to apply to
 * members. The lock helpers share one rule: individual profiles write the user lock field unless a
 * group lock holds, and group profiles write the group lock field.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;

using OptionManagement;

namespace OptionDialog
{
	//************************************
	// FolderDesignSettingUC class.
	//************************************
	public partial class FolderDesignSettingUC : SettingUC
	{
		#region SetFolderDesignData

		/// <summary>
		/// Reads the current CfgFdFolderDesign, rewrites the three lock owner fields for new, add
		/// and remove from their checkboxes, and writes the object back. Returns false if either
		/// the read or the write to the cache fails.
		/// </summary>
		private bool SetFolderDesignData()
		{
			CfgFdFolderDesign	objData;

			// If the read fails, the method returns before any checkbox is looked at, so nothing
			// is written.
			Return enumRet = CacheOptMgr.GetCfgFdFolderDesign(out objData);
			if(enumRet != Return.Succeed) return false;

			// Author and Transcriptionist profiles change only the user fields; every other
			// profile type falls into the else branch and changes only the group fields. For a
			// user profile, an unchecked box clears the field. A checked box that is not
			// group-locked stores ProfileName. A checked box that is group-locked leaves the
			// stored value as it was.
			if(Profile == OptionBaseForm.ProfileType.Author || Profile == OptionBaseForm.ProfileType.Transcriptionist)
			{
				// A box that only shows a group's lock is not written into the user's fields.
				if(chkLockNew.Checked == false)
					objData.strNewUser = "";
				else if(!_blnbtnNewLocked)
					objData.strNewUser = ProfileName;

				// Same three-way rule as for New, with _blnbtnAddLocked deciding whether a checked
				// box is only showing a group's lock.
				if(chkLockAdd.Checked == false)
					objData.strAddUser = "";
				else if(!_blnbtnAddLocked)
					objData.strAddUser = ProfileName;

				// Same three-way rule, driven by _blnbtnRemoveLocked.
				if(chkLockRemove.Checked == false)
					objData.strDeleteUser = "";
				else if(!_blnbtnRemoveLocked)
					objData.strDeleteUser = ProfileName;
			}
			else
			{
				// For group profiles each box maps straight to its field: checked stores
				// ProfileName and unchecked stores an empty string. No _bln flag is consulted
				// here.
				if(chkLockNew.Checked == false)
					objData.strNewGroup = "";
				else
					objData.strNewGroup = ProfileName;

				if(chkLockAdd.Checked == false)
					objData.strAddGroup = "";
				else
					objData.strAddGroup = ProfileName;

				if(chkLockRemove.Checked == false)
					objData.strDeleteGroup = "";
				else
					objData.strDeleteGroup = ProfileName;
			}

			// The modified object is written back as a whole, so the user fields keep their read
			// values on the group path and the group fields keep theirs on the user path.
			enumRet = CacheOptMgr.SetCfgFdFolderDesign(objData);
			if(enumRet != Return.Succeed) return false;

			return true;
		}

		#endregion

		#region SetFolderData

		/// <summary>
		/// Runs in two phases. First it writes every tree folder through SetData. Then it collects
		/// property tables for folders whose ApplyMembers is Yes. Returns null on the first SetData
		/// failure, and folders written before that failure stay written in the cache. On success
		/// it returns a copy of the collected table.
		/// </summary>
		private Hashtable SetFolderData()
		{
			bool		blRet = true;
			// The walk starts at the first root node, so the tree must hold at least one node or
			// this indexer throws. Other roots are reached through NextNode and GetNextNode.
			TreeNode	tnNode = trvSubCategory.Nodes[0];
			uint		uiFolder;

			// The walk goes to the first child, then the next sibling, then the next sibling of the
			// nearest ancestor that has one, so parents are written before their children.
			while(tnNode != null)
			{
				// The node's Tag is converted to the folder id. That id is both the folder type
				// passed to the cache and the key into _hstProperties. A Tag that cannot be
				// converted makes Convert.ToUInt32 throw.
				uiFolder = Convert.ToUInt32(tnNode.Tag);
				// The type tests run top to bottom, and `is` also matches derived classes, so if
				// one listed class derives from another, whichever appears first gets the call. A
				// missing key yields null and matches nothing, and so does an unlisted type. Those
				// nodes are skipped with blRet still true from the last successful write.
				if(_hstProperties[uiFolder] is FdrPrpDictationTrayClass)
					blRet = SetData(uiFolder, (FdrPrpDictationTrayClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpDmDownloadTrayClass)
					blRet = SetData(uiFolder, (FdrPrpDmDownloadTrayClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpTmDownloadTrayClass)
					blRet = SetData(uiFolder, (FdrPrpTmDownloadTrayClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpDmFolderAtoGClass)
					blRet = SetData(uiFolder, (FdrPrpDmFolderAtoGClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpTmFolderAtoGClass)
					blRet = SetData(uiFolder, (FdrPrpTmFolderAtoGClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpDmCustomFolderClass)
					blRet = SetData(uiFolder, (FdrPrpDmCustomFolderClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpTmCustomFolderClass)
					blRet = SetData(uiFolder, (FdrPrpTmCustomFolderClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpTmInboxClass)
					blRet = SetData(uiFolder, (FdrPrpTmInboxClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpTMOutboxClass)
					blRet = SetData(uiFolder, (FdrPrpTMOutboxClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpOutboxClass)
					blRet = SetData(uiFolder, (FdrPrpOutboxClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpFinishedClass)
					blRet = SetData(uiFolder, (FdrPrpFinishedClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpBackupClass)
					blRet = SetData(uiFolder, (FdrPrpBackupClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpOtherTrayClass)
					blRet = SetData(uiFolder, (FdrPrpOtherTrayClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpDocumentTrayClass)
					blRet = SetData(uiFolder, (FdrPrpDocumentTrayClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpMyDocumentClass)
					blRet = SetData(uiFolder, (FdrPrpMyDocumentClass)_hstProperties[uiFolder]);

				else if(_hstProperties[uiFolder] is FdrPrpDmCustomSubFolderClass)
					blRet = SetData(uiFolder, (FdrPrpDmCustomSubFolderClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpTmCustomSubFolderClass)
					blRet = SetData(uiFolder, (FdrPrpTmCustomSubFolderClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpOtherTraySubClass)
					blRet = SetData(uiFolder, (FdrPrpOtherTraySubClass)_hstProperties[uiFolder]);
				else if(_hstProperties[uiFolder] is FdrPrpTmInboxSubClass)
					blRet = SetData(uiFolder, (FdrPrpTmInboxSubClass)_hstProperties[uiFolder]);

				// Stops the walk at the first folder whose write fails; the remaining nodes are
				// not visited.
				if(!blRet) return null;

				// Moves to the next node: the first child first, then the next sibling, then
				// GetNextNode for the climb. The loop ends when the chosen node is null.
				if(tnNode.FirstNode != null)
					tnNode = tnNode.FirstNode;
				else if(tnNode.NextNode != null)
					tnNode = tnNode.NextNode;
				else
					tnNode = GetNextNode(tnNode);
			}

			// The second phase reads _hstProperties directly rather than the tree, so entries with
			// no tree node are still considered here.
			Hashtable hstProperties = new Hashtable();
			// Any exception from GetTable or AddTable reaches the caller with its stack trace
			// intact, and the partly built table is dropped.
			try
			{
				foreach(DictionaryEntry de in _hstProperties)
				{
					// The entry key becomes the middle part of every table prefix; for a key of 5
					// the path table is added under "Folder.5.Path".
					string		strKey = de.Key.ToString();
					FdrPrpFolderCoreClass	objFolder = null;

					if(de.Value is FdrPrpFolderCoreClass)
					{
						objFolder = (FdrPrpFolderCoreClass)de.Value;
						// GetTable runs for every FdrPrpFolderCoreClass entry before the
						// ApplyMembers check, so it also runs for folders that end up adding
						// nothing.
						objFolder.GetTable();

						if(objFolder is IFdrPrpGroupApplyMembers)
						{
							IFdrPrpGroupApplyMembers fdrPrpGroupApplyMembers = (IFdrPrpGroupApplyMembers)objFolder;
							// Only folders that implement IFdrPrpGroupApplyMembers and have
							// ApplyMembers set to Yes add entries. Every other entry contributes
							// nothing to the returned table.
							if(fdrPrpGroupApplyMembers.ApplyMembers == YesNoType.Yes)
							{
								// The plain encryption interface is tested before the read-only
								// one, so a folder that implements both adds its Encryption table
								// once, through IFdrPrpEncryption.
								if(objFolder is IFdrPrpEncryption)
								{
									IFdrPrpEncryption fdrPrpEncryption = (IFdrPrpEncryption)objFolder;
									// Each AddTable call receives a "Folder.<key>.<property>"
									// prefix and the shared result table to add into.
									fdrPrpEncryption.Encryption.AddTable("Folder." + strKey + ".Encryption", hstProperties);
								}
								else if(objFolder is IFdrPrpReadOnlyEncryption)
								{
									IFdrPrpReadOnlyEncryption fdrPrpReadOnlyEncryption = (IFdrPrpReadOnlyEncryption)objFolder;
									fdrPrpReadOnlyEncryption.Encryption.AddTable("Folder." + strKey + ".Encryption", hstProperties);
								}

								if(objFolder is IFdrPrpPassword)
								{
									IFdrPrpPassword fdrPrpPassword = (IFdrPrpPassword)objFolder;
									fdrPrpPassword.Password.AddTable("Folder." + strKey + ".Password", hstProperties);
								}

								if(objFolder is IFdrPrpEnable)
								{
									IFdrPrpEnable fdrPrpEnabled = (IFdrPrpEnable)objFolder;
									fdrPrpEnabled.Enabled.AddTable("Folder." + strKey + ".Enabled", hstProperties);
								}

								// IFdrPrpSubROPathLockClass is tested before IFdrPrpPath, so at
								// most one path table is added per folder.
								if(objFolder is IFdrPrpSubROPathLockClass)
								{
									IFdrPrpSubROPathLockClass fdrPrpPath = (IFdrPrpSubROPathLockClass)objFolder;
									fdrPrpPath.Path.AddTable("Folder." + strKey + ".Path", hstProperties);
								}
								else if(objFolder is IFdrPrpPath)
								{
									IFdrPrpPath fdrPrpPath = (IFdrPrpPath)objFolder;
									fdrPrpPath.Path.AddTable("Folder." + strKey + ".Path", hstProperties);
								}

								if(objFolder is IFdrPrpAutoDownload)
								{
									IFdrPrpAutoDownload fdrPrpAutoDownload = (IFdrPrpAutoDownload)objFolder;
									fdrPrpAutoDownload.AutoDownload.AddTable("Folder." + strKey + ".AutoDownload", hstProperties);
								}

								if(objFolder is IFdrPrpFormatConversion)
								{
									IFdrPrpFormatConversion fdrPrpFormatConversion = (IFdrPrpFormatConversion)objFolder;
									fdrPrpFormatConversion.FormatConversion.AddTable("Folder." + strKey + ".FormatConversion", hstProperties);
								}

								if(objFolder is IFdrPrpBackup)
								{
									IFdrPrpBackup fdrPrpBackup = (IFdrPrpBackup)objFolder;
									fdrPrpBackup.Backup.AddTable("Folder." + strKey + ".Backup", hstProperties);
								}

								// The read-only name interface wins over IFdrPrpName, so each
								// folder adds at most one Name table.
								if(objFolder is IFdrPrpReadonlyName)
								{
									IFdrPrpReadonlyName fdrPrpName = (IFdrPrpReadonlyName)objFolder;
									fdrPrpName.Name.AddTable("Folder." + strKey + ".Name", hstProperties);
								}
								else if(objFolder is IFdrPrpName)
								{
									IFdrPrpName fdrPrpName = (IFdrPrpName)objFolder;
									fdrPrpName.Name.AddTable("Folder." + strKey + ".Name", hstProperties);
								}

								if(objFolder is IFdrPrpPurge)
								{
									IFdrPrpPurge fdrPrpPurge = (IFdrPrpPurge)objFolder;
									fdrPrpPurge.Purge.AddTable("Folder." + strKey + ".Purge", hstProperties);
								}

								if(objFolder is IFdrPrpDocumentType)
								{
									IFdrPrpDocumentType fdrPrpDocumentType = (IFdrPrpDocumentType)objFolder;
									// The prefix segment here is "DocumentType", while the
									// property read is SupportDocumentType, so readers of the
									// table must use "DocumentType".
									fdrPrpDocumentType.SupportDocumentType.AddTable("Folder." + strKey + ".DocumentType", hstProperties);
								}

								if(objFolder is IFdrPrpNotification)
								{
									IFdrPrpNotification fdrPrpNotification = (IFdrPrpNotification)objFolder;
									fdrPrpNotification.Notification.AddTable("Folder." + strKey + ".Notification", hstProperties);
								}

								// The read-only ownership interface is tested first, so a folder
								// implementing both adds its Ownership table only once.
								if(objFolder is IFdrPrpReadOnlyOwnership)
								{
									IFdrPrpReadOnlyOwnership fdrPrpReadOnlyOwnership = (IFdrPrpReadOnlyOwnership)objFolder;
									fdrPrpReadOnlyOwnership.Ownership.AddTable("Folder." + strKey + ".Ownership", hstProperties);
								}
								else if(objFolder is IFdrPrpOwnership)
								{
									IFdrPrpOwnership fdrPrpOwnership = (IFdrPrpOwnership)objFolder;
									fdrPrpOwnership.Ownership.AddTable("Folder." + strKey + ".Ownership", hstProperties);
								}

								if(objFolder is IFdrPrpCleaning)
								{
									IFdrPrpCleaning fdrPrpCleaning = (IFdrPrpCleaning)objFolder;
									fdrPrpCleaning.Cleaning.AddTable("Folder." + strKey + ".Cleaning", hstProperties);
								}
							}
						}
					}
				}
			}
			catch(Exception)
			{
				throw;
			}

			// Clone makes a shallow copy: the caller gets a new Hashtable with the same keys and
			// value references.
			return (Hashtable)hstProperties.Clone();
		}

		#endregion

		#region SetData

		/// <summary>
		/// Reads the folder's CfgFdFolder by id, overwrites only its enabled flag and name from the
		/// property object, and writes it back. All other fields, lock owners included, keep the
		/// values just read. Returns false if either cache call fails.
		/// </summary>
		private bool SetData(uint uiFolderType, FdrPrpDictationTrayClass objData)
		{
			CfgFdFolder	objCfgFdFolder;

			Return enumRet = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(uiFolderType, false, out objCfgFdFolder);
			if(enumRet != Return.Succeed) return false;

			// The Enabled value is cast to its numeric form because the config field is a uint.
			objCfgFdFolder.uiEnabled = (uint)objData.Enabled;
			objCfgFdFolder.strName = objData.Name;

			enumRet = CacheOptMgr.SetCfgFdFolder(objCfgFdFolder);
			if(enumRet != Return.Succeed) return false;

			return true;
		}

		#endregion

		#region Lock setting

		/// <summary>
		/// Template for every lock helper below. The current group and user owners are read first
		/// so GetLockCondition can detect a group lock. For Author and Transcriptionist profiles,
		/// Yes stores ProfileName in the user field only when GetLockCondition does not report
		/// LockedByGroup. No clears the user field. Any other value leaves it alone. Example: an
		/// Author whose group holds the lock passes Yes, and the user field stays unchanged. Group
		/// profiles store ProfileName on Yes and clear the group field on any other value. Other
		/// profile types change nothing.
		/// </summary>
		private void SetEnableLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strEnabledGroup, objCfgFdFolder.strEnabledUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					// The group-lock check appears only here, so an individual profile cannot take
					// over a setting its group has locked. Passing No still clears the user field
					// even under a group lock.
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strEnabledUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strEnabledUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					// Group profiles do not consult enumLock at all; only the group field is
					// written.
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strEnabledGroup = ProfileName;
					else
						objCfgFdFolder.strEnabledGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to strPathGroup and strPathUser.
		/// </summary>
		private void SetPathLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strPathGroup, objCfgFdFolder.strPathUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strPathUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strPathUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strPathGroup = ProfileName;
					else
						objCfgFdFolder.strPathGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to the ownership owner fields.
		/// </summary>
		private void SetOwnershipLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strOwnershipGroup, objCfgFdFolder.strOwnershipUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strOwnershipUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strOwnershipUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strOwnershipGroup = ProfileName;
					else
						objCfgFdFolder.strOwnershipGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to the auto-download owner fields.
		/// </summary>
		private void SetAutoDownloadLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strAutoDownloadGroup, objCfgFdFolder.strAutoDownloadUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strAutoDownloadUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strAutoDownloadUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strAutoDownloadGroup = ProfileName;
					else
						objCfgFdFolder.strAutoDownloadGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to the format-conversion owner fields.
		/// </summary>
		private void SetFormatConversionLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strFormatConversionGroup, objCfgFdFolder.strFormatConversionUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strFormatConversionUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strFormatConversionUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strFormatConversionGroup = ProfileName;
					else
						objCfgFdFolder.strFormatConversionGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule, but the owner fields sit inside the clsAutoMail member rather than directly
		/// on the folder config.
		/// </summary>
		private void SetAutoSendViaEmailLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.clsAutoMail.strGroup, objCfgFdFolder.clsAutoMail.strUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.clsAutoMail.strUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.clsAutoMail.strUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.clsAutoMail.strGroup = ProfileName;
					else
						objCfgFdFolder.clsAutoMail.strGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule, applied to the owner fields of the clsAlternativeAutoMail member.
		/// </summary>
		private void SetAutoSendViaEmailAltLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.clsAlternativeAutoMail.strGroup, objCfgFdFolder.clsAlternativeAutoMail.strUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.clsAlternativeAutoMail.strUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.clsAlternativeAutoMail.strUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.clsAlternativeAutoMail.strGroup = ProfileName;
					else
						objCfgFdFolder.clsAlternativeAutoMail.strGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule, applied to the owner fields of the clsAutoFTP member.
		/// </summary>
		private void SetAutoSendViaFTPLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.clsAutoFTP.strGroup, objCfgFdFolder.clsAutoFTP.strUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.clsAutoFTP.strUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.clsAutoFTP.strUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.clsAutoFTP.strGroup = ProfileName;
					else
						objCfgFdFolder.clsAutoFTP.strGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule, applied to the owner fields of the clsAlternativeAutoFTP member.
		/// </summary>
		private void SetAutoSendViaFTPAltLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.clsAlternativeAutoFTP.strGroup, objCfgFdFolder.clsAlternativeAutoFTP.strUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.clsAlternativeAutoFTP.strUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.clsAlternativeAutoFTP.strUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.clsAlternativeAutoFTP.strGroup = ProfileName;
					else
						objCfgFdFolder.clsAlternativeAutoFTP.strGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule, applied to the strBuckupGroup and strBuckupUser fields, spelled as they are
		/// declared.
		/// </summary>
		private void SetBackupLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strBuckupGroup, objCfgFdFolder.strBuckupUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strBuckupUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strBuckupUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strBuckupGroup = ProfileName;
					else
						objCfgFdFolder.strBuckupGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to the cleaning owner fields.
		/// </summary>
		private void SetCleaningLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strCleaningGroup, objCfgFdFolder.strCleaningUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strCleaningUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strCleaningUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strCleaningGroup = ProfileName;
					else
						objCfgFdFolder.strCleaningGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to the name owner fields.
		/// </summary>
		private void SetNameLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strNameGroup, objCfgFdFolder.strNameUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strNameUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strNameUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strNameGroup = ProfileName;
					else
						objCfgFdFolder.strNameGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to the encryption owner fields.
		/// </summary>
		private void SetEncryptionLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strEncryptionGroup, objCfgFdFolder.strEncryptionUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strEncryptionUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strEncryptionUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strEncryptionGroup = ProfileName;
					else
						objCfgFdFolder.strEncryptionGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to the password owner fields.
		/// </summary>
		private void SetPasswordLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strPasswordGroup, objCfgFdFolder.strPasswordUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strPasswordUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strPasswordUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strPasswordGroup = ProfileName;
					else
						objCfgFdFolder.strPasswordGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule, applied to the strSupprotDocumentType owner fields, spelled as they are
		/// declared.
		/// </summary>
		private void SetSupportDocumentTypeLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strSupprotDocumentTypeGroup, objCfgFdFolder.strSupprotDocumentTypeUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strSupprotDocumentTypeUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strSupprotDocumentTypeUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strSupprotDocumentTypeGroup = ProfileName;
					else
						objCfgFdFolder.strSupprotDocumentTypeGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule as SetEnableLock, applied to the purge owner fields.
		/// </summary>
		private void SetPurgeLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strPurgeGroup, objCfgFdFolder.strPurgeUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strPurgeUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strPurgeUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strPurgeGroup = ProfileName;
					else
						objCfgFdFolder.strPurgeGroup = "";
					break;
			}
		}

		/// <summary>
		/// Same rule, applied to the strNotifiacation owner fields, spelled as they are declared.
		/// </summary>
		private void SetNotificationLock(CfgFdFolder objCfgFdFolder, YesNoType enumYesNo)
		{
			OptionBaseForm.LockCondition enumLock = GetLockCondition(objCfgFdFolder.strNotifiacationGroup, objCfgFdFolder.strNotifiacationUser);

			switch(Profile)
			{
				case OptionBaseForm.ProfileType.Author:
				case OptionBaseForm.ProfileType.Transcriptionist:
					if(enumYesNo == YesNoType.Yes && enumLock != OptionBaseForm.LockCondition.LockedByGroup)
						objCfgFdFolder.strNotifiacationUser = ProfileName;
					else if(enumYesNo == YesNoType.No)
						objCfgFdFolder.strNotifiacationUser = "";
					break;
				case OptionBaseForm.ProfileType.AuthorGroup:
				case OptionBaseForm.ProfileType.TranscriptionistGroup:
					if(enumYesNo == YesNoType.Yes)
						objCfgFdFolder.strNotifiacationGroup = ProfileName;
					else
						objCfgFdFolder.strNotifiacationGroup = "";
					break;
			}
		}

		#endregion

		#region SetLockData

		/// <summary>
		/// Each SetLockData overload passes the Locked flag of every lockable property its folder
		/// class has to the matching helper, all on one config object. This one covers enabled,
		/// name, path and purge.
		/// </summary>
		private void SetLockData(CfgFdFolder objCfgFdFolder, FdrPrpBackupClass objData)
		{
			SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
			SetNameLock(objCfgFdFolder, objData.Name.Locked);
			SetPathLock(objCfgFdFolder, objData.Path.Locked);
			SetPurgeLock(objCfgFdFolder, objData.Purge.Locked);
		}

		/// <summary>
		/// Like the backup overload, but with cleaning in place of purge.
		/// </summary>
		private void SetLockData(CfgFdFolder objCfgFdFolder, FdrPrpFinishedClass objData)
		{
			SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
			SetNameLock(objCfgFdFolder, objData.Name.Locked);
			SetPathLock(objCfgFdFolder, objData.Path.Locked);
			SetCleaningLock(objCfgFdFolder, objData.Cleaning.Locked);
		}

		/// <summary>
		/// Covers enabled, name, password and path.
		/// </summary>
		private void SetLockData(CfgFdFolder objCfgFdFolder, FdrPrpMyDocumentClass objData)
		{
			SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
			SetNameLock(objCfgFdFolder, objData.Name.Locked);
			SetPasswordLock(objCfgFdFolder, objData.Password.Locked);
			SetPathLock(objCfgFdFolder, objData.Path.Locked);
		}

		/// <summary>
		/// Covers only enabled, name and supported document type; no path lock is set for this
		/// class.
		/// </summary>
		private void SetLockData(CfgFdFolder objCfgFdFolder, FdrPrpDocumentTrayClass objData)
		{
			SetEnableLock(objCfgFdFolder, objData.Enabled.Locked);
			SetNameLock(objCfgFdFolder, objData.Name.Locked);
			SetSupportDocumentTypeLock(objCfgFdFolder, objData.SupportDocumentType.Locked);
		}

		#endregion
	}
}
