/*
 * Turns one saved folder record (CfgFdFolder) into a property object for the folder settings
 * control. The concrete class is chosen from the control's Profile and, for outboxes, also from
 * the folder type. Each loader copies the record's values into the object's sub-settings and wires
 * in CacheOptMgr and the two VelvodorDataKeep fields. It then applies lock flags through a
 * matching Set...LockCondition helper and stores the object in _hstProperties, keyed by the
 * record's uiType. Folder access comes from _hstFolderAccess, and the inbox, outbox and finished
 * loaders take display names from htbTreeViewStrings and can force a folder on when email or FTP
 * profiles exist, writing that back into the record.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.DirectoryServices;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Net.Sockets;
using OptionManagement;
using OptionXML;
using System.Data.SqlClient;

namespace OptionDialog
{
    /// <summary>
    /// folder設定用ユーザコントロール
    /// </summary>
    public partial class FolderDesignSettingUC : SettingUC
    {
        /// <summary>
        /// FolderアドミニストレーターxmlDDマスタのデータを表示に使用するハッシュテーブルの作成
        /// </summary>
        /// <param name="objFolder"></param>
        private void LoadFolderAtoGData(CfgFdFolder objFolder)
        {

            // Out targets for FDComClass.ConvAudioFormat, shared by the author and
            // transcriptionist branches below.
            String econvfmt;
            String econvatr;
            //オーサの場合もしくはグループの場合
            if (this.Profile == OptionBaseForm.ProfileType.Author || this.Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                // Author gets the user class and AuthorGroup the group class; only the group class
                // is given the apply-to-members value, through the IFdrPrpGroupApplyMembers
                // interface.
                FdrPrpDmFolderAtoGClass objDmA = null;
                if (this.Profile == OptionBaseForm.ProfileType.Author)
                {
                    objDmA = new FdrPrpUserDmFolderAtoGClass();
                }
                else if (this.Profile == OptionBaseForm.ProfileType.AuthorGroup)
                {
                    objDmA = new FdrPrpGroupDmFolderAtoGClass();
                    IFdrPrpGroupApplyMembers objGm = (IFdrPrpGroupApplyMembers)objDmA;
                    objGm.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
                }
                else
                {
                    objDmA = new FdrPrpUserDmFolderAtoGClass();
                }
                objDmA.VelvodorDataKeepDl = _objVelvodorDataKeepFd;
                objDmA.uiType = objFolder.uiType;
                // Each stored uint is cast straight to YesNoType; the cast does no range check, so
                // any stored number passes through unchanged as an enum value.
                objDmA.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                objDmA.Name.Name = objFolder.strName;
                objDmA.Path.Path = objFolder.strPath;
                // Path receives the Fd keep-data object, while format conversion and cleaning
                // below receive the Dl one.
                objDmA.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
                // Folder types missing from _hstFolderAccess get access 0; Convert.ToUInt32 throws
                // if the stored value is negative or cannot be converted.
                if (_hstFolderAccess.ContainsKey(objFolder.uiType))
                {
                    objDmA.uiFolderAccess = System.Convert.ToUInt32(_hstFolderAccess[objFolder.uiType]);
                }
                else
                {
                    objDmA.uiFolderAccess = 0;
                }
                // Access 0 is the only value that sets FolderAccess true on Password and Cleaning;
                // any nonzero value, e.g. 1, sets both false.
                if (objDmA.uiFolderAccess == 0)
                {
                    objDmA.Password.FolderAccess = true;
                    objDmA.Cleaning.FolderAccess = true;

                }
                else
                {
                    objDmA.Password.FolderAccess = false;
                    objDmA.Cleaning.FolderAccess = false;
                }
                // The attribute check runs only when access is 0 and CheckPathIsUnc accepts the
                // path; otherwise the saved encryption and ownership values are used as stored.
                if (objDmA.uiFolderAccess == 0 && CheckPathIsUnc(objFolder.strPath))  //uiFolderAccess = 0 なら選択出来る。
                {
                    //フォルダのあるドライブの種名を取得する。
                    uint ret = CheckFolderAttr(objFolder.strPath);
                    // Return 0 keeps the saved values, and 1 to 4 replace both flags with fixed
                    // pairs, e.g. 3 gives Encryption No and Ownership Yes. Any other return
                    // assigns neither flag, leaving whatever the new object was constructed with.
                    switch (ret)
                    {
                        case (uint)0:
                            objDmA.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                            objDmA.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                            break;
                        case (uint)1:
                            objDmA.Encryption.Enabled = YesNoType.No;
                            objDmA.Ownership.Enabled = YesNoType.No;
                            break;
                        case (uint)2:
                            objDmA.Encryption.Enabled = YesNoType.Yes;
                            objDmA.Ownership.Enabled = YesNoType.No;
                            break;
                        case (uint)3:
                            objDmA.Encryption.Enabled = YesNoType.No;
                            objDmA.Ownership.Enabled = YesNoType.Yes;
                            break;
                        case (uint)4:
                            objDmA.Encryption.Enabled = YesNoType.Yes;
                            objDmA.Ownership.Enabled = YesNoType.Yes;
                            break;

                    }
                }
                else
                {
                    objDmA.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                    objDmA.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                }


                // Inside this branch Profile is Author or AuthorGroup, so the flag is true only
                // for the group form.
                if (this.Profile == OptionBaseForm.ProfileType.AuthorGroup)
                {
                    objDmA.blnAuthorType = true;
                }
                else
                {
                    objDmA.blnAuthorType = false;
                }
                objDmA.Password.Password = objFolder.strPassword;
                objDmA.AutoDownload.Enabled = (YesNoType)objFolder.uiAutoDownload;

                //フォーマット変換のチェック（moduleInfo.txtの情報で書き換える）
                FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat,
                    out econvfmt,
                    out econvatr);
                objDmA.FormatConversion.Format = econvfmt;
                objDmA.FormatConversion.Attribute = econvatr;
                objDmA.FormatConversion.Enabled = (YesNoType)objFolder.uiFormatConversion;
                objDmA.FormatConversion.OriginalDeletion = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
                // Format conversion gets the Dl keep-data object and the cache option manager so
                // it can look up options itself.
                objDmA.FormatConversion.VelvodorKeepDataOpt = _objVelvodorDataKeepDl;
                objDmA.FormatConversion.CacheOptionManager = this.CacheOptMgr;


                // Email and FTP auto-send are filled only for the Author profile; for AuthorGroup
                // these sub-settings keep their constructed values and get no event handlers.
                if (this.Profile != OptionBaseForm.ProfileType.AuthorGroup)
                {

                    // メール自動送信　情報設定
                    objDmA.AutoSendViaEmail.Body = objFolder.clsAutoMail.strMailBody;
                    // The saved BCC, CC and TO lists are converted through
                    // ConvertEmailDestinationFromSaveData rather than assigned directly.
                    objDmA.AutoSendViaEmail.BCC = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrBccList);
                    objDmA.AutoSendViaEmail.CC = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrCcList);
                    objDmA.AutoSendViaEmail.Enabled = (YesNoType)objFolder.clsAutoMail.uiEnable;
                    CfgMfEmailProfile objEmailProfile;
                    // The stored profile number is resolved through the cache option manager. When
                    // the lookup does not return Success, Profile is not assigned and keeps its
                    // constructed value, while the remaining mail fields are still copied.
                    Return ret = ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfile(objFolder.clsAutoMail.uiMailProfile, out objEmailProfile);
                    if (ret == Return.Success)
                    {
                        objDmA.AutoSendViaEmail.Profile = objEmailProfile.strProfileName;
                    }
                    objDmA.AutoSendViaEmail.Prompt = (YesNoType)objFolder.clsAutoMail.uiMailPrompt;
                    objDmA.AutoSendViaEmail.Subject = objFolder.clsAutoMail.strMailSubject;
                    objDmA.AutoSendViaEmail.TO = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrToList);
                    // メール自動送信　判定カテゴリ変更　ハンドラー関連付け
                    objDmA.AutoSendViaEmail.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaEmail_ChangeCategoryRequested);
                    objDmA.AutoSendViaEmail.CacheOptionManager = this.CacheOptMgr;


                    // メール自動送信　情報設定
                    objDmA.AutoSendViaEmailAlt.Body = objFolder.clsAlternativeAutoMail.strMailBody;
                    objDmA.AutoSendViaEmailAlt.BCC = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrBccList);
                    objDmA.AutoSendViaEmailAlt.CC = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrCcList);
                    objDmA.AutoSendViaEmailAlt.Enabled = (YesNoType)objFolder.clsAlternativeAutoMail.uiEnable;
                    // Reuses ret and objEmailProfile from the first lookup, but Profile is
                    // assigned only if this second lookup succeeds, so a failed lookup never
                    // copies the first profile's name.
                    ret = ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfile(objFolder.clsAlternativeAutoMail.uiMailProfile, out objEmailProfile);
                    if (ret == Return.Success)
                    {
                        objDmA.AutoSendViaEmailAlt.Profile = objEmailProfile.strProfileName;
                    }
                    objDmA.AutoSendViaEmailAlt.Prompt = (YesNoType)objFolder.clsAlternativeAutoMail.uiMailPrompt;
                    objDmA.AutoSendViaEmailAlt.Subject = objFolder.clsAlternativeAutoMail.strMailSubject;
                    objDmA.AutoSendViaEmailAlt.TO = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrToList);
                    // メール自動送信　判定カテゴリ変更　ハンドラー関連付け
                    objDmA.AutoSendViaEmailAlt.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaEmail_ChangeCategoryRequested);
                    objDmA.AutoSendViaEmailAlt.CacheOptionManager = this.CacheOptMgr;


                    //FTPの自動送信プロファイル情報設定
                    objDmA.AutoSendViaFTP.Enabled = (YesNoType)objFolder.clsAutoFTP.uiEnable;
                    CfgMfFTPProfile objFTPProfile;
                    // objFTPProfile only confirms that the lookup succeeded; the text shown as
                    // Profile is built from the whole clsAutoFTP record by
                    // GetCfgMfFTPProfileAryToStr.
                    ret = ((IOptionManager)CacheOptMgr).GetCfgMfFTPProfile(objFolder.clsAutoFTP.uiFTPProfile, out objFTPProfile);
                    if (ret == Return.Success)
                    {
                        objDmA.AutoSendViaFTP.Profile = this.GetCfgMfFTPProfileAryToStr(objFolder.clsAutoFTP);
                    }
                    objDmA.AutoSendViaFTP.Prompt = (YesNoType)objFolder.clsAutoFTP.uiFTPPrompt;
                    // FTP自動送信　判定カテゴリ変更　ハンドラー関連付け
                    objDmA.AutoSendViaFTP.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaFTP_ChangeCategoryRequested);
                    objDmA.AutoSendViaFTP.CacheOptionManager = this.CacheOptMgr;


                    //FTP代替送信プロファイル情報設定
                    objDmA.AutoSendViaFTPAlt.Enabled = (YesNoType)objFolder.clsAlternativeAutoFTP.uiEnable;
                    // Same pattern as the primary FTP entry, with the profile text built from
                    // clsAlternativeAutoFTP.
                    ret = ((IOptionManager)CacheOptMgr).GetCfgMfFTPProfile(objFolder.clsAlternativeAutoFTP.uiFTPProfile, out objFTPProfile);
                    if (ret == Return.Success)
                    {
                        objDmA.AutoSendViaFTPAlt.Profile = this.GetCfgMfFTPProfileAryToStr(objFolder.clsAlternativeAutoFTP);
                    }
                    objDmA.AutoSendViaFTPAlt.Prompt = (YesNoType)objFolder.clsAlternativeAutoFTP.uiFTPPrompt;
                    // FTP代替自動送信　判定カテゴリ変更　ハンドラー関連付け
                    objDmA.AutoSendViaFTPAlt.ChangeCategoryRequested += new CheckEventHandler(AutoSendViaFTP_ChangeCategoryRequested);
                    objDmA.AutoSendViaFTPAlt.CacheOptionManager = this.CacheOptMgr;
                }

                objDmA.Backup.Enabled = (YesNoType)objFolder.uiBuckup;
                objDmA.Cleaning.Enabled = (YesNoType)objFolder.uiCleaning;
                // Cleaning option and unit go through FDComClass converters, while the period is
                // converted numerically.
                objDmA.Cleaning.Option = FDComClass.ConvCleaningOption(objFolder.uiCleaningOption);
                // Convert.ToInt32 on a uint throws OverflowException for values above
                // Int32.MaxValue, e.g. 3000000000.
                objDmA.Cleaning.Period = System.Convert.ToInt32(objFolder.uiCleaningPeriod);
                objDmA.Cleaning.Unit = FDComClass.ConvUnit(objFolder.uiCleaningUnit);
                objDmA.Cleaning.CacheOptionManager = this.CacheOptMgr;
                objDmA.Cleaning.VelvodorKeepDataOpt = _objVelvodorDataKeepDl;
                // Lock flags are applied from the record once every value and handler is set.
                this.SetDmFodlerAtoGLockCondition(objDmA, objFolder);

                objDmA.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
                // Stored under the record's uiType only after the object is fully filled.
                _hstProperties.Add(objFolder.uiType, objDmA);

            }

            // A separate if rather than else-if, but Profile holds one value, so at most one
            // branch runs; for any other profile the method stores nothing.
            if (this.Profile == OptionBaseForm.ProfileType.Transcriptionist || this.Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
            {
                // Transcriptionist maps to the user class and TranscriptionistGroup to the group
                // class, with the same apply-to-members copy as the author branch.
                FdrPrpTmFolderAtoGClass objDmA = null;
                if (this.Profile == OptionBaseForm.ProfileType.Transcriptionist)
                {
                    objDmA = new FdrPrpTmUserFolderAtoGClass();
                }
                else if (this.Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
                {
                    objDmA = new FdrPrpTmGroupFolderAtoGClass();
                    IFdrPrpGroupApplyMembers objGm = (IFdrPrpGroupApplyMembers)objDmA;
                    objGm.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
                }
                else
                {
                    objDmA = new FdrPrpTmUserFolderAtoGClass();
                }
                objDmA.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                objDmA.Name.Name = objFolder.strName;
                objDmA.Path.Path = objFolder.strPath;
                objDmA.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
                // The transcriptionist classes take the folder type as uiFolderType, where the
                // author classes use uiType.
                objDmA.uiFolderType = objFolder.uiType;
                if (_hstFolderAccess.ContainsKey(objFolder.uiType))
                {
                    objDmA.uiFolderAccess = System.Convert.ToUInt32(_hstFolderAccess[objFolder.uiType]);
                }
                else
                {
                    objDmA.uiFolderAccess = 0;
                }
                // Unlike the author branch, only Password receives the FolderAccess flag; these
                // objects get no Cleaning setting here.
                if (objDmA.uiFolderAccess == 0)
                {
                    objDmA.Password.FolderAccess = true;
                }
                else
                {
                    objDmA.Password.FolderAccess = false;
                }
                // Same access-and-path gate and same return mapping as the author branch, e.g.
                // return 2 gives Encryption Yes and Ownership No.
                if (objDmA.uiFolderAccess == 0 && CheckPathIsUnc(objFolder.strPath))
                {
                    //フォルダのあるドライブの種類名を取得する。
                    uint ret = CheckFolderAttr(objFolder.strPath);
                    switch (ret)
                    {
                        case (uint)0:
                            objDmA.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                            objDmA.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                            break;
                        case (uint)1:
                            objDmA.Encryption.Enabled = YesNoType.No;
                            objDmA.Ownership.Enabled = YesNoType.No;
                            break;
                        case (uint)2:
                            objDmA.Encryption.Enabled = YesNoType.Yes;
                            objDmA.Ownership.Enabled = YesNoType.No;
                            break;
                        case (uint)3:
                            objDmA.Encryption.Enabled = YesNoType.No;
                            objDmA.Ownership.Enabled = YesNoType.Yes;
                            break;
                        case (uint)4:
                            objDmA.Encryption.Enabled = YesNoType.Yes;
                            objDmA.Ownership.Enabled = YesNoType.Yes;
                            break;
                    }
                }
                else
                {
                    objDmA.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                    objDmA.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                }
                objDmA.Password.Password = objFolder.strPassword;
                objDmA.AutoDownload.Enabled = (YesNoType)objFolder.uiAutoDownload;
                //フォーマット変換のチェック（moduleInfo.txtの情報で書き換える）
                FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat,
                    out econvfmt,
                    out econvatr);
                objDmA.FormatConversion.Format = econvfmt;
                objDmA.FormatConversion.Attribute = econvatr;
                objDmA.FormatConversion.Enabled = (YesNoType)objFolder.uiFormatConversion;
                objDmA.FormatConversion.OriginalDeletion = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
                objDmA.FormatConversion.VelvodorKeepDataOpt = _objVelvodorDataKeepDl;
                objDmA.FormatConversion.CacheOptionManager = this.CacheOptMgr;

                // Notification is set only for transcriptionist folders; the author branch fills
                // email, FTP and cleaning instead.
                objDmA.Notification.Enabled = (YesNoType)objFolder.uiNotifiacation;
                objDmA.Backup.Enabled = (YesNoType)objFolder.uiBuckup;
                // Lock flags are applied before the object is stored.
                this.SetTmFodlerAtoGLockCondition(objDmA, objFolder);
                objDmA.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
                _hstProperties.Add(objFolder.uiType, objDmA);

            }
        }

        /// <summary>
        /// Gives five settings LockFixed No, then marks six settings, Name included, as Locked.
        /// Each one is unlocked only when its group/user pair makes GetLockCondition return None.
        /// Name gets no LockFixed value here. Example: if the path group and user strings yield any
        /// condition other than None, Path stays Locked Yes.
        /// </summary>
        private void SetTmInboxLockCondition(FdrPrpTmInboxClass objInbox, CfgFdFolder objFolder)
        {
            //最終ロック状態
            objInbox.Enabled.LockFixed = YesNoType.No;
            objInbox.Path.LockFixed = YesNoType.No;
            objInbox.Password.LockFixed = YesNoType.No;
            objInbox.FormatConversion.LockFixed = YesNoType.No;
            objInbox.Notification.LockFixed = YesNoType.No;

            //ロック表示状態
            objInbox.Enabled.Locked = YesNoType.Yes;
            objInbox.Path.Locked = YesNoType.Yes;
            objInbox.Password.Locked = YesNoType.Yes;
            objInbox.FormatConversion.Locked = YesNoType.Yes;
            objInbox.Notification.Locked = YesNoType.Yes;
            objInbox.Name.Locked = YesNoType.Yes;

            //ロック状態決定
            OptionBaseForm.LockCondition lc = this.GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
            // Each check below is independent; a locked Enabled does not affect whether the other
            // settings unlock.
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Enabled.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Name.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Path.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Password.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.FormatConversion.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strNotifiacationGroup, objFolder.strNotifiacationUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Notification.Locked = YesNoType.No;
            }

        }
        /// <summary>
        /// Inbox sub folders set LockFixed No only on Name, Password and Notification. Path and
        /// FormatConversion also start locked, so five settings are locked in all, and each is
        /// unlocked only when its group/user pair gives None.
        /// </summary>
        private void SetTmInboxSubLockCondition(FdrPrpTmInboxSubClass objInbox, CfgFdFolder objFolder)
        {

            //最終ロック状態
            objInbox.Name.LockFixed = YesNoType.No;
            objInbox.Password.LockFixed = YesNoType.No;
            objInbox.Notification.LockFixed = YesNoType.No;

            //ロック表示状態
            objInbox.Name.Locked = YesNoType.Yes;
            objInbox.Password.Locked = YesNoType.Yes;
            objInbox.Notification.Locked = YesNoType.Yes;
            objInbox.Path.Locked = YesNoType.Yes;
            objInbox.FormatConversion.Locked = YesNoType.Yes;


            //ロック状態
            OptionBaseForm.LockCondition lc = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Name.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Password.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strNotifiacationGroup, objFolder.strNotifiacationUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Notification.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.Path.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strFormatConversionGroup, objFolder.strFormatConversionUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objInbox.FormatConversion.Locked = YesNoType.No;
            }
        }
        /// <summary>
        /// ユーザ・グループ・タスクインボックスサブのデータを表示に使用するハッシュテーブルの作成
        /// </summary>
        /// <param name="objFolder"></param>
        private void LoadInboxSubData(CfgFdFolder objFolder)
        {


            String econvfmt;
            String econvatr;
            // Built the same way for every profile, with no user/group choice, apply-to-members
            // value or folder-access lookup.
            FdrPrpTmInboxSubClass objInbox = new FdrPrpTmInboxSubClass();
            // Keeps the parent folder type from uiParent alongside the folder's own type.
            objInbox.uiCfgParentType = objFolder.uiParent;
            objInbox.uiFolderType = objFolder.uiType;
            // The name comes from the record's strName, unlike the inbox, outbox and finished
            // loaders, which take it from htbTreeViewStrings.
            objInbox.Name.Name = objFolder.strName;
            objInbox.Path.Path = objFolder.strPath;
            objInbox.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
            objInbox.Password.Password = objFolder.strPassword;
            //フォーマット変換のチェック（moduleInfo.txtの情報で書き換える）
            FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat,
                out econvfmt,
                out econvatr);
            // Format conversion here receives no keep-data object or cache option manager, unlike
            // the other loaders.
            objInbox.FormatConversion.Format = econvfmt;
            objInbox.FormatConversion.Attribute = econvatr;
            objInbox.FormatConversion.Enabled = (YesNoType)objFolder.uiFormatConversion;
            objInbox.FormatConversion.OriginalDeletion = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
            objInbox.Notification.Enabled = (YesNoType)objFolder.uiNotifiacation;
            this.SetTmInboxSubLockCondition(objInbox, objFolder);
            objInbox.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
            _hstProperties.Add(objFolder.uiType, objInbox);
            // Copies the control's current custom folder number into the entry.
            objInbox.uiCustomNumer = this._uiCustomFolderNumber;
        }
        /// <summary>
        /// ユーザ・グループ・タスクインボックスのデータを表示に使用するハッシュテーブルの作成
        /// </summary>
        /// <param name="objFolder"></param>
        private void LoadInboxData(CfgFdFolder objFolder)
        {

            // Only TranscriptionistGroup gets the group inbox class with apply-to-members;
            // Transcriptionist and any other profile get the user class.
            FdrPrpTmInboxClass objInbox = null;
            if (this.Profile == OptionBaseForm.ProfileType.Transcriptionist)
            {
                objInbox = new FdrPrpUserTmInboxClass();
            }
            else if (this.Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
            {
                objInbox = new FdrPrpGroupTmInboxClass();
                IFdrPrpGroupApplyMembers objGm = (IFdrPrpGroupApplyMembers)objInbox;
                objGm.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
            }
            else
            {
                objInbox = new FdrPrpUserTmInboxClass();
            }

            //メール、FTPの設定されている数を求める。
            int mfcnt = ((IOptionManager)this.CacheOptMgr).GetCfgMfEmailProfileCount();
            mfcnt += ((IOptionManager)this.CacheOptMgr).GetCfgMfFTPProfileCount();
            if (mfcnt > 0)
            {
                objInbox.Enabled.Enabled = YesNoType.Yes;
                objFolder.uiEnabled = (uint)YesNoType.Yes;
            }
            else
            {
                objInbox.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
            }
            // The display name comes from htbTreeViewStrings, keyed by the folder type cast to
            // FolderType, not from the saved strName; the (string) cast throws if the entry is not
            // a string.
            objInbox.Name.Name = (string)this.htbTreeViewStrings[(FolderType)objFolder.uiType];

            objInbox.Path.Path = objFolder.strPath;
            objInbox.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
            // Folder access is stored on the object but, unlike in LoadFolderAtoGData, is not
            // passed on to Password.FolderAccess.
            if (_hstFolderAccess.ContainsKey(objFolder.uiType))
            {
                objInbox.uiFolderAccess = System.Convert.ToUInt32(_hstFolderAccess[objFolder.uiType]);
            }
            else
            {
                objInbox.uiFolderAccess = 0;
            }
            objInbox.Password.Password = objFolder.strPassword;

            String econvfmt;
            String econvatr;
            //フォーマット変換のチェック（moduleInfo.txtの情報で書き換える）
            FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat,
                out econvfmt,
                out econvatr);
            objInbox.FormatConversion.Format = econvfmt;
            objInbox.FormatConversion.Attribute = econvatr;
            objInbox.FormatConversion.Enabled = (YesNoType)objFolder.uiFormatConversion;
            objInbox.FormatConversion.OriginalDeletion = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
            objInbox.FormatConversion.VelvodorKeepDataOpt = _objVelvodorDataKeepDl;
            objInbox.FormatConversion.CacheOptionManager = this.CacheOptMgr;

            objInbox.Notification.Enabled = (YesNoType)objFolder.uiNotifiacation;
            // Locks are applied per setting by SetTmInboxLockCondition before the object is
            // stored.
            this.SetTmInboxLockCondition(objInbox, objFolder);

            objInbox.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
            _hstProperties.Add(objFolder.uiType, objInbox);

        }
        /// <summary>
        /// Overload for the plain outbox class: only Enabled gets LockFixed No. Enabled, Path and
        /// Name start locked, and each is unlocked only when its group/user pair gives None.
        /// </summary>
        private void SetOnboxLockCondition(FdrPrpOutboxClass objOutbox, CfgFdFolder objFolder)
        {
            //最終ロック状態
            objOutbox.Enabled.LockFixed = YesNoType.No;

            //ロック表示決定（インスタンス生成時の値が初期値）
            objOutbox.Enabled.Locked = YesNoType.Yes;
            objOutbox.Path.Locked = YesNoType.Yes;
            objOutbox.Name.Locked = YesNoType.Yes;

            //ロック状態
            OptionBaseForm.LockCondition lc = this.GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objOutbox.Enabled.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objOutbox.Path.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objOutbox.Name.Locked = YesNoType.No;
            }

        }

        /// <summary>
        /// The overload is chosen at compile time by the argument's declared type. LoadOutboxData
        /// calls it with a FdrPrpTMOutboxClass variable, and this version adds Password and
        /// Encryption to the settings that start locked and can be unlocked.
        /// </summary>
        private void SetOnboxLockCondition(FdrPrpTMOutboxClass objOutbox, CfgFdFolder objFolder)
        {
            //最終ロック状態
            objOutbox.Enabled.LockFixed = YesNoType.No;

            //ロック表示決定（インスタンス生成時の値が初期値）
            objOutbox.Enabled.Locked = YesNoType.Yes;
            objOutbox.Path.Locked = YesNoType.Yes;
            objOutbox.Name.Locked = YesNoType.Yes;
            objOutbox.Password.Locked = YesNoType.Yes;
            objOutbox.Encryption.Locked = YesNoType.Yes;

            //ロック状態
            OptionBaseForm.LockCondition lc = this.GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objOutbox.Enabled.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objOutbox.Path.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objOutbox.Name.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strEncryptionGroup, objFolder.strEncryptionUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objOutbox.Encryption.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strPasswordGroup, objFolder.strPasswordUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objOutbox.Password.Locked = YesNoType.No;
            }

        }

        /// <summary>
        /// ユーザ・グループ・タスク送信済みのデータを表示に使用するハッシュテーブルの作成
        /// </summary>
        /// <param name="objFolder"></param>
        private void LoadOutboxData(CfgFdFolder objFolder)
        {

            // AuthorGroup gets the group outbox and Author the user outbox. TranscriptionistGroup
            // and Transcriptionist get a TM outbox built with the folder type when uiType is 112,
            // 113, 122 or 123, and otherwise the plain group or user outbox. Group classes also
            // receive apply-to-members.
            FdrPrpOutboxClass objOutbox = null;
            if (this.Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                objOutbox = new FdrPrpGroupOutboxClass();
                IFdrPrpGroupApplyMembers objGm = (IFdrPrpGroupApplyMembers)objOutbox;
                objGm.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
            }
            else if (this.Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
            {
                if (objFolder.uiType == 122u ||
                    objFolder.uiType == 123u ||
                    objFolder.uiType == 112u ||
                    objFolder.uiType == 113u)
                {
                    objOutbox = new FdrPrpGroupTMOutboxClass(objFolder.uiType);
                    IFdrPrpGroupApplyMembers objGm = (IFdrPrpGroupApplyMembers)objOutbox;
                    objGm.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;

                }
                else
                {
                    objOutbox = new FdrPrpGroupOutboxClass();
                    IFdrPrpGroupApplyMembers objGm = (IFdrPrpGroupApplyMembers)objOutbox;
                    objGm.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
                }
            }
            else if (this.Profile == OptionBaseForm.ProfileType.Author)
            {
                objOutbox = new FdrPrpUserOutboxClass();

            }
            else if (this.Profile == OptionBaseForm.ProfileType.Transcriptionist)
            {
                if (objFolder.uiType == 122u ||
                    objFolder.uiType == 123u ||
                    objFolder.uiType == 112u ||
                    objFolder.uiType == 113u)
                {
                    objOutbox = new FdrPrpUserTMOutboxClass(objFolder.uiType);
                }
                else
                {
                    objOutbox = new FdrPrpUserOutboxClass();
                }
            }
            // Both totals are fetched for every outbox and then narrowed by folder type below.
            int mfcnt = ((IOptionManager)this.CacheOptMgr).GetCfgMfEmailProfileCount();   //すべてのメール数
            int ftpcnt = ((IOptionManager)this.CacheOptMgr).GetCfgMfFTPProfileCount();    //すべてのFTP数

            // Folder types 11, 111 and 121 count email plus FTP profiles, 12, 112 and 122 count
            // email only, 13, 113 and 123 count FTP only, and any other type counts 0. Example:
            // type 122 with 3 email and 5 FTP profiles gives 3.
            int mfftpcnt = 0;    // 対象フォルダの数
            if (objFolder.uiType == 11u ||
                objFolder.uiType == 111u ||
                objFolder.uiType == 121u)
            {
                mfftpcnt = mfcnt + ftpcnt;            //すべてのメール、FTP数

            }
            else if (objFolder.uiType == 12u ||
                         objFolder.uiType == 112u ||
                         objFolder.uiType == 122u)
            {
                mfftpcnt = mfcnt;
            }
            else if (objFolder.uiType == 13u ||
                        objFolder.uiType == 113u ||
                        objFolder.uiType == 123u)
            {
                mfftpcnt = ftpcnt;
            }

            // TM outboxes are filled and stored in this branch, which also carries encryption,
            // password and the Dl keep-data object.
            if (objOutbox is FdrPrpTMOutboxClass)
            {
                FdrPrpTMOutboxClass objOutbox2 = (FdrPrpTMOutboxClass)objOutbox;
                // A nonzero count forces Enabled Yes and a count of 0 keeps the saved value;
                // either way the result is written back into objFolder.uiEnabled.
                if (mfftpcnt == 0)
                {
                    objOutbox2.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                }
                else
                {
                    objOutbox2.Enabled.Enabled = YesNoType.Yes;
                }
                objFolder.uiEnabled = (uint)objOutbox2.Enabled.Enabled;
                objOutbox2.Name.Name = (string)this.htbTreeViewStrings[(FolderType)objFolder.uiType];
                objOutbox2.Path.Path = objFolder.strPath;
                objOutbox2.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                objOutbox2.Password.Password = objFolder.strPassword;
                objOutbox2.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
                // objOutbox2 has the TM declared type, so the FdrPrpTMOutboxClass overload of
                // SetOnboxLockCondition runs.
                this.SetOnboxLockCondition(objOutbox2, objFolder);
                _hstProperties.Add(objFolder.uiType, objOutbox2);
                objOutbox2.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
                // Returning here skips the plain-outbox code below, which would otherwise fill the
                // object again and add the same folder type to _hstProperties a second time.
                return;
            }

            //メール、FTPの設定されている数を求める。
            if (mfftpcnt == 0)
            {
                objOutbox.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
            }
            else
            {
                objOutbox.Enabled.Enabled = YesNoType.Yes;
            }
            // Writes the possibly forced value back to the record, e.g. a saved No with 3 matching
            // profiles becomes Yes in both the object and the record.
            objFolder.uiEnabled = (uint)objOutbox.Enabled.Enabled;
            objOutbox.Name.Name = (string)this.htbTreeViewStrings[(FolderType)objFolder.uiType];
            objOutbox.Path.Path = objFolder.strPath;
            objOutbox.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
            // objOutbox is declared as FdrPrpOutboxClass, so the plain overload runs and handles
            // only Enabled, Path and Name.
            this.SetOnboxLockCondition(objOutbox, objFolder);
            _hstProperties.Add(objFolder.uiType, objOutbox);

        }
        /// <summary>
        /// Enabled, Path and Cleaning get LockFixed No. Those three plus Name start locked, and
        /// each is unlocked only when its group/user pair makes GetLockCondition return None.
        /// </summary>
        private void SetFinishTrayLockCondition(FdrPrpFinishedClass objFinished, CfgFdFolder objFolder)
        {
            //最終ロック状態
            objFinished.Enabled.LockFixed = YesNoType.No;
            objFinished.Path.LockFixed = YesNoType.No;
            objFinished.Cleaning.LockFixed = YesNoType.No;

            //ロック表示決定（インスタンス生成時の値が初期値）
            objFinished.Enabled.Locked = YesNoType.Yes;
            objFinished.Path.Locked = YesNoType.Yes;
            objFinished.Cleaning.Locked = YesNoType.Yes;
            objFinished.Name.Locked = YesNoType.Yes;


            //ロック状態
            OptionBaseForm.LockCondition lc = this.GetLockCondition(objFolder.strEnabledGroup, objFolder.strEnabledUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objFinished.Enabled.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strPathGroup, objFolder.strPathUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objFinished.Path.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strCleaningGroup, objFolder.strCleaningUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objFinished.Cleaning.Locked = YesNoType.No;
            }
            lc = this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);
            if (lc == OptionBaseForm.LockCondition.None)
            {
                objFinished.Name.Locked = YesNoType.No;
            }


        }
        /// <summary>
        /// ユーザ・グループ・完了トレイのデータを表示に使用するハッシュテーブルの作成
        /// </summary>
        /// <param name="objFolder"></param>
        private void LoadFinishedData(CfgFdFolder objFolder)
        {

            FdrPrpFinishedClass objFinished = null;
            // Either group profile gets the group finished class with apply-to-members; every
            // other profile gets the user class.
            if (this.Profile == OptionBaseForm.ProfileType.AuthorGroup ||
                this.Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
            {
                objFinished = new FdrPrpGroupFinishedClass();
                IFdrPrpGroupApplyMembers objGm = (IFdrPrpGroupApplyMembers)objFinished;
                objGm.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
            }
            else
            {
                objFinished = new FdrPrpUserFinishedClass();

            }
            objFinished.uiType = objFolder.uiType;
            // Only folder types 14 and 114 are forced on when any email or FTP profile exists,
            // with the result written back to the record; e.g. type 114 with 1 email profile
            // becomes Yes. Other types keep the saved Enabled value and leave the record
            // unchanged.
            if (objFolder.uiType == 14u ||
                objFolder.uiType == 114u)
            {
                int mfcnt = ((IOptionManager)this.CacheOptMgr).GetCfgMfEmailProfileCount();
                mfcnt = mfcnt + ((IOptionManager)this.CacheOptMgr).GetCfgMfFTPProfileCount();
                if (mfcnt == 0)
                {
                    objFinished.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                }
                else
                {
                    objFinished.Enabled.Enabled = YesNoType.Yes;
                }
                objFolder.uiEnabled = (uint)objFinished.Enabled.Enabled;
            }
            else
            {
                objFinished.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
            }

            // The name comes from htbTreeViewStrings, as for inboxes and outboxes.
            objFinished.Name.Name = (string)this.htbTreeViewStrings[(FolderType)objFolder.uiType];

            objFinished.Path.Path = objFolder.strPath;
            objFinished.Path.VelvodorKeepDataFd = _objVelvodorDataKeepFd;
            objFinished.Cleaning.Enabled = (YesNoType)objFolder.uiCleaning;
            objFinished.Cleaning.Option = FDComClass.ConvCleaningOption(objFolder.uiCleaningOption);
            // The same uint-to-int conversion as in LoadFolderAtoGData, so a period above
            // Int32.MaxValue throws OverflowException.
            objFinished.Cleaning.Period = System.Convert.ToInt32(objFolder.uiCleaningPeriod);
            objFinished.Cleaning.Unit = FDComClass.ConvUnit(objFolder.uiCleaningUnit);
            objFinished.Cleaning.CacheOptionManager = this.CacheOptMgr;
            objFinished.Cleaning.VelvodorKeepDataOpt = _objVelvodorDataKeepDl;
            // Lock flags are applied before the object is stored under uiType.
            this.SetFinishTrayLockCondition(objFinished, objFolder);

            objFinished.VelvodorDataKeepDl = _objVelvodorDataKeepDl;
            _hstProperties.Add(objFolder.uiType, objFinished);



        }
    }
}
