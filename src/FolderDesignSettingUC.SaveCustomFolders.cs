/*
 * These SetData overloads copy one folder's edited properties into a CfgFdFolder record for each
 * kind of folder and write it through CacheOptMgr. Each returns false as soon as a fetch, create
 * or write does not return Return.SUCCESS. A record comes from CreateCfgFdFolder for a fresh
 * folder, from the parent's stored record for some new sub folders, or from the folder's own
 * stored record otherwise. For editable custom folders an existing record that already matches is
 * left unwritten. When a fresh record's type replaces a folder's key, the code re-keys
 * _hstProperties, retags the tree node and calls ChangeParentType, so that child entries looking
 * up their parent by uiParentFolder still find it.
 */
using System;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// フォルダデザイン
    /// 2011/04/12
    /// </summary>
    public partial class FolderDesignSettingUC : SettingUC
    {
        #region フォルダの値取得処理
        /// <summary>
        /// DMカスタムフォルダのフォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpDmCustomFolderClass objData)
        {
            CfgFdFolder clsFolder;
            Return ret;
            // A DM custom folder's record comes from one of three places. A new folder gets a
            // fresh record. An existing one is read back, with the flag passed as true only when
            // uiFolderAccess equals FolderAccess.WRITE. In every case the record is then filled
            // from objData and either added or set.
            if (objData.blnIsNewFolder)
            {
                // 新規作成
                ret = ((IOptionManager)CacheOptMgr).CreateCfgFdFolder(out clsFolder);

                // The parent of a fresh top-level DM custom folder is taken directly from
                // uiCfgParentType, with no lookup in _hstProperties.
                clsFolder.uiParent = objData.uiCfgParentType;

                //使用しなくなる親フォルダだったカスタムフォルダを子フォルダに変える
                ChangeParentType(clsFolder.uiType, uiFolderType, true);

                //表示上でのカスタムフォルダプロパティを紐づけるカスタムフォルダ番号を変更する
                objData.uiFolderType = clsFolder.uiType;

                //変更ツリーノードフォルダ情報とキー、、ツリー上のノードのカスタムフォルダ番号（Tag)を変える
                _hstProperties.Remove(uiFolderType);
                // uiFolderType is the key objData was stored under until now, so it is removed
                // before the store-assigned type is added. Add throws if that type is already a
                // key. After this, a child entry whose uiParentFolder was rewritten by
                // ChangeParentType finds this entry under the new key.
                _hstProperties.Add(clsFolder.uiType, objData);

                // Only the direct children of the first root node are searched, so a node deeper
                // in the tree keeps its old Tag.
                TreeNode Node = trvSubCategory.Nodes[0];
                foreach (TreeNode ChildNode in Node.Nodes)
                {
                    // The Tag holds the folder type as text. Convert.ToUInt32 turns a null Tag
                    // into 0 and throws on a non-numeric string, so every child Tag here must hold
                    // a number.
                    if (System.Convert.ToUInt32(ChildNode.Tag) == uiFolderType)
                    {
                        ChildNode.Tag = System.Convert.ToString(clsFolder.uiType);
                        // Only the first node whose Tag matches the old key is retagged.
                        break;
                    }
                }
            }
            else if (objData.uiFolderAccess == (uint)FolderAccess.WRITE)
            {
                // 変更
                ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiFolderType, true, out clsFolder);
            }
            else
            {
                // 変更
                ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiFolderType, false, out clsFolder);
            }
            // A failed create or fetch ends the save with false, before any field of the record is
            // assigned or written.
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            //新規フォルダでないならDBとの比較。同等なら書き込まない
            //FMWのAPI書き込みと、自動配信FTPなどのカスタムフォルダを作成する
            if (objData.blnIsNewFolder == false && CompareDMCustomFolder(clsFolder, objData))
            {
                // An existing folder whose stored record already matches objData needs no write.
                // Returning true here leaves the store untouched and blnIsNewFolder false. A new
                // folder never takes this exit because the compare is not evaluated for it.
                return true;
            }

            // SetGroupApplyMembersData gets objData together with the value just read from the
            // store, and its result replaces that value.
            clsFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, clsFolder.uiApplytothemembers);
            // Each Enabled-style property is cast to uint for the record, so the stored flag is
            // whatever number the dialog property holds.
            clsFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;
            clsFolder.uiEncryption = (uint)objData.Encryption.Enabled;
            clsFolder.strPassword = objData.Password.Password;
            clsFolder.uiOwnership = (uint)objData.Ownership.Enabled;
            clsFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;
            // The audio format is stored as a single value that FDComClass.ConvAudioFormat derives
            // from the format and attribute chosen in the dialog.
            clsFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);
            clsFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;
            // The group's load reads no automatic sending, so its save writes none.
            if (this.Profile != OptionBaseForm.ProfileType.AuthorGroup)
            {
                // For AuthorGroup this whole block is skipped. The mail and FTP fields then keep
                // the values the record had when it was read or created.
                clsFolder.clsAutoMail.uiEnable = (uint)objData.AutoSendViaEmail.Enabled;

                // 自動メール用処理 ベース送信设定
                clsFolder.clsAutoMail.uiMailProfile = ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmail.Profile);
                // Each list in the destination is converted into its own list field on
                // clsAutoMail: TO, CC and BCC each go to their matching list.
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.TO, clsFolder.clsAutoMail.arrToList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.CC, clsFolder.clsAutoMail.arrCcList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.BCC, clsFolder.clsAutoMail.arrBccList);
                // The address strings are built from the list fields passed to the three calls
                // above, so those calls must run first.
                clsFolder.clsAutoMail.strMailTo = ConvertEmailDestinationToSaveDataString(clsFolder.clsAutoMail.arrToList);
                clsFolder.clsAutoMail.strMailCc = ConvertEmailDestinationToSaveDataString(clsFolder.clsAutoMail.arrCcList);
                clsFolder.clsAutoMail.strMailBcc = ConvertEmailDestinationToSaveDataString(clsFolder.clsAutoMail.arrBccList);

                clsFolder.clsAutoMail.strMailSubject = objData.AutoSendViaEmail.Subject;
                clsFolder.clsAutoMail.strMailBody = objData.AutoSendViaEmail.Body;

                clsFolder.clsAutoMail.uiMailPrompt = (uint)objData.AutoSendViaEmail.Prompt;

                // 自動メール用処理 用紙サイズオーバーした場合の送信设定
                clsFolder.clsAlternativeAutoMail.uiEnable = (uint)objData.AutoSendViaEmailAlt.Enabled;
                // The alternative mail settings repeat the base steps, reading from
                // AutoSendViaEmailAlt and writing into clsAlternativeAutoMail. The profile name is
                // again mapped to an id, and the strings are again built after their lists.
                clsFolder.clsAlternativeAutoMail.uiMailProfile = ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmailAlt.Profile);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.TO, clsFolder.clsAlternativeAutoMail.arrToList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.CC, clsFolder.clsAlternativeAutoMail.arrCcList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.BCC, clsFolder.clsAlternativeAutoMail.arrBccList);
                clsFolder.clsAlternativeAutoMail.strMailTo = ConvertEmailDestinationToSaveDataString(clsFolder.clsAlternativeAutoMail.arrToList);
                clsFolder.clsAlternativeAutoMail.strMailCc = ConvertEmailDestinationToSaveDataString(clsFolder.clsAlternativeAutoMail.arrCcList);
                clsFolder.clsAlternativeAutoMail.strMailBcc = ConvertEmailDestinationToSaveDataString(clsFolder.clsAlternativeAutoMail.arrBccList);

                clsFolder.clsAlternativeAutoMail.strMailSubject = objData.AutoSendViaEmailAlt.Subject;
                clsFolder.clsAlternativeAutoMail.strMailBody = objData.AutoSendViaEmailAlt.Body;

                clsFolder.clsAlternativeAutoMail.uiMailPrompt = (uint)objData.AutoSendViaEmailAlt.Prompt;

                // 自動FTP用処理 ベース送信设定
                clsFolder.clsAutoFTP.uiEnable = (uint)objData.AutoSendViaFTP.Enabled;
                // The FTP profile text and the whole clsAutoFTP object go together to
                // GetCfgMfFTPProfileStrToAry. Only the enable flag and the prompt are assigned
                // here directly.
                GetCfgMfFTPProfileStrToAry(objData.AutoSendViaFTP.Profile, clsFolder.clsAutoFTP);

                clsFolder.clsAutoFTP.uiFTPPrompt = (uint)objData.AutoSendViaFTP.Prompt;

                // 自動FTP用処理 用紙サイズオーバーした場合の送信设定
                clsFolder.clsAlternativeAutoFTP.uiEnable = (uint)objData.AutoSendViaFTPAlt.Enabled;
                // The alternative FTP settings take the same steps into clsAlternativeAutoFTP.
                GetCfgMfFTPProfileStrToAry(objData.AutoSendViaFTPAlt.Profile, clsFolder.clsAlternativeAutoFTP);

                clsFolder.clsAlternativeAutoFTP.uiFTPPrompt = (uint)objData.AutoSendViaFTPAlt.Prompt;
            }

            // Backup and cleaning are written for every profile, AuthorGroup included. The
            // cleaning unit and option pass through FDComClass converters, while the period is
            // cast straight to uint.
            clsFolder.uiBuckup = (uint)objData.Backup.Enabled;
            clsFolder.uiCleaning = (uint)objData.Cleaning.Enabled;
            clsFolder.uiCleaningPeriod = (uint)objData.Cleaning.Period;
            clsFolder.uiCleaningUnit = FDComClass.ConvUnit(objData.Cleaning.Unit);
            clsFolder.uiCleaningOption = FDComClass.ConvCleaningOption(objData.Cleaning.Option);

            //2012/01/26
            //プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // ベースカスタムフォルダが作成されます
            // 新規作成
            if (objData.blnIsNewFolder)
            {
                // blnIsNewFolder chooses between adding the record and setting it. For a new
                // folder it is still true here because it has not been cleared yet.
                ret = CacheOptMgr.AddCfgFdFolder(clsFolder);
            }
            else
            {
                ret = CacheOptMgr.SetCfgFdFolder(clsFolder);
            }
            if (ret != Return.SUCCESS)
            {
                return false;
            }
            // The flag is cleared only after a successful write. A later save of the same object
            // therefore reads, compares and sets the record instead of adding it again.
            objData.blnIsNewFolder = false;

            return true;
        }

        /// <summary>
        /// TMカスタムフォルダのフォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpTmCustomFolderClass objData)
        {
            CfgFdFolder clsFolder;
            Return ret;
            // This follows the DM custom folder path with four differences. ChangeParentType
            // rewrites TM custom sub and TM inbox sub entries. The compare uses
            // CompareTMCustomFolder. Notification is written, but no group members, auto-send or
            // cleaning fields are.
            if (objData.blnIsNewFolder)
            {
                // 新規作成
                ret = ((IOptionManager)CacheOptMgr).CreateCfgFdFolder(out clsFolder);

                clsFolder.uiParent = objData.uiCfgParentType;

                //使用しなくなる親フォルダだったカスタムフォルダを子フォルダに変える
                ChangeParentType(clsFolder.uiType, uiFolderType, false);

                //表示上でのカスタムフォルダプロパティを紐づけるカスタムフォルダ番号を変更する
                objData.uiFolderType = clsFolder.uiType;

                //変更ツリーノードフォルダ情報とキー、ツリー上のノードのカスタムフォルダ番号（Tag)を変える
                _hstProperties.Remove(uiFolderType);
                // The old key leaves the table before the store-assigned type is added, just as
                // for DM custom folders.
                _hstProperties.Add(clsFolder.uiType, objData);

                // Only direct children of the first root node are checked for a Tag equal to the
                // old key.
                TreeNode Node = trvSubCategory.Nodes[0];
                foreach (TreeNode ChildNode in Node.Nodes)
                {
                    if (System.Convert.ToUInt32(ChildNode.Tag) == uiFolderType)
                    {
                        ChildNode.Tag = System.Convert.ToString(clsFolder.uiType);
                        break;
                    }
                }
            }
            else if (objData.uiFolderAccess == (uint)FolderAccess.WRITE)
            {
                // 変更
                ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiFolderType, true, out clsFolder);
            }
            else
            {
                // 変更
                ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiFolderType, false, out clsFolder);
            }
            // Any result other than Return.SUCCESS from the create or fetch returns false before
            // the record is filled.
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            //新規フォルダでないならDBとの比較。同等なら書き込まない
            //FMWのAPI書き込みと、自動配信FTPなどのカスタムフォルダを作成する
            if (objData.blnIsNewFolder == false && CompareTMCustomFolder(clsFolder, objData))
            {
                // An unchanged existing folder is skipped without a write and still counts as a
                // success.
                return true;
            }

            // Unlike the DM overload, no SetGroupApplyMembersData call is made, so the group
            // members value stays as stored.
            clsFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;
            clsFolder.uiEncryption = (uint)objData.Encryption.Enabled;
            clsFolder.strPassword = objData.Password.Password;
            clsFolder.uiOwnership = (uint)objData.Ownership.Enabled;
            clsFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;
            clsFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);
            clsFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;
            // Notification is part of the TM record; the TM sub folder checks below compare it
            // with the parent's value.
            clsFolder.uiNotifiacation = (uint)objData.Notification.Enabled;
            clsFolder.uiBuckup = (uint)objData.Backup.Enabled;

            //2012/01/26
            //プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // ベースカスタムフォルダが作成されます
            // 新規作成
            if (objData.blnIsNewFolder)
            {
                    // A new TM custom folder is added and an existing one is set, without the
                    // MtCheck toggle used for sub folders.
                    ret = CacheOptMgr.AddCfgFdFolder(clsFolder);
            }
            else
            {
                    ret = CacheOptMgr.SetCfgFdFolder(clsFolder);
            }
            if (ret != Return.SUCCESS)
            {
                return false;
            }
            // Clearing the flag makes the next save of this object go through the compare-and-set
            // path.
            objData.blnIsNewFolder = false;

            return true;
        }

        /// <summary>
        /// TMインボックス フォルダのフォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpTmInboxClass objData)
        {
            CfgFdFolder clsFolder;
            // The TM inbox is never created here. Its record is always read by the uiFolderType
            // argument rather than objData.uiFolderType.
            Return ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(uiFolderType, false, out clsFolder);

            if (ret != Return.SUCCESS)
            {
                return false;
            }

            // The group members value is recomputed from objData and the value read from the
            // store.
            clsFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, clsFolder.uiApplytothemembers);
            clsFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;
            clsFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;
            clsFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);
            clsFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;
            clsFolder.uiNotifiacation = (uint)objData.Notification.Enabled;
            // The password is written even though the inbox record gets no encryption flag here.
            clsFolder.strPassword = objData.Password.Password;

            //2012/01/26 プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // There is no compare step, so every call writes the inbox record back.
            ret = CacheOptMgr.SetCfgFdFolder(clsFolder);

            if (ret != Return.SUCCESS)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DMカスタムフォルダの子フォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpDmCustomSubFolderClass objData)
        {
            CfgFdFolder clsFolder;
            Return ret;
            // A new DM sub folder starts from its parent's stored record, read by uiParentFolder,
            // instead of a fresh one. Its parent and type fields are overwritten below before it
            // is added.
            if (objData.blnIsNewFolder)
            {
                // 新規作成

                //作成するカスタムフォルダの親フォルダのカスタムフォルダ情報を取得する
                ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiParentFolder, false, out clsFolder);
                //親フォルダのフォルダタイプが1000番未満なら、親を返さない、固定親フォルダ
                //親フォルダなので親フォルダのカスタム設定番号を親フォルダのフォルダタイプに設定する
                if (objData.uiParentFolder == (uint)FolderType.GeneralFolderF)
                {
                    // When the parent is GeneralFolderF, the stored parent is the folder type of
                    // the entry held under that key. That entry must be a
                    // FdrPrpDmCustomFolderClass, or the cast throws.
                    FdrPrpDmCustomFolderClass objDatas = (FdrPrpDmCustomFolderClass)_hstProperties[objData.uiParentFolder];
                    clsFolder.uiParent = objDatas.uiFolderType;
                }
                else if (objData.uiParentFolder < cCUSTOMFOLDER)
                {
                    // Any other parent below cCUSTOMFOLDER is stored as the number itself.
                    clsFolder.uiParent = objData.uiParentFolder;
                }
                else
                {
                    // カスタムフォルダが持つ親番号が1000以上なら、それはカスタムフォルダなので
                    //カスタムフォルダのパスを取得し、フォルダタイプに当てはめる
                    // 親が子フォルダか親フォルダかで判定
                    if (_hstProperties[objData.uiParentFolder] is FdrPrpDmCustomFolderClass)
                    {
                        // 親が親フォルダだった場合
                        FdrPrpDmCustomFolderClass objDatas = (FdrPrpDmCustomFolderClass)_hstProperties[objData.uiParentFolder];
                        // A DM custom folder parent gives its uiFolderType. After its own save
                        // re-keyed it, this is the type the store assigned to it.
                        clsFolder.uiParent = objDatas.uiFolderType;
                    }
                    else
                    {
                        // 親が子フォルダだった場合
                        FdrPrpDmCustomSubFolderClass objDatas = (FdrPrpDmCustomSubFolderClass)_hstProperties[objData.uiParentFolder];
                        // A parent key at or above cCUSTOMFOLDER that is absent from the table
                        // also lands here. The cast then yields null, and reading uiFolderType
                        // throws.
                        clsFolder.uiParent = objDatas.uiFolderType;
                    }
                }

                // The sub folder keeps the type already held in objData, so the record borrowed
                // from the parent is written under the sub folder's number.
                clsFolder.uiType = objData.uiFolderType;
            }
            else
            {
                // 変更
                ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiFolderType, out clsFolder);
            }
            // For an existing folder the fetch uses the overload without the access flag.
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            //新規フォルダでないならDBとの比較。同等なら書き込まない
            //FMWのAPI書き込みと、自動配信FTPなどのカスタムフォルダを作成する
            if (objData.blnIsNewFolder == false && CompareDMCustomSubFolder(clsFolder, objData))
            {
                // An existing sub folder whose record already matches objData is left unwritten.
                return true;
            }

            clsFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;
            clsFolder.uiEncryption = (uint)objData.Encryption.Enabled;
            clsFolder.strPassword = objData.Password.Password;
            clsFolder.uiOwnership = (uint)objData.Ownership.Enabled;
            clsFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;
            clsFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);
            clsFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;
            // The group's load reads no automatic sending, so its save writes none.
            if (this.Profile != OptionBaseForm.ProfileType.AuthorGroup)
            {
                // As in the DM custom folder overload, the auto-send block is skipped for
                // AuthorGroup and those fields keep their read values.
                clsFolder.clsAutoMail.uiEnable = (uint)objData.AutoSendViaEmail.Enabled;

                // 自動メール用処理 ベース送信设定
                clsFolder.clsAutoMail.uiMailProfile = ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmail.Profile);
                // These calls fill the list fields that the string fields below are built from.
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.TO, clsFolder.clsAutoMail.arrToList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.CC, clsFolder.clsAutoMail.arrCcList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmail.BCC, clsFolder.clsAutoMail.arrBccList);
                clsFolder.clsAutoMail.strMailTo = ConvertEmailDestinationToSaveDataString(clsFolder.clsAutoMail.arrToList);
                clsFolder.clsAutoMail.strMailCc = ConvertEmailDestinationToSaveDataString(clsFolder.clsAutoMail.arrCcList);
                clsFolder.clsAutoMail.strMailBcc = ConvertEmailDestinationToSaveDataString(clsFolder.clsAutoMail.arrBccList);

                clsFolder.clsAutoMail.strMailSubject = objData.AutoSendViaEmail.Subject;
                clsFolder.clsAutoMail.strMailBody = objData.AutoSendViaEmail.Body;

                clsFolder.clsAutoMail.uiMailPrompt = (uint)objData.AutoSendViaEmail.Prompt;

                // 自動メール用処理 用紙サイズオーバーした場合の送信设定
                clsFolder.clsAlternativeAutoMail.uiEnable = (uint)objData.AutoSendViaEmailAlt.Enabled;
                clsFolder.clsAlternativeAutoMail.uiMailProfile = ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmailAlt.Profile);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.TO, clsFolder.clsAlternativeAutoMail.arrToList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.CC, clsFolder.clsAlternativeAutoMail.arrCcList);
                ConvertEmailDestinationToSaveData(objData.AutoSendViaEmailAlt.BCC, clsFolder.clsAlternativeAutoMail.arrBccList);
                clsFolder.clsAlternativeAutoMail.strMailTo = ConvertEmailDestinationToSaveDataString(clsFolder.clsAlternativeAutoMail.arrToList);
                clsFolder.clsAlternativeAutoMail.strMailCc = ConvertEmailDestinationToSaveDataString(clsFolder.clsAlternativeAutoMail.arrCcList);
                clsFolder.clsAlternativeAutoMail.strMailBcc = ConvertEmailDestinationToSaveDataString(clsFolder.clsAlternativeAutoMail.arrBccList);

                clsFolder.clsAlternativeAutoMail.strMailSubject = objData.AutoSendViaEmailAlt.Subject;
                clsFolder.clsAlternativeAutoMail.strMailBody = objData.AutoSendViaEmailAlt.Body;

                clsFolder.clsAlternativeAutoMail.uiMailPrompt = (uint)objData.AutoSendViaEmailAlt.Prompt;

                // 自動FTP用処理 ベース送信设定
                clsFolder.clsAutoFTP.uiEnable = (uint)objData.AutoSendViaFTP.Enabled;
                // The FTP profile text is handed over with the target object and is not assigned
                // here directly.
                GetCfgMfFTPProfileStrToAry(objData.AutoSendViaFTP.Profile, clsFolder.clsAutoFTP);

                clsFolder.clsAutoFTP.uiFTPPrompt = (uint)objData.AutoSendViaFTP.Prompt;

                // 自動FTP用処理 用紙サイズオーバーした場合の送信设定
                clsFolder.clsAlternativeAutoFTP.uiEnable = (uint)objData.AutoSendViaFTPAlt.Enabled;
                GetCfgMfFTPProfileStrToAry(objData.AutoSendViaFTPAlt.Profile, clsFolder.clsAlternativeAutoFTP);

                clsFolder.clsAlternativeAutoFTP.uiFTPPrompt = (uint)objData.AutoSendViaFTPAlt.Prompt;
            }

            // Backup and cleaning fields are written for every profile, with unit and option
            // converted by FDComClass.
            clsFolder.uiBuckup = (uint)objData.Backup.Enabled;
            clsFolder.uiCleaning = (uint)objData.Cleaning.Enabled;
            clsFolder.uiCleaningPeriod = (uint)objData.Cleaning.Period;
            clsFolder.uiCleaningUnit = FDComClass.ConvUnit(objData.Cleaning.Unit);
            clsFolder.uiCleaningOption = FDComClass.ConvCleaningOption(objData.Cleaning.Option);

            //2012/01/26
            //プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // 新規作成
            if (objData.blnIsNewFolder)
            {
                // カスタムフォルダ情報取得と設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = true;

                // MtCheck is raised just for this add and lowered straight after, so the option
                // manager sees it for this single call.
                ret = CacheOptMgr.AddCfgFdFolder(clsFolder);

                // カスタムフォルダ情報取得と設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = false;
            }
            else
            {
                // カスタムフォルダ情報取得設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = true;

                // The set for an existing DM sub folder is wrapped in the same MtCheck toggle.
                ret = CacheOptMgr.SetCfgFdFolder(clsFolder);

                // カスタムフォルダ情報取得設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = false;
            }
            if (ret != Return.SUCCESS)
            {
                return false;
            }
            // Cleared only after success, so a failed add leaves the folder marked new for the
            // next attempt.
            objData.blnIsNewFolder = false;

            return true;
        }

      

        /// <summary>
        /// TMカスタムフォルダの子フォルダを新規に書き込むかの判定
        /// </summary>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>新規に書き込む場合はtrue</returns>
        private bool IsRewriteTmCustomSubFolder(FdrPrpTmCustomSubFolderClass objData)
        {
            // bln turns true only when the parent is in the table as a TM custom folder or TM sub
            // folder and its Notification.Enabled equals this folder's.
            bool bln = false;

            // A parent key missing from the table leaves bln false, which makes the method return
            // true.
            if (_hstProperties.Contains(objData.uiParentFolder))
            {
                if (_hstProperties[objData.uiParentFolder] is FdrPrpTmCustomFolderClass)
                {
                    FdrPrpTmCustomFolderClass tmpData = (FdrPrpTmCustomFolderClass)_hstProperties[objData.uiParentFolder];
                    if (objData.Notification.Enabled == tmpData.Notification.Enabled)
                    {
                        bln = true;
                    }
                }
                else if (_hstProperties[objData.uiParentFolder] is FdrPrpTmCustomSubFolderClass)
                {
                    FdrPrpTmCustomSubFolderClass tmpData = (FdrPrpTmCustomSubFolderClass)_hstProperties[objData.uiParentFolder];
                    if (objData.Notification.Enabled == tmpData.Notification.Enabled)
                    {
                        bln = true;
                    }
                }
            }

            // The result is true when a password is set, when notification differs from the
            // parent, or when the parent is not found. Example: parent 1 and child 1 with an empty
            // password gives false. The same pair with any non-empty password gives true, and
            // child 0 under parent 1 gives true.
            if ((String.IsNullOrEmpty(objData.Password.Password) == false) || (bln == false))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// TMカスタムフォルダの子フォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpTmCustomSubFolderClass objData)
        {
            CfgFdFolder clsFolder;
            Return ret;

            // bln decides whether this sub folder gets a record of its own. True means a fresh
            // record or a conversion to one. False means a new folder borrows its parent's record,
            // or an existing one reads its own.
            bool bln = IsRewriteTmCustomSubFolder(objData);

            if (objData.blnIsNewFolder)
            {
                // 新規作成
                if (bln)
                {
                    //TM親フォルダ以外だったら新規に書き込む

                    ret = ((IOptionManager)CacheOptMgr).CreateCfgFdFolder(out clsFolder);

                    // 通知使わない。設定してない場合は親のみ
                    clsFolder.uiParent = objData.uiParentFolder;

                    //使用しなくなる親フォルダだったカスタムフォルダを子フォルダに変える
                    ChangeParentType(clsFolder.uiType, uiFolderType, false);

                    //表示上でのカスタムフォルダプロパティを紐づけるカスタムフォルダ番号を変更する
                    objData.uiFolderType = clsFolder.uiType;

                    //変更ツリーノードフォルダ情報とキー、ツリー上のノードのカスタムフォルダ番号（Tag)を変える
                    _hstProperties.Remove(uiFolderType);
                    _hstProperties.Add(clsFolder.uiType, objData);

                    // Nodes.Find searches every level for nodes whose Name equals uiCustomNumer as
                    // text. ChildNode[0] throws when none matches, so such a node must exist.
                    TreeNode[] ChildNode = trvSubCategory.Nodes.Find(objData.uiCustomNumer.ToString(), true);

                    // The first node found is retagged with the new type.
                    ChildNode[0].Tag = Convert.ToString(clsFolder.uiType);
                }
                else
                {
                    //カスタムフォルダの親のデータを取得する
                    ((IOptionManager)CacheOptMgr).MtCheck = true;
                    // With bln false the new sub folder starts from the parent's stored record.
                    // That record is read with MtCheck set for this one call only.
                    ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiParentFolder, out clsFolder);
                    ((IOptionManager)CacheOptMgr).MtCheck = false;
                }
                
                // 親番号が1000未満なら、それは自動配信、送信エラー保存の何れか。
                if (objData.uiParentFolder == (uint)Category.TMCUSTOMPARENT)
                {
                    // 固定値	親番号にTMカスタム親固定番号入力
                    FdrPrpTmCustomFolderClass objDatas = (FdrPrpTmCustomFolderClass)_hstProperties[objData.uiParentFolder];
                    // For the fixed TM custom parent, the parent becomes the folder type of the
                    // entry stored under that fixed key.
                    clsFolder.uiParent = objDatas.uiFolderType;
                }
                else if (objData.uiParentFolder < cCUSTOMFOLDER)
                {
                    // settingUCで作ってる親番号を代入
                    clsFolder.uiParent = objData.uiParentFolder;
                }
                else
                {
                    // カスタムフォルダが持つ親番号が1000以上なら、それはカスタムフォルダなので、そのフォルダタイプを入れる
                    // 親が子フォルダか親フォルダかで判定
                    if (_hstProperties[objData.uiParentFolder] is FdrPrpTmCustomFolderClass)
                    {
                        FdrPrpTmCustomFolderClass objDatas = (FdrPrpTmCustomFolderClass)_hstProperties[objData.uiParentFolder];
                        // A TM custom folder parent gives its uiFolderType, which is the
                        // store-assigned type once its own save has re-keyed it.
                        clsFolder.uiParent = objDatas.uiFolderType;
                    }
                    else
                    {
                        FdrPrpTmCustomSubFolderClass objDatas = (FdrPrpTmCustomSubFolderClass)_hstProperties[objData.uiParentFolder];
                        // Any other class or a missing key reaches this cast. A missing key yields
                        // null, and reading uiFolderType then throws.
                        clsFolder.uiParent = objDatas.uiFolderType;
                    }
                }

                // A fresh record keeps the type the store gave it, and objData takes that type. A
                // record borrowed from the parent instead takes objData's type, so it is written
                // under the sub folder's number.
                if (bln)
                {
                    objData.uiFolderType = clsFolder.uiType;
                }
                else
                {
                    clsFolder.uiType = objData.uiFolderType; 
                }
            }
            else
            {
                // 変更 ただし、製品値なら変更禁止、数値取得失敗の場合の作成は触る事が無い
                if ((objData.uiFolderType >= cCUSTOMSUBFOLDER) && (bln != false))
                {
                    // An existing sub folder at or above cCUSTOMSUBFOLDER that needs its own
                    // record moves to a fresh one and is treated as new from here on. The compare
                    // is skipped and the record is added, not set. Types below cCUSTOMSUBFOLDER
                    // always take the read path.
                    ret = ((IOptionManager)CacheOptMgr).CreateCfgFdFolder(out clsFolder);

                    // 新規作成として扱う
                    objData.blnIsNewFolder = true;

                    // 通知使わない。設定してない場合は親のみ
                    clsFolder.uiParent = objData.uiParentFolder;

                    //使用しなくなる親フォルダだったカスタムフォルダを子フォルダに変える
                    ChangeParentType(clsFolder.uiType, uiFolderType, false);

                    //表示上でのカスタムフォルダプロパティを紐づけるカスタムフォルダ番号を変更する
                    objData.uiFolderType = clsFolder.uiType;

                    //変更ツリーノードフォルダ情報とキー、ツリー上のノードのカスタムフォルダ番号（Tag)を変える
                    _hstProperties.Remove(uiFolderType);
                    // The entry moves from the old key to the fresh type, as for a new folder.
                    _hstProperties.Add(clsFolder.uiType, objData);

                    TreeNode[] ChildNode = trvSubCategory.Nodes.Find(objData.uiCustomNumer.ToString(), true);

                    // The tree node named by uiCustomNumer is found at any depth and gets the new
                    // type as its Tag.
                    ChildNode[0].Tag = Convert.ToString(clsFolder.uiType);
                }
                else
                {
                    // Otherwise the folder's own stored record is read, so an unchanged one can be
                    // skipped below.
                    ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiFolderType, out clsFolder);
                }
            }
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            //新規フォルダでないならDBとの比較。同等なら書き込まない
            //FMWのAPI書き込みと、自動配信FTPなどのカスタムフォルダを作成する
            if (objData.blnIsNewFolder == false && CompareTMCustomSubFolder(clsFolder, objData))
            {
                // An unchanged existing sub folder is left unwritten and still counts as a
                // success.
                return true;
            }

            // The enabled flag is taken from blnEnabled on objData, not from an Enabled property
            // as in the other overloads.
            clsFolder.uiEnabled = (uint)objData.blnEnabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;
            clsFolder.uiEncryption = (uint)objData.Encryption.Enabled;
            clsFolder.strPassword = objData.Password.Password;
            clsFolder.uiOwnership = (uint)objData.Ownership.Enabled;
            clsFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;
            clsFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);
            clsFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;
            // Notification is stored, which keeps the stored value in line with what
            // IsRewriteTmCustomSubFolder compared.
            clsFolder.uiNotifiacation = (uint)objData.Notification.Enabled;
            clsFolder.uiBuckup = (uint)objData.Backup.Enabled;
            clsFolder.uiParent = objData.uiParentFolder;

            //2012/01/26
            //プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // 新規作成
            if (objData.blnIsNewFolder)
            {
                // カスタムフォルダ情報取得と設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = true;

                // The add and the set are each wrapped in MtCheck, raised just for that one call.
                ret = CacheOptMgr.AddCfgFdFolder(clsFolder);

                // カスタムフォルダ情報取得と設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = false;
            }
            else
            {
                // カスタムフォルダ情報取得設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = true;

                ret = CacheOptMgr.SetCfgFdFolder(clsFolder);

                // カスタムフォルダ情報取得設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = false;
            }
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            // Clearing the flag here also resets a folder that was converted to a fresh record
            // above, so its next save takes the read path.
            objData.blnIsNewFolder = false;

            return true;
        }
     

        /// <summary>
        /// TMインボックスの子フォルダを新規に書き込むかの判定
        /// </summary>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>新規に書き込む場合はtrue</returns>
        private bool IsRewriteTmInboxSubFolder(FdrPrpTmInboxSubClass objData)
        {
            // The rule is the same as for TM custom sub folders, but the parent is looked up as a
            // TM inbox or TM inbox sub entry. The method returns true on a set password, a
            // notification value that differs from the parent, or a parent missing from the table.
            bool bln = false;

            if (_hstProperties.Contains(objData.uiParentFolder))
            {
                if (_hstProperties[objData.uiParentFolder] is FdrPrpTmInboxClass)
                {
                    FdrPrpTmInboxClass tmpData = (FdrPrpTmInboxClass)_hstProperties[objData.uiParentFolder];
                    if (objData.Notification.Enabled == tmpData.Notification.Enabled)
                    {
                        bln = true;
                    }
                }
                else if (_hstProperties[objData.uiParentFolder] is FdrPrpTmInboxSubClass)
                {
                    FdrPrpTmInboxSubClass tmpData = (FdrPrpTmInboxSubClass)_hstProperties[objData.uiParentFolder];
                    if (objData.Notification.Enabled == tmpData.Notification.Enabled)
                    {
                        bln = true;
                    }
                }
            }

            // Example: inbox notification 0 and sub folder 0 with an empty password gives false,
            // so a new sub folder borrows the inbox's record.
            if ((String.IsNullOrEmpty(objData.Password.Password) == false) || (bln == false))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// TMインボックスの子フォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpTmInboxSubClass objData)
        {
            CfgFdFolder clsFolder;
            Return ret;

            // bln chooses between a record of the folder's own and the parent's record, as in the
            // TM custom sub folder overload.
            bool bln = IsRewriteTmInboxSubFolder(objData);

            if (objData.blnIsNewFolder)
            {
                // 新規作成
                if (bln)
                {
                    //TMインボックスフォルダ以外だったら新規に書き込む

                    ret = ((IOptionManager)CacheOptMgr).CreateCfgFdFolder(out clsFolder);

                    // 通知使わない。設定してない場合は親のみ
                    clsFolder.uiParent = objData.uiParentFolder;

                    //使用しなくなる親フォルダだったカスタムフォルダを子フォルダに変える
                    ChangeParentType(clsFolder.uiType, uiFolderType, false);

                    //表示上でのカスタムフォルダプロパティを紐づけるカスタムフォルダ番号を変更する
                    objData.uiFolderType = clsFolder.uiType;

                    //変更ツリーノードフォルダ情報とキー、ツリー上のノードのカスタムフォルダ番号（Tag)を変える
                    _hstProperties.Remove(uiFolderType);
                    _hstProperties.Add(clsFolder.uiType, objData);

                    // The node named by uiCustomNumer is found at any depth; indexing the result
                    // throws if none exists.
                    TreeNode[] ChildNode = trvSubCategory.Nodes.Find(objData.uiCustomNumer.ToString(), true);

                    ChildNode[0].Tag = Convert.ToString(clsFolder.uiType);
                }
                else
                {
                    // インボックス取得
                    ((IOptionManager)CacheOptMgr).MtCheck = true;
                    // The parent's record is read with MtCheck raised for this call only.
                    ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiParentFolder, out clsFolder);
                    ((IOptionManager)CacheOptMgr).MtCheck = false;
                }

                //1000番未満ならTMインボックスフォルダの番号
                if (objData.uiParentFolder < cCUSTOMFOLDER)
                {
                    // Any parent below cCUSTOMFOLDER is stored as the fixed TM inbox folder,
                    // whatever its own number is.
                    clsFolder.uiParent = (uint)Category.TMINBOXFOLDER;
                }
                else
                {
                    // 親がカスタムフォルダならそのフォルダタイプを検索して検索
                    FdrPrpTmInboxSubClass objDatas = (FdrPrpTmInboxSubClass)_hstProperties[objData.uiParentFolder];
                    // A parent at or above cCUSTOMFOLDER must be a TM inbox sub entry in the
                    // table, or the cast fails.
                    clsFolder.uiParent = objDatas.uiFolderType;
                }

                if (bln)
                {
                    // A fresh record's type goes to objData; a borrowed parent record takes
                    // objData's type instead.
                    objData.uiFolderType = clsFolder.uiType;
                }
                else
                {
                    clsFolder.uiType = objData.uiFolderType;
                }
            }
            else
            {
                // 変更 ただし、製品値なら変更禁止、数値取得失敗の場合の作成は触る事が無い
                // 製品値なら変更禁止
                if ((objData.uiFolderType >= cCUSTOMSUBFOLDER) && (bln != false))
                {
                    // An existing inbox sub folder at or above cCUSTOMSUBFOLDER that needs its own
                    // record moves to a fresh one and is added rather than set.
                    ret = ((IOptionManager)CacheOptMgr).CreateCfgFdFolder(out clsFolder);

                    // 新規作成として扱う
                    objData.blnIsNewFolder = true;

                    // 通知使わない。設定してない場合は親のみ
                    clsFolder.uiParent = objData.uiParentFolder;

                   //使用しなくなる親フォルダだったカスタムフォルダを子フォルダに変える
                    ChangeParentType(clsFolder.uiType, uiFolderType, false);

                     //表示上でのカスタムフォルダプロパティを紐づけるカスタムフォルダ番号を変更する
                    objData.uiFolderType = clsFolder.uiType;

                    //変更ツリーノードフォルダ情報とキー、ツリー上のノードのカスタムフォルダ番号（Tag)を変える
                    _hstProperties.Remove(uiFolderType);
                    _hstProperties.Add(clsFolder.uiType, objData);

                    // The tree lookup uses uiCustomNumer by node Name, not the Tag.
                    TreeNode[] ChildNode = trvSubCategory.Nodes.Find(objData.uiCustomNumer.ToString(), true);

                    ChildNode[0].Tag = Convert.ToString(clsFolder.uiType);
                }
                else
                {
                    // Otherwise the folder's own stored record is read; unlike the other sub
                    // folders, no compare follows.
                    ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiFolderType, out clsFolder);
                }
            }
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            // インボックスカスタムフォルダは親の設定と同じでないと止める
            FdrPrpTmInboxClass objDatas1 = (FdrPrpTmInboxClass)_hstProperties[Convert.ToUInt32(Category.TMINBOXFOLDER)];
            // The enabled flag comes from the TM inbox entry stored under Category.TMINBOXFOLDER,
            // not from objData, so every inbox sub folder is written with the inbox's setting.
            // That entry must be in the table, or reading Enabled from the null result throws.
            clsFolder.uiEnabled = (uint)objDatas1.Enabled.Enabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;
            clsFolder.uiFormatConversion = (uint)objData.FormatConversion.Enabled;
            clsFolder.uiFormatConversionAudioFormat = FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute);
            clsFolder.uiFormatConversionOriginalDeletion = (uint)objData.FormatConversion.OriginalDeletion;
            // Notification is stored from the sub folder itself, so it can differ from the inbox,
            // which is one of the cases that gives a folder its own record.
            clsFolder.uiNotifiacation = (uint)objData.Notification.Enabled;
            clsFolder.strPassword = objData.Password.Password;

            //2012/01/26
            //プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // 新規作成
            if (objData.blnIsNewFolder)
            {
                // カスタムフォルダ情報取得と設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = true;

                // Only the add is wrapped in MtCheck here.
                ret = CacheOptMgr.AddCfgFdFolder(clsFolder);

                // カスタムフォルダ情報取得と設定は別トランザクション
                ((IOptionManager)CacheOptMgr).MtCheck = false;
            }
            else
            {
                // An existing inbox sub folder is set without the MtCheck toggle and without a
                // compare, so each save writes it.
                ret = CacheOptMgr.SetCfgFdFolder(clsFolder);
            }

            if (ret != Return.SUCCESS)
            {
                return false;
            }

            // Cleared only after success, so a failed write leaves the folder marked new.
            objData.blnIsNewFolder = false;

            return true;
        }


        /// <summary>
        /// その他トレイフォルダのフォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpOtherTraySubClass objData)
        {
            CfgFdFolder clsFolder;
            Return ret;
            // A new other-tray sub folder always gets a fresh record. An existing one is read by
            // its type with the flag false.
            if (objData.blnIsNewFolder)
            {
                // 新規作成
                ret = ((IOptionManager)CacheOptMgr).CreateCfgFdFolder(out clsFolder);

                // 親フォルダの設定
                if (objData.uiParentFolder < cCUSTOMFOLDER)
                {
                    // 固定値：その他トレイ親フォルダ番号
                    clsFolder.uiParent = (uint)Category.OTHERTRAYFOLDER;
                }
                else
                {
                    // カスタムフォルダが持つ親番号が1000以上なら、それはカスタムフォルダの
                    // フォルダタイプを入れる
                    FdrPrpOtherTraySubClass objDatas = (FdrPrpOtherTraySubClass)_hstProperties[objData.uiParentFolder];
                    // A parent at or above cCUSTOMFOLDER must be an other-tray sub entry in the
                    // table, and its uiFolderType becomes the stored parent.
                    clsFolder.uiParent = objDatas.uiFolderType;
                }

                // 作成するカスタムフォルダのフォルダタイプを設定  
                objData.uiFolderType = clsFolder.uiType;   //その他トレイカスタムフォルダのフォルダタイプ（カスタムフォルダ番号）を設定
                
            }
            else
            {
                // 変更
                ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(objData.uiFolderType, false, out clsFolder);
            }
            // Only objData.uiFolderType takes the new type in this overload. The table key and
            // tree Tag stay unchanged, and no ChangeParentType runs.
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            // Other-tray folders carry only enabled, name and path plus lock data. With no compare
            // step, an existing one is written on every save.
            clsFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;

            //2012/01/26 プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // 新規作成
            if (objData.blnIsNewFolder)
            {
                // A new record is added and an existing one is set, with no MtCheck toggle.
                ret = CacheOptMgr.AddCfgFdFolder(clsFolder);
            }
            else
            {
                ret = CacheOptMgr.SetCfgFdFolder(clsFolder);
            }
            if (ret != Return.SUCCESS)
            {
                return false;
            }
            // Cleared after a successful write so the next save reads and sets the record.
            objData.blnIsNewFolder = false;

            return true;
        }

        /// <summary>
        /// オフィストレイアウトフォルダのフォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpOutboxClass objData)
        {
            CfgFdFolder clsFolder;
            // The outbox record is read by the uiFolderType argument and is never created here.
            Return ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(uiFolderType, false, out clsFolder);

            if (ret != Return.SUCCESS)
            {
                return false;
            }

            // The group members value is recomputed from objData and the value just read.
            clsFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, clsFolder.uiApplytothemembers);
            clsFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;

            //2012/01/26 プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // There is no compare step, so each call writes the outbox record back.
            ret = CacheOptMgr.SetCfgFdFolder(clsFolder);
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// オフィストレイアウトフォルダのフォルダ値取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="objData">フォルダ情報</param>
        /// <returns>取得ステータス</returns>
        private bool SetData(uint uiFolderType, FdrPrpTMOutboxClass objData)
        {
            CfgFdFolder clsFolder;
            // This is the same as the outbox path, except that encryption and password are also
            // written.
            Return ret = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(uiFolderType, false, out clsFolder);

            if (ret != Return.SUCCESS)
            {
                return false;
            }

            clsFolder.uiApplytothemembers = SetGroupApplyMembersData(objData, clsFolder.uiApplytothemembers);
            clsFolder.uiEnabled = (uint)objData.Enabled.Enabled;
            clsFolder.strName = objData.Name.Name;
            clsFolder.strPath = objData.Path.Path;
            clsFolder.uiEncryption = (uint)objData.Encryption.Enabled;
            clsFolder.strPassword = objData.Password.Password;

            //2012/01/26 プロパティによるトグル追加
            SetLockData(clsFolder, objData);

            // As for the outbox, the record is always written back and the result alone decides
            // the return value.
            ret = CacheOptMgr.SetCfgFdFolder(clsFolder);
            if (ret != Return.SUCCESS)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// The folders below a new custom folder name it by its temporary key; once it is stored
        /// under its new folder type they name it by that type (DM sub folders, or the TM ones).
        /// </summary>
        private void ChangeParentType(uint uiNewType, uint uiOldKey, bool blnDm)
        {
            // Every value in the table is visited. uiParentFolder changes only where it equals
            // uiOldKey, and only on DM sub folders when blnDm is true, or on TM custom sub and TM
            // inbox sub folders when it is false. Example: with uiOldKey 7 and uiNewType 12, a TM
            // sub folder whose parent is 7 gets 12, while one whose parent is 9 is left alone.
            foreach (object objFolder in _hstProperties.Values)
            {
                if (blnDm && objFolder is FdrPrpDmCustomSubFolderClass)
                {
                    FdrPrpDmCustomSubFolderClass objSub = (FdrPrpDmCustomSubFolderClass)objFolder;
                    if (objSub.uiParentFolder == uiOldKey)
                    {
                        // Only a field of the stored object changes, not the table itself, so
                        // enumerating Values stays valid while this runs.
                        objSub.uiParentFolder = uiNewType;
                    }
                }
                else if (!blnDm && objFolder is FdrPrpTmCustomSubFolderClass)
                {
                    FdrPrpTmCustomSubFolderClass objSub = (FdrPrpTmCustomSubFolderClass)objFolder;
                    if (objSub.uiParentFolder == uiOldKey)
                    {
                        // A TM custom sub folder is re-pointed only when blnDm is false.
                        objSub.uiParentFolder = uiNewType;
                    }
                }
                else if (!blnDm && objFolder is FdrPrpTmInboxSubClass)
                {
                    FdrPrpTmInboxSubClass objSub = (FdrPrpTmInboxSubClass)objFolder;
                    if (objSub.uiParentFolder == uiOldKey)
                    {
                        // TM inbox sub folders are also re-pointed when blnDm is false, so a TM
                        // re-key updates both kinds of child.
                        objSub.uiParentFolder = uiNewType;
                    }
                }
            }
        }
        #endregion

    }
}
