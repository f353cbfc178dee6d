/*
 * Builds the property objects behind the folder design settings page from stored CfgFdFolder
 * records, with one method each for custom folders, their subfolders and the dictation tray. Each
 * folder method picks a property class by Profile and copies the stored values into it:
 * UserSettings and AuthorGroup get the Dm classes, Transcriptionist and TranscriptionistGroup get
 * the Tm classes. Along the way it turns uint codes into YesNoType values and display strings,
 * then registers the object in _hstProperties under the folder's uiType. That table is shared
 * state, because subfolder loading looks up its parent there by uiParent to inherit encryption and
 * ownership, so a parent must be loaded before its subfolders. Email and FTP profile ids are
 * resolved through the cached option manager, and for UNC paths a folder attribute check can
 * replace the stored encryption and ownership flags.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;
using GlossaryLibrary;
using OptionManagement;

namespace OptionDialog
{
    public partial class FolderDesignSettingUC : SettingUC
    {
        #region 既存フォルダ設定

        /// <summary>
        /// <para>要求仕様  ： 要件01 3.2,3.3 ユーザ／ワークグループ単位 フォルダ設定</para>
        /// <para>機能     ： サブフォルダ情報の読込み画面表示</para>
        /// <para>機能説明  ： 引数より、表示対象の情報一覧を保持し、画面を構築する。</para>
        /// <para>         ： UCを別プロシージャで用意し、作成する。</para>
        /// <para>         ： 予め、_csFoderMgrから読み込みしておき、この際にはキャッシュから読み込む。</para>
        /// </summary>
        /// <param name="objFolder"></param>
        private void LoadCustomSubFolderData(CfgFdFolder objFolder)
        {
            //添付編集、↓のstring型抽出の引数説明目的でString.Emptyを使用していたのを""に修正
            string strAudio = "";
            // Both locals are overwritten through ConvAudioFormat's out parameters before they are
            // read, so their starting values never reach a control.
            string strAttr = "";

            // This branch and the transcriptionist branch below are separate ifs with disjoint
            // conditions, so at most one runs. Any profile other than these four builds nothing
            // and adds nothing to _hstProperties.
            if (Profile == OptionBaseForm.ProfileType.UserSettings ||
                Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                //サブフォルダ
                FdrPrpDmCustomSubFolderClass objSubFolder =
                    new FdrPrpDmCustomSubFolderClass();
                // The stored uiParent is kept on the object and is also the key used further down
                // to find the parent's property object.
                objSubFolder.uiCfgParentType = objFolder.uiParent;
                objSubFolder.uiFolderType = objFolder.uiType;
                // The stored uiEnabled code is cast straight to YesNoType and written both to the
                // Enabled section and to blnEnabled. An enum cast does no range check, so an
                // unexpected code passes through as an undefined YesNoType value.
                objSubFolder.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                objSubFolder.blnEnabled = (YesNoType)objFolder.uiEnabled;

                // The lock condition is worked out from the record's group name and user name.
                OptionBaseForm.LockCondition objLockCondition =
                    this.GetLockCondition(objFolder.strNameGroup, objFolder.strNameUser);

                // Name starts locked and is unlocked only when the condition is None; every other
                // condition leaves the name read-only.
                objSubFolder.Name.Locked = YesNoType.Yes;
                if (objLockCondition == OptionBaseForm.LockCondition.None)
                {
                    objSubFolder.Name.Locked = YesNoType.No;
                }

                // LockFixed is always No at this point. Other lock state is applied later by
                // SetDmCustomSubFolderLockCondition.
                objSubFolder.Name.LockFixed = YesNoType.No;
                objSubFolder.Name.Name = objFolder.strName;
                // The path section also receives the shared _objVelvodorDataKeepFd object, the
                // same instance for every folder this class loads.
                objSubFolder.Path.Path = objFolder.strPath;
                //<4.0.0対応 ExtensionSetting/>
                objSubFolder.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
                //<4.0.0対応/>
                uint uiParentFolderCategory = objFolder.uiParent;
                // The parent's property is looked up in _hstProperties by uiParent. It is found
                // only if the parent was loaded and added earlier. If it is missing, the lookup
                // result is null and the subfolder falls back to its own stored flags below.
                FdrPrpBaseClass objParentProperty = (FdrPrpBaseClass)this._hstProperties[uiParentFolderCategory];

                //<26.0.0対応_20170602 暗号所有者権限_20170605 ---------->
                if (objParentProperty != null)
                {
                    // Encryption and ownership are copied from the parent when it is an A-to-G
                    // folder, a custom folder or another custom subfolder. A nested subfolder
                    // therefore takes whatever its immediate parent ended up with, and the three
                    // branches differ only in the cast needed to reach those members.
                    if (objParentProperty is FdrPrpDmFolderAtoGClass)
                    {
                        FdrPrpDmFolderAtoGClass objParentValue = (FdrPrpDmFolderAtoGClass)objParentProperty;
                        objSubFolder.Encryption.Enabled = objParentValue.Encryption.Enabled;
                        objSubFolder.Ownership.Enabled = objParentValue.Ownership.Enabled;
                    }
                    else if (objParentProperty is FdrPrpDmCustomFolderClass)
                    {
                        FdrPrpDmCustomFolderClass objParentValue = (FdrPrpDmCustomFolderClass)objParentProperty;
                        objSubFolder.Encryption.Enabled = objParentValue.Encryption.Enabled;
                        objSubFolder.Ownership.Enabled = objParentValue.Ownership.Enabled;
                    }
                    else if (objParentProperty is FdrPrpDmCustomSubFolderClass)
                    {
                        FdrPrpDmCustomSubFolderClass objParentValue = (FdrPrpDmCustomSubFolderClass)objParentProperty;
                        objSubFolder.Encryption.Enabled = objParentValue.Encryption.Enabled;
                        objSubFolder.Ownership.Enabled = objParentValue.Ownership.Enabled;
                    }
                    else
                    {
                        // A parent of any other property type passes nothing down, so the
                        // subfolder keeps its stored uiEncryption and uiOwnership codes.
                        objSubFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                        objSubFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                    }
                }
                else
                {
                    // With no parent object, the same fallback to the stored codes applies.
                    objSubFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                    objSubFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                }
                //<26.0.0対応_20170602 暗号所有者権限_20170605 <----------

                objSubFolder.Password.Password = objFolder.strPassword;
                // The stored audio format code is split into a format string and an attribute
                // string, which fill the two FormatConversion fields that follow.
                FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat,
                    out strAudio, out strAttr);

                objSubFolder.FormatConversion.Format = strAudio;
                objSubFolder.FormatConversion.Attribute = strAttr;
                // Enabled and OriginalDeletion are plain casts of the stored codes, with no
                // conversion table.
                objSubFolder.FormatConversion.Enabled
                    = (YesNoType)objFolder.uiFormatConversion;
                objSubFolder.FormatConversion.OriginalDeletion
                    = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
                // Auto-send by email and FTP is filled in only for UserSettings. An AuthorGroup
                // subfolder leaves all four auto-send sections as constructed and subscribes no
                // handlers to them.
                if (this.Profile != OptionBaseForm.ProfileType.AuthorGroup)
                {
                    objSubFolder.AutoSendViaEmail.Body
                        = objFolder.clsAutoMail.strMailBody;
                    // Each stored address list for BCC, CC and TO goes through
                    // ConvertEmailDestinationFromSaveData before it reaches the section.
                    objSubFolder.AutoSendViaEmail.BCC
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrBccList);
                    objSubFolder.AutoSendViaEmail.CC
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrCcList);
                    objSubFolder.AutoSendViaEmail.Enabled
                        = (YesNoType)objFolder.clsAutoMail.uiEnable;

                    // The stored uiMailProfile is an id that the cached option manager resolves to
                    // a profile record, and only that record's strProfileName is shown. If the
                    // lookup does not return Success, Profile is left as constructed and no error
                    // is raised.
                    CfgMfEmailProfile objMailProfile;
                    Return objRet =
                        ((IOptionManager)this.CacheOptMgr).GetCfgMfEmailProfile(objFolder.clsAutoMail.uiMailProfile,
                        out objMailProfile);
                    if (objRet == Return.Success)
                    {
                        // The name is copied only on Success, so objMailProfile is read only when
                        // the lookup has filled it.
                        objSubFolder.AutoSendViaEmail.Profile = objMailProfile.strProfileName;
                    }
                    objSubFolder.AutoSendViaEmail.Prompt
                        = (YesNoType)objFolder.clsAutoMail.uiMailPrompt;
                    objSubFolder.AutoSendViaEmail.Subject
                        = objFolder.clsAutoMail.strMailSubject;
                    objSubFolder.AutoSendViaEmail.TO
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrToList);

                    // The primary and the alternative email sections both report category change
                    // requests to the same AutoSendViaEmail_ChangeCategoryRequested handler.
                    objSubFolder.AutoSendViaEmail.ChangeCategoryRequested
                        += new CheckEventHandler(this.AutoSendViaEmail_ChangeCategoryRequested);

                    //<4.0.0対応 ExtensionSetting/>
                    objSubFolder.AutoSendViaEmail.CacheOptionManager = this.CacheOptMgr;
                    //<4.0.0対応/>

                    //代替
                    objSubFolder.AutoSendViaEmailAlt.Body
                        = objFolder.clsAlternativeAutoMail.strMailBody;
                    // The alternative email section follows the same steps as the primary one, but
                    // reads every value from clsAlternativeAutoMail.
                    objSubFolder.AutoSendViaEmailAlt.BCC
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrBccList);
                    objSubFolder.AutoSendViaEmailAlt.CC
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrCcList);
                    objSubFolder.AutoSendViaEmailAlt.Enabled
                        = (YesNoType)objFolder.clsAlternativeAutoMail.uiEnable;

                    // objRet and objMailProfile are reused here. The primary profile name has
                    // already been copied, so overwriting them loses nothing.
                    objRet =
                        ((IOptionManager)this.CacheOptMgr).GetCfgMfEmailProfile(objFolder.clsAlternativeAutoMail.uiMailProfile,
                        out objMailProfile);
                    if (objRet == Return.Success)
                    {
                        objSubFolder.AutoSendViaEmailAlt.Profile = objMailProfile.strProfileName;
                    }
                    objSubFolder.AutoSendViaEmailAlt.Prompt
                        = (YesNoType)objFolder.clsAlternativeAutoMail.uiMailPrompt;
                    objSubFolder.AutoSendViaEmailAlt.Subject
                        = objFolder.clsAlternativeAutoMail.strMailSubject;
                    objSubFolder.AutoSendViaEmailAlt.TO
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrToList);

                    objSubFolder.AutoSendViaEmailAlt.ChangeCategoryRequested +=
                    new CheckEventHandler(this.AutoSendViaEmail_ChangeCategoryRequested);

                    //<4.0.0対応 ExtensionSetting/>
                    objSubFolder.AutoSendViaEmailAlt.CacheOptionManager = this.CacheOptMgr;
                    //<4.0.0対応/>

                    // ACCESS編集 adding start
                    objSubFolder.AutoSendViaFTP.Enabled
                         = (YesNoType)objFolder.clsAutoFTP.uiEnable;

                    // The FTP lookup is used only as an existence check. On Success the shown
                    // Profile text comes from GetCfgMfFTPProfileAryToStr applied to the whole
                    // clsAutoFTP record, not from the fetched objFTPProfile.
                    CfgMfFTPProfile objFTPProfile;
                    objRet =
                        ((IOptionManager)this.CacheOptMgr).GetCfgMfFTPProfile(objFolder.clsAutoFTP.uiFTPProfile,
                        out objFTPProfile);
                    if (objRet == Return.Success)
                    {
                        objSubFolder.AutoSendViaFTP.Profile = this.GetCfgMfFTPProfileAryToStr(objFolder.clsAutoFTP);
                    }
                    objSubFolder.AutoSendViaFTP.Prompt
                        = (YesNoType)objFolder.clsAutoFTP.uiFTPPrompt;

                    // The primary and the alternative FTP sections share the
                    // AutoSendViaFTP_ChangeCategoryRequested handler.
                    objSubFolder.AutoSendViaFTP.ChangeCategoryRequested
                        += new CheckEventHandler(this.AutoSendViaFTP_ChangeCategoryRequested);

                    objSubFolder.AutoSendViaFTP.CacheOptionManager = this.CacheOptMgr;

                    //代替
                    objSubFolder.AutoSendViaFTPAlt.Enabled
                         = (YesNoType)objFolder.clsAlternativeAutoFTP.uiEnable;

                    // The alternative FTP section repeats the existence check, this time with
                    // clsAlternativeAutoFTP's profile id, and builds its text from that record.
                    objRet =
                        ((IOptionManager)this.CacheOptMgr).GetCfgMfFTPProfile(objFolder.clsAlternativeAutoFTP.uiFTPProfile,
                        out objFTPProfile);
                    if (objRet == Return.Success)
                    {
                        objSubFolder.AutoSendViaFTPAlt.Profile = this.GetCfgMfFTPProfileAryToStr(objFolder.clsAlternativeAutoFTP);
                    }
                    objSubFolder.AutoSendViaFTPAlt.Prompt
                        = (YesNoType)objFolder.clsAlternativeAutoFTP.uiFTPPrompt;

                    objSubFolder.AutoSendViaFTPAlt.ChangeCategoryRequested
                        += new CheckEventHandler(this.AutoSendViaFTP_ChangeCategoryRequested);

                    objSubFolder.AutoSendViaFTPAlt.CacheOptionManager = this.CacheOptMgr;
                    // ACCESS編集 adding end

                }
                // Backup and cleaning are set for every author-side profile, AuthorGroup included.
                // The cleaning option and unit codes go through FDComClass converters.
                objSubFolder.Backup.Enabled = (YesNoType)objFolder.uiBuckup;
                objSubFolder.Cleaning.Enabled = (YesNoType)objFolder.uiCleaning;
                objSubFolder.Cleaning.Option = FDComClass.ConvCleaningOption(objFolder.uiCleaningOption);
                // Convert.ToInt32 on the uint period throws OverflowException for stored values
                // above Int32.MaxValue.
                objSubFolder.Cleaning.Period = System.Convert.ToInt32(objFolder.uiCleaningPeriod);
                objSubFolder.Cleaning.Unit = FDComClass.ConvUnit(objFolder.uiCleaningUnit);

                // The same shared _objVelvodorDataKeepDl object is handed to every folder property
                // this class builds.
                objSubFolder.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
                // The lock helper runs after every value has been filled in. It receives both the
                // new object and the stored record, so whatever it sets is applied on top of the
                // values above.
                this.SetDmCustomSubFolderLockCondition(objSubFolder, objFolder);
                // Registering under uiType makes this subfolder a parent that later subfolder
                // loads can find through their uiParent.
                this._hstProperties.Add(objFolder.uiType, objSubFolder);
                // The object is tagged with the current value of _uiCustomFolderNumber.
                objSubFolder.uiCustomNumer = this._uiCustomFolderNumber;
            }

            // Transcriptionist profiles get the Tm subfolder class. It has no name lock, no
            // Enabled section, no auto-send and no cleaning here, but it does gain a Notification
            // section.
            if (Profile == OptionBaseForm.ProfileType.Transcriptionist ||
                Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
            {
                //サブフォルダ
                FdrPrpTmCustomSubFolderClass objSubFolder =
                    new FdrPrpTmCustomSubFolderClass();
                // uiParent is stored twice, as uiCfgParentType and as uiParentFolder.
                objSubFolder.uiCfgParentType = objFolder.uiParent;
                objSubFolder.uiParentFolder = objFolder.uiParent;
                objSubFolder.uiFolderType = objFolder.uiType;
                objSubFolder.Name.Name = objFolder.strName;
                //<3.20.0改修_20150105 > ---------->
                objSubFolder.blnEnabled = (YesNoType)objFolder.uiEnabled;
                //<3.20.0改修_20150105 > <----------
                objSubFolder.Path.Path = objFolder.strPath;
                //<4.0.0対応 ExtensionSetting/>
                objSubFolder.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
                //<4.0.0対応/>

                //改修 ---------->
                if (CheckPathIsUnc(objFolder.strPath))
                {
                    // For a UNC path the attribute status decides encryption and ownership. Status
                    // 1 turns both off, 2 turns on encryption only, 3 turns on ownership only and
                    // 4 turns on both.
                    uint uiStatus = CheckFolderAttr(objFolder.strPath);

                    switch(uiStatus)
                    {
                        // Status 0 hands the choice to the parent, using the same rules as the
                        // author branch but with the Tm classes. A Tm A-to-G folder, custom folder
                        // or custom subfolder parent passes its flags down, and anything else
                        // falls back to the stored codes.
                        case 0:
                            //親カテゴリの暗号所有者を引き継ぐ
                            uint uiParentFolderCategory = objFolder.uiParent;
                            // This lookup again relies on the parent having been added to
                            // _hstProperties before this subfolder is loaded.
                            FdrPrpBaseClass objParentProperty = (FdrPrpBaseClass)this._hstProperties[uiParentFolderCategory];
                            //<26.0.0対応_20170602 暗号所有者権限_20170605 ---------->
                            if (objParentProperty != null)
                            {
                                if (objParentProperty is FdrPrpTmFolderAtoGClass)
                                {
                                    FdrPrpTmFolderAtoGClass objParentValue = (FdrPrpTmFolderAtoGClass)objParentProperty;
                                    objSubFolder.Encryption.Enabled = objParentValue.Encryption.Enabled;
                                    objSubFolder.Ownership.Enabled = objParentValue.Ownership.Enabled;
                                }
                                else if (objParentProperty is FdrPrpTmCustomFolderClass)
                                {
                                    FdrPrpTmCustomFolderClass objParentValue = (FdrPrpTmCustomFolderClass)objParentProperty;
                                    objSubFolder.Encryption.Enabled = objParentValue.Encryption.Enabled;
                                    objSubFolder.Ownership.Enabled = objParentValue.Ownership.Enabled;
                                }
                                else if (objParentProperty is FdrPrpTmCustomSubFolderClass)
                                {
                                    FdrPrpTmCustomSubFolderClass objParentValue = (FdrPrpTmCustomSubFolderClass)objParentProperty;
                                    objSubFolder.Encryption.Enabled = objParentValue.Encryption.Enabled;
                                    objSubFolder.Ownership.Enabled = objParentValue.Ownership.Enabled;
                                }
                                else
                                {
                                    objSubFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                                    objSubFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                                }
                            }
                            else
                            {
                                // With no parent object registered, the stored codes are used.
                                objSubFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                                objSubFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                            }
                            //<26.0.0対応_20170602 暗号所有者権限_20170605 <----------
                            break;
                        case 1:
                            objSubFolder.Encryption.Enabled = YesNoType.No;
                            objSubFolder.Ownership.Enabled = YesNoType.No;
                            break;
                        case 2:
                            //<3.21.0改修_20150811 > ---------->
                            objSubFolder.Encryption.Enabled = YesNoType.Yes;
                            objSubFolder.Ownership.Enabled = YesNoType.No;
                            //<3.21.0改修_20150811 > <----------
                            break;
                        case 3:
                            objSubFolder.Encryption.Enabled = YesNoType.No;
                            objSubFolder.Ownership.Enabled = YesNoType.Yes;
                            break;
                        case 4:
                            objSubFolder.Encryption.Enabled = YesNoType.Yes;
                            objSubFolder.Ownership.Enabled = YesNoType.Yes;
                            break;
                        // Any other status leaves Encryption and Ownership as constructed and does
                        // not read the stored codes either.
                        default:
                            break;
                    }
                    //<26.0.0対応 暗号所有者権限 追加修正_20170531 ここまで>
                }
                else
                {
                //暗号化・所有者機能対応_20150105 ---------->
                    objSubFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                    // For a non-UNC path no attribute check is made, and the stored codes are cast
                    // directly.
                    objSubFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                //暗号化・所有者機能対応_20150105 <----------
                }
                //改修 <----------

                objSubFolder.Password.Password = objFolder.strPassword;
                // The audio format conversion is the same as in the author branch. Unlike custom
                // folders, the subfolder's FormatConversion gets no keep-data object or cache
                // manager.
                FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat,
                    out strAudio, out strAttr);
                objSubFolder.FormatConversion.Format = strAudio;

                objSubFolder.FormatConversion.Attribute = strAttr;
                objSubFolder.FormatConversion.Enabled
                    = (YesNoType)objFolder.uiFormatConversion;
                objSubFolder.FormatConversion.OriginalDeletion
                    = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;

                //<改修対応/>
                objSubFolder.Notification.Enabled = (YesNoType)objFolder.uiNotifiacation;
                // Notification and backup come from the stored codes. uiNotifiacation and uiBuckup
                // are the record's field names as they stand.
                objSubFolder.Backup.Enabled = (YesNoType)objFolder.uiBuckup;
                //<改修対応/>

                this.SetTmCustomSubFolderLockCondition(objSubFolder, objFolder);
                // Here the lock helper has already run before VelvodorDataKeepDl is assigned,
                // which is the reverse of the author branch's order.
                objSubFolder.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
                // Registration under uiType lets nested transcriptionist subfolders find this one
                // as their parent.
                this._hstProperties.Add(objFolder.uiType, objSubFolder);
                objSubFolder.uiCustomNumer = this._uiCustomFolderNumber;
            }
        }
        #endregion


        #region カスタムフォルダ設定

        /// <summary>
        /// <para>要求仕様  ： 要件01 3.2,3.3 ユーザ／ワークグループ単位 フォルダ設定</para>
        /// <para>機能     ： カスタムフォルダ情報の読込み画面表示</para>
        /// <para>機能説明  ： 引数より、表示対象の情報一覧を保持し、画面を構築する。</para>
        /// <para>         ： UCを別プロシージャで用意し、作成する。</para>
        /// <para>         ： 予め、_csFoderMgrから読み込みしておき、この際にはキャッシュから読み込む。</para>
        /// </summary>
        /// <param name="objFolder"></param>
        private void LoadCustomFolderData(CfgFdFolder objFolder)
        {
            // As in the subfolder loader, these locals receive ConvAudioFormat's out parameters.
            string strAudio = "";
            string strAttr = "";

            // Author-side custom folders are built here, and the concrete class depends on whether
            // the profile is a single user or a group.
            if (Profile == OptionBaseForm.ProfileType.UserSettings ||
                Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                //フォルダ


                FdrPrpDmCustomFolderClass objFdFolder = null;
                // UserSettings gets the user class. AuthorGroup gets the group class, and only
                // that one is given ApplyMembers from uiApplytothemembers through
                // IFdrPrpGroupApplyMembers.
                if (Profile == OptionBaseForm.ProfileType.UserSettings)
                {
                    objFdFolder = new FdrPrpUserDmCustomFolderClass();
                }
                else
                {
                    objFdFolder = new FdrPrpGroupDmCustomFolderClass();
                    IFdrPrpGroupApplyMembers objIFD =
                        (IFdrPrpGroupApplyMembers)objFdFolder;
                    objIFD.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
                }
                // uiType is written both to uiType and to uiFolderType. The transcriptionist
                // branch sets only uiFolderType.
                objFdFolder.uiType = objFolder.uiType;
                objFdFolder.uiCfgParentType = objFolder.uiParent;
                objFdFolder.uiFolderType = objFolder.uiType;
                objFdFolder.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                objFdFolder.Name.Name = objFolder.strName;
                objFdFolder.Path.Path = objFolder.strPath;
                //<4.0.0対応 ExtensionSetting/>
                objFdFolder.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
                //<4.0.0対応/>
				//<3.20.0改修> ---------->
                if (this._hstFolderAccess.ContainsKey(objFolder.uiType))
                {
                    // Folder access comes from _hstFolderAccess keyed by uiType, and a missing key
                    // counts as 0. Convert.ToUInt32 converts whatever value is stored, so an entry
                    // that cannot be converted throws.
                    objFdFolder.uiFolderAccess = Convert.ToUInt32(
                        this._hstFolderAccess[objFolder.uiType]);
                }
                else
                {
                    objFdFolder.uiFolderAccess = 0;
                }

                // Access 0 turns on FolderAccess in both the Password and the Cleaning sections,
                // and any non-zero access turns both off. For example, a stored access of 2 gives
                // false to both.
                if (objFdFolder.uiFolderAccess == 0)
                {
                    //---------- Ver1.4.0 修正 ---------->
                    objFdFolder.Password.FolderAccess = true;
                    objFdFolder.Cleaning.FolderAccess = true;
                }
                else
                {
                    objFdFolder.Password.FolderAccess = false;
                    objFdFolder.Cleaning.FolderAccess = false;
                    //---------- Ver1.4.0 修正 <----------
                }

                //改修 ---------->
                if (objFdFolder.uiFolderAccess == 0 && CheckPathIsUnc(objFolder.strPath))
                {
                    // The UNC attribute check runs only when access is 0 and the path is UNC. Any
                    // non-zero access or a non-UNC path uses the stored codes in the else branch.
                    uint uiStatus = CheckFolderAttr(objFolder.strPath);

                    switch (uiStatus)
                    {
                        // Status 0 keeps the folder's own stored codes here instead of looking at
                        // a parent, which differs from the subfolder loader. Statuses 1 to 4 map
                        // exactly as they do there.
                        case 0:
                            objFdFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                            objFdFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                            break;
                        case 1:
                            objFdFolder.Encryption.Enabled = YesNoType.No;
                            objFdFolder.Ownership.Enabled = YesNoType.No;
                            break;
                        case 2:
                            //<3.21.0改修_20150811 > ---------->
                            objFdFolder.Encryption.Enabled = YesNoType.Yes;
                            objFdFolder.Ownership.Enabled = YesNoType.No;
                            //<3.21.0改修_20150811 > <----------
                            break;
                        case 3:
                            objFdFolder.Encryption.Enabled = YesNoType.No;
                            objFdFolder.Ownership.Enabled = YesNoType.Yes;
                            break;
                        case 4:
                            objFdFolder.Encryption.Enabled = YesNoType.Yes;
                            objFdFolder.Ownership.Enabled = YesNoType.Yes;
                            break;
                        // An unlisted status leaves both flags as constructed.
                        default:
                            break;
                    }
                    //<26.0.0対応 暗号所有者権限 追加修正_20170531 ここまで>
                }
                else
                {
                    objFdFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                    objFdFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                }
                //改修 <----------

                if(Profile == OptionBaseForm.ProfileType.AuthorGroup )
                {
                    // blnAuthorType is true only for AuthorGroup, and UserSettings folders get
                    // false.
                    objFdFolder.blnAuthorType = true;
                }
                else
                {
                    objFdFolder.blnAuthorType = false;
                }

                //<3.20.0改修> <----------
                objFdFolder.Password.Password = objFolder.strPassword;

                // Besides the converted format, the custom folder's FormatConversion also receives
                // the shared keep-data object and the cache manager.
                FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat,
                    out strAudio, out strAttr);
                objFdFolder.FormatConversion.Format = strAudio;
                objFdFolder.FormatConversion.Attribute = strAttr;
                objFdFolder.FormatConversion.Enabled
                    = (YesNoType)objFolder.uiFormatConversion;
                objFdFolder.FormatConversion.OriginalDeletion
                    = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
                objFdFolder.FormatConversion.VelvodorKeepDataOpt
                    = this._objVelvodorDataKeepDl;
                objFdFolder.FormatConversion.CacheOptionManager
                    = this.CacheOptMgr;

                // As with subfolders, auto-send sections are filled only for UserSettings and stay
                // untouched for AuthorGroup.
                if (this.Profile != OptionBaseForm.ProfileType.AuthorGroup)
                {
                    objFdFolder.AutoSendViaEmail.Body
                        = objFolder.clsAutoMail.strMailBody;
                    objFdFolder.AutoSendViaEmail.BCC
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrBccList);
                    objFdFolder.AutoSendViaEmail.CC
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrCcList);
                    objFdFolder.AutoSendViaEmail.Enabled
                        = (YesNoType)objFolder.clsAutoMail.uiEnable;

                    CfgMfEmailProfile objMailProfile;
                    // The profile id is resolved through the cache, and the name is shown only
                    // when the result is Success.
                    Return objRet =
                        ((IOptionManager)this.CacheOptMgr).GetCfgMfEmailProfile(objFolder.clsAutoMail.uiMailProfile,
                        out objMailProfile);
                    if (objRet == Return.Success)
                    {
                        objFdFolder.AutoSendViaEmail.Profile = objMailProfile.strProfileName;
                    }
                    objFdFolder.AutoSendViaEmail.Prompt
                        = (YesNoType)objFolder.clsAutoMail.uiMailPrompt;
                    objFdFolder.AutoSendViaEmail.Subject
                        = objFolder.clsAutoMail.strMailSubject;

                    objFdFolder.AutoSendViaEmail.ChangeCategoryRequested
                        += new CheckEventHandler(this.AutoSendViaEmail_ChangeCategoryRequested);

                    //<4.0.0対応 ExtensionSetting/>
                    objFdFolder.AutoSendViaEmail.CacheOptionManager = this.CacheOptMgr;
                    //<4.0.0対応/>

                    //代替
                    objFdFolder.AutoSendViaEmailAlt.Body
                        = objFolder.clsAlternativeAutoMail.strMailBody;
                    // Ver1.0.0 プロトコル入力の不具合_20120405 -------
                    objFdFolder.AutoSendViaEmail.TO
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAutoMail.arrToList);
                    // The primary section's TO list is filled just above, inside the alternative
                    // block, from clsAutoMail. The alternative TO list is filled further down from
                    // clsAlternativeAutoMail.
                    objFdFolder.AutoSendViaEmailAlt.CC
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrCcList);
                    objFdFolder.AutoSendViaEmailAlt.BCC
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrBccList);
                    // Ver1.0.0 プロトコル入力の不具合_20120405 -------
                    objFdFolder.AutoSendViaEmailAlt.Enabled
                        = (YesNoType)objFolder.clsAlternativeAutoMail.uiEnable;

                    // The lookup result variables are reused for the alternative profile. A failed
                    // lookup leaves AutoSendViaEmailAlt.Profile as constructed.
                    objRet =
                        ((IOptionManager)this.CacheOptMgr).GetCfgMfEmailProfile(objFolder.clsAlternativeAutoMail.uiMailProfile,
                        out objMailProfile);
                    if (objRet == Return.Success)
                    {
                        objFdFolder.AutoSendViaEmailAlt.Profile = objMailProfile.strProfileName;
                    }
                    objFdFolder.AutoSendViaEmailAlt.Prompt
                        = (YesNoType)objFolder.clsAlternativeAutoMail.uiMailPrompt;
                    objFdFolder.AutoSendViaEmailAlt.Subject
                        = objFolder.clsAlternativeAutoMail.strMailSubject;
                    objFdFolder.AutoSendViaEmailAlt.TO
                        = this.ConvertEmailDestinationFromSaveData(objFolder.clsAlternativeAutoMail.arrToList);

                    objFdFolder.AutoSendViaEmailAlt.ChangeCategoryRequested +=
                    new CheckEventHandler(this.AutoSendViaEmail_ChangeCategoryRequested);

                    //<4.0.0対応 ExtensionSetting/>
                    objFdFolder.AutoSendViaEmailAlt.CacheOptionManager = this.CacheOptMgr;
                    //<4.0.0対応/>

                    // ACCESS編集 adding start
                    objFdFolder.AutoSendViaFTP.Enabled
                         = (YesNoType)objFolder.clsAutoFTP.uiEnable;

                    CfgMfFTPProfile objFTPProfile;
                    // The FTP profile lookup again only gates whether GetCfgMfFTPProfileAryToStr
                    // builds the Profile text from the clsAutoFTP record.
                    objRet =
                        ((IOptionManager)this.CacheOptMgr).GetCfgMfFTPProfile(objFolder.clsAutoFTP.uiFTPProfile,
                        out objFTPProfile);
                    if (objRet == Return.Success)
                    {
                        objFdFolder.AutoSendViaFTP.Profile = this.GetCfgMfFTPProfileAryToStr(objFolder.clsAutoFTP);
                    }
                    objFdFolder.AutoSendViaFTP.Prompt
                        = (YesNoType)objFolder.clsAutoFTP.uiFTPPrompt;

                    objFdFolder.AutoSendViaFTP.ChangeCategoryRequested
                        += new CheckEventHandler(this.AutoSendViaFTP_ChangeCategoryRequested);

                    //<4.0.0対応 ExtensionSetting/>
                    objFdFolder.AutoSendViaFTP.CacheOptionManager = this.CacheOptMgr;
                    //<4.0.0対応/>

                    //代替
                    objFdFolder.AutoSendViaFTPAlt.Enabled
                         = (YesNoType)objFolder.clsAlternativeAutoFTP.uiEnable;

                    // The alternative FTP section follows the same pattern with
                    // clsAlternativeAutoFTP.
                    objRet =
                        ((IOptionManager)this.CacheOptMgr).GetCfgMfFTPProfile(objFolder.clsAlternativeAutoFTP.uiFTPProfile,
                        out objFTPProfile);
                    if (objRet == Return.Success)
                    {
                        objFdFolder.AutoSendViaFTPAlt.Profile = this.GetCfgMfFTPProfileAryToStr(objFolder.clsAlternativeAutoFTP);
                    }
                    objFdFolder.AutoSendViaFTPAlt.Prompt
                        = (YesNoType)objFolder.clsAlternativeAutoFTP.uiFTPPrompt;

                    objFdFolder.AutoSendViaFTPAlt.ChangeCategoryRequested
                        += new CheckEventHandler(this.AutoSendViaFTP_ChangeCategoryRequested);

                    //<4.0.0対応 ExtensionSetting/>
                    objFdFolder.AutoSendViaFTPAlt.CacheOptionManager = this.CacheOptMgr;
                    //<4.0.0対応/>
                    // ACCESS編集 adding end
                }
                // Backup and cleaning are set for both author profiles. Cleaning also receives the
                // cache manager and the shared keep-data object, which subfolders do not get.
                objFdFolder.Backup.Enabled = (YesNoType)objFolder.uiBuckup;
                objFdFolder.Cleaning.Enabled = (YesNoType)objFolder.uiCleaning;
                objFdFolder.Cleaning.Option = FDComClass.ConvCleaningOption(objFolder.uiCleaningOption);
                // The uint period is narrowed with Convert.ToInt32, which throws OverflowException
                // above Int32.MaxValue.
                objFdFolder.Cleaning.Period = Convert.ToInt32(objFolder.uiCleaningPeriod);
                objFdFolder.Cleaning.Unit = FDComClass.ConvUnit(objFolder.uiCleaningUnit);
                objFdFolder.Cleaning.CacheOptionManager = this.CacheOptMgr;
                objFdFolder.Cleaning.VelvodorKeepDataOpt = this._objVelvodorDataKeepDl;

                // The lock helper runs after all values are in place, with the object and its
                // stored record.
                this.SetDmCustomFolderLockCondition(objFdFolder, objFolder);

                objFdFolder.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
                // Custom folders are registered under uiType, so subfolders naming this folder as
                // uiParent can inherit its Encryption and Ownership values.
                this._hstProperties.Add(objFolder.uiType, objFdFolder);
                objFdFolder.uiCustomNumer = this._uiCustomFolderNumber;
            }

            // Transcriptionist custom folders are built here, with the group class chosen for
            // TranscriptionistGroup.
            if (Profile == OptionBaseForm.ProfileType.Transcriptionist ||
                Profile == OptionBaseForm.ProfileType.TranscriptionistGroup )
            {
                //フォルダ


                FdrPrpTmCustomFolderClass objFdFolder = null;
                // Only the group class gets ApplyMembers, and a Transcriptionist user folder
                // leaves it as constructed.
                if (Profile == OptionBaseForm.ProfileType.TranscriptionistGroup)
                {
                    objFdFolder = new FdrPrpGroupTmCustomFolderClass();
                    IFdrPrpGroupApplyMembers objIFD =
                        (IFdrPrpGroupApplyMembers)objFdFolder;
                    objIFD.ApplyMembers = (YesNoType)objFolder.uiApplytothemembers;
                }
                else
                {
                    objFdFolder = new FdrPrpUserTmCustomFolderClass();
                }
                // Unlike the author branch, uiType itself is not assigned here; only
                // uiCfgParentType and uiFolderType are.
                objFdFolder.uiCfgParentType = objFolder.uiParent;
                objFdFolder.uiFolderType = objFolder.uiType;
                objFdFolder.Enabled.Enabled = (YesNoType)objFolder.uiEnabled;
                objFdFolder.Name.Name = objFolder.strName;
                objFdFolder.Path.Path = objFolder.strPath;
                //<4.0.0対応 ExtensionSetting/>
                objFdFolder.Path.VelvodorKeepDataFd = this._objVelvodorDataKeepFd;
                //<4.0.0対応/>

                //<3.20.0改修> ---------->
                if (this._hstFolderAccess.ContainsKey(objFolder.uiType))
                {
                    // Access is read the same way as in the author branch, with a missing key
                    // treated as 0.
                    objFdFolder.uiFolderAccess = Convert.ToUInt32(
                        this._hstFolderAccess[objFolder.uiType]);
                }
                else
                {
                    objFdFolder.uiFolderAccess = 0;
                }

                // Only the Password section reacts to folder access here, because no cleaning
                // settings are loaded for transcriptionist folders.
                if (objFdFolder.uiFolderAccess == 0)
                {
                    objFdFolder.Password.FolderAccess = true;
                }
                else
                {
                    objFdFolder.Password.FolderAccess = false;
                }

                //改修 ---------->
                if (objFdFolder.uiFolderAccess == 0 && CheckPathIsUnc(objFolder.strPath))
                {
                    // The UNC status check runs only for access 0, and its status mapping is the
                    // same as in the author custom folder branch.
                    uint uiStatus = CheckFolderAttr(objFolder.strPath);

                    switch (uiStatus)
                    {
                        case 0:
                            objFdFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                            objFdFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                            break;
                        case 1:
                            objFdFolder.Encryption.Enabled = YesNoType.No;
                            objFdFolder.Ownership.Enabled = YesNoType.No;
                            break;
                        case 2:
                            objFdFolder.Encryption.Enabled = YesNoType.Yes;
                            objFdFolder.Ownership.Enabled = YesNoType.No;
                            break;
                        case 3:
                            objFdFolder.Encryption.Enabled = YesNoType.No;
                            objFdFolder.Ownership.Enabled = YesNoType.Yes;
                            break;
                        case 4:
                            objFdFolder.Encryption.Enabled = YesNoType.Yes;
                            objFdFolder.Ownership.Enabled = YesNoType.Yes;
                            break;
                        // An unlisted status leaves Encryption and Ownership as constructed.
                        default:
                            break;
                    }
                }
                else
                {
                    objFdFolder.Encryption.Enabled = (YesNoType)objFolder.uiEncryption;
                    objFdFolder.Ownership.Enabled = (YesNoType)objFolder.uiOwnership;
                }
                //改修 <----------

                //<3.20.0改修> <----------

                objFdFolder.Password.Password = objFolder.strPassword;
                // FormatConversion gets the converted strings, the shared keep-data object and the
                // cache manager, as on the author side.
                FDComClass.ConvAudioFormat(objFolder.uiFormatConversionAudioFormat,
                    out strAudio, out strAttr);
                objFdFolder.FormatConversion.Format = strAudio;
                objFdFolder.FormatConversion.Attribute = strAttr;
                objFdFolder.FormatConversion.Enabled
                    = (YesNoType)objFolder.uiFormatConversion;
                objFdFolder.FormatConversion.OriginalDeletion
                    = (YesNoType)objFolder.uiFormatConversionOriginalDeletion;
                objFdFolder.FormatConversion.VelvodorKeepDataOpt
                    = this._objVelvodorDataKeepDl;
                objFdFolder.FormatConversion.CacheOptionManager
                    = this.CacheOptMgr;

                //<改修対応/>
                objFdFolder.Notification.Enabled = (YesNoType)objFolder.uiNotifiacation;
                // Backup is set before the lock helper runs, and the helper gets the filled object
                // together with its stored record.
                objFdFolder.Backup.Enabled = (YesNoType)objFolder.uiBuckup;
                this.SetTmCustomFolderLockCondition(objFdFolder , objFolder);
                //<改修対応/>
                objFdFolder.VelvodorDataKeepDl = this._objVelvodorDataKeepDl;
                // Registering under uiType lets transcriptionist subfolders find this folder as
                // their parent.
                this._hstProperties.Add(objFolder.uiType, objFdFolder);
                // The object is tagged with the current _uiCustomFolderNumber after it is
                // registered.
                objFdFolder.uiCustomNumer = this._uiCustomFolderNumber;
            }
        }

        #endregion


        /// <summary>
        /// Builds the dictation tray property for any Profile, without checking it. Only the
        /// enabled flag comes from the record; the display name is taken from htbTreeViewStrings,
        /// keyed by uiType cast to FolderType, rather than from strName.
        /// </summary>
        private void LoadDictationTrayData(CfgFdFolder objFolder)
        {
            //ディクテーショントレイ
            FdrPrpDictationTrayClass objFdFolder =
                new FdrPrpDictationTrayClass();
            objFdFolder.blnEnabled = (YesNoType)objFolder.uiEnabled;
            // The entry for this folder type is cast to string, so the table must hold a string
            // under that key.
            objFdFolder.strName = 
                (string)this.htbTreeViewStrings[(OptionManagement.FolderType)objFolder.uiType];

            // The tray is registered under uiType in the same _hstProperties table as the folders.
            this._hstProperties.Add(objFolder.uiType, objFdFolder);
        }
    }
}
