/*
 * Spreads one changed folder setting from a node of the folder tree to the settings objects of the
 * folders under it. Most methods walk the child nodes of the given TreeNode, turn each node's Tag
 * into a UInt32 key, fetch that folder's settings object from _hstProperties, and copy the fields
 * chosen by the property name from the incoming value, then recurse so deeper levels get the same
 * value. A path change works differently: each level builds a new path object holding its own
 * joined path and passes that down instead of the original value. The A–G methods update the
 * top-level folders and then hand the value to the matching custom-folder method for the
 * subfolders. The TM A–G method raises _blnChangeNotificationFlag around that hand-off, and only
 * then is the notification on/off value copied into subfolders.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OptionDialog
{
	/// <summary>
	/// FolderDesignSettingUC
	/// フォルダー設定サブ画面
	/// </summary>
	public partial class FolderDesignSettingUC : OptionDialog.SettingUC
	{
#region Private Method

#region ChangeDmCustomFolderProperty method

		/// <summary>
		/// ChangeDmCustomFolderProperty
		/// カスタムフォルダの値を全て変更する
		/// </summary>
		/// <param name="trnParent">階層(ツリー)</param>
		/// <param name="strName">プロパティ名</param>
		/// <param name="objValue">変更する値</param>
		/// <returns>なし</returns>
		private void ChangeDmCustomFolderProperty(TreeNode trnParent, string strName, Object objValue)
		{
			FdrPrpDmCustomSubFolderClass FdrPrpDmFldrAtoGClass = null;
			UInt32 uiKeyValue;

			// Only the direct children of trnParent are changed in this pass, and the object of
			// trnParent itself is never touched here. Deeper levels are reached by the recursive
			// calls at the end of each pass.
			foreach (TreeNode trnNode in trnParent.Nodes)
			{
				// The node's Tag is the key into _hstProperties, and Convert.ToUInt32 accepts a
				// boxed number or a numeric string. The explicit cast on the next line throws
				// InvalidCastException if the stored object is a different settings type.
				uiKeyValue = Convert.ToUInt32(trnNode.Tag);
				FdrPrpDmFldrAtoGClass = (FdrPrpDmCustomSubFolderClass)_hstProperties[uiKeyValue];
				// The property name picks the fields to copy. A name with no case here falls
				// through to the recursive call, so the subtree is still walked even though
				// nothing changes.
				switch (strName)
				{
					// For Enabled only the lock flag is passed down, and each subfolder keeps its
					// own enabled value.
					case "Enabled":
						FdrPrpSubYesNoLockClass FdrPrpSubADdmYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						FdrPrpDmFldrAtoGClass.Enabled.Locked = FdrPrpSubADdmYNLckClass.Locked;
						break;
					case "Name":
						// The exact runtime type decides what is copied. The editable string form
						// carries Locked and LockFixed, the read-only form carries only Locked,
						// and any other type leaves Name unchanged. GetType is compared exactly,
						// so a derived type matches neither branch, and a null objValue throws
						// here.
						if (objValue.GetType() == typeof(FdrPrpSubStrLockClass))
						{
							FdrPrpSubStrLockClass FdrPrpStringClass = (FdrPrpSubStrLockClass)objValue;
							FdrPrpDmFldrAtoGClass.Name.Locked = FdrPrpStringClass.Locked;
							FdrPrpDmFldrAtoGClass.Name.LockFixed = FdrPrpStringClass.LockFixed;
						}
						else if (objValue.GetType() == typeof(FdrPrpSubROStrLockClass))
						{
							FdrPrpSubROStrLockClass FdrPrpROClass = (FdrPrpSubROStrLockClass)objValue;
							FdrPrpDmFldrAtoGClass.Name.Locked = FdrPrpROClass.Locked;
						}
						break;
					case "Path":
						FdrPrpSubPathLockClass FdrPrpSubPalckClass = (FdrPrpSubPathLockClass)objValue;
						// The incoming object holds the parent's full path, and the child's path
						// is that path plus the child's own Name. For example, parent "C:\Data"
						// with child "A" gives "C:\Data\A", and parent "C:\Data\" gives the same
						// result through the branch that adds no extra backslash. A null or empty
						// parent path clears the child's path to "".
						if (string.IsNullOrEmpty(FdrPrpSubPalckClass.Path))
						{
							FdrPrpDmFldrAtoGClass.Path.Path = "";
						}
						else if (FdrPrpSubPalckClass.Path.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
						{
							FdrPrpDmFldrAtoGClass.Path.Path = FdrPrpSubPalckClass.Path + FdrPrpDmFldrAtoGClass.Name.Name;
						}
						else
						{
							// The separator inserted is a literal backslash, while the test above
							// checks Path.DirectorySeparatorChar.
							FdrPrpDmFldrAtoGClass.Path.Path = FdrPrpSubPalckClass.Path + "\\" + FdrPrpDmFldrAtoGClass.Name.Name;
						}
						// A fresh object is built per child so each level gets its own computed
						// path. VelvodorKeepDataFd and the lock are carried along unchanged, so the
						// lock set at the top reaches every level.
						FdrPrpSubPathLockClass FdrPrpParentClass = new FdrPrpSubPathLockClass();
						FdrPrpParentClass.Path = FdrPrpDmFldrAtoGClass.Path.Path;
						FdrPrpParentClass.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
						FdrPrpDmFldrAtoGClass.Path.Locked = FdrPrpSubPalckClass.Locked;
						FdrPrpParentClass.Locked = FdrPrpDmFldrAtoGClass.Path.Locked;
						//保存フォルダ属性を付与
						SubFolderAttrSetProperty(FdrPrpDmFldrAtoGClass.Path.Path, Convert.ToUInt32(trnNode.Tag));
						// The recursion uses the per-level object rather than objValue, so
						// grandchildren join onto this child's path. The continue below applies to
						// the foreach, not the switch. It skips the shared recursive call at the
						// bottom of the loop, so the subtree is not walked a second time with the
						// parent's path.
						ChangeDmCustomFolderProperty(trnNode, strName, FdrPrpParentClass);
						continue;
					case "Encryption":
						FdrPrpSubYesNoLockClass FdrPrpSubEDmYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						// Encryption, Ownership and Backup copy both the on/off value and the
						// lock, unlike Enabled, which copies only the lock.
						FdrPrpDmFldrAtoGClass.Encryption.Enabled = FdrPrpSubEDmYNLckClass.Enabled;
						FdrPrpDmFldrAtoGClass.Encryption.Locked = FdrPrpSubEDmYNLckClass.Locked;
						break;
					case "Ownership":
						FdrPrpSubYesNoLockClass FdrPrpSubODmYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						FdrPrpDmFldrAtoGClass.Ownership.Enabled = FdrPrpSubODmYNLckClass.Enabled;
						FdrPrpDmFldrAtoGClass.Ownership.Locked = FdrPrpSubODmYNLckClass.Locked;
						break;
					case "FormatConversion":
						FdrPrpSubFormatConversionClass FdrPrpSubFmtDmFmtCvrsnClass = (FdrPrpSubFormatConversionClass)objValue;
						FdrPrpDmFldrAtoGClass.FormatConversion.Format = FdrPrpSubFmtDmFmtCvrsnClass.Format;
						FdrPrpDmFldrAtoGClass.FormatConversion.Attribute = FdrPrpSubFmtDmFmtCvrsnClass.Attribute;
						FdrPrpDmFldrAtoGClass.FormatConversion.Enabled = FdrPrpSubFmtDmFmtCvrsnClass.Enabled;
						FdrPrpDmFldrAtoGClass.FormatConversion.Locked = FdrPrpSubFmtDmFmtCvrsnClass.Locked;
						FdrPrpDmFldrAtoGClass.FormatConversion.OriginalDeletion = FdrPrpSubFmtDmFmtCvrsnClass.OriginalDeletion;
						break;
					case "AutoSendViaEmail":
						// The folder's AutoSendViaEmail is replaced by a new read-only object
						// built field by field from the incoming one. Each folder therefore gets
						// its own instance instead of sharing objValue. LockFixed is not copied at
						// this level.
						FdrPrpSubDmAutoSubmitEmailClass FdrPrpSubEADmASMEmlClass = (FdrPrpSubDmAutoSubmitEmailClass)objValue;
						FdrPrpSubDmROAutoSubmitEmailClass FdrPrpSubEADMROmEmlClass = new FdrPrpSubDmROAutoSubmitEmailClass();
						FdrPrpSubEADMROmEmlClass.BCC = FdrPrpSubEADmASMEmlClass.BCC;
						FdrPrpSubEADMROmEmlClass.Body = FdrPrpSubEADmASMEmlClass.Body;
						FdrPrpSubEADMROmEmlClass.CC = FdrPrpSubEADmASMEmlClass.CC;
						FdrPrpSubEADMROmEmlClass.Enabled = FdrPrpSubEADmASMEmlClass.Enabled;
						FdrPrpSubEADMROmEmlClass.Profile = FdrPrpSubEADmASMEmlClass.Profile;
						FdrPrpSubEADMROmEmlClass.Prompt = FdrPrpSubEADmASMEmlClass.Prompt;
						FdrPrpSubEADMROmEmlClass.Subject = FdrPrpSubEADmASMEmlClass.Subject;
						FdrPrpSubEADMROmEmlClass.TO = FdrPrpSubEADmASMEmlClass.TO;
						FdrPrpSubEADMROmEmlClass.Locked = FdrPrpSubEADmASMEmlClass.Locked;
						FdrPrpDmFldrAtoGClass.AutoSendViaEmail = FdrPrpSubEADMROmEmlClass;
						break;
					case "AutoSendViaEmailAlt":
						// Same as the email case above, for the alternate email settings, with a
						// new read-only object per folder.
						FdrPrpSubDmAutoSubmitEmailClass FdrPrpSubEADmASMEmlClass1 = (FdrPrpSubDmAutoSubmitEmailClass)objValue;
						FdrPrpSubDmROAutoSubmitEmailClass FdrPrpSubEADMROmEmlClass1 = new FdrPrpSubDmROAutoSubmitEmailClass();
						FdrPrpSubEADMROmEmlClass1.BCC = FdrPrpSubEADmASMEmlClass1.BCC;
						FdrPrpSubEADMROmEmlClass1.Body = FdrPrpSubEADmASMEmlClass1.Body;
						FdrPrpSubEADMROmEmlClass1.CC = FdrPrpSubEADmASMEmlClass1.CC;
						FdrPrpSubEADMROmEmlClass1.Enabled = FdrPrpSubEADmASMEmlClass1.Enabled;
						FdrPrpSubEADMROmEmlClass1.Profile = FdrPrpSubEADmASMEmlClass1.Profile;
						FdrPrpSubEADMROmEmlClass1.Prompt = FdrPrpSubEADmASMEmlClass1.Prompt;
						FdrPrpSubEADMROmEmlClass1.Subject = FdrPrpSubEADmASMEmlClass1.Subject;
						FdrPrpSubEADMROmEmlClass1.TO = FdrPrpSubEADmASMEmlClass1.TO;
						FdrPrpSubEADMROmEmlClass1.Locked = FdrPrpSubEADmASMEmlClass1.Locked;
						FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt = FdrPrpSubEADMROmEmlClass1;
						break;
					case "AutoSendViaFTP":
						// For FTP only Enabled, Profile, Prompt and Locked are copied into a new
						// read-only object, which then replaces the folder's AutoSendViaFTP.
						FdrPrpSubDmAutoSubmitFTPClass FdrPrpSubEADmASMFTPClass = (FdrPrpSubDmAutoSubmitFTPClass)objValue;
						FdrPrpSubDmROAutoSubmitFTPClass FdrPrpSubEADMROmFtpClass = new FdrPrpSubDmROAutoSubmitFTPClass();
						FdrPrpSubEADMROmFtpClass.Enabled = FdrPrpSubEADmASMFTPClass.Enabled;
						FdrPrpSubEADMROmFtpClass.Profile = FdrPrpSubEADmASMFTPClass.Profile;
						FdrPrpSubEADMROmFtpClass.Prompt = FdrPrpSubEADmASMFTPClass.Prompt;
						FdrPrpSubEADMROmFtpClass.Locked = FdrPrpSubEADmASMFTPClass.Locked;
						FdrPrpDmFldrAtoGClass.AutoSendViaFTP = FdrPrpSubEADMROmFtpClass;
						break;
					case "AutoSendViaFTPAlt":
						FdrPrpSubDmAutoSubmitFTPClass FdrPrpSubEADmASMFTPClass1 = (FdrPrpSubDmAutoSubmitFTPClass)objValue;
						FdrPrpSubDmROAutoSubmitFTPClass FdrPrpSubEADMROmFtpClass1 = new FdrPrpSubDmROAutoSubmitFTPClass();
						FdrPrpSubEADMROmFtpClass1.Enabled = FdrPrpSubEADmASMFTPClass1.Enabled;
						FdrPrpSubEADMROmFtpClass1.Profile = FdrPrpSubEADmASMFTPClass1.Profile;
						FdrPrpSubEADMROmFtpClass1.Prompt = FdrPrpSubEADmASMFTPClass1.Prompt;
						FdrPrpSubEADMROmFtpClass1.Locked = FdrPrpSubEADmASMFTPClass1.Locked;
						FdrPrpDmFldrAtoGClass.AutoSendViaFTPAlt = FdrPrpSubEADMROmFtpClass1;
						break;
					case "Backup":
						FdrPrpSubYesNoLockClass FdrPrpSubBDmYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						FdrPrpDmFldrAtoGClass.Backup.Enabled = FdrPrpSubBDmYNLckClass.Enabled;
						FdrPrpDmFldrAtoGClass.Backup.Locked = FdrPrpSubBDmYNLckClass.Locked;
						break;
					case "Cleaning":
						// Cleaning copies the whole set, including Option and the lock. The Option
						// case further down copies only Period and Unit.
						FdrPrpSubCleaningClass FdrPrpSubCBDmCleaningClass = (FdrPrpSubCleaningClass)objValue;
						FdrPrpDmFldrAtoGClass.Cleaning.Enabled = FdrPrpSubCBDmCleaningClass.Enabled;
						FdrPrpDmFldrAtoGClass.Cleaning.Locked = FdrPrpSubCBDmCleaningClass.Locked;
						FdrPrpDmFldrAtoGClass.Cleaning.Option = FdrPrpSubCBDmCleaningClass.Option;
						FdrPrpDmFldrAtoGClass.Cleaning.Period = FdrPrpSubCBDmCleaningClass.Period;
						FdrPrpDmFldrAtoGClass.Cleaning.Unit = FdrPrpSubCBDmCleaningClass.Unit;
						break;
					case "Password":
						// objValue is either password text or a lock object. Text goes through
						// Convert.ToString, and an empty result stores "". A lock object copies
						// only Locked and leaves each folder's password text as it was.
						// objValue.GetType() runs first, so a null value throws instead of
						// clearing the password.
						if (objValue.GetType() != typeof(FdrPrpSubPasswordLockClass))
						{
							string strPassword = Convert.ToString(objValue);
							if (string.IsNullOrEmpty(strPassword))
							{
								FdrPrpDmFldrAtoGClass.Password.Password = "";
							}
							else
							{
								FdrPrpDmFldrAtoGClass.Password.Password = strPassword;
							}
						}
						else
						{
							FdrPrpSubPasswordLockClass FdrPrpSubPDmPasswordLockClass = (FdrPrpSubPasswordLockClass)objValue;
							FdrPrpDmFldrAtoGClass.Password.Locked = FdrPrpSubPDmPasswordLockClass.Locked;
						}
						break;
					case "Option":
						// Only the retention Period and Unit are taken. Cleaning.Enabled,
						// Cleaning.Option and the lock on each subfolder stay unchanged.
						FdrPrpSubCleaningClass FdrPrpSubODCustomCleaning1Class = (FdrPrpSubCleaningClass)objValue;
						FdrPrpDmFldrAtoGClass.Cleaning.Period = FdrPrpSubODCustomCleaning1Class.Period;
						FdrPrpDmFldrAtoGClass.Cleaning.Unit = FdrPrpSubODCustomCleaning1Class.Unit;
						break;
				}
				// The same objValue is passed to the grandchildren, so a non-path change reaches
				// every level below trnParent. The recursion is as deep as the tree.
				ChangeDmCustomFolderProperty(trnNode, strName, objValue);
			}
		}

#endregion

#region ChangeTmCustomFolderProperty

		/// <summary>
		/// ChangeTmCustomFolderProperty
		/// カスタムフォルダの値を全て変更する
		/// </summary>
		/// <param name="trnParent">階層(ツリー)</param>
		/// <param name="strName">プロパティ名</param>
		/// <param name="objValue">変更する値</param>
		/// <returns>なし</returns>
		private void ChangeTmCustomFolderProperty(TreeNode trnParent, string strName, Object objValue)
		{
			FdrPrpTmCustomSubFolderClass FdrPrpTmFldrAtoGClass = null;
			UInt32 uiKeyValue;

			// This is the same walk as the DM custom-folder method, but only Name, Path,
			// FormatConversion, Notification, Backup and Password are handled. Other names go to
			// default and only recurse.
			foreach (TreeNode trnNode in trnParent.Nodes)
			{
				uiKeyValue = Convert.ToUInt32(trnNode.Tag);
				FdrPrpTmFldrAtoGClass = (FdrPrpTmCustomSubFolderClass)_hstProperties[uiKeyValue];
				switch (strName)
				{
					case "Name":
						if (objValue.GetType() == typeof(FdrPrpSubStrLockClass))
						{
							FdrPrpSubStrLockClass FdrPrpStringClass = (FdrPrpSubStrLockClass)objValue;
							FdrPrpTmFldrAtoGClass.Name.Locked = FdrPrpStringClass.Locked;
							FdrPrpTmFldrAtoGClass.Name.LockFixed = FdrPrpStringClass.LockFixed;
						}
						else if(objValue.GetType() == typeof(FdrPrpSubROStrLockClass))
						{
							FdrPrpSubROStrLockClass FdrPrpROClass = (FdrPrpSubROStrLockClass)objValue;
							FdrPrpTmFldrAtoGClass.Name.Locked = FdrPrpROClass.Locked;
						}
						break;
					case "Path":
						FdrPrpSubPathLockClass FdrPrpPalckClass = (FdrPrpSubPathLockClass)objValue;
						// The join rule matches the DM custom-folder method: parent "\\srv\share"
						// and child "B" give "\\srv\share\B". An empty parent path clears the
						// child's path.
						if (string.IsNullOrEmpty(FdrPrpPalckClass.Path))
						{
							FdrPrpTmFldrAtoGClass.Path.Path = "";
						}
						else if (FdrPrpPalckClass.Path.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
						{
							FdrPrpTmFldrAtoGClass.Path.Path = FdrPrpPalckClass.Path + FdrPrpTmFldrAtoGClass.Name.Name;
						}
						else
						{
							FdrPrpTmFldrAtoGClass.Path.Path = FdrPrpPalckClass.Path + "\\" + FdrPrpTmFldrAtoGClass.Name.Name;
						}
						// Each level gets a new parent object holding its own path, with the
						// original lock and VelvodorKeepDataFd passed on.
						FdrPrpSubPathLockClass FdrPrpParentClass = new FdrPrpSubPathLockClass();
						FdrPrpParentClass.Path = FdrPrpTmFldrAtoGClass.Path.Path;
						FdrPrpParentClass.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
						FdrPrpTmFldrAtoGClass.Path.Locked = FdrPrpPalckClass.Locked;
						FdrPrpParentClass.Locked = FdrPrpTmFldrAtoGClass.Path.Locked;
						//保存フォルダ属性を付与
						SubFolderAttrSetProperty(FdrPrpTmFldrAtoGClass.Path.Path, Convert.ToUInt32(trnNode.Tag));
						// The recursion uses the per-level path object, and the continue skips the
						// shared recursive call at the end of the loop body.
						ChangeTmCustomFolderProperty(trnNode, strName, FdrPrpParentClass);
						continue;
					case "FormatConversion":
						FdrPrpSubFormatConversionClass FdrPrpSubFmtTmFmtCvrsnClass = (FdrPrpSubFormatConversionClass)objValue;
						FdrPrpTmFldrAtoGClass.FormatConversion.Enabled = FdrPrpSubFmtTmFmtCvrsnClass.Enabled;
						FdrPrpTmFldrAtoGClass.FormatConversion.Format = FdrPrpSubFmtTmFmtCvrsnClass.Format;
						FdrPrpTmFldrAtoGClass.FormatConversion.Attribute = FdrPrpSubFmtTmFmtCvrsnClass.Attribute;
						FdrPrpTmFldrAtoGClass.FormatConversion.Locked = FdrPrpSubFmtTmFmtCvrsnClass.Locked;
						FdrPrpTmFldrAtoGClass.FormatConversion.OriginalDeletion = FdrPrpSubFmtTmFmtCvrsnClass.OriginalDeletion;
						break;
					case "Notification":
						FdrPrpSubYesNoLockClass FdrPrpSubTmYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						// _blnChangeNotificationFlag is a field, not a parameter, so the value set
						// by ChangeTmFolderAtoGProperty holds through every level of this
						// recursion. When the flag is false only the lock spreads, and each
						// subfolder keeps its own notification setting.
						if (_blnChangeNotificationFlag)
						{
							FdrPrpTmFldrAtoGClass.Notification.Enabled = FdrPrpSubTmYNLckClass.Enabled;
						}
						FdrPrpTmFldrAtoGClass.Notification.Locked = FdrPrpSubTmYNLckClass.Locked;
						break;
					case "Backup":
						FdrPrpSubYesNoLockClass FdrPrpSubBTmYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						// Backup copies both the on/off value and the lock.
						FdrPrpTmFldrAtoGClass.Backup.Enabled = FdrPrpSubBTmYNLckClass.Enabled;
						FdrPrpTmFldrAtoGClass.Backup.Locked = FdrPrpSubBTmYNLckClass.Locked;
						break;
					case "Password":
						// The password rule matches the DM version: a non-lock value is stored as
						// text, and a lock object copies only Locked. A null objValue throws at
						// GetType.
						if (objValue.GetType() != typeof(FdrPrpSubPasswordLockClass))
						{
							string strPassword = Convert.ToString(objValue);
							if (string.IsNullOrEmpty(strPassword))
							{
								FdrPrpTmFldrAtoGClass.Password.Password = "";
							}
							else
							{
								FdrPrpTmFldrAtoGClass.Password.Password = strPassword;
							}
						}
						else
						{
							FdrPrpSubPasswordLockClass FdrPrpSubPTmPasswordLockClass = (FdrPrpSubPasswordLockClass)objValue;
							FdrPrpTmFldrAtoGClass.Password.Locked = FdrPrpSubPTmPasswordLockClass.Locked;
						}
						break;
					default:
						break;
				}
				// The unchanged objValue goes to the next level for every handled name except
				// Path, which already recursed and continued above.
				ChangeTmCustomFolderProperty(trnNode, strName, objValue);					
			}
		}

#endregion

#region ChangeDmRecordingTrayProperty

		/// <summary>
		/// ChangeDmRecordingTrayProperty
		/// DM録音トレイの値を全て変更する
		/// </summary>
		/// <param name="trnParent">階層(ツリー)</param>
		/// <param name="strName">プロパティ名</param>
		/// <param name="objValue">変更する値</param>
		/// <returns>なし</returns>
		private void ChangeDmRecordingTrayProperty(TreeNode trnParent, string strName, Object objValue)
		{
			FdrPrpOtherTraySubClass FdrPrpOtherTraySubClass = null;
			UInt32 uiKeyValue;

			// This walks the DM recording tray subtree. Only Enabled and Name, which copy locks,
			// and Path are handled.
			foreach (TreeNode trnNode in trnParent.Nodes)
			{
				uiKeyValue = Convert.ToUInt32(trnNode.Tag);
				FdrPrpOtherTraySubClass = (FdrPrpOtherTraySubClass)_hstProperties[uiKeyValue];
				switch (strName)
				{
					case "Enabled":
						FdrPrpSubYesNoLockClass FdrPrpBYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						FdrPrpOtherTraySubClass.Enabled.Locked = FdrPrpBYNLckClass.Locked;
						break;
					case "Name":
						// Name is cast directly to the read-only string type. An editable string
						// object, which the custom-folder methods accept, would throw
						// InvalidCastException here.
						FdrPrpSubROStrLockClass FdrPrpBROrClass = (FdrPrpSubROStrLockClass)objValue;
						FdrPrpOtherTraySubClass.Name.Locked = FdrPrpBROrClass.Locked;
						break;
					case "Path":
						FdrPrpSubPathLockClass FdrPrpSubPPbckClass = (FdrPrpSubPathLockClass)objValue;
						// The join always inserts a backslash and has no trailing-separator
						// branch: "D:\Rec" with tray "T1" gives "D:\Rec\T1". An empty parent path
						// stores "".
						if (string.IsNullOrEmpty(FdrPrpSubPPbckClass.Path))
						{
							FdrPrpOtherTraySubClass.Path.Path = "";
						}
						else
						{
							FdrPrpOtherTraySubClass.Path.Path = FdrPrpSubPPbckClass.Path + "\\" + FdrPrpOtherTraySubClass.Name.Name;
						}
						// No SubFolderAttrSetProperty call is made for tray levels. Otherwise the
						// per-level path object and the lock are handed down as in the
						// custom-folder methods.
						FdrPrpSubPathLockClass FdrPrpParentClass = new FdrPrpSubPathLockClass();
						FdrPrpParentClass.Path = FdrPrpOtherTraySubClass.Path.Path;
						FdrPrpParentClass.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
						FdrPrpOtherTraySubClass.Path.Locked = FdrPrpSubPPbckClass.Locked;
						FdrPrpParentClass.Locked = FdrPrpOtherTraySubClass.Path.Locked;
						// The recursion uses this tray's joined path, and the continue skips the
						// shared recursive call below.
						ChangeDmRecordingTrayProperty(trnNode, strName, FdrPrpParentClass);
						continue;
					default:
						break;
				}
				// Enabled and Name changes reach every tray level by passing the same objValue
				// down.
				ChangeDmRecordingTrayProperty(trnNode, strName, objValue);
			}
		}

#endregion

#region ChangeOutboxProperty

		/// <summary>
		/// ChangeOutboxProperty
		/// 送信済名の値を全て変更する
		/// </summary>
		/// <param name="trnParent">階層(ツリー)</param>
		/// <param name="strName">プロパティ名</param>
		/// <param name="objValue">変更する値</param>
		/// <returns>なし</returns>
		private void ChangeOutboxProperty(TreeNode trnParent, string strName, Object objValue)
		{
			FdrPrpOutboxClass FdrPrpOtherTraySubClass = null;
			UInt32 uiKeyValue;

			// Only the direct children are updated because there is no recursive call. Nodes two
			// or more levels below trnParent keep their locks.
			foreach (TreeNode trnNode in trnParent.Nodes)
			{
				uiKeyValue = Convert.ToUInt32(trnNode.Tag);
				FdrPrpOtherTraySubClass = (FdrPrpOutboxClass)_hstProperties[uiKeyValue];
				switch (strName)
				{
					case "Enabled":
						// Only locks are copied, and every other property name is ignored.
						FdrPrpSubYesNoLockClass FdrPrpBYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						FdrPrpOtherTraySubClass.Enabled.Locked = FdrPrpBYNLckClass.Locked;
						break;
					case "Name":
						// Name must be the read-only string type, or the cast throws.
						FdrPrpSubROStrLockClass FdrPrpBROrClass = (FdrPrpSubROStrLockClass)objValue;
						FdrPrpOtherTraySubClass.Name.Locked = FdrPrpBROrClass.Locked;
						break;
					default:
						break;
				}
			}
		}

#endregion

#region ChangeDocumentProperty

		/// <summary>
		/// ChangeDocumentProperty
		/// 文書トレイの値を全て変更する
		/// </summary>
		/// <param name="trnParent">階層(ツリー)</param>
		/// <param name="strName">プロパティ名</param>
		/// <param name="objValue">変更する値</param>
		/// <returns>なし</returns>
		private void ChangeDocumentProperty(TreeNode trnParent, string strName, Object objValue)
		{
			FdrPrpDocumentTrayClass FdrPrpOtherTraySubClass = null;
			// This method acts on trnParent itself, not on its children, and does not recurse.
			// trnParent's Tag therefore has to key a document-tray entry.
			UInt32 uiKeyValue = Convert.ToUInt32( trnParent.Tag );

			FdrPrpOtherTraySubClass = (FdrPrpDocumentTrayClass)_hstProperties[uiKeyValue];
			// SupportDocumentType is the only name acted on; every other name is ignored.
			switch (strName)
			{
				case "SupportDocumentType":
					// The dialog gives the text; the grid's notice after it gives the row's object,
					// which already holds that text. ToString is called directly, so a null
					// objValue throws here.
					if (!(objValue is FdrPrpSubDocTypeLockClass))
					{
						FdrPrpOtherTraySubClass.SupportDocumentType.SupportDocumentType = objValue.ToString();
					}
					break;
				default:
					break;
			}
		}

#endregion

#region ChangeTmInboxProperty

		/// <summary>
		/// ChangeTmInboxProperty
		/// TM受信トレイの値を全て変更する
		/// </summary>
		/// <param name="trnParent">階層(ツリー)</param>
		/// <param name="strName">プロパティ名</param>
		/// <param name="objValue">変更する値</param>
		/// <returns>なし</returns>
		private void ChangeTmInboxProperty(TreeNode trnParent, string strName, Object objValue)
		{
			FdrPrpTmInboxSubClass FdrPrpTmFldrAtoGClass = null;
			UInt32 uiKeyValue;

			// This mirrors ChangeTmCustomFolderProperty with three differences. Path does not call
			// SubFolderAttrSetProperty, Notification copies only the lock whatever
			// _blnChangeNotificationFlag holds, and Backup is not handled.
			foreach (TreeNode trnNode in trnParent.Nodes)
			{
				uiKeyValue = Convert.ToUInt32(trnNode.Tag);
				FdrPrpTmFldrAtoGClass = (FdrPrpTmInboxSubClass)_hstProperties[uiKeyValue];
				switch (strName)
				{
					case "Name":
						if (objValue.GetType() == typeof(FdrPrpSubStrLockClass))
						{
							FdrPrpSubStrLockClass FdrPrpStringClass = (FdrPrpSubStrLockClass)objValue;
							FdrPrpTmFldrAtoGClass.Name.Locked = FdrPrpStringClass.Locked;
							FdrPrpTmFldrAtoGClass.Name.LockFixed = FdrPrpStringClass.LockFixed;
						}
						else if (objValue.GetType() == typeof(FdrPrpSubROStrLockClass))
						{
							FdrPrpSubROStrLockClass FdrPrpROClass = (FdrPrpSubROStrLockClass)objValue;
							FdrPrpTmFldrAtoGClass.Name.Locked = FdrPrpROClass.Locked;;
						}
						break;
					case "Path":
						FdrPrpSubPathLockClass FdrPrpPalckClass = (FdrPrpSubPathLockClass)objValue;
						// An empty parent path clears this level's path. Otherwise the same
						// trailing-separator rule applies: "E:\In\" with "X" gives "E:\In\X".
						if (string.IsNullOrEmpty(FdrPrpPalckClass.Path))
						{
							FdrPrpTmFldrAtoGClass.Path.Path = "";
						}
						else
						{
							if (FdrPrpPalckClass.Path.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
							{
								FdrPrpTmFldrAtoGClass.Path.Path = FdrPrpPalckClass.Path + FdrPrpTmFldrAtoGClass.Name.Name;
							}
							else
							{
								FdrPrpTmFldrAtoGClass.Path.Path = FdrPrpPalckClass.Path + "\\" + FdrPrpTmFldrAtoGClass.Name.Name;
							}
						}
						FdrPrpSubPathLockClass FdrPrpParentClass = new FdrPrpSubPathLockClass();
						FdrPrpParentClass.Path = FdrPrpTmFldrAtoGClass.Path.Path;
						FdrPrpParentClass.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
						FdrPrpTmFldrAtoGClass.Path.Locked = FdrPrpPalckClass.Locked;
						FdrPrpParentClass.Locked = FdrPrpTmFldrAtoGClass.Path.Locked;
						// The joined path goes down one level at a time, and the continue skips
						// the shared recursion below.
						ChangeTmInboxProperty(trnNode, strName, FdrPrpParentClass);
						continue;
					case "FormatConversion":
						FdrPrpSubFormatConversionClass FdrPrpSubFmtTmFmtCvrsnClass = (FdrPrpSubFormatConversionClass)objValue;
						FdrPrpTmFldrAtoGClass.FormatConversion.Format = FdrPrpSubFmtTmFmtCvrsnClass.Format;
						FdrPrpTmFldrAtoGClass.FormatConversion.Attribute = FdrPrpSubFmtTmFmtCvrsnClass.Attribute;
						FdrPrpTmFldrAtoGClass.FormatConversion.Enabled = FdrPrpSubFmtTmFmtCvrsnClass.Enabled;
						FdrPrpTmFldrAtoGClass.FormatConversion.Locked = FdrPrpSubFmtTmFmtCvrsnClass.Locked;
						FdrPrpTmFldrAtoGClass.FormatConversion.OriginalDeletion = FdrPrpSubFmtTmFmtCvrsnClass.OriginalDeletion;
						break;
					case "Notification":
						FdrPrpSubYesNoLockClass FdrPrpSubTmYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
						// Only the lock is copied, so each inbox keeps its own notification on/off
						// value.
						FdrPrpTmFldrAtoGClass.Notification.Locked = FdrPrpSubTmYNLckClass.Locked;
						break;
					case "Password":
						// This is the same text-or-lock password rule as the other methods.
						if (objValue.GetType() != typeof(FdrPrpSubPasswordLockClass))
						{
							string strPassword = Convert.ToString(objValue);
							if (string.IsNullOrEmpty(strPassword))
							{
								FdrPrpTmFldrAtoGClass.Password.Password = "";
							}
							else
							{
								FdrPrpTmFldrAtoGClass.Password.Password = strPassword;
							}
						}
						else
						{
							FdrPrpSubPasswordLockClass FdrPrpSubPTmPasswordLockClass = (FdrPrpSubPasswordLockClass)objValue;
							FdrPrpTmFldrAtoGClass.Password.Locked = FdrPrpSubPTmPasswordLockClass.Locked;
						}
						break;
					default:
						break;
				}
				// Non-path changes are handed down unchanged.
				ChangeTmInboxProperty(trnNode, strName, objValue);
			}
		}

#endregion

#region ChangeDmFolderAtoGProperty

		/// <summary>
		/// ChangeDmFolderAtoGProperty
		/// A～G、受信、送信トレイの値を全て変更する
		/// </summary>
		/// <param name="trnParent">階層(ツリー)</param>
		/// <param name="strName">プロパティ名</param>
		/// <param name="objValue">変更する値</param>
		/// <returns>なし</returns>
		private void ChangeDmFolderAtoGProperty(TreeNode trnParent, string strName, Object objValue)
		{
			//フォルダデータ取得
			FdrPrpDmFolderAtoGClass FdrPrpDmFldrAtoGClass = null;
			UInt32 uiKeyValue;
			// Each child here is a top-level A–G, inbox or outbox folder. After it is updated, the
			// same value goes to ChangeDmCustomFolderProperty for the subfolders.
			foreach (TreeNode trnNode in trnParent.Nodes)
			{
				//キー情報の生成
				uiKeyValue = Convert.ToUInt32(trnNode.Tag);
				FdrPrpDmFldrAtoGClass = (FdrPrpDmFolderAtoGClass)_hstProperties[uiKeyValue];
				// GetType is called unconditionally, so a null objValue throws for every property
				// name.
				Type type = objValue.GetType();	// 変更される値の型
				// A folder with a non-zero uiFolderAccess is skipped for every change except a
				// path change, and so are its subfolders. A path change is recognised by the
				// simple type name of objValue, not by strName. The Path case resets
				// uiFolderAccess to 0, so later changes reach the folder again.
				if (FdrPrpDmFldrAtoGClass.uiFolderAccess == 0 || type.Name == "FdrPrpSubPathLockClass")
				{
					switch (strName)
					{
						case "Enabled":
							// Only the lock is copied.
							FdrPrpSubYesNoLockClass FdrPrpSubADAGYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
							FdrPrpDmFldrAtoGClass.Enabled.Locked = FdrPrpSubADAGYNLckClass.Locked;
							break;
						case "Name":
							// Name must be the read-only string type here.
							FdrPrpSubROStrLockClass FdrPrpSubAGROClass = (FdrPrpSubROStrLockClass)objValue;
							FdrPrpDmFldrAtoGClass.Name.Locked = FdrPrpSubAGROClass.Locked;
							break;
						case "Path":
							FdrPrpSubPathLockClass FdrPrpSubPathLckClass = (FdrPrpSubPathLockClass)objValue;
							// An empty incoming path leaves the folder's current Path as it was,
							// unlike the custom-folder methods, which clear it. The UNC check and
							// the rest of this case then use that existing path.
							if (!string.IsNullOrEmpty(FdrPrpSubPathLckClass.Path))
							{
								if (FdrPrpSubPathLckClass.Path.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
								{
									FdrPrpDmFldrAtoGClass.Path.Path = FdrPrpSubPathLckClass.Path + FdrPrpDmFldrAtoGClass.Name.Name;
								}
								else
								{
									FdrPrpDmFldrAtoGClass.Path.Path = FdrPrpSubPathLckClass.Path + "\\" + FdrPrpDmFldrAtoGClass.Name.Name;
								}

							}

							//Uncパスの場合フォルダを作成する必要があるため、フォルダ作成処理をキューに積む
							Boolean blnIsUnc;
							// The same UNC result both decides whether folder creation is queued
							// and is passed to ChangeTreeIcon.
							blnIsUnc = CheckPathIsUnc(FdrPrpDmFldrAtoGClass.Path.Path);
							if (blnIsUnc)
							{
								AddFolderCreate(FdrPrpDmFldrAtoGClass.Path.Path);
							}
                            //子フォルダを全て削除する
							for (int intUN = trnNode.Nodes.Count - 1; intUN >= 0; intUN--)
							{
								RemoveAllChildFolder(trnNode.Nodes[intUN]);
								trnNode.Nodes[intUN].Remove();
							}
							//アイコンを変更
							ChangeTreeIcon("FdrPrpDmFolderAtoGClass", trnNode, blnIsUnc, FdrPrpDmFldrAtoGClass);
							// The reset lets the guard above admit this folder for later changes
							// of any kind.
							FdrPrpDmFldrAtoGClass.uiFolderAccess = 0;
							FdrPrpDmFldrAtoGClass.Password.FolderAccess = true;	//PW未設定アイコン表示
							FdrPrpDmFldrAtoGClass.Cleaning.FolderAccess = true; //クリーニング未設定アイコン表示
							FdrPrpSubPathLockClass FdrPrpParentClass = new FdrPrpSubPathLockClass();
							FdrPrpParentClass.Path = FdrPrpDmFldrAtoGClass.Path.Path;
							FdrPrpParentClass.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
							// Locked and LockFixed both come from the incoming object. The
							// custom-folder methods carry only Locked into subfolder paths.
							FdrPrpDmFldrAtoGClass.Path.Locked = FdrPrpSubPathLckClass.Locked;
							FdrPrpDmFldrAtoGClass.Path.LockFixed = FdrPrpSubPathLckClass.LockFixed;
							FdrPrpParentClass.Locked = FdrPrpSubPathLckClass.Locked;
							//保存フォルダ属性を付与
							SubFolderAttrSetProperty(FdrPrpDmFldrAtoGClass.Path.Path, Convert.ToUInt32(trnNode.Tag));
							FdrPrpParentClass.LockFixed = FdrPrpSubPathLckClass.LockFixed;
							ChangeDmCustomFolderProperty(trnNode, strName, FdrPrpParentClass);
							// The continue skips the ChangeDmCustomFolderProperty call at the end
							// of the guarded block, which would otherwise run a second time with
							// the original objValue.
							continue;
						case "Ownership":
							FdrPrpSubYesNoLockClass FdrPrpSubAGYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
							FdrPrpDmFldrAtoGClass.Ownership.Enabled = FdrPrpSubAGYNLckClass.Enabled;
							FdrPrpDmFldrAtoGClass.Ownership.Locked = FdrPrpSubAGYNLckClass.Locked;
							break;
						case "AutoDownload":
							// AutoDownload is handled only at this level.
							// ChangeDmCustomFolderProperty has no case for it, so the call after
							// the switch only walks the subfolders.
							FdrPrpSubYesNoLockClass FdrPrpSubADAGYNLckClass1 = (FdrPrpSubYesNoLockClass)objValue;
							FdrPrpDmFldrAtoGClass.AutoDownload.Enabled = FdrPrpSubADAGYNLckClass1.Enabled;
							FdrPrpDmFldrAtoGClass.AutoDownload.Locked = FdrPrpSubADAGYNLckClass1.Locked;
							break;
						case "FormatConversion":
							// Here LockFixed is copied as well, which the subfolder level does not
							// do.
							FdrPrpSubFormatConversionClass FdrPrpSubFmtAGFmtCvrsnClass = (FdrPrpSubFormatConversionClass)objValue;
							FdrPrpDmFldrAtoGClass.FormatConversion.Format = FdrPrpSubFmtAGFmtCvrsnClass.Format;
							FdrPrpDmFldrAtoGClass.FormatConversion.Attribute = FdrPrpSubFmtAGFmtCvrsnClass.Attribute;
							FdrPrpDmFldrAtoGClass.FormatConversion.Enabled = FdrPrpSubFmtAGFmtCvrsnClass.Enabled;
							FdrPrpDmFldrAtoGClass.FormatConversion.Locked = FdrPrpSubFmtAGFmtCvrsnClass.Locked;
							FdrPrpDmFldrAtoGClass.FormatConversion.LockFixed = FdrPrpSubFmtAGFmtCvrsnClass.LockFixed;
							FdrPrpDmFldrAtoGClass.FormatConversion.OriginalDeletion = FdrPrpSubFmtAGFmtCvrsnClass.OriginalDeletion;
							break;
						case "AutoSendViaEmail":
							// The fields are copied into the folder's existing AutoSendViaEmail
							// object, including LockFixed, instead of replacing it as the
							// custom-folder method does.
							FdrPrpSubDmAutoSubmitEmailClass FdrPrpSubEADmAGASMEmlClass = (FdrPrpSubDmAutoSubmitEmailClass)objValue;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.BCC = FdrPrpSubEADmAGASMEmlClass.BCC;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.Body = FdrPrpSubEADmAGASMEmlClass.Body;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.CC = FdrPrpSubEADmAGASMEmlClass.CC;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.Enabled = FdrPrpSubEADmAGASMEmlClass.Enabled;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.Profile = FdrPrpSubEADmAGASMEmlClass.Profile;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.Prompt = FdrPrpSubEADmAGASMEmlClass.Prompt;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.Subject = FdrPrpSubEADmAGASMEmlClass.Subject;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.TO = FdrPrpSubEADmAGASMEmlClass.TO;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.Locked = FdrPrpSubEADmAGASMEmlClass.Locked;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmail.LockFixed = FdrPrpSubEADmAGASMEmlClass.LockFixed;
							break;
						case "AutoSendViaEmailAlt":
							// This copies field by field into the existing alternate email object,
							// including LockFixed.
							FdrPrpSubDmAutoSubmitEmailClass FdrPrpSubEADmAGASMEmlClass1 = (FdrPrpSubDmAutoSubmitEmailClass)objValue;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.BCC = FdrPrpSubEADmAGASMEmlClass1.BCC;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.Body = FdrPrpSubEADmAGASMEmlClass1.Body;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.CC = FdrPrpSubEADmAGASMEmlClass1.CC;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.Enabled = FdrPrpSubEADmAGASMEmlClass1.Enabled;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.Profile = FdrPrpSubEADmAGASMEmlClass1.Profile;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.Prompt = FdrPrpSubEADmAGASMEmlClass1.Prompt;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.Subject = FdrPrpSubEADmAGASMEmlClass1.Subject;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.TO = FdrPrpSubEADmAGASMEmlClass1.TO;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.Locked = FdrPrpSubEADmAGASMEmlClass1.Locked;
							FdrPrpDmFldrAtoGClass.AutoSendViaEmailAlt.LockFixed = FdrPrpSubEADmAGASMEmlClass1.LockFixed;
							break;
						case "AutoSendViaFTP":
							// This copies into the existing FTP object, including LockFixed.
							FdrPrpSubDmAutoSubmitFTPClass FdrPrpSubEADmAGASMFTPClass = (FdrPrpSubDmAutoSubmitFTPClass)objValue;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTP.Enabled = FdrPrpSubEADmAGASMFTPClass.Enabled;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTP.Profile = FdrPrpSubEADmAGASMFTPClass.Profile;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTP.Prompt = FdrPrpSubEADmAGASMFTPClass.Prompt;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTP.Locked = FdrPrpSubEADmAGASMFTPClass.Locked;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTP.LockFixed = FdrPrpSubEADmAGASMFTPClass.LockFixed;
							break;
						case "AutoSendViaFTPAlt":
							// The same applies to the alternate FTP object.
							FdrPrpSubDmAutoSubmitFTPClass FdrPrpSubEADmAGASMFTPClass1 = (FdrPrpSubDmAutoSubmitFTPClass)objValue;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTPAlt.Enabled = FdrPrpSubEADmAGASMFTPClass1.Enabled;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTPAlt.Profile = FdrPrpSubEADmAGASMFTPClass1.Profile;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTPAlt.Prompt = FdrPrpSubEADmAGASMFTPClass1.Prompt;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTPAlt.Locked = FdrPrpSubEADmAGASMFTPClass1.Locked;
							FdrPrpDmFldrAtoGClass.AutoSendViaFTPAlt.LockFixed = FdrPrpSubEADmAGASMFTPClass1.LockFixed;
							break;
						case "Backup":
							// Backup copies both the on/off value and the lock.
							FdrPrpSubYesNoLockClass FdrPrpSubBAGYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
							FdrPrpDmFldrAtoGClass.Backup.Enabled = FdrPrpSubBAGYNLckClass.Enabled;
							FdrPrpDmFldrAtoGClass.Backup.Locked = FdrPrpSubBAGYNLckClass.Locked;
							break;
						case "Cleaning":
							// Cleaning copies the full set, including LockFixed.
							FdrPrpSubCleaningClass FdrPrpSubCBAGCleaningClass = (FdrPrpSubCleaningClass)objValue;
							FdrPrpDmFldrAtoGClass.Cleaning.Enabled = FdrPrpSubCBAGCleaningClass.Enabled;
							FdrPrpDmFldrAtoGClass.Cleaning.Option = FdrPrpSubCBAGCleaningClass.Option;
							FdrPrpDmFldrAtoGClass.Cleaning.Period = FdrPrpSubCBAGCleaningClass.Period;
							FdrPrpDmFldrAtoGClass.Cleaning.Unit = FdrPrpSubCBAGCleaningClass.Unit;
							FdrPrpDmFldrAtoGClass.Cleaning.Locked = FdrPrpSubCBAGCleaningClass.Locked;
							FdrPrpDmFldrAtoGClass.Cleaning.LockFixed = FdrPrpSubCBAGCleaningClass.LockFixed;
							break;
						case "Option":
							// Only Period and Unit are copied. The other cleaning fields and the
							// locks stay as they are.
							FdrPrpSubCleaningClass FdrPrpSubODAGCustomCleaning1Class = (FdrPrpSubCleaningClass)objValue;
							FdrPrpDmFldrAtoGClass.Cleaning.Period = FdrPrpSubODAGCustomCleaning1Class.Period;
							FdrPrpDmFldrAtoGClass.Cleaning.Unit = FdrPrpSubODAGCustomCleaning1Class.Unit;
							break;
						default:
							break;
					}
					// The unchanged objValue is handed to the subfolders of this top-level folder.
					ChangeDmCustomFolderProperty(trnNode, strName, objValue);
				}
			}
		}

#endregion

#region ChangeTmFolderAtoGProperty

		/// <summary>
		/// ChangeTmFolderAtoGProperty
		/// A～G、受信、送信トレイの値を全て変更する
		/// </summary>
		/// <param name="trnParent">階層(ツリー)</param>
		/// <param name="strName">プロパティ名</param>
		/// <param name="objValue">変更する値</param>
		/// <returns>なし</returns>
		private void ChangeTmFolderAtoGProperty(TreeNode trnParent, string strName, Object objValue)
		{
			//フォルダデータ取得
			FdrPrpTmFolderAtoGClass FdrPrpTmFolderAtoGClass = null;
			UInt32 uiKeyValue;
			// Each child is a top-level TM folder, and its subfolders are handed to
			// ChangeTmCustomFolderProperty.
			foreach (TreeNode trnNode in trnParent.Nodes)
			{
				//キー情報の生成
				uiKeyValue = Convert.ToUInt32(trnNode.Tag);
				FdrPrpTmFolderAtoGClass = (FdrPrpTmFolderAtoGClass)_hstProperties[uiKeyValue];
				// Unlike the DM version, there is no exception for path changes here. A folder
				// with a non-zero uiFolderAccess is skipped even when the path changes.
				if (FdrPrpTmFolderAtoGClass.uiFolderAccess == 0)
				{
					switch (strName)
					{
						case "Enabled":
							// Only the lock is copied.
							FdrPrpSubYesNoLockClass FdrPrpSubATAGYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
							FdrPrpTmFolderAtoGClass.Enabled.Locked = FdrPrpSubATAGYNLckClass.Locked;
							break;
						case "Name":
							FdrPrpSubROStrLockClass FdrPrpSubATAGROClass = (FdrPrpSubROStrLockClass)objValue;
							FdrPrpTmFolderAtoGClass.Name.Locked = FdrPrpSubATAGROClass.Locked;
							break;
						case "Path":
							FdrPrpSubPathLockClass FdrPrpSubPathLckClass = (FdrPrpSubPathLockClass)objValue;
							// An empty incoming path keeps the folder's existing path, and the UNC
							// check and icon update below use it.
							if (!string.IsNullOrEmpty(FdrPrpSubPathLckClass.Path))
							{
								if (FdrPrpSubPathLckClass.Path.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
								{
									FdrPrpTmFolderAtoGClass.Path.Path = FdrPrpSubPathLckClass.Path + FdrPrpTmFolderAtoGClass.Name.Name;
								}
								else
								{
									FdrPrpTmFolderAtoGClass.Path.Path = FdrPrpSubPathLckClass.Path + "\\" + FdrPrpTmFolderAtoGClass.Name.Name;
								}
							}
							//Uncパスの場合フォルダを作成する必要があるため、フォルダ作成処理をキューに積む
							Boolean blnIsUnc;
							blnIsUnc = CheckPathIsUnc(FdrPrpTmFolderAtoGClass.Path.Path);
							if (blnIsUnc)
							{
								AddFolderCreate(FdrPrpTmFolderAtoGClass.Path.Path);
							}
							//子フォルダを全て削除する
							for (int intUN = trnNode.Nodes.Count - 1; intUN >= 0; intUN--)
							{
								RemoveAllChildFolder(trnNode.Nodes[intUN]);
								trnNode.Nodes[intUN].Remove();
							}
							//アイコンを変更
							ChangeTreeIcon("FdrPrpTmFolderAtoGClass", trnNode, blnIsUnc, FdrPrpTmFolderAtoGClass);
							// Only the password flag is set here. The DM version also sets the
							// cleaning flag.
							FdrPrpTmFolderAtoGClass.uiFolderAccess = 0;
							FdrPrpTmFolderAtoGClass.Password.FolderAccess = true;	//PW未設定アイコン表示
							FdrPrpSubPathLockClass FdrPrpParentClass = new FdrPrpSubPathLockClass();
							FdrPrpParentClass.Path = FdrPrpTmFolderAtoGClass.Path.Path;
							FdrPrpParentClass.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
							// Locked and LockFixed are both taken from the incoming object. The
							// parent object below carries both values onward.
							FdrPrpTmFolderAtoGClass.Path.Locked = FdrPrpSubPathLckClass.Locked;
							FdrPrpTmFolderAtoGClass.Path.LockFixed = FdrPrpSubPathLckClass.LockFixed;
							FdrPrpParentClass.Locked = FdrPrpTmFolderAtoGClass.Path.Locked;
							//保存フォルダ属性を付与
							SubFolderAttrSetProperty(FdrPrpTmFolderAtoGClass.Path.Path, Convert.ToUInt32(trnNode.Tag));
							FdrPrpParentClass.LockFixed = FdrPrpTmFolderAtoGClass.Path.LockFixed;
							ChangeTmCustomFolderProperty(trnNode, strName, FdrPrpParentClass);
							// The continue skips the flag handling and the second
							// ChangeTmCustomFolderProperty call after the switch.
							continue;
						case "AutoDownload":
							FdrPrpSubYesNoLockClass FdrPrpSubAATAGYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
							FdrPrpTmFolderAtoGClass.AutoDownload.Enabled = FdrPrpSubAATAGYNLckClass.Enabled;
							FdrPrpTmFolderAtoGClass.AutoDownload.Locked = FdrPrpSubAATAGYNLckClass.Locked;
							break;
						case "FormatConversion":
							FdrPrpSubFormatConversionClass FdrPrpSubFmtATAGFmtCvrsnClass = (FdrPrpSubFormatConversionClass)objValue;
							FdrPrpTmFolderAtoGClass.FormatConversion.Format = FdrPrpSubFmtATAGFmtCvrsnClass.Format;
							FdrPrpTmFolderAtoGClass.FormatConversion.Attribute = FdrPrpSubFmtATAGFmtCvrsnClass.Attribute;
							FdrPrpTmFolderAtoGClass.FormatConversion.Enabled = FdrPrpSubFmtATAGFmtCvrsnClass.Enabled;
							FdrPrpTmFolderAtoGClass.FormatConversion.Locked = FdrPrpSubFmtATAGFmtCvrsnClass.Locked;
							FdrPrpTmFolderAtoGClass.FormatConversion.LockFixed = FdrPrpSubFmtATAGFmtCvrsnClass.LockFixed;
							FdrPrpTmFolderAtoGClass.FormatConversion.OriginalDeletion = FdrPrpSubFmtATAGFmtCvrsnClass.OriginalDeletion;
							break;
						case "Notification":
							FdrPrpSubYesNoLockClass FdrPrpSubATAGTmYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
							// At this level both the on/off value and the lock are copied.
							// Subfolders get the on/off value only through the flag raised below.
							FdrPrpTmFolderAtoGClass.Notification.Enabled = FdrPrpSubATAGTmYNLckClass.Enabled;
							FdrPrpTmFolderAtoGClass.Notification.Locked = FdrPrpSubATAGTmYNLckClass.Locked;
							break;
						case "Backup":
							FdrPrpSubYesNoLockClass FdrPrpSubBATAGYNLckClass = (FdrPrpSubYesNoLockClass)objValue;
							FdrPrpTmFolderAtoGClass.Backup.Enabled = FdrPrpSubBATAGYNLckClass.Enabled;
							FdrPrpTmFolderAtoGClass.Backup.Locked = FdrPrpSubBATAGYNLckClass.Locked;
							break;
						default:
							break;
					}
					//通知属性の変更制御開始
					_blnChangeNotificationFlag = true;
					// The flag is true only during this call, so ChangeTmCustomFolderProperty
					// copies Notification.Enabled into every subfolder level. It is set back to
					// false afterwards, so a later call of that method copies only the lock unless
					// the flag is raised again.
					ChangeTmCustomFolderProperty(trnNode, strName, objValue);
					//通知属性の変更制御終了
					_blnChangeNotificationFlag = false;
				}
			}
		}

#endregion

#endregion

	}
}
