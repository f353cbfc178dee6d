/*
 * Works out whether edited folder property objects still match the saved CfgFdFolder settings, and
 * keeps those objects in step with the folder tree. It reads a folder's attribute XML to set
 * encryption and ownership flags, and rewrites folder paths down a renamed node's subtree. It also
 * owner-draws tree nodes with access, encryption and ownership icons, and swaps a node's icon
 * between a local pair and a network pair. All parts share _hstProperties, which maps a node's Tag
 * (as uint) to that folder's property object, and trvSubCategory, whose selected node several
 * methods read as the current folder. Path renames also add a modify row to
 * _datAddDeleChangeTabel, recording the old and new path.
 */
using OptionXML;
using System;
using System.IO;
using System.Xml;
using OptionManagement;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace OptionDialog
{
    public partial class FolderDesignSettingUC : SettingUC
    {
        #region 比較処理

        /// <summary>
        /// カスタムフォルダ比較処理
        /// </summary>
        /// <param name="objSourceFolder">オリジナルのフォルダ情報</param>
        /// <param name="objData">更新後のフォルダ情報</param>
        private bool CompareTMCustomFolder(CfgFdFolder objSourceFolder, FdrPrpTmCustomFolderClass objData)
        {
            // Returns true only when nothing differs. The general folder fields checked by
            // CompareFolder come first, then the TM custom fields, then each lock state, and the
            // first mismatch returns false at once.
            if (!CompareFolder(objSourceFolder, objData))
            {
                return false;
            }
            // The edited side holds YesNoType enums and the saved side holds uint values, so each
            // enum is cast to uint before comparing. Strings are compared by value with !=.
            if (objSourceFolder.uiEnabled != (uint)objData.Enabled.Enabled ||
                objSourceFolder.strName != objData.Name.Name ||
                objSourceFolder.strPath != objData.Path.Path ||
                objSourceFolder.uiEncryption != (uint)objData.Encryption.Enabled ||
                objSourceFolder.strPassword != objData.Password.Password ||
                objSourceFolder.uiOwnership != (uint)objData.Ownership.Enabled
                )
            {
                return false;
            }
            // The saved audio format is a single uint, so the edited Format and Attribute pair is
            // first converted with FDComClass.ConvAudioFormat and then compared.
            if (objSourceFolder.uiFormatConversion != (uint)objData.FormatConversion.Enabled ||
                objSourceFolder.uiFormatConversionAudioFormat != FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute) ||
                objSourceFolder.uiFormatConversionOriginalDeletion != (uint)objData.FormatConversion.OriginalDeletion ||
                objSourceFolder.uiBuckup != (uint)objData.Backup.Enabled ||
                objSourceFolder.uiNotifiacation != (uint)objData.Notification.Enabled)
            {
                return false;
            }
            // Each saved group/user pair is turned into a lock condition by CompareLockCondition
            // and checked against the edited Locked flag for the same setting.
            if (!CompareLockCondition(objSourceFolder.strEnabledGroup, objSourceFolder.strEnabledUser, objData.Enabled.Locked) ||
               !CompareLockCondition(objSourceFolder.strNameGroup, objSourceFolder.strNameUser, objData.Name.Locked) ||
                !CompareLockCondition(objSourceFolder.strPathGroup, objSourceFolder.strPathUser, objData.Path.Locked) ||
                !CompareLockCondition(objSourceFolder.strEncryptionGroup, objSourceFolder.strEnabledUser, objData.Encryption.Locked) ||
                !CompareLockCondition(objSourceFolder.strPasswordGroup, objSourceFolder.strPasswordUser, objData.Password.Locked) ||
                !CompareLockCondition(objSourceFolder.strOwnershipGroup, objSourceFolder.strOwnershipUser, objData.Ownership.Locked))
            {
                return false;
            }
            if (!CompareLockCondition(objSourceFolder.strFormatConversionGroup, objSourceFolder.strFormatConversionUser, objData.FormatConversion.Locked) ||
                !CompareLockCondition(objSourceFolder.strBuckupGroup, objSourceFolder.strBuckupUser, objData.Backup.Locked) ||
                !CompareLockCondition(objSourceFolder.strNotifiacationGroup, objSourceFolder.strNotifiacationUser, objData.Notification.Locked))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// カスタムサブフォルダ比較処理
        /// </summary>
        /// <param name="objSourceFolder">オリジナルのフォルダ情報</param>
        /// <param name="objData">更新後のフォルダ情報</param>
        private bool CompareDMCustomSubFolder(CfgFdFolder objSourceFolder, FdrPrpDmCustomSubFolderClass objData)
        {
            // Same idea as the TM custom folder check, with true meaning unchanged, but done
            // without CompareFolder. It adds cleaning, two e-mail auto-send blocks and two FTP
            // auto-send blocks, each with its own lock check.
            if (objSourceFolder.strName != objData.Name.Name ||
                objSourceFolder.strPath != objData.Path.Path ||
                objSourceFolder.uiEncryption != (uint)objData.Encryption.Enabled ||
                objSourceFolder.strPassword != objData.Password.Password ||
                objSourceFolder.uiOwnership != (uint)objData.Ownership.Enabled ||
                objSourceFolder.uiEnabled != (uint)objData.Enabled.Enabled
                )
            {
                return false;
            }
            // The cleaning unit and option are stored as uints, so FDComClass converts the edited
            // enum values before each comparison.
            if (objSourceFolder.uiFormatConversion != (uint)objData.FormatConversion.Enabled ||
                objSourceFolder.uiFormatConversionAudioFormat != FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute) ||
                objSourceFolder.uiFormatConversionOriginalDeletion != (uint)objData.FormatConversion.OriginalDeletion ||
                objSourceFolder.uiBuckup != (uint)objData.Backup.Enabled ||
                objSourceFolder.uiCleaning != (uint)objData.Cleaning.Enabled ||
                objSourceFolder.uiCleaningPeriod != (uint)objData.Cleaning.Period ||
                objSourceFolder.uiCleaningUnit != FDComClass.ConvUnit(objData.Cleaning.Unit) ||
                objSourceFolder.uiCleaningOption != FDComClass.ConvCleaningOption(objData.Cleaning.Option)
                )
            {
                return false;
            }
            // The saved mail profile is an id while the edited one is a profile name, so the name
            // goes through the cached option manager's GetCfgMfEmailProfileNameToId. The TO, CC
            // and BCC lists go through ConvertCustomEmailDataToSaveData so both sides are compared
            // in their saved string form.
            if (objSourceFolder.clsAutoMail.uiEnable != (uint)objData.AutoSendViaEmail.Enabled ||
                         objSourceFolder.clsAutoMail.uiMailProfile != ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmail.Profile) ||
                         objSourceFolder.clsAutoMail.strMailTo != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.TO) ||
                         objSourceFolder.clsAutoMail.strMailCc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.CC) ||
                         objSourceFolder.clsAutoMail.strMailBcc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.BCC) ||
                         objSourceFolder.clsAutoMail.strMailSubject != objData.AutoSendViaEmail.Subject ||
                         objSourceFolder.clsAutoMail.strMailBody != objData.AutoSendViaEmail.Body ||
                         objSourceFolder.clsAutoMail.uiMailPrompt != (uint)objData.AutoSendViaEmail.Prompt)
            {
                return false;
            }
            // Repeats the e-mail comparison for the alternative auto-send settings, which keep
            // their own profile, addresses, text and prompt.
            if (objSourceFolder.clsAlternativeAutoMail.uiEnable != (uint)objData.AutoSendViaEmailAlt.Enabled ||
                    objSourceFolder.clsAlternativeAutoMail.uiMailProfile != ((IOptionManager)CacheOptMgr).GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmailAlt.Profile) ||
                    objSourceFolder.clsAlternativeAutoMail.strMailTo != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.TO) ||
                    objSourceFolder.clsAlternativeAutoMail.strMailCc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.CC) ||
                    objSourceFolder.clsAlternativeAutoMail.strMailBcc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.BCC) ||
                    objSourceFolder.clsAlternativeAutoMail.strMailSubject != objData.AutoSendViaEmailAlt.Subject ||
                    objSourceFolder.clsAlternativeAutoMail.strMailBody != objData.AutoSendViaEmailAlt.Body ||
                    objSourceFolder.clsAlternativeAutoMail.uiMailPrompt != (uint)objData.AutoSendViaEmailAlt.Prompt)
            {
                return false;
            }
            // CompareFTPProfiles_CustomPaipu returns true when the profile lists differ, which is
            // the opposite sense from this method. That is why blnFlag being true makes the whole
            // comparison return false.
            bool blnFlag = CompareFTPProfiles_CustomPaipu(objSourceFolder.clsAutoFTP, objData.AutoSendViaFTP);
            // The enabled flag, the profile difference and the prompt flag are tested together,
            // and any one of them differing returns false.
            if (objSourceFolder.clsAutoFTP.uiEnable != (uint)objData.AutoSendViaFTP.Enabled ||
                blnFlag ||
                objSourceFolder.clsAutoFTP.uiFTPPrompt != (uint)objData.AutoSendViaFTP.Prompt)
            {
                return false;
            }
            // Same FTP check for the alternative FTP block, using its own saved and edited profile
            // lists.
            bool blnAltFlag = CompareFTPProfiles_CustomPaipu(objSourceFolder.clsAlternativeAutoFTP, objData.AutoSendViaFTPAlt);
            if (objSourceFolder.clsAlternativeAutoFTP.uiEnable != (uint)objData.AutoSendViaFTPAlt.Enabled ||
                 blnAltFlag ||
                objSourceFolder.clsAlternativeAutoFTP.uiFTPPrompt != (uint)objData.AutoSendViaFTPAlt.Prompt)
            {
                return false;
            }
            // Lock checks for the plain folder settings, using each setting's own saved group and
            // user strings.
            if (!CompareLockCondition(objSourceFolder.strNameGroup, objSourceFolder.strNameUser, objData.Name.Locked) ||
                !CompareLockCondition(objSourceFolder.strPathGroup, objSourceFolder.strPathUser, objData.Path.Locked) ||
                !CompareLockCondition(objSourceFolder.strEncryptionGroup, objSourceFolder.strEnabledUser, objData.Encryption.Locked) ||
                !CompareLockCondition(objSourceFolder.strPasswordGroup, objSourceFolder.strPasswordUser, objData.Password.Locked) ||
                !CompareLockCondition(objSourceFolder.strOwnershipGroup, objSourceFolder.strOwnershipUser, objData.Ownership.Locked) ||
                !CompareLockCondition(objSourceFolder.strEnabledGroup, objSourceFolder.strEnabledUser, objData.Enabled.Locked))
            {
                return false;
            }
            if (!CompareLockCondition(objSourceFolder.strFormatConversionGroup, objSourceFolder.strFormatConversionUser, objData.FormatConversion.Locked) ||
                  !CompareLockCondition(objSourceFolder.strBuckupGroup, objSourceFolder.strBuckupUser, objData.Backup.Locked) ||
                  !CompareLockCondition(objSourceFolder.strCleaningGroup, objSourceFolder.strCleaningUser, objData.Cleaning.Locked))
            {
                return false;
            }
            // Each auto-send block carries its own strGroup and strUser inside its saved sub
            // object. These are checked against the matching edited Locked flag.
            if (!CompareLockCondition(objSourceFolder.clsAutoMail.strGroup, objSourceFolder.clsAutoMail.strUser, objData.AutoSendViaEmail.Locked) ||
                !CompareLockCondition(objSourceFolder.clsAlternativeAutoMail.strGroup, objSourceFolder.clsAlternativeAutoMail.strUser, objData.AutoSendViaEmailAlt.Locked) ||
                !CompareLockCondition(objSourceFolder.clsAutoFTP.strGroup, objSourceFolder.clsAutoFTP.strUser, objData.AutoSendViaFTP.Locked) ||
                !CompareLockCondition(objSourceFolder.clsAlternativeAutoFTP.strGroup, objSourceFolder.clsAlternativeAutoFTP.strUser, objData.AutoSendViaFTPAlt.Locked))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// TMカスタムサブフォルダ比較処理
        /// </summary>
        /// <param name="objSourceFolder">オリジナルのフォルダ情報</param>
        /// <param name="objData">更新後のフォルダ情報</param>
        private bool CompareTMCustomSubFolder(CfgFdFolder objSourceFolder, FdrPrpTmCustomSubFolderClass objData)
        {
            // On this class, Enabled is the bool blnEnabled rather than a YesNoType. Casting it to
            // uint gives 1 for true and 0 for false, and that result is compared with uiEnabled.
            if (objSourceFolder.strName != objData.Name.Name ||
                objSourceFolder.strPath != objData.Path.Path ||
                objSourceFolder.uiEncryption != (uint)objData.Encryption.Enabled ||
                objSourceFolder.strPassword != objData.Password.Password ||
                objSourceFolder.uiOwnership != (uint)objData.Ownership.Enabled ||
                objSourceFolder.uiEnabled != (uint)objData.blnEnabled
                )
            {
                return false;
            }
            if (objSourceFolder.uiFormatConversion != (uint)objData.FormatConversion.Enabled ||
                objSourceFolder.uiFormatConversionAudioFormat != FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute) ||
                objSourceFolder.uiFormatConversionOriginalDeletion != (uint)objData.FormatConversion.OriginalDeletion ||
                objSourceFolder.uiBuckup != (uint)objData.Backup.Enabled ||
                objSourceFolder.uiNotifiacation != (uint)objData.Notification.Enabled)
            {
                return false;
            }
            if (!CompareLockCondition(objSourceFolder.strNameGroup, objSourceFolder.strNameUser, objData.Name.Locked) ||
                            !CompareLockCondition(objSourceFolder.strPathGroup, objSourceFolder.strPathUser, objData.Path.Locked) ||
                            !CompareLockCondition(objSourceFolder.strEncryptionGroup, objSourceFolder.strEnabledUser, objData.Encryption.Locked) ||
                            !CompareLockCondition(objSourceFolder.strPasswordGroup, objSourceFolder.strPasswordUser, objData.Password.Locked) ||
                            !CompareLockCondition(objSourceFolder.strOwnershipGroup, objSourceFolder.strOwnershipUser, objData.Ownership.Locked))
            {
                return false;
            }
            // blnEnabledLocked is a bool, while CompareLockCondition takes a YesNoType. It is
            // mapped to Yes or No here so the enabled lock can be checked the same way as the
            // others.
            YesNoType blnEnabled = YesNoType.No;
            if (objData.blnEnabledLocked)
            {
                blnEnabled = YesNoType.Yes;
            }
            if (!CompareLockCondition(objSourceFolder.strEnabledGroup, objSourceFolder.strEnabledUser, blnEnabled))
            {
                return false;
            }
            // The last lock checks cover format conversion, backup and notification. Only when all
            // of them agree does the method reach true.
            if (!CompareLockCondition(objSourceFolder.strFormatConversionGroup, objSourceFolder.strFormatConversionUser, objData.FormatConversion.Locked) ||
            !CompareLockCondition(objSourceFolder.strBuckupGroup, objSourceFolder.strBuckupUser, objData.Backup.Locked) ||
            !CompareLockCondition(objSourceFolder.strNotifiacationGroup, objSourceFolder.strNotifiacationUser, objData.Notification.Locked))
            {
                return false;
            }
            return true;
        }
        #endregion 比較処理

        #region 暗号化へ変更して処理を行うための関数
        /// <summary>
        /// SubFolder のファイルを暗号化か
        /// 選択フォルダに暗号化か確認
        /// </summary>
        private bool _ucSettingDetail_FolderAttrSetProperty(string strFolderPath)
        {
            // Only a non-empty UNC path is examined; otherwise the method returns false and no
            // property object is touched. The folder type comes from the selected node's Tag, so a
            // node must be selected or the next line throws.
            if (string.IsNullOrEmpty(strFolderPath)) return false;
            if (!CheckPathIsUnc(strFolderPath)) return false;
            // Convert.ToUInt32 turns the node Tag into the key that GetFolderAttribute uses in
            // _hstProperties.
            return GetFolderAttribute(strFolderPath, Convert.ToUInt32(trvSubCategory.SelectedNode.Tag));
        }

        /// <summary>
        /// SubFolder のファイルを暗号化か
        /// 選択フォルダに暗号化か確認
        /// </summary>
        private bool SubFolderAttrSetProperty(string strFolderPath, uint uiFolderType)
        {
            // Same gate as _ucSettingDetail_FolderAttrSetProperty, but the caller passes the
            // folder type directly. This lets it be used for a folder other than the selected
            // node.
            if (string.IsNullOrEmpty(strFolderPath)) return false;
            if (!CheckPathIsUnc(strFolderPath)) return false;
            return GetFolderAttribute(strFolderPath, uiFolderType);
        }

        /// <summary>
        /// Reads the folder's attribute file: 0 when there is none (the caller keeps or inherits
        /// the values), 1 neither encrypted nor owned, 2 encrypted, 3 owned, 4 both.
        /// </summary>
        private uint CheckFolderAttr(string strFolderPath)
        {
            // The file sits directly inside the folder. A missing file and a file that OptionXml
            // fails to load both give 0.
            string strFileName = strFolderPath + "\\" + cstrFolderAttriFile;
            XmlDocument doc;
            if (!File.Exists(strFileName) || !new OptionXml(strFileName).FileLoad(out doc))
            {
                return 0;
            }
            // Only whether each node exists matters; the node's content is never read.
            bool blnEncryption = doc.SelectSingleNode(cstrEncryptionXPath) != null;
            bool blnOwnership = doc.SelectSingleNode(cstrOwnershipXPath) != null;
            // Both flags are tested before the single ones so that 4 wins over 3. For example,
            // encryption and ownership nodes both present give 4, ownership alone gives 3,
            // encryption alone gives 2, and neither gives 1.
            if (blnEncryption && blnOwnership)
            {
                return 4;
            }
            if (blnOwnership)
            {
                return 3;
            }
            return blnEncryption ? 2u : 1u;
        }

        /// <summary>
        /// SubFolder のファイルを暗号化か
        /// 選択フォルダに暗号化か確認
        /// </summary>
        private bool GetFolderAttribute(string strFolderPath, uint uiFolderType)
        {
            // An empty path and a missing attribute file both return true and leave every property
            // object as it was. Only a file that exists but fails to load returns false.
            if (string.IsNullOrEmpty(strFolderPath)) return true;
            string strFileName = strFolderPath + "\\FolderAttr.xml";
            if (!File.Exists(strFileName))
            {
                return true;
            }
            XmlDocument doc = new XmlDocument();
            OptionXml ox = new OptionXml(strFileName);
            if (!ox.FileLoad(out doc))
            {
                return false;
            }
            // The mere presence of each node decides the flag. The branches below set Yes when the
            // node is found and No when it is not, overwriting whatever the property object held
            // before.
            XmlNode xnEncryption = doc.SelectSingleNode(cstrEncryptionXPath);
            XmlNode xnOwnership = doc.SelectSingleNode(cstrOwnershipXPath);

            // Type values at or above cCUSTOMFOLDER are custom folders, whose property class
            // differs from folder to folder, so they are handled by testing the runtime type.
            // Fixed folders below that value are handled by their FolderType.
            if (uiFolderType >= cCUSTOMFOLDER) //custom folders
            {
                // The object stored for this type is tested against each of the four custom
                // property classes in turn. Only the first class that matches gets its flags set.
                object atmp = _hstProperties[(uint)uiFolderType];
                atmp.GetType();
                if (atmp is FdrPrpDmCustomFolderClass)
                {
                    FdrPrpDmCustomFolderClass SelectedObject = (FdrPrpDmCustomFolderClass)_hstProperties[(uint)uiFolderType];
                    if (xnEncryption != null)
                    {
                        SelectedObject.Encryption.Enabled = YesNoType.Yes;
                    }
                    else
                    {
                        SelectedObject.Encryption.Enabled = YesNoType.No;
                    }
                    if (xnOwnership != null)
                    {
                        SelectedObject.Ownership.Enabled = YesNoType.Yes;
                    }
                    else
                    {
                        SelectedObject.Ownership.Enabled = YesNoType.No;

                    }
                }
                else if (atmp is FdrPrpDmCustomSubFolderClass)
                {
                    FdrPrpDmCustomSubFolderClass SelectedObject = (FdrPrpDmCustomSubFolderClass)_hstProperties[(uint)uiFolderType];
                    if (xnEncryption != null)
                    {
                        SelectedObject.Encryption.Enabled = YesNoType.Yes;
                    }
                    else
                    {
                        SelectedObject.Encryption.Enabled = YesNoType.No;
                    }
                    if (xnOwnership != null)
                    {
                        SelectedObject.Ownership.Enabled = YesNoType.Yes;
                    }
                    else
                    {
                        SelectedObject.Ownership.Enabled = YesNoType.No;

                    }
                }
                else if (atmp is FdrPrpTmCustomFolderClass)
                {
                    FdrPrpTmCustomFolderClass SelectedObject = (FdrPrpTmCustomFolderClass)_hstProperties[(uint)uiFolderType];
                    if (xnEncryption != null)
                    {
                        SelectedObject.Encryption.Enabled = YesNoType.Yes;
                    }
                    else
                    {
                        SelectedObject.Encryption.Enabled = YesNoType.No;
                    }
                    if (xnOwnership != null)
                    {
                        SelectedObject.Ownership.Enabled = YesNoType.Yes;
                    }
                    else
                    {
                        SelectedObject.Ownership.Enabled = YesNoType.No;

                    }
                }
                else if (atmp is FdrPrpTmCustomSubFolderClass)
                {
                    FdrPrpTmCustomSubFolderClass SelectedObject = (FdrPrpTmCustomSubFolderClass)_hstProperties[(uint)uiFolderType];
                    if (xnEncryption != null)
                    {
                        SelectedObject.Encryption.Enabled = YesNoType.Yes;
                    }
                    else
                    {
                        SelectedObject.Encryption.Enabled = YesNoType.No;
                    }
                    if (xnOwnership != null)
                    {
                        SelectedObject.Ownership.Enabled = YesNoType.Yes;
                    }
                    else
                    {
                        SelectedObject.Ownership.Enabled = YesNoType.No;

                    }
                }
            }
            else
            {
                // Fixed DM folder types share FdrPrpDmFolderAtoGClass, and fixed TM folder types
                // share FdrPrpTmFolderAtoGClass. Any other type falls to default, which changes
                // nothing but still returns true.
                switch (uiFolderType)
                {
                    #region DM
                    case (uint)FolderType.OutgoingMessage:
                    case (uint)FolderType.TrashBox:
                    case (uint)FolderType.SentMessage:
                    case (uint)FolderType.NotArrivalMessage:
                    case (uint)FolderType.IncomingMessage:
                    case (uint)FolderType.IncomingMailMessage:
                    case (uint)FolderType.Multi:
                        FdrPrpDmFolderAtoGClass DmSelectedObject = (FdrPrpDmFolderAtoGClass)_hstProperties[(uint)uiFolderType];
                        if (xnEncryption != null)
                        {
                            DmSelectedObject.Encryption.Enabled = YesNoType.Yes;
                        }
                        else
                        {
                            DmSelectedObject.Encryption.Enabled = YesNoType.No;
                        }
                        if (xnOwnership != null)
                        {
                            DmSelectedObject.Ownership.Enabled = YesNoType.Yes;
                        }
                        else
                        {
                            DmSelectedObject.Ownership.Enabled = YesNoType.No;

                        }
                        break;
                    #endregion

                    #region TM
                    case (uint)FolderType.TM_RcvFolder:
                    case (uint)FolderType.TM_PollingFolder:
                    case (uint)FolderType.TM_OutgoingMessage:
                    case (uint)FolderType.TM_TrashBox:
                    case (uint)FolderType.TM_SendingMessage:
                    case (uint)FolderType.TM_SentMessage:
                    case (uint)FolderType.TM_NotArrivalMessage:
                        FdrPrpTmFolderAtoGClass TmSelectedObject = (FdrPrpTmFolderAtoGClass)_hstProperties[(uint)uiFolderType];
                        if (xnEncryption != null)
                        {
                            TmSelectedObject.Encryption.Enabled = YesNoType.Yes;
                        }
                        else
                        {
                            TmSelectedObject.Encryption.Enabled = YesNoType.No;
                        }
                        if (xnOwnership != null)
                        {
                            TmSelectedObject.Ownership.Enabled = YesNoType.Yes;
                        }
                        else
                        {
                            TmSelectedObject.Ownership.Enabled = YesNoType.No;

                        }
                        break;
                    #endregion
                    default:
                        break;
                }
            }
            // Reached once the file has been loaded. True here also covers a folder whose type
            // matched no branch.
            return true;
        }
        #endregion 暗号化へ変更して処理を行うための関数

        /// <summary>
        /// FTPプロファイル変更チェック
        /// </summary>
        private bool GetCompareFTPProfiles(CfgFdFolderFtp objBefore, CfgFdFolderFtp clsAfterFTP)
        {
            CfgWfFTPInfo varBeforeInfo = new CfgWfFTPInfo();
            CfgWfFTPInfo varAfterInfo = new CfgWfFTPInfo();

            // Returns true when the lists differ. Both lists empty means no change, and different
            // lengths mean a change.
            if (objBefore.arrFTPProfileList.Count == 0 && clsAfterFTP.arrFTPProfileList.Count == 0)
            {
                return false;
            }
            else if (objBefore.arrFTPProfileList.Count != clsAfterFTP.arrFTPProfileList.Count)
            {
                return true;
            }
            else
            {
                // Entries are compared by position on name, address and profile id, so the same
                // profiles in another order count as a change. For example, before [A, B] and
                // after [B, A] return true at i = 0.
                for (int i = 0; i < clsAfterFTP.arrFTPProfileList.Count; i++)
                {
                    varBeforeInfo = (CfgWfFTPInfo)objBefore.arrFTPProfileList[i];
                    varAfterInfo = (CfgWfFTPInfo)clsAfterFTP.arrFTPProfileList[i];
                    if (varBeforeInfo.strName != varAfterInfo.strName ||
                        varBeforeInfo.strAddress != varAfterInfo.strAddress ||
                        varBeforeInfo.uiProfile != varAfterInfo.uiProfile)
                    {
                        return true;
                    }
                }
            }
            // Equal lengths with every position matching on all three fields means unchanged.
            return false;
        }

        /// <summary>
        /// FTPプロファイル変更チェック パイプ文字列なら
        /// </summary>
        private bool CompareFTPProfiles_Paipu(CfgFdFolderFtp objBefore, FdrPrpSubDmAutoSubmitFTPClass objAfter)
        {
            // The edited Profile is a string. GetCfgMfFTPProfileStrToAry fills the list of a new
            // CfgFdFolderFtp from it, so both sides can be compared as lists with
            // GetCompareFTPProfiles, where true means changed.
            bool bResultFlag;
            CfgFdFolderFtp clsAfterFTP = new CfgFdFolderFtp();
            GetCfgMfFTPProfileStrToAry(objAfter.Profile, clsAfterFTP);
            bResultFlag = GetCompareFTPProfiles(objBefore, clsAfterFTP);
            return bResultFlag;
        }
        #region カスタムの場合

        /// <summary>
        /// FTPプロファイル変更チェック カスタムパイプ文字列なら
        /// </summary>
        private bool CompareFTPProfiles_CustomPaipu(CfgFdFolderFtp objBefore, FdrPrpSubDmROAutoSubmitFTPClass objAfter)
        {
            // Same as CompareFTPProfiles_Paipu but for FdrPrpSubDmROAutoSubmitFTPClass: the
            // Profile string is parsed into a fresh list and then compared, with true meaning
            // changed.
            bool bResultFlag;
            CfgFdFolderFtp clsAfterFTP = new CfgFdFolderFtp();
            GetCfgMfFTPProfileStrToAry(objAfter.Profile, clsAfterFTP);
            bResultFlag = GetCompareFTPProfiles(objBefore, clsAfterFTP);
            return bResultFlag;
        }
        #endregion


        /// <summary>
        /// 固定フォルダ比較処理
        /// </summary>
        private bool CompareLockCondition(string strGroup, string strUser, YesNoType blnLock)
        {
            // Returns true when the saved lock state and the edited flag agree. Saved None with
            // flag No agrees, and any saved condition other than None with flag Yes agrees. A flag
            // that is neither Yes nor No is also treated as agreeing.
            OptionBaseForm.LockCondition lcTemp = GetLockCondition(strGroup, strUser);

            if ((lcTemp == OptionBaseForm.LockCondition.None && blnLock == YesNoType.Yes) ||
                (lcTemp != OptionBaseForm.LockCondition.None && blnLock == YesNoType.No))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// ダウンロードTrayのProfile情報表示
        /// </summary>
        public void _ucSettingDetail_ChangeDownloadTray()
        {
            // The SystemGroup and AuthorGroup profiles clear the DM download tray path, and every
            // other profile clears the TM tray path. Each cast expects that entry in
            // _hstProperties to be of the matching tray class.
            if (Profile == OptionBaseForm.ProfileType.SystemGroup || Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                FdrPrpDmDownloadTrayClass header = (FdrPrpDmDownloadTrayClass)_hstProperties[(uint)FolderType.DownloadTray];
                header.Path.Path = string.Empty;
            }
            else
            {
                FdrPrpTmDownloadTrayClass header = (FdrPrpTmDownloadTrayClass)_hstProperties[(uint)FolderType.TM_DownloadTray];
                header.Path.Path = string.Empty;
            }
        }

        #region Convert Sql Data
        /**
             while update foldername then change the path in FolderFormat and write the sql
         **/

        public void ChangePathOfName()
        {
            // Works on the selected node's property object. It replaces the last segment of that
            // folder's path with the node's text, rewrites the paths of all descendants, and logs
            // the change.
            string originalPath = string.Empty;
            string newPath = string.Empty;
            // The row is created up front and filled at the end, so exactly one row is added on
            // each call.
            DataRow drRow = _datAddDeleChangeTabel.NewRow();

            object SelObject = _hstProperties[Convert.ToUInt32(this.trvSubCategory.SelectedNode.Tag)];
            Type SelObjectType = SelObject.GetType();
            // The match is on the class name string, so renaming a property class stops it
            // matching without any error. User and group custom folder classes are both handled
            // through their shared DM or TM custom folder class.
            switch (SelObjectType.Name)
            {
                //DM
                case ("FdrPrpUserDmCustomFolderClass"):
                case ("FdrPrpGroupDmCustomFolderClass"):

                    FdrPrpDmCustomFolderClass DmCustomFolderClass = (FdrPrpDmCustomFolderClass)_hstProperties[Convert.ToUInt32(this.trvSubCategory.SelectedNode.Tag)];
                    originalPath = DmCustomFolderClass.Path.Path;
                    // Only the last path segment is replaced. After that,
                    // ChengeDMCustomSubFolderPath rebuilds every descendant's path from the new
                    // parent path.
                    DmCustomFolderClass.Path.Path = ChengeFolderPath(DmCustomFolderClass.Path.Path);
                    newPath = DmCustomFolderClass.Path.Path;
                    ChengeDMCustomSubFolderPath(this.trvSubCategory.SelectedNode, DmCustomFolderClass.Path.Path);
                    break;
                case ("FdrPrpDmCustomSubFolderClass"):
                    FdrPrpDmCustomSubFolderClass DmCustomSubFolderClass = (FdrPrpDmCustomSubFolderClass)_hstProperties[Convert.ToUInt32(this.trvSubCategory.SelectedNode.Tag)];
                    originalPath = DmCustomSubFolderClass.Path.Path;
                    DmCustomSubFolderClass.Path.Path = ChengeFolderPath(DmCustomSubFolderClass.Path.Path);
                    newPath = DmCustomSubFolderClass.Path.Path;
                    ChengeDMCustomSubFolderPath(this.trvSubCategory.SelectedNode, DmCustomSubFolderClass.Path.Path);
                    break;
                //TM
                case ("FdrPrpUserTmCustomFolderClass"):
                case ("FdrPrpGroupTmCustomFolderClass"):
                    FdrPrpTmCustomFolderClass TmCustomFolderClass = (FdrPrpTmCustomFolderClass)_hstProperties[Convert.ToUInt32(this.trvSubCategory.SelectedNode.Tag)];
                    originalPath = TmCustomFolderClass.Path.Path;
                    TmCustomFolderClass.Path.Path = ChengeFolderPath(TmCustomFolderClass.Path.Path);
                    newPath = TmCustomFolderClass.Path.Path;
                    ChengeTMCustomSubFolderPath(this.trvSubCategory.SelectedNode, TmCustomFolderClass.Path.Path);
                    break;
                case ("FdrPrpTmCustomSubFolderClass"):
                    FdrPrpTmCustomSubFolderClass TmCustomSubFolderClass = (FdrPrpTmCustomSubFolderClass)_hstProperties[Convert.ToUInt32(this.trvSubCategory.SelectedNode.Tag)];
                    originalPath = TmCustomSubFolderClass.Path.Path;
                    TmCustomSubFolderClass.Path.Path = ChengeFolderPath(TmCustomSubFolderClass.Path.Path);
                    newPath = TmCustomSubFolderClass.Path.Path;
                    ChengeTMCustomSubFolderPath(this.trvSubCategory.SelectedNode, TmCustomSubFolderClass.Path.Path);
                    break;
                // Inbox sub folders use their own recursive path rewrite, because their children
                // are FdrPrpTmInboxSubClass objects.
                case ("FdrPrpTmInboxSubClass"):
                    FdrPrpTmInboxSubClass TmInboxSubClass = (FdrPrpTmInboxSubClass)_hstProperties[Convert.ToUInt32(this.trvSubCategory.SelectedNode.Tag)];
                    originalPath = TmInboxSubClass.Path.Path;
                    TmInboxSubClass.Path.Path = ChengeFolderPath(TmInboxSubClass.Path.Path);
                    newPath = TmInboxSubClass.Path.Path;
                    ChengeTMInboxSubPath(this.trvSubCategory.SelectedNode, TmInboxSubClass.Path.Path);
                    break;
            }
            // Added even when no case matched. In that case both paths stay empty and the row is
            // still marked as a modify.
            drRow["DataType"] = (uint)ModityType.modify;
            drRow["strOldPath"] = originalPath;
            drRow["strNewPath"] = newPath;
            _datAddDeleChangeTabel.Rows.Add(drRow);
        }

        public string ChengeFolderPath(string strOldPath)
        {
            // Splitting keeps the empty leading pieces, so a UNC prefix survives. For example,
            // "\\\\srv\\share\\Old" gives ["", "", "srv", "share", "Old"]. With node text "New"
            // the result is "\\\\srv\\share\\New". A trailing separator leaves an empty last
            // piece, and that piece becomes the new name.
            string[] newPath = strOldPath.Split(Path.DirectorySeparatorChar);
            // The new name is read from the selected node, so the node text must already hold the
            // renamed value when this is called.
            newPath[newPath.Length - 1] = trvSubCategory.SelectedNode.Text;

            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < newPath.Length; i++)
            {
                strBuilder.Append(newPath[i]);
                // The pieces are joined with a backslash, with none after the last piece.
                if (i != newPath.Length - 1)
                    strBuilder.Append(@"\");
            }
            return Convert.ToString(strBuilder);
        }
        public void ChengeDMCustomSubFolderPath(TreeNode ParentNode, string strNewPath)
        {
            // Each child's path is the parent's new path plus "\\" and the child's node text. The
            // method then recurses into that child with the child's path as its parent path.
            string newPath = strNewPath;
            FdrPrpDmCustomSubFolderClass SubDmCustomFolderClass;
            foreach (TreeNode tn in ParentNode.Nodes)
            {
                
                    // Every child node must map to an FdrPrpDmCustomSubFolderClass, or the cast
                    // throws.
                    SubDmCustomFolderClass = (FdrPrpDmCustomSubFolderClass)_hstProperties[Convert.ToUInt32(tn.Tag)];
                    newPath = newPath + "\\" + tn.Text;
                    SubDmCustomFolderClass.Path.Path = newPath;
                    // Recursing before moving on rewrites the whole subtree depth first. For
                    // example, parent "\\\\s\\F" with child X holding Z gives "\\\\s\\F\\X" and
                    // "\\\\s\\F\\X\\Z".
                    ChengeDMCustomSubFolderPath(tn, newPath);
                    // Resetting to the parent path keeps siblings from stacking. Children X and Y
                    // under "\\\\s\\F" give "\\\\s\\F\\X" and "\\\\s\\F\\Y", not "\\\\s\\F\\X\\Y".
                    newPath = strNewPath;
               

            }
        }
        public void ChengeTMCustomSubFolderPath(TreeNode ParentNode, string strNewPath)
        {
            // The TM custom folder version of the same depth-first rewrite. Every child must map
            // to an FdrPrpTmCustomSubFolderClass, or the cast throws.
            string newPath = strNewPath;
            FdrPrpTmCustomSubFolderClass SubTmCustomFolderClass;
            foreach (TreeNode tn in ParentNode.Nodes)
            {
               
                    SubTmCustomFolderClass = (FdrPrpTmCustomSubFolderClass)_hstProperties[Convert.ToUInt32(tn.Tag)];
                    newPath = newPath + "\\" + tn.Text;
                    SubTmCustomFolderClass.Path.Path = newPath;
                    ChengeTMCustomSubFolderPath(tn, newPath);
                    newPath = strNewPath;
               

            }
        }
        public void ChengeTMInboxSubPath(TreeNode ParentNode, string strNewPath)
        {
            // The TM inbox version of the same depth-first rewrite. Every child must map to an
            // FdrPrpTmInboxSubClass, or the cast throws.
            string newPath = strNewPath;
            FdrPrpTmInboxSubClass SubTmInboxFolderClass;
            foreach (TreeNode tn in ParentNode.Nodes)
            {
              
                    SubTmInboxFolderClass = (FdrPrpTmInboxSubClass)_hstProperties[Convert.ToUInt32(tn.Tag)];
                    newPath = newPath + "\\" + tn.Text;
                    SubTmInboxFolderClass.Path.Path = newPath;
                    ChengeTMInboxSubPath(tn, newPath);
                    newPath = strNewPath;
               

            }
        }
        #endregion

        #region ツリーのノードイメージ変更

        #region アイコン追加処理

        /// <summary>
        /// Owner-draw handler for trvSubCategory. It paints the background, then the text, then an
        /// icon placed to the left of the text. Any exception is caught and ignored, so a failure
        /// stops only the rest of that node's drawing.
        /// </summary>
        private void trvSubCategory_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {

                // A focused node is filled with the Highlight colour. A node that is selected but
                // not focused gets the Control colour, and other nodes get no fill.
                if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                }
                else if ((e.State & TreeNodeStates.Focused) == 0 && (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
                }

                // Text on a node that is both selected and focused is drawn in the tree's
                // BackColor so it contrasts with the Highlight fill. All other nodes use
                // ForeColor.
                if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected && (e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
                {
                    e.Graphics.DrawString(e.Node.Text, trvSubCategory.Font, new SolidBrush(trvSubCategory.BackColor), e.Bounds.Location);
                }
                else
                {
                    e.Graphics.DrawString(e.Node.Text, trvSubCategory.Font, new SolidBrush(trvSubCategory.ForeColor), e.Bounds.Location);
                }

                // A node with no Tag has no property object, so only its text is drawn.
                if (e.Node.Tag == null)
                {
                    return;
                }
                
									// 暗号化と所有権のアイコン表示
                uint uiFirstAccess = 0;
                // Flags collected from the property object. The access type stays 0 for classes
                // that carry no uiFolderAccess.
                int iEnableOwnership = 0;
                int iEnableEncript = 0;
                // The node Tag is converted to the uint key used in _hstProperties.
                uint uiFormatType = Convert.ToUInt32(e.Node.Tag);
                object objSelObj = _hstProperties[uiFormatType];
                // Each class supplies only what it carries. The download tray gives only
                // ownership, the TM inbox only an access type, and the TM outbox only encryption.
                if (objSelObj is FdrPrpDmDownloadTrayClass)
                {
                    FdrPrpDmDownloadTrayClass objDownloadTraySelObj = (FdrPrpDmDownloadTrayClass)objSelObj;
                    //所有権フォルダ表示
                    if (objDownloadTraySelObj.Ownership.Enabled == YesNoType.Yes)
                    {
                        iEnableOwnership = 1;
                    }
                }
                else if (objSelObj is FdrPrpDmFolderAtoGClass)
                {
                    FdrPrpDmFolderAtoGClass objDmSelObj = (FdrPrpDmFolderAtoGClass)objSelObj;
                    uiFirstAccess = objDmSelObj.uiFolderAccess;
                    //所有権フォルダ表示
                    if (objDmSelObj.Ownership.Enabled == YesNoType.Yes)
                    {
                        iEnableOwnership = 1;
                    }
                    //暗号化フォルダ表示
                    if (objDmSelObj.Encryption.Enabled == YesNoType.Yes)
                    {
                        iEnableEncript = 1;
                    }
                }
                else if (objSelObj is FdrPrpTmFolderAtoGClass)
                {
                    FdrPrpTmFolderAtoGClass objtmSelObj = (FdrPrpTmFolderAtoGClass)objSelObj;
                    uiFirstAccess = objtmSelObj.uiFolderAccess;
                    //所有権フォルダ表示
                    if (objtmSelObj.Ownership.Enabled == YesNoType.Yes)
                    {
                        iEnableOwnership = 1;
                    }
                    //暗号化フォルダ表示
                    if (objtmSelObj.Encryption.Enabled == YesNoType.Yes)
                    {
                        iEnableEncript = 1;
                    }

                }
                else if (objSelObj is FdrPrpDmCustomFolderClass)
                {
                    FdrPrpDmCustomFolderClass objDmSelObj = (FdrPrpDmCustomFolderClass)objSelObj;
                    uiFirstAccess = objDmSelObj.uiFolderAccess;
                    //所有権フォルダ表示
                    if (objDmSelObj.Ownership.Enabled == YesNoType.Yes)
                    {
                        iEnableOwnership = 1;
                    }
                    //暗号化フォルダ表示
                    if (objDmSelObj.Encryption.Enabled == YesNoType.Yes)
                    {
                        iEnableEncript = 1;
                    }
                }
                else if (objSelObj is FdrPrpDmCustomSubFolderClass)
                {
                    FdrPrpDmCustomSubFolderClass objDmSelObj = (FdrPrpDmCustomSubFolderClass)objSelObj;
                    //所有権フォルダ表示
                    if (objDmSelObj.Ownership.Enabled == YesNoType.Yes)
                    {
                        iEnableOwnership = 1;
                    }
                    //暗号化フォルダ表示
                    if (objDmSelObj.Encryption.Enabled == YesNoType.Yes)
                    {
                        iEnableEncript = 1;
                    }
                }
                else if (objSelObj is FdrPrpTmCustomFolderClass)
                {
                    FdrPrpTmCustomFolderClass objtmSelObj = (FdrPrpTmCustomFolderClass)objSelObj;
                    uiFirstAccess = objtmSelObj.uiFolderAccess;
                    //所有権フォルダ表示
                    if (objtmSelObj.Ownership.Enabled == YesNoType.Yes)
                    {
                        iEnableOwnership = 1;
                    }
                    //暗号化フォルダ表示
                    if (objtmSelObj.Encryption.Enabled == YesNoType.Yes)
                    {
                        iEnableEncript = 1;
                    }
                }
                else if (objSelObj is FdrPrpTmCustomSubFolderClass)
                {
                    FdrPrpTmCustomSubFolderClass objtmSelObj = (FdrPrpTmCustomSubFolderClass)objSelObj;

                    //所有権フォルダ表示
                    if (objtmSelObj.Ownership.Enabled == YesNoType.Yes)
                    {
                        iEnableOwnership = 1;
                    }
                    //暗号化フォルダ表示
                    if (objtmSelObj.Encryption.Enabled == YesNoType.Yes)
                    {
                        iEnableEncript = 1;
                    }
                }
                else if (objSelObj is FdrPrpTmInboxClass)
                {
                    FdrPrpTmInboxClass objtmSelObj = (FdrPrpTmInboxClass)objSelObj;
                    uiFirstAccess = objtmSelObj.uiFolderAccess;
                }
                else if (objSelObj is FdrPrpTMOutboxClass)
                {
                    FdrPrpTMOutboxClass objtmSelObj = (FdrPrpTMOutboxClass)objSelObj;
                    //暗号化フォルダ表示
                    if (objtmSelObj.Encryption.Enabled == YesNoType.Yes)
                    {
                        iEnableEncript = 1;
                    }
                }

				// ノードのアイコン表示決定
                {
                    // The icon goes 18 px left of the text bounds and is centred vertically. For
                    // example, a bounds height of 20 and an image height of 16 move it down (20 -
                    // 16) / 2 = 2 px.
                    Point location;
                    {
						// ノードの位置
                        Rectangle point = e.Bounds;
                        // 書き込み開始位置
                        location = point.Location;
                        // テキストと重ならないように横位置を指定
                        location.X -= 18;
                        // 中央揃えで描画
                        location.Y += ((e.Bounds.Height - imlTreeView.ImageSize.Height) / 2);
						// フォルダアクセスタイプによりアイコンを切り替える
						switch (uiFirstAccess)
                        {
                            // For access 0, the ownership image 56 and the encryption image 57 are
                            // drawn at the same spot, so when both flags are set, 57 is painted
                            // over 56. With neither flag set, nothing is drawn.
                            case 0: //読み取り専用
                                // 暗号化も所有権もどちらも"No"ならアイコン表示しない
                                if (iEnableOwnership != 0 || iEnableEncript != 0)
                                {
                                    if (iEnableOwnership == 1)
                                    {
                                        imlTreeView.Draw(e.Graphics, location, 56);

                                    }
                                    if (iEnableEncript == 1)
                                    {
                                        imlTreeView.Draw(e.Graphics, location, 57);
                                    }
                                }
                                break;
                            // Access 1 and 2 draw images 59 and 58 whatever the encryption and
                            // ownership flags are. Any other access value draws no icon.
                            case 1: //書き込みのみ
                                imlTreeView.Draw(e.Graphics, location, 59);
                                break;
                            case 2: //実行可能
                                imlTreeView.Draw(e.Graphics, location, 58);
                                break;
                        }

                    }
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// アイコン変更
        /// </summary>
        public void ChangeIcon(object s, bool blnUncFlag)
        {
            // The sender must be a PropertyGrid. Its selected object's class name, together with
            // the tree's selected node, decides which icon pair is swapped.
            object SelObj = ((PropertyGrid)s).SelectedObject;
            Type tpe = SelObj.GetType();
            ChangeTreeIcon(tpe.Name, trvSubCategory.SelectedNode, blnUncFlag, SelObj);
        }

        /// <summary>
        /// Local and network icon pairs of the tree (image, selected image), as set by SetTreeView.
        /// </summary>
        private static readonly int[,] _aryTreeIcons = {
            { 2, 3, 33, 34 }, { 4, 5, 35, 36 }, { 6, 7, 37, 38 }, { 8, 9, 39, 40 }, { 10, 11, 41, 42 },
            { 12, 13, 43, 44 }, { 14, 15, 45, 46 }, { 20, 20, 49, 49 }, { 21, 21, 50, 50 }, { 22, 22, 51, 51 },
            { 23, 23, 52, 52 }, { 24, 24, 53, 53 }, { 31, 31, 54, 54 }, { 32, 32, 55, 55 }, { 30, 29, 47, 48 }, { 25, 26, 47, 48 } };

        /// <summary>
        /// Shows the network or the local icon of the node after its path changed. A custom folder
        /// (strTypeName names its property class) gets back 30/29, a sub folder 25/26.
        /// </summary>
        private void ChangeTreeIcon(string strTypeName, TreeNode trnNode, bool blnUncFlag, object objFolder)
        {
            // Moving to the network icons means searching the local pair in columns 0-1 and
            // writing the network pair from columns 2-3; moving back reverses this. For example, a
            // node showing 2/3 with blnUncFlag true becomes 33/34.
            int iFrom = blnUncFlag ? 0 : 2;
            int iTo = blnUncFlag ? 2 : 0;
            for (int i = 0; i < _aryTreeIcons.GetLength(0); i++)
            {
                // A row matches only if both the image and the selected image match. The first
                // matching row wins, and if no row matches, the node keeps its icons.
                if (trnNode.ImageIndex == _aryTreeIcons[i, iFrom] && trnNode.SelectedImageIndex == _aryTreeIcons[i, iFrom + 1])
                {
                    // The last two rows share the network pair 47/48, so a search on that pair
                    // always stops at the row for 30/29. For any class whose name does not end in
                    // "CustomFolderClass", i is moved on to the next row, which gives 25/26
                    // instead.
                    if (!blnUncFlag && _aryTreeIcons[i, 2] == 47 && !strTypeName.EndsWith("CustomFolderClass"))
                    {
                        i++;
                    }
                    // Writes the target pair from the matched row, or from the next row if it was
                    // moved on, and then stops the search.
                    trnNode.ImageIndex = _aryTreeIcons[i, iTo];
                    trnNode.SelectedImageIndex = _aryTreeIcons[i, iTo + 1];
                    break;
                }
            }
        }
        #endregion



    }
}
