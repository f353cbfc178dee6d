/*
 * Builds the property object for a download tray folder from its stored CfgFdFolder settings and
 * decides which of its settings the user may change. LoadDownloadTrayData picks the Dm tray
 * classes for the Account and AuthorGroup profiles and the Tm tray classes for the
 * Transcriptionist and TranscriptionistGroup profiles. It copies the stored values into the tray,
 * calls the matching lock method and adds the tray to _hstProperties under the folder's uiType.
 * Each lock method clears LockFixed and sets Locked to Yes on its items, then unlocks an item only
 * when GetLockCondition on that item's group and user strings returns None. The AtoG lock methods
 * apply the same scheme to AtoG trays, which add Encryption and Password items.
 */
using System;
using System.Windows.Forms;
using OptionManagement;
using GlossaryLibrary;


namespace OptionDialog
{
	/// <summary>
	/// 文書フォルダ設定用のユーザーコントロールクラスです。
	/// </summary>
	public partial class FolderDesignSettingUC : SettingUC
	{
		/// <summary>
		/// Accountタイプのダウンロードトレイのロック状況を設定する。
		/// </summary>
		/// <param name="objDmDownloadTray"></param>
		/// <param name="objFolder"></param>
		private void SetDmDownloadTrayLockCondition(FdrPrpDmDownloadTrayClass objDmDownloadTray, OptionManagement.CfgFdFolder objFolder)
		{
			//-----------------------------------------------------------
			// すべてのコントロールのロックをグループ側の設定に基づく
			// 状態にする。
			//-----------------------------------------------------------
			objDmDownloadTray.Enabled.LockFixed = YesNoType.No;
			objDmDownloadTray.Name.LockFixed = YesNoType.No;
			objDmDownloadTray.Path.LockFixed = YesNoType.No;
			objDmDownloadTray.Ownership.LockFixed = YesNoType.No;
			objDmDownloadTray.AutoDownload.LockFixed = YesNoType.No;
			objDmDownloadTray.FormatConversion.LockFixed = YesNoType.No;
			objDmDownloadTray.AutoSendViaEmail.LockFixed = YesNoType.No;
			objDmDownloadTray.AutoSendViaEmailAlt.LockFixed = YesNoType.No;
			objDmDownloadTray.AutoSendViaFTP.LockFixed = YesNoType.No;
			objDmDownloadTray.AutoSendViaFTPAlt.LockFixed = YesNoType.No;
			objDmDownloadTray.Backup.LockFixed = YesNoType.No;
			objDmDownloadTray.Cleaning.LockFixed = YesNoType.No;

			// Every item starts locked at this point, and the checks below only ever set Locked to
			// No, so an item whose group and user pair gives any condition other than None keeps
			// this Yes.
			objDmDownloadTray.Enabled.Locked = YesNoType.Yes;
			objDmDownloadTray.Name.Locked = YesNoType.Yes;
			objDmDownloadTray.Path.Locked = YesNoType.Yes;
			objDmDownloadTray.Ownership.Locked = YesNoType.Yes;
			objDmDownloadTray.AutoDownload.Locked = YesNoType.Yes;
			objDmDownloadTray.FormatConversion.Locked = YesNoType.Yes;
			objDmDownloadTray.AutoSendViaEmail.Locked = YesNoType.Yes;
			objDmDownloadTray.AutoSendViaEmailAlt.Locked = YesNoType.Yes;
			objDmDownloadTray.AutoSendViaFTP.Locked = YesNoType.Yes;
			objDmDownloadTray.AutoSendViaFTPAlt.Locked = YesNoType.Yes;
			objDmDownloadTray.Backup.Locked = YesNoType.Yes;
			objDmDownloadTray.Cleaning.Locked = YesNoType.Yes;

			//-----------------------------------------------------------
			// 各項目に対しユーザ設定でロックを解除できるか確認し、
			// できる場合はロックの解除を行う。
			//-----------------------------------------------------------

			// 作者プロファイルの場合にアカウント関連の設定を無視する
			if (Profile == OptionBaseForm.ProfileType.AuthorGroup)
			{
				// For AuthorGroup the user and group strings of the primary and alternative mail
				// and FTP settings are blanked on objFolder itself. The change stays on the
				// caller's object after this method returns. The four send checks below then pass
				// empty strings to GetLockCondition instead of the stored values.
				objFolder.clsAutoMail.strUser = string.Empty;
				objFolder.clsAutoMail.strGroup = string.Empty;
				objFolder.clsAlternativeAutoMail.strUser = string.Empty;
				objFolder.clsAlternativeAutoMail.strGroup = string.Empty;
				objFolder.clsAutoFTP.strUser = string.Empty;
				objFolder.clsAutoFTP.strGroup = string.Empty;
				objFolder.clsAlternativeAutoFTP.strUser = string.Empty;
				objFolder.clsAlternativeAutoFTP.strGroup = string.Empty;
			}

			OptionBaseForm.LockCondition objLockCondition;
			// Each item follows the same two steps: pass its group string and user string to
			// GetLockCondition, and clear Locked only on None. For example, if the Path pair
			// yields None while the Name pair yields another condition, Path becomes editable and
			// Name stays locked.
			objLockCondition = this.GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.Enabled.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.Name.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.Path.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strOwnershipGroup, objFolder.strOwnershipUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.Ownership.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strAutoDownloadGroup, objFolder.strAutoDownloadUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.AutoDownload.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.FormatConversion.Locked = YesNoType.No;
			}
			// These four send checks read strGroup and strUser from the sub-objects rather than
			// from flat fields on objFolder. For AuthorGroup they were blanked above, so for that
			// profile the result depends only on what GetLockCondition returns for empty input.
			objLockCondition = this.GetLockCondition(objFolder.clsAutoMail.strGroup, objFolder.clsAutoMail.strUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.AutoSendViaEmail.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.clsAlternativeAutoMail.strGroup, objFolder.clsAlternativeAutoMail.strUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.AutoSendViaEmailAlt.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.clsAutoFTP.strGroup, objFolder.clsAutoFTP.strUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.AutoSendViaFTP.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.clsAlternativeAutoFTP.strGroup, objFolder.clsAlternativeAutoFTP.strUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.AutoSendViaFTPAlt.Locked = YesNoType.No;
			}
			// Backup reads the strBuckupGroup and strBuckupUser pair, which is how those fields
			// are spelled on CfgFdFolder.
			objLockCondition = this.GetLockCondition(objFolder.strBuckupGroup, objFolder.strBuckupUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.Backup.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strCleaningGroup, objFolder.strCleaningUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmDownloadTray.Cleaning.Locked = YesNoType.No;
			}
		}

