/*
 * Keeps a folder tree (trvSubCategory), a detail panel (_ucSettingDetail), the property objects in
 * _hstProperties and the cached option manager in step as the user checks, adds, creates, renames
 * or removes folders. Each tree node's Tag is a uint key into _hstProperties; keys below
 * cCUSTOMFOLDER are fixed FolderType values, keys at or above it belong to custom folders. The
 * tree's BeforeCheck vetoes some changes and AfterCheck pushes accepted ones to the panel,
 * cascades them to child nodes and calls ApplySetting. Code that sets Checked itself wraps the
 * change in the shared flags _blnDocumentTrayParen, _blnDownloadTrayOptionChanged or
 * _blnDownloadTrayOptionChangedCancel, which these two handlers read to skip their vetoes or their
 * follow-up work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using OptionManagement;
using System.IO;
using GlossaryLibrary;

namespace OptionDialog
{
    /// <summary>
    /// フォルダ設計ペインの設定用UC
    /// </summary>
    public partial class FolderDesignSettingUC : SettingUC
    {
        #region イベント
        #region trvSubCategory

        /// <summary>
        /// チェック前
        /// </summary>
        private void trvSubCategory_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Only a user action (Action is not Unknown) or a change made while
            // _blnDownloadTrayOptionChanged is set goes through the vetoes below; a plain Checked
            // assignment from code with that flag clear passes untouched.
            if (e.Action != TreeViewAction.Unknown || _blnDownloadTrayOptionChanged)
            {
                // _ucSettingDetail_DownloadTrayOptionChanged sets this flag while it checks the
                // download tray node, so that forced check is never vetoed.
                if (_blnDownloadTrayOptionChangedCancel)
                {
                    return;
                }

                // Separator nodes carry no Tag; they skip every test and the change is allowed.
                if (e.Node.Tag != null)
                {
                    // The Tag is the _hstProperties key for this node's property object, and every
                    // later test uses this number.
                    uint uiTagNo = Convert.ToUInt32(e.Node.Tag);
                    object objFolderClass = _hstProperties[uiTagNo];
                    objFolderClass.GetType();
                    if (e.Node.Tag != null && objFolderClass is IFdrPrpGroupApplyMembers)
                    {
                        IFdrPrpGroupApplyMembers iFdrPrpGroupApplyMembers = (IFdrPrpGroupApplyMembers)objFolderClass;
                        // A group-apply object whose ApplyMembers is No locks the box against user
                        // clicks only; a change from code (Action Unknown) still passes.
                        // AfterCheck sets ApplyMembers back to Yes on any accepted change.
                        if (e.Action != TreeViewAction.Unknown && iFdrPrpGroupApplyMembers.ApplyMembers == YesNoType.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Fixed folder types. They are tested by tag number first, and then by the
                    // access level stored on their property object.
                    if (uiTagNo < cCUSTOMFOLDER)
                    {
                        switch (uiTagNo)
                        {
                            // These three tags can never change state. The two flags are cleared
                            // as well, so a code-driven change that is cancelled here does not
                            // leave them set.
                            case (uint)FolderType.CspgDLTray:
                            case (uint)FolderType.DLTray:
                            case (uint)FolderType.SeparatorTm:
                                e.Cancel = true;
                                _blnDocumentTrayParen = false;
                                _blnDownloadTrayOptionChanged = false;
                                return;
                        }

                        // For these Dm trays a uiFolderAccess above zero locks the box. The cast
                        // expects the stored object to be an FdrPrpDmFolderAtoGClass; any other
                        // type throws InvalidCastException.
                        if (uiTagNo == (uint)FolderType.DocumentManagementCompletedTray || uiTagNo == (uint)FolderType.RegisterTray || uiTagNo == (uint)FolderType.LinkTray
                            || uiTagNo == (uint)FolderType.SendListTray || uiTagNo == (uint)FolderType.DmFdBackupTray || uiTagNo == (uint)FolderType.TransferTray
                            || uiTagNo == (uint)FolderType.PublicConfirmationTray)
                        {
                            FdrPrpDmFolderAtoGClass objDmDLtray = (FdrPrpDmFolderAtoGClass)objFolderClass;
                            if (objDmDLtray.uiFolderAccess > 0)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else if (uiTagNo == (uint)FolderType.DocumentManagementCompletedTrayTm || uiTagNo == (uint)FolderType.RegisterTrayTm || uiTagNo == (uint)FolderType.LinkTrayTm
                            || uiTagNo == (uint)FolderType.SendListTrayTm || uiTagNo == (uint)FolderType.ProofreadingInProgressTrayTm || uiTagNo == (uint)FolderType.TransferTrayTm
                            || uiTagNo == (uint)FolderType.PublicConfirmationTrayTm)
                        {
                            FdrPrpTmFolderAtoGClass objTmDLtray = (FdrPrpTmFolderAtoGClass)objFolderClass;
                            if (objTmDLtray.uiFolderAccess > 0)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Custom sub folders and the two Sub classes cannot be toggled on their
                        // own here. Their check state changes through ChangeChildNodeChecked,
                        // which sets Checked from code with the flags clear, so this veto does not
                        // reach it.
                        if (objFolderClass is FdrPrpDmCustomSubFolderClass || objFolderClass is FdrPrpTmCustomSubFolderClass ||
                            objFolderClass is FdrPrpTmInboxSubClass || objFolderClass is FdrPrpOtherTraySubClass)
                        {
                            e.Cancel = true;
                            _blnDocumentTrayParen = false;
                            _blnDownloadTrayOptionChanged = false;
                            return;
                        }
                        // A custom folder with uiFolderAccess above zero is locked, whether it is
                        // the Dm or the Tm kind.
                        if (objFolderClass is FdrPrpDmCustomFolderClass)
                        {
                            FdrPrpDmCustomFolderClass objDmCustomFolder = (FdrPrpDmCustomFolderClass)objFolderClass;
                            if (objDmCustomFolder.uiFolderAccess > 0)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        if (objFolderClass is FdrPrpTmCustomFolderClass)
                        {
                            FdrPrpTmCustomFolderClass objTmCustomFolder = (FdrPrpTmCustomFolderClass)objFolderClass;
                            if (objTmCustomFolder.uiFolderAccess > 0)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    // Only unchecking is validated; checking an unchecked node passes at this
                    // point.
                    if (e.Node.Checked == true)
                    {
                        // OptionTm may be unchecked without the dependency check.
                        if (uiTagNo == (uint)FolderType.OptionTm)
                        {
                            return;
                        }

                        // The list holds the node's own key followed by every descendant key in
                        // depth-first order. For example, a node 1000 with child 1001, grandchild
                        // 1002 and second child 1003 gives [1000, 1001, 1002, 1003].
                        ArrayList arTags = new ArrayList();
                        arTags.Add(Convert.ToUInt32(e.Node.Tag));

                        GetFolderTypeList(e.Node, ref arTags);

                        // The panel is switched off before CheckFolderEnabledChangeToFalse judges
                        // the list. If the check refuses, the uncheck is cancelled and the panel
                        // is switched back on.
                        _ucSettingDetail.ChangeFolderEnabled(uiTagNo, false);
                        if (!CheckFolderEnabledChangeToFalse(uiTagNo, arTags))
                        {
                            e.Cancel = true;
                            _blnDocumentTrayParen = false;
                            _blnDownloadTrayOptionChanged = false;
                            _ucSettingDetail.ChangeFolderEnabled(uiTagNo, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// チェック後
        /// </summary>
        private void trvSubCategory_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Nothing happens until the detail panel exists, so check changes made while the tree
            // is being built have no effect here.
            if (_ucSettingDetail != null)
            {
                //セパレーターの時は、何もしない
                if (e.Node.Tag == null)
                {
                    return;
                }

                uint uiTagNo = Convert.ToUInt32(e.Node.Tag);
                object objFolderClass;
                IFdrPrpGroupApplyMembers iFdrPrpGroupApplyMembers;
                if (e.Node.Tag != null)
                {
                    // Any accepted change, in either direction, sets ApplyMembers to Yes. This
                    // reopens the node for user clicks in BeforeCheck.
                    objFolderClass = _hstProperties[uiTagNo];
                    if (objFolderClass is IFdrPrpGroupApplyMembers)
                    {
                        iFdrPrpGroupApplyMembers = (IFdrPrpGroupApplyMembers)objFolderClass;
                        iFdrPrpGroupApplyMembers.ApplyMembers = YesNoType.Yes;
                    }
                }
                // Cascaded child changes (_blnDocumentTrayParen) and changes driven by the panel
                // or the download tray logic (_blnDownloadTrayOptionChanged) stop here. Only the
                // node where the change began updates the panel and calls ApplySetting.
                if (_blnDocumentTrayParen || _blnDownloadTrayOptionChanged)
                {
                    return;
                }

                // 表示フォルダ ON/OFF チェック変更
                _ucSettingDetail.ChangeFolderEnabled(uiTagNo, e.Node.Checked);

                // The tag decides the follow-up: trays cascade to their children, boxes notify
                // OnOutBox, document trays notify OnDocumentTray, and custom folders cascade only
                // in the first generation.
                switch (uiTagNo)
                {
                    case (uint)FolderType.DownloadTray: //ダウンロード済
                    case (uint)FolderType.DocumentManagementCompletedTray: //文書管理完了済
                    case (uint)FolderType.RegisterTray: //部署登録受信
                    case (uint)FolderType.LinkTray: //リンク受信登録
                    case (uint)FolderType.SendListTray: //送信リスト登録
                    case (uint)FolderType.DmFdBackupTray:
                    case (uint)FolderType.TransferTray: //引継ぎ関連
                    case (uint)FolderType.PublicConfirmationTray: //公開確認済み
                    case (uint)FolderType.RecordingTray:
                    case (uint)FolderType.OutBox:

                    case (uint)FolderType.DownloadTrayTm: //ダウンロード済
                    case (uint)FolderType.DocumentManagementCompletedTrayTm: //文書管理完了済
                    case (uint)FolderType.RegisterTrayTm:
                    case (uint)FolderType.LinkTrayTm:
                    case (uint)FolderType.SendListTrayTm: //送信リスト登録
                    case (uint)FolderType.ProofreadingInProgressTrayTm: //校正待ち
                    case (uint)FolderType.TransferTrayTm: //引継ぎ関連
                    case (uint)FolderType.PublicConfirmationTrayTm: //公開確認済
                    case (uint)FolderType.InboxTm:
                    case (uint)FolderType.OutBoxTm:
                    case (uint)FolderType.OutBoxGp:

                        // OnDownloadTray runs only for tags inside the two ranges, not for
                        // DownloadTray, DownloadTrayTm or the other listed cases. The ranges are
                        // treated as blocks, so any FolderType value lying between their ends
                        // would be included too.
                        if ((uiTagNo >= (uint)FolderType.DocumentManagementCompletedTray && uiTagNo <= (uint)FolderType.PublicConfirmationTray) ||
                            (uiTagNo >= (uint)FolderType.DocumentManagementCompletedTrayTm && uiTagNo <= (uint)FolderType.PublicConfirmationTrayTm))
                        {
                            _ucSettingDetail.OnDownloadTray();
                        }

                        // The flag stays set while ChangeChildNodeChecked works, so each child's
                        // AfterCheck returns early at the flag test above. It is cleared
                        // afterwards, so the next user change is handled normally.
                        _blnDocumentTrayParen = true;
                        ChangeChildNodeChecked(e.Node, e.Node.Checked);
                        // OutBoxGp alone also notifies OnDocumentTray after its children have been
                        // updated.
                        if (uiTagNo == (uint)FolderType.OutBoxGp)
                        {
                            _ucSettingDetail.OnDocumentTray(uiTagNo);
                        }
                        _blnDocumentTrayParen = false;
                        break;

                    case (uint)FolderType.DocumentManagementCompletedBox: //文書管理完了済BOX
                    case (uint)FolderType.DmCspgExceptBox:
                    case (uint)FolderType.ProofreadingOutBox:
                    case (uint)FolderType.ProofreadingCompletedBox: //校正完了済BOX
                        // These boxes notify OnOutBox only; their children are not changed.
                        _ucSettingDetail.OnOutBox();
                        break;

                    case (uint)FolderType.PatentDocumentTray: //書誌情報付特許文書
                    case (uint)FolderType.OverseaPatentDocumentTray: //海外書誌情報付特許文書
                    case (uint)FolderType.OptionTm:
                    case (uint)FolderType.TmDpdListBox:
                    case (uint)FolderType.DocumentManagementCompletedBoxGp:
                    case (uint)FolderType.ProofreadingCompletedBoxGp:
                    case (uint)FolderType.TmDpdListClp:

                        // These types notify OnDocumentTray with their tag and do not cascade.
                        _ucSettingDetail.OnDocumentTray(uiTagNo);
                        break;

                    default:
                        // Custom folders are assumed to have a parent node; a null Parent would
                        // throw at the next line.
                        if (uiTagNo >= cCUSTOMFOLDER)
                        {
                            //カスタムフォルダの場合は第１世代のみ子ノードに反映
                            uint uiParentTagNo = Convert.ToUInt32(e.Node.Parent.Tag);
                            // Only a custom folder directly under CspgDLTray or DLTray copies its
                            // state to its children. Deeper custom folders change just themselves.
                            if (uiParentTagNo == (uint)FolderType.CspgDLTray || uiParentTagNo == (uint)FolderType.DLTray)
                            {
                                ChangeChildNodeChecked(e.Node, e.Node.Checked);
                            }
                        }
                        break;
                }

                //更新
                ApplySetting();
            }
        }

        /// <summary>
        /// 折りたたみ前
        /// </summary>
        private void trvSubCategory_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
        }

        #endregion
        #region ボタン

        /// <summary>
        /// 新規作成ボタン
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            //新規フォルダ名入力ダイアログ表示
            CreateFolderDialogForm objCreateDialog = new CreateFolderDialogForm();
            // The dialog receives the category and sub category names as strings, plus every path
            // registered so far from GetAllRegisteredPaths.
            objCreateDialog.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
            objCreateDialog.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.NonActive.ToString();
            objCreateDialog.RegisteredPaths = this.GetAllRegisteredPaths();
            
            //選択しているフォルダのパスを取得する
            TreeNode selectedNode = trvSubCategory.SelectedNode;
            // A node must be selected; its folder object supplies BasePath through GetFolderPath.
            uint uiTagNo = Convert.ToUInt32(selectedNode.Tag);
            objCreateDialog.BasePath = GetFolderPath(_hstProperties[uiTagNo]);
            // _objVelvodorDataKeepDl is passed through unchanged as OlyKeepDataDl.
            objCreateDialog.OlyKeepDataDl = _objVelvodorDataKeepDl;
            // SetControls runs after all the properties above are assigned, so the dialog builds
            // its controls from them.
            objCreateDialog.SetControls();

            if (objCreateDialog.ShowDialog() == DialogResult.OK)
            {
                //選択されたパスにフォルダを作成
                string folderName = objCreateDialog.FolderName;
                // The flag is set before AddCustomFolder runs, so it is already in effect while
                // the new node is added.
                _blnFolderExpand = true;
                // An empty path is passed in. The path that AddCustomFolder returns is then
                // created on disk by AddFolderCreate, which does nothing when it is empty or
                // already exists.
                string strFolderPath = AddCustomFolder(folderName, "");

                //フォルダ作成
                AddFolderCreate(strFolderPath);

                //更新
                ApplySetting();
            }
            //アイコンが変わった時 UCも
            _ucSettingDetail_PropertyChangeDrawIcon();

            // The dialog is disposed after the icon refresh on both the OK and the cancel paths.
            objCreateDialog.Dispose();
        }
        /// <summary>
        /// 追加ボタン
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog objFolderBrowser = new FolderBrowserDialog();
            if (objFolderBrowser.ShowDialog() == DialogResult.OK)
            {
                string folderPath = objFolderBrowser.SelectedPath;
                // The checks run in order: the path must pass CheckFolderPath, then no registered
                // folder may contain it, then none may lie inside it. The first failure shows its
                // warning and nothing is added.
                if (CheckFolderPath(folderPath) == false)
                {
                    CommonMessageBox.Show(_strTxtMsgManagedFolder, _strTxtMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (CheckParentFolderIsRegistered(folderPath))
                {
                    CommonMessageBox.Show(_strTxtMsgAddFolderBelongingParentFolder, _strTxtMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (CheckChildFolderIsRegistered(folderPath))
                {
                    CommonMessageBox.Show(_strTxtMsgAddFolderBelongingChildFolder, _strTxtMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    //フォルダ名を抜き出す
                    string strFolderTitle = Path.GetFileName(folderPath);
                    if (string.IsNullOrEmpty(strFolderTitle))
                    {
                        // A drive root such as "D:\" has no file name, so Path.GetFileName returns
                        // "" and the title becomes its first character, "D".
                        strFolderTitle = folderPath.Substring(0, 1);
                    }

                    //パスがネットワークパスか確認する
                    if (CheckPathIsUnc(folderPath))
                    {
                        // UNC paths go through AddCustomFolderFromExistFolder; local paths go
                        // through AddCustomFolder with the chosen path as its second argument.
                        AddCustomFolderFromExistFolder(strFolderTitle, folderPath);
                    }
                    else
                    {
                        AddCustomFolder(strFolderTitle, folderPath);
                    }

                    //サブフォルダ属性設定
                    SubFolderAttrSetProperty(folderPath, Convert.ToUInt32(trvSubCategory.SelectedNode.Tag));

                    //更新
                    ApplySetting();
                }
            }
            // The browser is disposed whether or not a folder was chosen.
            objFolderBrowser.Dispose();
        }
        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The selected node must have a parent, since the message choice and the log condition
            // below both read Parent.Tag.
            if (trvSubCategory.SelectedNode != null)
            {
                //選択されたパスのフォルダを削除するかダイアログ表示(〜を削除しますか？)
                uint uiTagNo = Convert.ToUInt32(trvSubCategory.SelectedNode.Tag);
                String strMessage = "";
                if (Convert.ToUInt32(trvSubCategory.SelectedNode.Parent.Tag) == (uint)FolderType.CspgDLTray ||
                    Convert.ToUInt32(trvSubCategory.SelectedNode.Parent.Tag) == (uint)FolderType.DLTray)
                {
                    // A direct child of CspgDLTray or DLTray gets the custom folder message, and
                    // deeper folders get the sub folder message. The node's Text fills the format
                    // placeholder.
                    strMessage = String.Format(_strTxtMsgRemoveCustomFolder, trvSubCategory.SelectedNode.Text);
                }
                else
                {
                    strMessage = String.Format(_strTxtMsgRemoveCustomSubFolder, trvSubCategory.SelectedNode.Text);
                }
                if (CommonMessageBox.Show(strMessage, _strTxtMsgTitle, // 確認ダイアログ表示
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //選択したフォルダの子フォルダ一覧を作成
                    ArrayList arTags = new ArrayList();
                    // This builds the same key list as BeforeCheck: the selected node followed by
                    // all its descendants in depth-first order.
                    arTags.Add(Convert.ToUInt32(trvSubCategory.SelectedNode.Tag));

                    GetFolderTypeList(trvSubCategory.SelectedNode, ref arTags);

                    _ucSettingDetail.ChangeFolderEnabled(uiTagNo, false);
                    // If the dependency check refuses the list, the method returns before anything
                    // is logged or removed.
                    if (!CheckFolderEnabledChangeToFalse(uiTagNo, arTags))
                    {
                        _blnDocumentTrayParen = false;
                        return;
                    }

                    // Only nested folders are logged, meaning a key at or above cCUSTOMSUBFOLDER
                    // that is not directly under either tray. Each gets a row in
                    // _datAddDeleChangeTabel with DataType 1, its old path and an empty new path.
                    if (uiTagNo >= cCUSTOMSUBFOLDER &&
                        Convert.ToUInt32(trvSubCategory.SelectedNode.Parent.Tag) != (uint)FolderType.CspgDLTray &&
                        Convert.ToUInt32(trvSubCategory.SelectedNode.Parent.Tag) != (uint)FolderType.DLTray)
                    {
                        DataRow row = _datAddDeleChangeTabel.NewRow();
                        string strFolderPath = string.Empty;
                        // The path is read from whichever of the five custom classes the object
                        // is; any other type leaves it as string.Empty in the row.
                        if (_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)] is FdrPrpDmCustomFolderClass)
                        {
                            FdrPrpDmCustomFolderClass objDmFolderClass = (FdrPrpDmCustomFolderClass)_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)];
                            strFolderPath = objDmFolderClass.Path.Path;
                        }
                        else if (_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)] is FdrPrpTmCustomFolderClass)
                        {
                            FdrPrpTmCustomFolderClass objTmFolderClass = (FdrPrpTmCustomFolderClass)_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)];
                            strFolderPath = objTmFolderClass.Path.Path;
                        }
                        else if (_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)] is FdrPrpDmCustomSubFolderClass)
                        {
                            FdrPrpDmCustomSubFolderClass objDmFolderClass = (FdrPrpDmCustomSubFolderClass)_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)];
                            strFolderPath = objDmFolderClass.Path.Path;
                        }
                        else if (_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)] is FdrPrpTmCustomSubFolderClass)
                        {
                            FdrPrpTmCustomSubFolderClass objTmFolderClass = (FdrPrpTmCustomSubFolderClass)_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)];
                            strFolderPath = objTmFolderClass.Path.Path;
                        }
                        else if (_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)] is FdrPrpTmInboxSubClass)
                        {
                            FdrPrpTmInboxSubClass objTmFolderClass = (FdrPrpTmInboxSubClass)_hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)];
                            strFolderPath = objTmFolderClass.Path.Path;
                        }
                        // The 1u literal stores the DataType as a uint.
                        row["DataType"] = 1u;
                        row["strOldPath"] = strFolderPath;
                        row["strNewPath"] = "";
                        _datAddDeleChangeTabel.Rows.Add(row);
                    }

                    //削除対象のフォルダを削除
                    RemoveAllChildFolder(trvSubCategory.SelectedNode);

                    //削除対象のフォルダを画面から削除
                    trvSubCategory.SelectedNode.Remove();
                }
            }
        }

        /// <summary>
        /// 選択ノードを含むタグ番号を指定し、一括フォルダ属性を取得
        /// </summary>
        /// <param name="uiTagNo"></param>
        /// <returns></returns>
        private uint GetUiFolderType(uint uiTagNo)
        {
            // The stored object is tested against six classes and the uiFolderType of the matching
            // one is returned. An FdrPrpOtherTraySubClass counts only when blnIsNewFolder is set;
            // otherwise, and for a null or unmatched object, the result is 0.
            uint uiTag = uiTagNo;
            uint uiUiFolderType = 0;
            if (_hstProperties[uiTag] is FdrPrpDmCustomFolderClass)
            {
                FdrPrpDmCustomFolderClass objDmCustomFolder = (FdrPrpDmCustomFolderClass)_hstProperties[uiTag];
                uiUiFolderType = objDmCustomFolder.uiFolderType;
            }
            if (_hstProperties[uiTag] is FdrPrpTmCustomFolderClass)
            {
                FdrPrpTmCustomFolderClass objTmCustomFolder = (FdrPrpTmCustomFolderClass)_hstProperties[uiTag];
                uiUiFolderType = objTmCustomFolder.uiFolderType;
            }
            if (_hstProperties[uiTag] is FdrPrpDmCustomSubFolderClass)
            {
                FdrPrpDmCustomSubFolderClass objDmCustomSubFolder = (FdrPrpDmCustomSubFolderClass)_hstProperties[uiTag];
                uiUiFolderType = objDmCustomSubFolder.uiFolderType;
            }
            if (_hstProperties[uiTag] is FdrPrpTmCustomSubFolderClass)
            {
                FdrPrpTmCustomSubFolderClass objTmCustomSubFolder = (FdrPrpTmCustomSubFolderClass)_hstProperties[uiTag];
                uiUiFolderType = objTmCustomSubFolder.uiFolderType;
            }
            if (_hstProperties[uiTag] is FdrPrpTmInboxSubClass)
            {
                FdrPrpTmInboxSubClass objTmInboxSub = (FdrPrpTmInboxSubClass)_hstProperties[uiTag];
                uiUiFolderType = objTmInboxSub.uiFolderType;
            }
            if (_hstProperties[uiTag] is FdrPrpOtherTraySubClass)
            {
                FdrPrpOtherTraySubClass objTmOtherTraySub = (FdrPrpOtherTraySubClass)_hstProperties[uiTag];
                if (objTmOtherTraySub.blnIsNewFolder) uiUiFolderType = objTmOtherTraySub.uiFolderType;
            }
            return uiUiFolderType;
        }

        /// <summary>
        /// 現在のノードとその全子フォルダを削除するメソッド
        /// </summary>
        /// <param name="tncurNode">現ノード情報</param>
        /// <returns></returns>
        private void RemoveAllChildFolder(TreeNode tncurNode)
        {
            // Removes one node's folder from the cached option manager and from _hstProperties,
            // then repeats for each child node.
            CfgFdFolder objCfgFolder;
            uint uiTagNo = Convert.ToUInt32(tncurNode.Tag);
            // The cached configuration entry is looked up by tag. Removal from the cache happens
            // only when this returns NORMAL.
            Return rtn = ((IOptionManager)CacheOptMgr).GetCfgFdFolder(uiTagNo, false, out objCfgFolder);
            if (rtn == Return.NORMAL)
            {
                // For nested custom sub folders, MtCheck is true only for the duration of
                // RemoveCfgFdFolder and is set back to false right after it.
                if (uiTagNo >= cCUSTOMSUBFOLDER &&
                    Convert.ToUInt32(tncurNode.Parent.Tag) != (uint)FolderType.CspgDLTray &&
                    Convert.ToUInt32(tncurNode.Parent.Tag) != (uint)FolderType.DLTray)
                {
                    ((IOptionManager)CacheOptMgr).MtCheck = true;
                }

                rtn = CacheOptMgr.RemoveCfgFdFolder(objCfgFolder);

                if (uiTagNo >= cCUSTOMSUBFOLDER &&
                    Convert.ToUInt32(tncurNode.Parent.Tag) != (uint)FolderType.CspgDLTray &&
                    Convert.ToUInt32(tncurNode.Parent.Tag) != (uint)FolderType.DLTray)
                {
                    ((IOptionManager)CacheOptMgr).MtCheck = false;
                }
            }
            // The key is dropped from _hstProperties even when the cache lookup failed.
            _hstProperties.Remove(uiTagNo);

            // Each child's key is removed here and again inside the recursive call; that call also
            // handles the grandchildren. The tree nodes themselves are left for the caller to
            // remove.
            foreach (TreeNode curNode in tncurNode.Nodes)
            {
                uiTagNo = Convert.ToUInt32(curNode.Tag);
                _hstProperties.Remove(uiTagNo);
                RemoveAllChildFolder(curNode);
            }
            // ApplySetting runs once at every level of the recursion. For example, a folder with
            // two children triggers three calls.
            ApplySetting();
        }

        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to the lock box is applied at once, with no validation.
            ApplySetting();
        }

        /// <summary>
        /// Adds the key (Tag) of every folder below the node to the list.
        /// </summary>
        private void GetFolderTypeList(TreeNode tnNode, ref ArrayList arTags)
        {
            // Pre-order: each child's key comes before its own descendants, so parents always
            // precede their sub folders in the list.
            foreach (TreeNode tnChild in tnNode.Nodes)
            {
                arTags.Add(Convert.ToUInt32(tnChild.Tag));
                GetFolderTypeList(tnChild, ref arTags);
            }
        }

        /// <summary>
        /// Creates the folder of this path when it does not exist yet.
        /// </summary>
        private void AddFolderCreate(string strFolderPath)
        {
            // Directory.CreateDirectory also creates any missing parent folders along the path.
            if (!string.IsNullOrEmpty(strFolderPath) && !Directory.Exists(strFolderPath))
            {
                Directory.CreateDirectory(strFolderPath);
            }
        }

        #endregion
        #region セルパネル

        #region FD設定詳細UC
        /// <summary>
        /// 表示フォルダ選択状態変更時
        /// </summary>
        private void _ucSettingDetail_FolderEnabledChanged(bool param)
        {
            // Reacts when the panel's enabled switch changes for the selected node; with no node
            // selected nothing happens.
            if (trvSubCategory.SelectedNode != null)
            {
                uint uiSelectedNodeTag = Convert.ToUInt32(trvSubCategory.SelectedNode.Tag);
                // Only disabling is validated, with the same descendant list and check as in
                // BeforeCheck; a refusal leaves the tree unchanged.
                if (!param)
                {
                    //選択したフォルダの子フォルダ一覧を作成
                    ArrayList arTags = new ArrayList();
                    arTags.Add(Convert.ToUInt32(trvSubCategory.SelectedNode.Tag));

                    GetFolderTypeList(trvSubCategory.SelectedNode, ref arTags);
                    if (!CheckFolderEnabledChangeToFalse(uiSelectedNodeTag, arTags))
                    {
                        return;
                    }
                }
                // With the flag set, BeforeCheck still applies its vetoes to this change from
                // code, and AfterCheck returns early. If BeforeCheck cancels, Checked keeps its
                // old value, which is why the lines below read Checked rather than param.
                _blnDownloadTrayOptionChanged = true;
                trvSubCategory.SelectedNode.Checked = param;
                _blnDownloadTrayOptionChanged = false;
                //--子ノードのチェック
                ChangeChildNodeChecked(trvSubCategory.SelectedNode, trvSubCategory.SelectedNode.Checked);

                // The panel is synced to the node's actual resulting state, which may differ from
                // param when the change was vetoed.
                _ucSettingDetail.ChangeFolderEnabled(uiSelectedNodeTag, trvSubCategory.SelectedNode.Checked);

                // For the derived Dm and Tm trays the panel's OnDownloadTray is notified, using
                // the same ranges as AfterCheck.
                if ((uiSelectedNodeTag >= (uint)FolderType.DocumentManagementCompletedTray && uiSelectedNodeTag <= (uint)FolderType.PublicConfirmationTray) ||
                     (uiSelectedNodeTag >= (uint)FolderType.DocumentManagementCompletedTrayTm && uiSelectedNodeTag <= (uint)FolderType.PublicConfirmationTrayTm))
                {
                    _ucSettingDetail.OnDownloadTray();
                }
            }
        }
        /// <summary>
        /// フォルダ名(画面上の)変更
        /// </summary>
        private void _ucSettingDetail_FolderNameChanged(string param)
        {
            if (trvSubCategory.SelectedNode != null)
            {
                // The flag is set before the node text changes.
                _blnNamechangeflg = true;
                trvSubCategory.SelectedNode.Text = param;
                // Only custom folders that are not direct children of the two trays go through
                // ChangePathOfName after a rename; the node is assumed to have a parent.
                if (Convert.ToUInt32(trvSubCategory.SelectedNode.Tag) >= cCUSTOMFOLDER &&
                    Convert.ToUInt32(trvSubCategory.SelectedNode.Parent.Tag) != (uint)FolderType.CspgDLTray &&
                    Convert.ToUInt32(trvSubCategory.SelectedNode.Parent.Tag) != (uint)FolderType.DLTray)
                {
                    ChangePathOfName();
                }
            }
        }
        /// <summary>
        /// 親のプロパティが変更されたとき
        /// </summary>
        private void _ucSettingDetail_ParentPropertyChanged(string strKey, object value)
        {
            if (trvSubCategory.SelectedNode != null)
            {
                uint uiTagNo = Convert.ToUInt32(trvSubCategory.SelectedNode.Tag);
                // First dispatch: fixed tray tags go to the property handler for their kind. Tags
                // not listed fall to the default case and do nothing here.
                switch (uiTagNo)
                {
                    case (uint)FolderType.DownloadTray: //ダウンロード済
                        ChangeDmFolderAtoGProperty(trvSubCategory.SelectedNode, strKey, value);
                        break;
                    case (uint)FolderType.DownloadTrayTm: //ダウンロード済
                        ChangeTmFolderAtoGProperty(trvSubCategory.SelectedNode, strKey, value);
                        break;
                    case (uint)FolderType.DocumentManagementCompletedTray: //文書管理完了済
                    case (uint)FolderType.RegisterTray: //部署登録受信
                    case (uint)FolderType.LinkTray: //リンク受信登録
                    case (uint)FolderType.SendListTray: //送信リスト登録
                    case (uint)FolderType.DmFdBackupTray:
                    case (uint)FolderType.TransferTray:  //引継ぎ
                    case (uint)FolderType.PublicConfirmationTray: //公開確認済み
                        ChangeDmCustomFolderProperty(trvSubCategory.SelectedNode, strKey, value);
                        break;
                    case (uint)FolderType.DocumentManagementCompletedTrayTm: //文書管理完了済
                    case (uint)FolderType.RegisterTrayTm:
                    case (uint)FolderType.LinkTrayTm:
                    case (uint)FolderType.SendListTrayTm: //送信リスト登録
                    case (uint)FolderType.ProofreadingInProgressTrayTm: //校正待ち
                    case (uint)FolderType.TransferTrayTm://引継ぎ
                    case (uint)FolderType.PublicConfirmationTrayTm://公開確認済み
                        ChangeTmCustomFolderProperty(trvSubCategory.SelectedNode, strKey, value);
                        break;
                    case (uint)FolderType.RecordingTray:
                        ChangeDmRecordingTrayProperty(trvSubCategory.SelectedNode, strKey, value);
                        break;
                    case (uint)FolderType.InboxTm:
                        ChangeTmInboxProperty(trvSubCategory.SelectedNode, strKey, value);
                        break;
                    case (uint)FolderType.OutBox:
                    case (uint)FolderType.OutBoxTm:
                    case (uint)FolderType.OutBoxGp:
                        ChangeOutboxProperty(trvSubCategory.SelectedNode, strKey, value);
                        break;
                    default:
                        break;
                }
                // Second dispatch, on the stored object's runtime type. It runs after the switch,
                // so an object matching one of these classes gets this handler as well as any
                // handler the switch already called.
                object objFolder = _hstProperties[uiTagNo];
                if (objFolder is FdrPrpDmCustomFolderClass)
                {
                    ChangeDmCustomFolderProperty(trvSubCategory.SelectedNode, strKey, value);
                }
                else if (objFolder is FdrPrpTmCustomFolderClass || objFolder is FdrPrpTmCustomSubFolderClass)
                {
                    ChangeTmCustomFolderProperty(trvSubCategory.SelectedNode, strKey, value);
                }
                else if (objFolder is FdrPrpTmInboxSubClass)
                {
                    ChangeTmInboxProperty(trvSubCategory.SelectedNode, strKey, value);
                }
                else if (objFolder is FdrPrpDocumentTrayClass)
                {
                    ChangeDocumentProperty(trvSubCategory.SelectedNode, strKey, value);
                }
            }
        }
        /// <summary>
        /// 子のプロパティが変更されたとき
        /// </summary>
        private void _ucSettingDetail_ChildPropertyChanged(string param)
        {
            if (trvSubCategory.SelectedNode != null)
            {
                // Only a change named "Path" has an effect: it clears the Path of the parent tray
                // that groups the selected tray or box. For example, changing RegisterTray's Path
                // sets DownloadTray's Path.Path to "".
                uint uiTagNo = Convert.ToUInt32(trvSubCategory.SelectedNode.Tag);
                switch (uiTagNo)
                {
                    //ダウロード済 関係
                    case (uint)FolderType.DocumentManagementCompletedTray:
                    case (uint)FolderType.RegisterTray:
                    case (uint)FolderType.LinkTray:
                    case (uint)FolderType.SendListTray:
                    case (uint)FolderType.DmFdBackupTray:
                    case (uint)FolderType.TransferTray:
                    case (uint)FolderType.PublicConfirmationTray:
                        if (param == "Path")
                        {
                            // The parent entry must exist in _hstProperties with the cast type,
                            // otherwise the cast throws.
                            FdrPrpDmDownloadTrayClass objDlTrayClass = (FdrPrpDmDownloadTrayClass)_hstProperties[(uint)FolderType.DownloadTray];
                            objDlTrayClass.Path.Path = "";
                        }
                        break;
                    //TMダウンロード済 関係
                    case (uint)FolderType.DocumentManagementCompletedTrayTm:
                    case (uint)FolderType.RegisterTrayTm:
                    case (uint)FolderType.LinkTrayTm:
                    case (uint)FolderType.SendListTrayTm:
                    case (uint)FolderType.ProofreadingInProgressTrayTm:
                    case (uint)FolderType.TransferTrayTm:
                    case (uint)FolderType.PublicConfirmationTrayTm:
                        if (param == "Path")
                        {
                            FdrPrpTmDownloadTrayClass objDlTmTrayClass = (FdrPrpTmDownloadTrayClass)_hstProperties[(uint)FolderType.DownloadTrayTm];
                            objDlTmTrayClass.Path.Path = "";
                        }
                        break;
                    //アウトボックス 関係
                    case (uint)FolderType.DocumentManagementCompletedBox:
                    case (uint)FolderType.DmCspgExceptBox:
                        if (param == "Path")
                        {
                            FdrPrpOutboxClass objOutboxClass = (FdrPrpOutboxClass)_hstProperties[(uint)FolderType.OutBox];
                            objOutboxClass.Path.Path = "";
                        }
                        break;
                    //TMアウトボックス 関係
                    case (uint)FolderType.ProofreadingOutBox:
                    case (uint)FolderType.ProofreadingCompletedBox:
                        if (param == "Path")
                        {
                            FdrPrpTMOutboxClass objOutboxTmClass = (FdrPrpTMOutboxClass)_hstProperties[(uint)FolderType.OutBoxTm];
                            objOutboxTmClass.Path.Path = "";
                        }
                        break;
                    case (uint)FolderType.DocumentManagementCompletedBoxGp:
                    case (uint)FolderType.ProofreadingCompletedBoxGp:
                        if (param == "Path")
                        {
                            // The Gp boxes clear the path of OutBoxGp, whose object is read as an
                            // FdrPrpTMOutboxClass.
                            FdrPrpTMOutboxClass objOutboxGpClass = (FdrPrpTMOutboxClass)_hstProperties[(uint)FolderType.OutBoxGp];
                            objOutboxGpClass.Path.Path = "";
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>基本プロパティ - バックアップの変更通知</summary>
        private void _ucSettingDetail_BackupChangedToEnable()
        {
            uint uiTagNo;
            // The CustomerSupport and AuthorGroup profiles use the Dm tray; every other profile
            // uses the Tm tray.
            if (Profile == OptionBaseForm.ProfileType.CustomerSupport || Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                uiTagNo = (uint)FolderType.BackupTray;//16
            }
            else
            {
                uiTagNo = (uint)FolderType.BackupTrayTm;//116
            }
            // Nodes.Find matches node Name, searching all levels, so this relies on each node's
            // Name being its tag number as a string. Every match is checked and none is unchecked.
            TreeNode[] tnF5min = trvSubCategory.Nodes.Find(uiTagNo.ToString(), true);

            foreach (TreeNode myNode in tnF5min)
            {
                // Setting Checked here fires BeforeCheck and AfterCheck with Action Unknown, so
                // with the flags clear the change is applied and cascaded like any other.
                myNode.Checked = true;
            }
        }

        /// <summary>展開ウィンドウ - クリーニングオプションの変更</summary>
        private void _ucSettingDetail_CleaningOptionChanged()
        {
            //------------------- フォルダ設計:FD（DM）クリーニングオプション----
            YesNoType enumCleaning = YesNoType.No;
            // The defaults No and "" stand when the selected tag matches none of the cases, and
            // with them ChangeRecycleBoxEnabled does nothing.
            string strOption = "";
            // A node must be selected, since its Tag picks the property object whose cleaning
            // settings are read.
            uint uiTagNo = Convert.ToUInt32(trvSubCategory.SelectedNode.Tag);
            if (uiTagNo == (uint)FolderType.DownloadTray) // ダウンロード済
            {
                FdrPrpDmDownloadTrayClass objDmDownloadTrayClass = (FdrPrpDmDownloadTrayClass)_hstProperties[uiTagNo];
                enumCleaning = objDmDownloadTrayClass.Cleaning.Enabled;
                strOption = objDmDownloadTrayClass.Cleaning.Option;
            }
            // This chain is tested even after the DownloadTray branch above has run, and its
            // branches overwrite the values read there when one of them matches.
            if (uiTagNo >= (uint)FolderType.DocumentManagementCompletedTray && uiTagNo <= (uint)FolderType.PublicConfirmationTray) // ダウンロード済派生
            {
                FdrPrpDmFolderAtoGClass objDmDownloadFolderAToGClass = (FdrPrpDmFolderAtoGClass)_hstProperties[uiTagNo];
                enumCleaning = objDmDownloadFolderAToGClass.Cleaning.Enabled;
                strOption = objDmDownloadFolderAToGClass.Cleaning.Option;
            }
            else if (uiTagNo >= cCUSTOMFOLDER)
            {//カスタムフォルダ
                // Every key at or above cCUSTOMFOLDER is read as an FdrPrpDmCustomFolderClass.
                FdrPrpDmCustomFolderClass objDmCustomFolderClass = (FdrPrpDmCustomFolderClass)_hstProperties[uiTagNo];
                enumCleaning = objDmCustomFolderClass.Cleaning.Enabled;
                strOption = objDmCustomFolderClass.Cleaning.Option;
            }
            else if (uiTagNo == (uint)FolderType.CheckList ||
                        uiTagNo == (uint)FolderType.CspgExclusion ||
                            uiTagNo == (uint)FolderType.TmCheckList ||
                                uiTagNo == (uint)FolderType.TmCspgExclusion)
            {//完了チェック情報 or CSPG対象外
                FdrPrpFinishedClass objFinishedClass = (FdrPrpFinishedClass)_hstProperties[uiTagNo];
                enumCleaning = objFinishedClass.Cleaning.Enabled;
                strOption = objFinishedClass.Cleaning.Option;
            }

            //------------------- フォルダ設計:クリーンボックスの処理を入れ込み
            ChangeRecycleBoxEnabled(enumCleaning, strOption);
        }

        /// <summary>
        /// 基本プロパティ - クリーニング状態によりクリーニングBOXを表示する
        /// </summary>
        /// <param name="enumYesNo">[YES]以外は処理しない</param>
        /// <param name="strOptionType">変換後[1]に一致しない場合は処理しない</param>
        private void ChangeRecycleBoxEnabled(YesNoType enumYesNo, string strOptionType)
        {
            // The braceless if governs the nested if below. Both conditions must hold: cleaning is
            // Yes and the option converts to Clean.WhenPrint.
            if (enumYesNo == YesNoType.Yes)

                if (FDComClass.ConvCleaningOption(strOptionType) == (uint)Clean.WhenPrint)
                {
                    uint uiTagNo;
                    // The profile picks the Dm or Tm cleaning box, in the same way as the backup
                    // handler.
                    if (Profile == OptionBaseForm.ProfileType.CustomerSupport || Profile == OptionBaseForm.ProfileType.AuthorGroup)
                    {
                        uiTagNo = (uint)FolderType.CleaningBox;//17
                    }
                    else
                    {
                        uiTagNo = (uint)FolderType.CleaningBoxTm;//117
                    }
                    // The matching nodes are checked only; nothing here ever unchecks the cleaning
                    // box.
                    TreeNode[] tnF5min = trvSubCategory.Nodes.Find(uiTagNo.ToString(), true);

                    foreach (TreeNode myNode in tnF5min)
                    {
                        myNode.Checked = true;
                    }

                }
        }

        /// <summary>
        /// The path of the selected folder was changed in the grid: its icon follows the kind of
        /// path.
        /// </summary>
        private void _ucSettingDetail_PathOptionChanged(string strKey, object value)
        {
            // The icon is chosen from the object's class name, the node itself, whether its
            // current path is UNC, and the object itself.
            object objFolder = _hstProperties[Convert.ToUInt32(trvSubCategory.SelectedNode.Tag)];
            ChangeTreeIcon(objFolder.GetType().Name, trvSubCategory.SelectedNode, CheckPathIsUnc(GetFolderPath(objFolder)), objFolder);
        }

        /// <summary>
        /// An auto send via e-mail or FTP was changed in the grid: the trays that are shown while
        /// a profile exists are checked again.
        /// </summary>
        private void _ucSettingDetail_CheckEmailFTP(string strSubCategory)
        {
            // Only top-level nodes are tested against the auto send profile. CheckEnableNodes runs
            // for each of them whether or not it was checked.
            foreach (TreeNode trnNode in trvSubCategory.Nodes)
            {
                if (ChangeEnabledbyAutoSendProfile(Convert.ToUInt32(trnNode.Tag)))
                {
                    // The profile can only turn a node on here; a node it does not select keeps
                    // its current state.
                    trnNode.Checked = true;
                }
                CheckEnableNodes(trnNode);
            }
        }

        /// <summary>
        /// 戻るボタン押下
        /// </summary>
        private void _ucSettingDetail_ReturnBtnClecked()
        {
            //戻るボタンのクリック通知
            if (ReturnBtnClicked != null)
            {
                // The event is raised only when someone has subscribed to it.
                ReturnBtnClicked();
            }
        }
        #endregion
        #endregion //セルパネル
        #endregion //イベント

        /// <summary>
        /// フォルダ設計画面表示
        /// </summary>
        private void FolderDesignSettingUC_VisibleChanged(object sender, EventArgs e)
        {
            // NowLoading stays true for the whole handler and is cleared at the end, on both the
            // show and the hide path.
            Flags.NowLoading = true;

            // Each time the control becomes visible, the top-level nodes are rechecked against the
            // auto send profile, as in _ucSettingDetail_CheckEmailFTP.
            if (Visible)
            {
                uint uiAutoSend;
                IEnumerator ieTreeNodes = trvSubCategory.Nodes.GetEnumerator();

                while (ieTreeNodes.MoveNext())
                {
                    uiAutoSend = Convert.ToUInt32(((TreeNode)ieTreeNodes.Current).Tag);

                    if (ChangeEnabledbyAutoSendProfile(uiAutoSend))
                    {
                        ((TreeNode)ieTreeNodes.Current).Checked = true;
                    }

                    CheckEnableNodes(((TreeNode)ieTreeNodes.Current));
                }
            }
            Flags.NowLoading = false;
        }

        private void _ucSettingDetail_BackupOptionChanged()
        {
            // The backup tray is switched on if any grouped tray, or any custom folder directly
            // under the first root node, has backup enabled. This handler never switches it off.
            YesNoType enumYesNo = YesNoType.No;
            uint uiRootTag = 0;

            if (Profile == OptionBaseForm.ProfileType.CustomerSupport || Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                //バックアップオプション一括にする為
                for (uint uiTag = 3; uiTag <= 9; uiTag++)
                {
                    FdrPrpDmFolderAtoGClass objDmDLFolder = (FdrPrpDmFolderAtoGClass)_hstProperties[uiTag];
                    if (objDmDLFolder.Backup.Enabled == YesNoType.Yes)
                    {
                        enumYesNo = YesNoType.Yes;
                        break;
                    }
                }
                //カスタムフォルダに１つでもあったらチェック操作
                TreeNode tnRoot = trvSubCategory.Nodes[0];
                // The break inside this loop leaves only this loop. The loop runs even when the
                // tray loop has already found Yes.
                foreach (TreeNode tn in tnRoot.Nodes)
                {
                    if (Convert.ToUInt32(tn.Tag) >= cCUSTOMFOLDER)
                    {
                        object objDmTmFolder = _hstProperties[Convert.ToUInt32(tn.Tag)];
                        if (objDmTmFolder is FdrPrpDmCustomFolderClass)
                        {
                            FdrPrpDmCustomFolderClass objDmCustomFolder = (FdrPrpDmCustomFolderClass)objDmTmFolder;
                            if (objDmCustomFolder.Backup.Enabled == YesNoType.Yes)
                            {
                                enumYesNo = YesNoType.Yes;
                                break;
                            }
                        }
                    }
                }
                uiRootTag = (uint)FolderType.BackupTray;//16
                FdrPrpBackupClass backupClass = (FdrPrpBackupClass)_hstProperties[uiRootTag];
                if (enumYesNo == YesNoType.Yes)
                {
                    // Find(...)[0] requires the backup node to exist; an empty result throws
                    // IndexOutOfRangeException. The node and the model are both set to enabled.
                    TreeNode tnBackup = trvSubCategory.Nodes.Find(uiRootTag.ToString(), true)[0];
                    tnBackup.Checked = true;
                    backupClass.Enabled.Enabled = YesNoType.Yes;
                }
            }
            else
            {
                //バックアップオプション一括にする為
                for (uint uiTag = (uint)FolderType.DocumentManagementCompletedTrayTm; uiTag <= (uint)FolderType.PublicConfirmationTrayTm; uiTag++)
                {
                    FdrPrpTmFolderAtoGClass objDmDLFolder = (FdrPrpTmFolderAtoGClass)_hstProperties[uiTag];
                    if (objDmDLFolder.Backup.Enabled == YesNoType.Yes)
                    {
                        enumYesNo = YesNoType.Yes;
                        break;
                    }
                }
                //カスタムフォルダに１つでもあったらチェック操作
                TreeNode tnRoot = trvSubCategory.Nodes[0];
                foreach (TreeNode tn in tnRoot.Nodes)
                {
                    if (Convert.ToUInt32(tn.Tag) >= cCUSTOMFOLDER)
                    {
                        object objDmTmFolder = _hstProperties[Convert.ToUInt32(tn.Tag)];
                        if (objDmTmFolder is FdrPrpTmCustomFolderClass)
                        {
                            FdrPrpTmCustomFolderClass objDmCustomFolder = (FdrPrpTmCustomFolderClass)objDmTmFolder;
                            if (objDmCustomFolder.Backup.Enabled == YesNoType.Yes)
                            {
                                enumYesNo = YesNoType.Yes;
                                break;
                            }
                        }
                    }
                }
                uiRootTag = (uint)FolderType.BackupTrayTm;//116
                FdrPrpBackupClass backupClass = (FdrPrpBackupClass)_hstProperties[(uint)FolderType.BackupTrayTm];
                if (enumYesNo == YesNoType.Yes)
                {
                    TreeNode tnBackup = trvSubCategory.Nodes.Find(uiRootTag.ToString(), true)[0];
                    tnBackup.Checked = true;
                    backupClass.Enabled.Enabled = YesNoType.Yes;
                }
            }
        }

        private void _ucSettingDetail_DownloadTrayOptionChanged()
        {
            // Re-entry guard: a nested call made while this handler is setting node states returns
            // at once.
            if (_blnDownloadTrayOptionChanged)
            {
                return;
            }
            // While this flag is set, AfterCheck returns early for the nodes changed below, and
            // BeforeCheck runs its vetoes for them.
            _blnDownloadTrayOptionChanged = true;

            uint uiTagNo = 0;
            bool blnTrue = false;
            // Both download tray objects are fetched and cast whatever the profile, so both keys
            // must be present in _hstProperties.
            FdrPrpDmDownloadTrayClass objDmDownloadTrayClass = (FdrPrpDmDownloadTrayClass)_hstProperties[(uint)FolderType.DownloadTray];
            FdrPrpTmDownloadTrayClass objTmDownloadTrayClass = (FdrPrpTmDownloadTrayClass)_hstProperties[(uint)FolderType.DownloadTrayTm];
            FdrPrpDmFolderAtoGClass objDmDownloadFolderAToGClass = null;
            FdrPrpTmFolderAtoGClass objTmDownloadFolderAToGClass = null;
            if (Profile == OptionBaseForm.ProfileType.CustomerSupport || Profile == OptionBaseForm.ProfileType.AuthorGroup)
            {
                uiTagNo = (uint)FolderType.DownloadTray;

                // The result is an OR over the derived trays. For example, with
                // DocumentManagementCompletedTray at No and RegisterTray at Yes, the loop stops at
                // RegisterTray and blnTrue becomes true.
                for (uint i = (uint)FolderType.DocumentManagementCompletedTray; i <= (uint)FolderType.PublicConfirmationTray; i++)
                {
                    objDmDownloadFolderAToGClass = (FdrPrpDmFolderAtoGClass)_hstProperties[i];
                    if (objDmDownloadFolderAToGClass.Enabled.Enabled == YesNoType.Yes)
                    {
                        blnTrue = true;
                        break;
                    }
                }
            }
            else
            {
                uiTagNo = (uint)FolderType.DownloadTrayTm;

                for (uint i = (uint)FolderType.DocumentManagementCompletedTrayTm; i <= (uint)FolderType.PublicConfirmationTrayTm; i++)
                {
                    objTmDownloadFolderAToGClass = (FdrPrpTmFolderAtoGClass)_hstProperties[i];
                    if (objTmDownloadFolderAToGClass.Enabled.Enabled == YesNoType.Yes)
                    {
                        blnTrue = true;
                        break;
                    }
                }
            }
            if (blnTrue)
            {
                TreeNode tnDownloadTray = trvSubCategory.Nodes.Find(uiTagNo.ToString(), true)[0];
                // With the cancel flag set, BeforeCheck returns at its first test, so this forced
                // check is never vetoed. The node is assigned only when it is still unchecked,
                // which avoids a needless event.
                _blnDownloadTrayOptionChangedCancel = true;
                if (!tnDownloadTray.Checked)
                {
                    tnDownloadTray.Checked = true;
                }
                _blnDownloadTrayOptionChangedCancel = false;

                if (Profile == OptionBaseForm.ProfileType.CustomerSupport || Profile == OptionBaseForm.ProfileType.AuthorGroup)
                {
                    // The model's Enabled is set to match the forced node state for the active
                    // profile.
                    objDmDownloadTrayClass.Enabled.Enabled = YesNoType.Yes;
                }
                else
                {
                    objTmDownloadTrayClass.Enabled.Enabled = YesNoType.Yes;
                }
            }
            else
            {
                TreeNode tnDownloadTray = trvSubCategory.Nodes.Find(uiTagNo.ToString(), true)[0];
                // This uncheck runs without the cancel flag, so BeforeCheck applies its unchecking
                // validation to it.
                tnDownloadTray.Checked = false;
                if (Profile == OptionBaseForm.ProfileType.CustomerSupport || Profile == OptionBaseForm.ProfileType.AuthorGroup)
                {
                    // The model's Enabled is set to No for the active profile's download tray.
                    objDmDownloadTrayClass.Enabled.Enabled = YesNoType.No;
                }
                else
                {
                    objTmDownloadTrayClass.Enabled.Enabled = YesNoType.No;
                }
            }
            // The guard is cleared so the next change from the panel is handled.
            _blnDownloadTrayOptionChanged = false;
        }

    }
}