		/// <summary>
		/// Transcriptionist Type のダウンロードトレイのロック状況を設定する。
		/// </summary>
		/// <param name="objTmDownloadTray"></param>
		/// <param name="objFolder"></param>
		private void SetTmDownloadTrayLockCondition(FdrPrpTmDownloadTrayClass objTmDownloadTray, OptionManagement.CfgFdFolder objFolder)
		{
			//-----------------------------------------------------------
			// すべてのコントロールのロックをグループ側の設定に基づく
			// 状態にする。
			//-----------------------------------------------------------
			objTmDownloadTray.Enabled.LockFixed = YesNoType.No;
			// The Tm tray has no Ownership, send or Cleaning items. Only these items have
			// LockFixed cleared here; Name is not in this list, but it is still locked and checked
			// below.
			objTmDownloadTray.Path.LockFixed = YesNoType.No;
			objTmDownloadTray.AutoDownload.LockFixed = YesNoType.No;
			objTmDownloadTray.FormatConversion.LockFixed = YesNoType.No;
			objTmDownloadTray.Notification.LockFixed = YesNoType.No;
			objTmDownloadTray.Backup.LockFixed = YesNoType.No;

			// All seven Tm items, Name included, start locked before the checks run.
			objTmDownloadTray.Enabled.Locked = YesNoType.Yes;
			objTmDownloadTray.Name.Locked = YesNoType.Yes;
			objTmDownloadTray.Path.Locked = YesNoType.Yes;
			objTmDownloadTray.AutoDownload.Locked = YesNoType.Yes;
			objTmDownloadTray.FormatConversion.Locked = YesNoType.Yes;
			objTmDownloadTray.Notification.Locked = YesNoType.Yes;
			objTmDownloadTray.Backup.Locked = YesNoType.Yes;


			//-----------------------------------------------------------
			// 各項目に対しユーザ設定でロックを解除できるか確認し、
			// できる場合はロックの解除を行う。
			//-----------------------------------------------------------

			OptionBaseForm.LockCondition objLockCondition;
			// Unlike the Dm method, this one blanks nothing on objFolder for any profile, so every
			// pair reaches GetLockCondition exactly as stored.
			objLockCondition = this.GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmDownloadTray.Enabled.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmDownloadTray.Name.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmDownloadTray.Path.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strAutoDownloadGroup, objFolder.strAutoDownloadUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmDownloadTray.AutoDownload.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmDownloadTray.FormatConversion.Locked = YesNoType.No;
			}
			// Notification reads the strNotifiacationGroup and strNotifiacationUser pair as
			// spelled on CfgFdFolder.
			objLockCondition = this.GetLockCondition(objFolder.strNotifiacationGroup, objFolder.strNotifiacationUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmDownloadTray.Notification.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strBuckupGroup, objFolder.strBuckupUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmDownloadTray.Backup.Locked = YesNoType.No;
			}
		}
		
		/// <summary>
		/// ダウンロードトレイのデータをハッシュテーブルに格納する。
		/// </summary>
		private void LoadDownloadTrayData(OptionManagement.CfgFdFolder objFolder)
		{
			// Only the Account and AuthorGroup profiles get a Dm tray, and the Transcriptionist
			// profiles are handled by the second block. A profile outside both sets adds nothing
			// to _hstProperties.
			if (this.Profile == OptionBaseForm.ProfileType.Account || this.Profile == OptionBaseForm.ProfileType.AuthorGroup)
			{
				FdrPrpDmDownloadTrayClass objFdrPrpDmDownloadTray = null;
				if (this.Profile == OptionBaseForm.ProfileType.AuthorGroup)
				{
					// AuthorGroup uses the group variant. Casting it to IFdrPrpGroupApplyMembers
					// lets ApplyMembers be filled from uiApplytothemembers; only the group branch
					// sets this value.
					objFdrPrpDmDownloadTray = new FdrPrpGroupDmDownloadTrayClass();
					IFdrPrpGroupApplyMembers applyMembers = (IFdrPrpGroupApplyMembers)objFdrPrpDmDownloadTray;
					applyMembers.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
				}
				else if (this.Profile == OptionBaseForm.ProfileType.Account)
				{
					objFdrPrpDmDownloadTray = new FdrPrpUserDmDownloadTrayClass();
				}
				else
				{
					objFdrPrpDmDownloadTray = new FdrPrpUserDmDownloadTrayClass();
				}

				// uiType is copied onto the Dm tray, and the same value is the key under which the
				// tray is stored at the end.
				objFdrPrpDmDownloadTray.uiType = objFolder.uiType;
				objFdrPrpDmDownloadTray.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
				// The display name is not read from objFolder. The code casts uiType to
				// FolderType, uses it as the key into htbTreeViewStrings and casts the entry to
				// string.
				objFdrPrpDmDownloadTray.Name.Name = (string)htbTreeViewStrings[(FolderType)objFolder.uiType];
				if (this.Profile == OptionBaseForm.ProfileType.AuthorGroup)
				{
					// blnAuthorType is true only for AuthorGroup, which is also the only Dm
					// profile that skips the mail and FTP setup below.
					objFdrPrpDmDownloadTray.blnAuthorType = true;
				}
				else
				{
					objFdrPrpDmDownloadTray.blnAuthorType = false;
				}
				objFdrPrpDmDownloadTray.Path.Path = objFolder.strPath;
				// The Path item gets the Fd keep data object. Format conversion, cleaning and the
				// tray itself get the Dl one, so those share a single instance.
				objFdrPrpDmDownloadTray.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
				objFdrPrpDmDownloadTray.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
				objFdrPrpDmDownloadTray.AutoDownload.Enabled = (YesNoType)objFolder.uiAutoDownload;

				string strAudioFormat;
				string strAudioAttribute;
				// ConvAudioFormat turns the one stored audio format code into two strings, a
				// format and an attribute, which are then set separately on FormatConversion.
				FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat, out strAudioFormat, out strAudioAttribute);

				objFdrPrpDmDownloadTray.FormatConversion.Format = strAudioFormat;
				objFdrPrpDmDownloadTray.FormatConversion.Attribute = strAudioAttribute;
				objFdrPrpDmDownloadTray.FormatConversion.Enabled = (YesNoType)objFolder.uiFormatConversion;
				objFdrPrpDmDownloadTray.FormatConversion.OriginalDeletion = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
				objFdrPrpDmDownloadTray.FormatConversion.VelvodorKeepDataOpt = this._objVelvodorDataKeepDl;
				objFdrPrpDmDownloadTray.FormatConversion.CacheOptionManager = CacheOptMgr;
				// Mail and FTP send values are loaded only for Account. For AuthorGroup these
				// items keep whatever the tray class gives them by default, no change handlers are
				// attached, and their lock checks later run on blanked strings.
				if (this.Profile != OptionBaseForm.ProfileType.AuthorGroup)
				{
					objFdrPrpDmDownloadTray.AutoSendViaEmail.Body = objFolder.clsAutoMail.strMailBody;
					// Stored TO, CC and BCC lists go through ConvertEmailDestinationFromSaveData
					// before assignment rather than being set directly.
					objFdrPrpDmDownloadTray.AutoSendViaEmail.BCC = ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrBccList);
					objFdrPrpDmDownloadTray.AutoSendViaEmail.CC = ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrCcList);
					objFdrPrpDmDownloadTray.AutoSendViaEmail.Enabled = (YesNoType)objFolder.clsAutoMail.uiEnable;

					CfgMfEmailProfile clsMfEmailProfile;
					// The stored mail profile number is resolved through the cached option
					// manager. Profile is set to the found profile's name only when the call
					// returns strOK; on any other return it is left as the item already had it.
					// The out variable is reused for the alternative lookup.
					OptionManagement.Return strReturn = ((OptionManagement.IOptionManager)CacheOptMgr).GetCfgMfEmailProfile(objFolder.clsAutoMail.uiMailProfile, out clsMfEmailProfile);
					if (strReturn == OptionManagement.Return.strOK)
					{
						objFdrPrpDmDownloadTray.AutoSendViaEmail.Profile = clsMfEmailProfile.strProfileName;
					}
					objFdrPrpDmDownloadTray.AutoSendViaEmail.Prompt = (YesNoType)objFolder.clsAutoMail.uiMailPrompt;
					objFdrPrpDmDownloadTray.AutoSendViaEmail.Subject = objFolder.clsAutoMail.strMailSubject;
					objFdrPrpDmDownloadTray.AutoSendViaEmail.TO = ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrToList);
					// The primary and alternative mail items subscribe the same
					// AutoSendViaEmail_ChangeCategoryRequested handler, and both FTP items below
					// share AutoSendViaFTP_ChangeCategoryRequested.
					objFdrPrpDmDownloadTray.AutoSendViaEmail.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaEmail_ChangeCategoryRequested);
					objFdrPrpDmDownloadTray.AutoSendViaEmail.CacheOptionManager = CacheOptMgr;

					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.Body = objFolder.clsAlternativeAutoMail.strMailBody;
					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.BCC = ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrBccList);
					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.CC = ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrCcList);
					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.Enabled = (YesNoType)objFolder.clsAlternativeAutoMail.uiEnable;
					strReturn = ((OptionManagement.IOptionManager)CacheOptMgr).GetCfgMfEmailProfile(objFolder.clsAlternativeAutoMail.uiMailProfile, out clsMfEmailProfile);
					if (strReturn == OptionManagement.Return.strOK)
					{
						objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.Profile = clsMfEmailProfile.strProfileName;
					}
					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.Prompt = (YesNoType)objFolder.clsAlternativeAutoMail.uiMailPrompt;
					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.Subject = objFolder.clsAlternativeAutoMail.strMailSubject;
					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.TO = ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrToList);
					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaEmail_ChangeCategoryRequested);
					objFdrPrpDmDownloadTray.AutoSendViaEmailAlt.CacheOptionManager = CacheOptMgr;

					objFdrPrpDmDownloadTray.AutoSendViaFTP.Enabled = (YesNoType)objFolder.clsAutoFTP.uiEnable;
					CfgMfFTPProfile clsMfFTPProfile;
					// For FTP the looked-up clsMfFTPProfile is only used as a gate. On strOK the
					// Profile text comes from GetCfgMfFTPProfileAryToStr applied to the folder's
					// whole clsAutoFTP setting, not from the returned profile object.
					strReturn = ((OptionManagement.IOptionManager)CacheOptMgr).GetCfgMfFTPProfile(objFolder.clsAutoFTP.uiFTPProfile, out clsMfFTPProfile);
					if (strReturn == OptionManagement.Return.strOK)
					{
						objFdrPrpDmDownloadTray.AutoSendViaFTP.Profile = GetCfgMfFTPProfileAryToStr(objFolder.clsAutoFTP);
					}
					objFdrPrpDmDownloadTray.AutoSendViaFTP.Prompt = (YesNoType)objFolder.clsAutoFTP.uiFTPPrompt;
					objFdrPrpDmDownloadTray.AutoSendViaFTP.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaFTP_ChangeCategoryRequested);
					objFdrPrpDmDownloadTray.AutoSendViaFTP.CacheOptionManager = CacheOptMgr;

					objFdrPrpDmDownloadTray.AutoSendViaFTPAlt.Enabled = (YesNoType)objFolder.clsAlternativeAutoFTP.uiEnable;
					// Same gate for the alternative FTP setting: the lookup uses its own
					// uiFTPProfile, and on strOK the text is built from clsAlternativeAutoFTP.
					strReturn = ((OptionManagement.IOptionManager)CacheOptMgr).GetCfgMfFTPProfile(objFolder.clsAlternativeAutoFTP.uiFTPProfile, out clsMfFTPProfile);
					if (strReturn == OptionManagement.Return.strOK)
					{
						objFdrPrpDmDownloadTray.AutoSendViaFTPAlt.Profile = GetCfgMfFTPProfileAryToStr(objFolder.clsAlternativeAutoFTP);
					}
					objFdrPrpDmDownloadTray.AutoSendViaFTPAlt.Prompt = (YesNoType)objFolder.clsAlternativeAutoFTP.uiFTPPrompt;
					objFdrPrpDmDownloadTray.AutoSendViaFTPAlt.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaFTP_ChangeCategoryRequested);
					objFdrPrpDmDownloadTray.AutoSendViaFTPAlt.CacheOptionManager = CacheOptMgr;
				}
				objFdrPrpDmDownloadTray.Backup.Enabled = (YesNoType)objFolder.uiBuckup;
				objFdrPrpDmDownloadTray.Cleaning.Enabled = (YesNoType)objFolder.uiCleaning;
				// Cleaning option and unit are stored as codes and are converted by FDComClass
				// helpers, as the audio format was.
				objFdrPrpDmDownloadTray.Cleaning.Option = FDComClass.ConvCleaningOption(objFolder.uiCleaningOption);
				// Convert.ToInt32 throws OverflowException if the stored period lies outside the
				// int range.
				objFdrPrpDmDownloadTray.Cleaning.Period = Convert.ToInt32(objFolder.uiCleaningPeriod);
				objFdrPrpDmDownloadTray.Cleaning.Unit = FDComClass.ConvUnit(objFolder.uiCleaningUnit);
				objFdrPrpDmDownloadTray.Cleaning.CacheOptionManager = CacheOptMgr;
				objFdrPrpDmDownloadTray.Cleaning.VelvodorKeepDataOpt = this._objVelvodorDataKeepDl;


				// Locks are applied after every value is filled and before the tray is stored. For
				// AuthorGroup this call also blanks the mail and FTP user and group strings on
				// objFolder.
				SetDmDownloadTrayLockCondition(objFdrPrpDmDownloadTray, objFolder);
				objFdrPrpDmDownloadTray.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
				// _hstProperties is keyed by uiType and filled with Add rather than an indexer, so
				// each folder type is meant to be loaded once per table. The stored object is the
				// same instance the lock method just changed.
				this._hstProperties.Add(objFolder.uiType, objFdrPrpDmDownloadTray);
			}

			// This block does not overlap the Dm block, because the two profile sets are disjoint,
			// so one call adds at most one tray.
			if (this.Profile == OptionBaseForm.ProfileType.Transcriptionist || this.Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
			{
				FdrPrpTmDownloadTrayClass objFdrPrpTmDownloadTray = null;
				if (this.Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
				{
					// TranscriptionistGroup gets the group Tm variant, and ApplyMembers is filled
					// through the same interface cast as on the Dm side.
					objFdrPrpTmDownloadTray = new FdrPrpGroupTmDownloadTrayClass();
					IFdrPrpGroupApplyMembers applyMembers = (IFdrPrpGroupApplyMembers)objFdrPrpTmDownloadTray;
					applyMembers.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
				}
				else if (this.Profile == OptionBaseForm.ProfileType.Transcriptionist)
				{
					objFdrPrpTmDownloadTray = new FdrPrpUserTmDownloadTrayClass();
				}
				else
				{
					objFdrPrpTmDownloadTray = new FdrPrpUserTmDownloadTrayClass();
				}

				// The Tm tray sets no uiType, blnAuthorType, Ownership, send or cleaning values,
				// and it adds Notification instead.
				objFdrPrpTmDownloadTray.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
				objFdrPrpTmDownloadTray.Name.Name = (string)htbTreeViewStrings[(FolderType)objFolder.uiType];
				objFdrPrpTmDownloadTray.Path.Path = objFolder.strPath;
				objFdrPrpTmDownloadTray.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
				objFdrPrpTmDownloadTray.AutoDownload.Enabled = (YesNoType)objFolder.uiAutoDownload;

				string strAudioFormat;
				string strAudioAttribute;
				FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat, out strAudioFormat, out strAudioAttribute);

				objFdrPrpTmDownloadTray.FormatConversion.Format = strAudioFormat;
				objFdrPrpTmDownloadTray.FormatConversion.Attribute = strAudioAttribute;
				objFdrPrpTmDownloadTray.FormatConversion.Enabled = (YesNoType)objFolder.uiFormatConversion;
				objFdrPrpTmDownloadTray.FormatConversion.OriginalDeletion = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
				// Format conversion gets the same Dl keep data object and cache option manager
				// that the tray itself receives below.
				objFdrPrpTmDownloadTray.FormatConversion.VelvodorKeepDataOpt = this._objVelvodorDataKeepDl;
				objFdrPrpTmDownloadTray.FormatConversion.CacheOptionManager = CacheOptMgr;

				// Notification is taken from uiNotifiacation as spelled on CfgFdFolder, and Backup
				// from uiBuckup.
				objFdrPrpTmDownloadTray.Notification.Enabled = (YesNoType)objFolder.uiNotifiacation;
				objFdrPrpTmDownloadTray.Backup.Enabled = (YesNoType)objFolder.uiBuckup;

				// As on the Dm side, locks are set after the values and before storing, but the Tm
				// lock method changes nothing on objFolder.
				SetTmDownloadTrayLockCondition(objFdrPrpTmDownloadTray, objFolder);
				objFdrPrpTmDownloadTray.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
				// Stored under uiType with Add, the same keying the Dm branch uses.
				this._hstProperties.Add(objFolder.uiType, objFdrPrpTmDownloadTray);
			}

		}

		/// <summary>
		/// AccountタイプのAtoGトレイのロック状況を設定する。
		/// </summary>
		/// <param name="objDmFolderAtoG">Account Typeの格納トレイ</param>
		/// <param name="objFolder">設定ファイル</param>
		private void SetDmFodlerAtoGLockCondition(FdrPrpDmFolderAtoGClass objDmFolderAtoG, OptionManagement.CfgFdFolder objFolder)
		{
			//-----------------------------------------------------------
			// すべてのコントロールのロックをグループ側の設定に基づく
			// 状態にする。
			//-----------------------------------------------------------
			objDmFolderAtoG.Enabled.LockFixed = YesNoType.No;
			// The AtoG Dm tray has the download tray's items plus Encryption and Password, and
			// these two take part in the same reset and unlock steps.
			objDmFolderAtoG.Name.LockFixed = YesNoType.No;
			objDmFolderAtoG.Path.LockFixed = YesNoType.No;
			objDmFolderAtoG.Ownership.LockFixed = YesNoType.No;
			objDmFolderAtoG.Encryption.LockFixed = YesNoType.No;
			objDmFolderAtoG.Password.LockFixed = YesNoType.No;
			objDmFolderAtoG.AutoDownload.LockFixed = YesNoType.No;
			objDmFolderAtoG.FormatConversion.LockFixed = YesNoType.No;
			objDmFolderAtoG.AutoSendViaEmail.LockFixed = YesNoType.No;
			objDmFolderAtoG.AutoSendViaEmailAlt.LockFixed = YesNoType.No;
			objDmFolderAtoG.AutoSendViaFTP.LockFixed = YesNoType.No;
			objDmFolderAtoG.AutoSendViaFTPAlt.LockFixed = YesNoType.No;
			objDmFolderAtoG.Backup.LockFixed = YesNoType.No;
			objDmFolderAtoG.Cleaning.LockFixed = YesNoType.No;

			// All fourteen items start locked, and only the checks below can clear Locked.
			objDmFolderAtoG.Enabled.Locked = YesNoType.Yes;
			objDmFolderAtoG.Name.Locked = YesNoType.Yes;
			objDmFolderAtoG.Path.Locked = YesNoType.Yes;
			objDmFolderAtoG.Ownership.Locked = YesNoType.Yes;
			objDmFolderAtoG.Encryption.Locked = YesNoType.Yes;
			objDmFolderAtoG.Password.Locked = YesNoType.Yes;
			objDmFolderAtoG.AutoDownload.Locked = YesNoType.Yes;
			objDmFolderAtoG.FormatConversion.Locked = YesNoType.Yes;
			objDmFolderAtoG.AutoSendViaEmail.Locked = YesNoType.Yes;
			objDmFolderAtoG.AutoSendViaEmailAlt.Locked = YesNoType.Yes;
			objDmFolderAtoG.AutoSendViaFTP.Locked = YesNoType.Yes;
			objDmFolderAtoG.AutoSendViaFTPAlt.Locked = YesNoType.Yes;
			objDmFolderAtoG.Backup.Locked = YesNoType.Yes;
			objDmFolderAtoG.Cleaning.Locked = YesNoType.Yes;


			//-----------------------------------------------------------
			// 各項目に対しユーザ設定でロックを解除できるか確認し、
			// できる場合はロックの解除を行う。
			//-----------------------------------------------------------

			// 作者プロファイルの場合にアカウント関連の設定を無視する
			if (Profile == OptionBaseForm.ProfileType.AuthorGroup)
			{
				// As in the Dm download tray, the mail and FTP user and group strings are blanked
				// on objFolder for AuthorGroup before their lock checks read them.
				objFolder.clsAutoMail.strUser = string.Empty;
				objFolder.clsAutoMail.strGroup = string.Empty;
				objFolder.clsAlternativeAutoMail.strUser = string.Empty;
				objFolder.clsAlternativeAutoMail.strGroup = string.Empty;
				objFolder.clsAutoFTP.strUser = string.Empty;
				objFolder.clsAutoFTP.strGroup = string.Empty;
				objFolder.clsAlternativeAutoFTP.strUser = string.Empty;
				objFolder.clsAlternativeAutoFTP.strGroup = string.Empty;
			}

			OptionBaseForm.LockCondition objLockCondition;
			objLockCondition = this.GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.Enabled.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.Name.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.Path.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strOwnershipGroup, objFolder.strOwnershipUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.Ownership.Locked = YesNoType.No;
			}
			// Encryption and Password use their own group and user pairs on objFolder and follow
			// the same rule: unlock only on None.
			objLockCondition = this.GetLockCondition(objFolder.strEncryptionGroup, objFolder.strEncryptionUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.Encryption.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.Password.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strAutoDownloadGroup, objFolder.strAutoDownloadUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.AutoDownload.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.FormatConversion.Locked = YesNoType.No;
			}
			// These send checks read the sub-object pairs, which are empty here for AuthorGroup.
			objLockCondition = this.GetLockCondition(objFolder.clsAutoMail.strGroup, objFolder.clsAutoMail.strUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.AutoSendViaEmail.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.clsAlternativeAutoMail.strGroup, objFolder.clsAlternativeAutoMail.strUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.AutoSendViaEmailAlt.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.clsAutoFTP.strGroup, objFolder.clsAutoFTP.strUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.AutoSendViaFTP.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.clsAlternativeAutoFTP.strGroup, objFolder.clsAlternativeAutoFTP.strUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.AutoSendViaFTPAlt.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strBuckupGroup, objFolder.strBuckupUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.Backup.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strCleaningGroup, objFolder.strCleaningUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objDmFolderAtoG.Cleaning.Locked = YesNoType.No;
			}
		}

		/// <summary>
		/// Transcriptionist Type のAtoGトレイのロック状況を設定する。
		/// </summary>
		/// <param name="objTmFolderAtoG">Transcriptionist Typeの格納トレイ</param>
		/// <param name="objFolder">設定ファイル</param>
		private void SetTmFodlerAtoGLockCondition(FdrPrpTmFolderAtoGClass objTmFolderAtoG, OptionManagement.CfgFdFolder objFolder)
		{
			//-----------------------------------------------------------
			// すべてのコントロールのロックをグループ側の設定に基づく
			// 状態にする。
			//-----------------------------------------------------------
			objTmFolderAtoG.Enabled.LockFixed = YesNoType.No;
			// The Tm AtoG tray has Password but no Encryption, send or Cleaning items. Ownership
			// is not reset in this list, although it is locked and checked below.
			objTmFolderAtoG.Name.LockFixed = YesNoType.No;
			objTmFolderAtoG.Path.LockFixed = YesNoType.No;
			objTmFolderAtoG.Password.LockFixed = YesNoType.No;
			objTmFolderAtoG.AutoDownload.LockFixed = YesNoType.No;
			objTmFolderAtoG.FormatConversion.LockFixed = YesNoType.No;
			objTmFolderAtoG.Notification.LockFixed = YesNoType.No;
			objTmFolderAtoG.Backup.LockFixed = YesNoType.No;

			// Ownership and Name are locked here together with the other items, so all of them
			// start locked before the checks.
			objTmFolderAtoG.Name.Locked = YesNoType.Yes;
			objTmFolderAtoG.Ownership.Locked = YesNoType.Yes;
			objTmFolderAtoG.Enabled.Locked = YesNoType.Yes;
			objTmFolderAtoG.Name.Locked = YesNoType.Yes;
			objTmFolderAtoG.Path.Locked = YesNoType.Yes;
			objTmFolderAtoG.Password.Locked = YesNoType.Yes;
			objTmFolderAtoG.AutoDownload.Locked = YesNoType.Yes;
			objTmFolderAtoG.FormatConversion.Locked = YesNoType.Yes;
			objTmFolderAtoG.Notification.Locked = YesNoType.Yes;
			objTmFolderAtoG.Backup.Locked = YesNoType.Yes;

			//-----------------------------------------------------------
			// 各項目に対しユーザ設定でロックを解除できるか確認し、
			// できる場合はロックの解除を行う。
			//-----------------------------------------------------------

			OptionBaseForm.LockCondition objLockCondition;
			// No profile-based blanking happens in this method, so every pair is passed as stored.
			objLockCondition = this.GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.Enabled.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.Name.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.Path.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.Password.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strAutoDownloadGroup, objFolder.strAutoDownloadUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.AutoDownload.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.FormatConversion.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strNotifiacationGroup, objFolder.strNotifiacationUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.Notification.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strBuckupGroup, objFolder.strBuckupUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.Backup.Locked = YesNoType.No;
			}
			// Name is checked again with the same pair, so it ends in the same state as after the
			// earlier check, and Ownership's check comes last.
			objLockCondition = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.Name.Locked = YesNoType.No;
			}
			objLockCondition = this.GetLockCondition(objFolder.strOwnershipGroup, objFolder.strOwnershipUser);
			if (objLockCondition == OptionBaseForm.LockCondition.None)
			{
				objTmFolderAtoG.Ownership.Locked = YesNoType.No;
			}
		}
	}
}
