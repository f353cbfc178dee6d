/*
 * Keeps the folder tree's checkboxes and the stored Enabled flags of related folder properties in
 * step when one of them changes, and tests whether an edited folder still matches its stored
 * configuration. The change handlers fetch property objects from _hstProperties by boxed uint key
 * and find nodes in trvSubCategory whose Name is that key's decimal text. They write the node
 * before the stored value, and a per-handler flag stops check events from re-entering them. The
 * three Set… helpers copy one stored value onto one node, CheckEnableNodes checks descendant nodes
 * by key, and the two AutoSend…Requested methods can veto enabling auto-send when no profile
 * exists. The Compare… methods walk a stored CfgFdFolder against an edited property object field
 * by field, start with CompareFolder, and return false at the first difference.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace OptionDialog
{
    //'-----------------------------------------------------------------------------
    //' ClassName    : FolderDesignSettingUC
    //' Description  : フォルダー設定画面
    //'-----------------------------------------------------------------------------

    public partial class FolderDesignSettingUC : SettingUC
    {
        /// <summary>
        ///従属関係設定サブ
        /// </summary>
        void _ucSettingDetail_OutBoxOptionChanged()
        {
            // This flag guards against re-entry. Setting TreeNode.Checked raises the tree's check
            // events, and if those handlers call back into this method, the nested call returns at
            // once. The flag is cleared only at the end of a normal run, so an exception before
            // then leaves it set and every later call returns early.
            if (_blnOutboxOptionChanged) return;
            _blnOutboxOptionChanged = true;

            // The profile decides which key set is used: 11 to 13 for WD and AuthorGroup, and 111
            // to 113 for TYPIST, TypistGroup and any other value. The tree node named with the
            // first key of the set is the outbox checkbox kept in step below.
            uint uiDocument = 0;
            // yesnoEnable holds the outbox state derived from the two sending options. Both
            // branches of the test below assign it, so this initial No never decides the result.
            YesNoType yesnoEnable = YesNoType.No;
            // These three locals are declared without a value. Every path through the switch,
            // including default, assigns all of them, which is what lets the reads after the
            // switch satisfy C# definite assignment.
            FdrPrpOutboxClass Outbox;
            FdrPrpOutboxClass SendViaEmail;
            FdrPrpOutboxClass SendViaFTP;

            switch (this.Profile)
            {
                case OptionBaseForm.ProfileType.WD:
                case OptionBaseForm.ProfileType.AuthorGroup://AuthorGroupと同様にする 20140325
                    // uiDocument is used only as a node name. ToString turns 11 into "11", and
                    // Nodes.Find matches that text against TreeNode.Name, not against Text or Tag.
                    uiDocument = 11;
                    // The hashtable keys are boxed uint values. A boxed int 11 does not equal a
                    // boxed 11u as a key, so the lookup would return null and the later member
                    // access would throw.
                    Outbox = (FdrPrpOutboxClass)_hstProperties[11u];
                    // If a key is absent, the Hashtable indexer returns null and casting null
                    // succeeds. The failure then comes later, as a NullReferenceException at the
                    // first Enabled read. A stored object of another type fails right here with
                    // InvalidCastException.
                    SendViaEmail = (FdrPrpOutboxClass)_hstProperties[12u];
                    SendViaFTP = (FdrPrpOutboxClass)_hstProperties[13u];
                    break;
                case OptionBaseForm.ProfileType.TYPIST:
                case OptionBaseForm.ProfileType.TypistGroup://TypistGroupと同様にする 20140325
                default:
                    uiDocument = 111;
                    Outbox = (FdrPrpOutboxClass)_hstProperties[111u];
                    SendViaEmail = (FdrPrpOutboxClass)_hstProperties[112u];
                    SendViaFTP = (FdrPrpOutboxClass)_hstProperties[113u];
                    break;
            }

            // The outbox is turned on when e-mail or FTP sending is on, and turned off when both
            // are off. Outbox is therefore derived from the two sending options here, never the
            // other way round.
            if (SendViaEmail.Enabled.Enabled == YesNoType.Yes ||
                SendViaFTP.Enabled.Enabled == YesNoType.Yes)
            {
                // Example: e-mail Yes and FTP No gives Yes. E-mail No and FTP Yes also gives Yes.
                // Only e-mail No and FTP No gives No.
                yesnoEnable = YesNoType.Yes;
            }
            else
            {
                yesnoEnable = YesNoType.No;
            }

            // Whether anything is written depends only on the node's Checked state. When the node
            // already matches yesnoEnable, the stored Outbox value is left as it is, even if it
            // holds the other value.
            if (yesnoEnable == YesNoType.Yes)
            {
                // Find searches all levels by node name, and [0] throws if no node carries this
                // key as its name. The tree must always contain a node named with the key string.
                TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                // The checkbox and the stored flag are only written when they differ. This avoids
                // raising the check events again for an unchanged state.
                if (trnNode.Checked == false)
                {
                    // The node is checked before the stored value is written. Any check handler
                    // that runs during this assignment therefore still reads the old Outbox value.
                    trnNode.Checked = true;
                    Outbox.Enabled.Enabled = YesNoType.Yes;
                }
            }
            else
            {
                // The off path mirrors the on path: the same key is looked up, and the node and
                // the stored value are cleared only if the node is currently checked.
                TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                if (trnNode.Checked == true)
                {
                    trnNode.Checked = false;
                    Outbox.Enabled.Enabled = YesNoType.No;
                }
            }

            _blnOutboxOptionChanged = false;
        }

        /// <summary>
        /// Brings related tray nodes and their stored Enabled flags in line after the property
        /// under uiKey changed. Under WD and AuthorGroup it mirrors 18 and 19. Under the other
        /// profiles, 119 pushes its state down to 120 to 124, and changes to 120 to 124 feed back
        /// up into 119 and 121. A uiKey that matches no branch of the active set changes nothing.
        /// </summary>
        public string _ucSettingDetail_DocumentTrayOptionChanged(uint uiKey)
        {
            // This uses the same re-entry guard as the outbox handler, with its own flag, so a
            // check change made here does not run this method again while it is active. The return
            // value is always an empty string, including on the early return.
            if (_blnDocumentOptionChanged) return string.Empty;
            _blnDocumentOptionChanged = true;

            FdrPrpDocumentTrayClass DocumentTray;
            FdrPrpMyDocumentClass mdtMyDocument;
            // outOutbox, emailOutbox, ftpOutbox and otothOtherTray are assigned only in the
            // default branch. The WD branch never reads them, so definite assignment still holds.
            FdrPrpOutboxClass outOutbox;
            FdrPrpTMOutboxClass emailOutbox;
            FdrPrpTMOutboxClass ftpOutbox;
            FdrPrpOtherTrayClass otothOtherTray;
            // uiDocument is reused as the name of whichever node is looked up next. It is
            // reassigned before every Find, so a stale value from an earlier step is never used.
            uint uiDocument = 0;
            switch (this.Profile)
            {
                case OptionBaseForm.ProfileType.WD:
                case OptionBaseForm.ProfileType.AuthorGroup://AuthorGroupと同様にする 20140325
                    // Keys 18 and 19 hold two different property classes. Both expose
                    // Enabled.Enabled, and that value is what is mirrored between them.
                    DocumentTray = (FdrPrpDocumentTrayClass)_hstProperties[18u];
                    mdtMyDocument = (FdrPrpMyDocumentClass)_hstProperties[19u];
                    // In the WD and AuthorGroup set, 18 and 19 mirror each other. Whichever key
                    // changed is copied onto the other, both in the tree node and in the stored
                    // Enabled value.
                    if (uiKey == 18)
                    {
                        // The target is the other member of the pair, so a change to 18 writes
                        // node 19 and the stored value under 19.
                        uiDocument = 19;
                        TreeNode trnNode = trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                        // The node is set to checked first and then overwritten by the branch
                        // below, so its final state follows the document tray.
                        trnNode.Checked = true;
                        if (DocumentTray.Enabled.Enabled == YesNoType.Yes)
                        {
                            trnNode.Checked = true;
                        }
                        else
                        {
                            trnNode.Checked = false;
                        }
                        // The copy runs whether or not the node changed, so the stored 19 equals
                        // the stored 18 when this branch ends. Example: 18 turned off leaves node
                        // 19 unchecked and stored 19 at No.
                        mdtMyDocument.Enabled.Enabled = DocumentTray.Enabled.Enabled;
                    }
                    else
                    {
                        // This else branch also catches any uiKey other than 18 under these
                        // profiles, and treats it as a change to 19.
                        uiDocument = 18;
                        TreeNode trnNode = trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                        // Unlike the 18 branch, there is no preliminary Checked = true here. The
                        // node receives its final value in a single write.
                        if (mdtMyDocument.Enabled.Enabled == YesNoType.Yes)
                        {
                            trnNode.Checked = true;
                        }
                        else
                        {
                            trnNode.Checked = false;
                        }
                        DocumentTray.Enabled.Enabled = mdtMyDocument.Enabled.Enabled;
                    }
                    break;
                case OptionBaseForm.ProfileType.TYPIST:
                case OptionBaseForm.ProfileType.TypistGroup://TypistGroupと同様にする 20140325
                default:
                    // A missing key among 119 to 124 produces null here without an error. The
                    // failure only comes when a branch dereferences that object, so a uiKey that
                    // never touches it runs normally.
                    DocumentTray = (FdrPrpDocumentTrayClass)_hstProperties[119u];
                    mdtMyDocument = (FdrPrpMyDocumentClass)_hstProperties[120u];
                    outOutbox = (FdrPrpOutboxClass)_hstProperties[121u];
                    emailOutbox = (FdrPrpTMOutboxClass)_hstProperties[122u];
                    ftpOutbox = (FdrPrpTMOutboxClass)_hstProperties[123u];
                    otothOtherTray = (FdrPrpOtherTrayClass)_hstProperties[124u];
                    // Changing 119 pushes its state to every dependent, 120 through 124. Each
                    // node's checkbox is set from 119 by SetDocumentTrayOptionChanged before the
                    // stored value is copied.
                    if (uiKey == 119)
                    {
                        // ドキュメントトレイ、マイドキュメントトレイの変更に従属するもの
                        SetDocumentTrayOptionChanged(120);

                        // Each dependent is handled node first, stored value second, so a check
                        // handler fired by the node write still reads that dependent's old stored
                        // value. Example: with stored 119 at No, nodes 120 to 124 are unchecked
                        // and their stored Enabled values all become No.
                        mdtMyDocument.Enabled.Enabled = DocumentTray.Enabled.Enabled;

                        // アウトボックス、
                        SetDocumentTrayOptionChanged(121);

                        outOutbox.Enabled.Enabled = DocumentTray.Enabled.Enabled;

                        // Eメールアウトボックス、FTPアウトボックス、
                        SetDocumentTrayOptionChanged(122);
                        // Keys 122 and 123 hold FdrPrpTMOutboxClass objects rather than
                        // FdrPrpOutboxClass. They are still pushed from 119 the same way, through
                        // the shared Enabled.Enabled value.
                        emailOutbox.Enabled.Enabled = DocumentTray.Enabled.Enabled;

                        SetDocumentTrayOptionChanged(123);
                        ftpOutbox.Enabled.Enabled = DocumentTray.Enabled.Enabled;

                        // その他トレイのチェック状態

                        SetDocumentTrayOptionChanged(124);
                        otothOtherTray.Enabled.Enabled = DocumentTray.Enabled.Enabled;
                    }
                    else if (uiKey == 120)
                    {
                        // マイドキュメントトレイに変更があった場合
                        if (mdtMyDocument.Enabled.Enabled == YesNoType.Yes &&
                            outOutbox.Enabled.Enabled == YesNoType.No &&
                            otothOtherTray.Enabled.Enabled == YesNoType.No)
                        {
                            // 119 follows 120 only when 121 and 124 are both off. If either is on,
                            // 119 is left untouched, so turning 120 off does not clear 119 while
                            // the outbox or the other tray is on. Keys 122 and 123 play no part in
                            // this test.
                            uiDocument = 119;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            // In this branch 120 is Yes, so the node always ends checked. Example:
                            // 120 Yes with 121 and 124 off checks node 119 and sets stored 119 to
                            // Yes.
                            if (mdtMyDocument.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            DocumentTray.Enabled.Enabled = YesNoType.Yes;
                        }
                        else if (mdtMyDocument.Enabled.Enabled == YesNoType.No &&
                                 outOutbox.Enabled.Enabled == YesNoType.No &&
                                 otothOtherTray.Enabled.Enabled == YesNoType.No)
                        {
                            // This branch is reached when 120, 121 and 124 are all off. 119 is
                            // then cleared in both the node and the stored value.
                            uiDocument = 119;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            // 120 is No in this branch, so the node always ends unchecked.
                            if (mdtMyDocument.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            DocumentTray.Enabled.Enabled = YesNoType.No;
                        }
                    }
                    else if (uiKey == 121)
                    {
                        // アウトボックスに変更があった場合
                        if (mdtMyDocument.Enabled.Enabled == YesNoType.No &&
                            otothOtherTray.Enabled.Enabled == YesNoType.No)
                        {
                            // 119 follows 121 only when 120 and 124 are both off. A change to 121
                            // is not pushed down to 122 or 123; only 119 can change. Example: 121
                            // Yes with 120 and 124 off sets 119 Yes, while 121 No with 120 Yes
                            // leaves 119 on.
                            uiDocument = 119;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            if (outOutbox.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            // Node 119 and stored 119 are both taken from 121, so they end equal
                            // whether 121 was turned on or off.
                            DocumentTray.Enabled.Enabled = outOutbox.Enabled.Enabled;
                        }
                    }
                    else if (uiKey == 122)
                    {
                        // Eメールアウトボックスに変更があった場合
                        if (emailOutbox.Enabled.Enabled == YesNoType.Yes)
                        {
                            // The FTP state is read before any checkbox is touched, so the
                            // decision to clear 123 below is based on its value on entry. It is
                            // not based on any change made by the check events that follow.
                            bool blnFTPCheck = true;
                            if (ftpOutbox.Enabled.Enabled == YesNoType.No)
                            {
                                blnFTPCheck = false;
                            }

                            // Turning the e-mail outbox on forces 121 and then 119 on. Each node
                            // is written only while it is unchecked, so nodes that are already on
                            // raise no check events.
                            uiDocument = 121;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            if (!trnNode.Checked)
                            {
                                trnNode.Checked = true;
                            }
                            // The stored 121 value is set to Yes even when the node was already
                            // checked, so node and stored value end equal.
                            outOutbox.Enabled.Enabled = YesNoType.Yes;

                            // 119 is raised the same way as 121, after it. When this block
                            // finishes, 121 and 119 are both on in the node and in the stored
                            // value.
                            uiDocument = 119;
                            trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            if (!trnNode.Checked)
                            {
                                trnNode.Checked = true;
                            }
                            DocumentTray.Enabled.Enabled = YesNoType.Yes;

                            // Node 123 and its stored value are only written when FTP was already
                            // off on entry, so an off state is written again here. An FTP outbox
                            // that was on is never turned off by this path.
                            if (blnFTPCheck == false)
                            {
                                uiDocument = 123;
                                trnNode = trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                                trnNode.Checked = false;
                                ftpOutbox.Enabled.Enabled = YesNoType.No;
                            }
                        }

                        // Eメールアウトボックス、FTPアウトボックスの変更がなく、アウトボックスに変更があった場合
                        if (emailOutbox.Enabled.Enabled == YesNoType.No &&
                            ftpOutbox.Enabled.Enabled == YesNoType.No)
                        {
                            // This block runs after the first one, not as its else. It clears 121
                            // when e-mail is off and FTP is off too. If e-mail was just turned on,
                            // emailOutbox is Yes and this block is skipped.
                            uiDocument = 121;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            // emailOutbox is No whenever this block runs, so node 121 always ends
                            // unchecked and stored 121 becomes No.
                            if (emailOutbox.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            outOutbox.Enabled.Enabled = emailOutbox.Enabled.Enabled;
                        }

                        // The outbox may have just been turned off above. 119 is cleared only when
                        // 120, 121 and 124 are all off, and it then takes the e-mail outbox value,
                        // which is off at this point.
                        if (mdtMyDocument.Enabled.Enabled == YesNoType.No &&
                            outOutbox.Enabled.Enabled == YesNoType.No &&
                            otothOtherTray.Enabled.Enabled == YesNoType.No)
                        {
                            // Example: e-mail turned off with FTP, 120 and 124 all off clears 121
                            // in the block above and then 119 here. With 120 on, 119 stays on.
                            uiDocument = 119;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            if (emailOutbox.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            DocumentTray.Enabled.Enabled = emailOutbox.Enabled.Enabled;
                        }
                    }
                    else if (uiKey == 123)
                    {
                        // FTPアウトボックスに変更があった場合
                        if (ftpOutbox.Enabled.Enabled == YesNoType.Yes)
                        {
                            // The e-mail state is captured before the checkbox changes below, for
                            // the same reason as the FTP flag in the 122 branch.
                            bool blnEMailCheck = true;
                            if (emailOutbox.Enabled.Enabled == YesNoType.No)
                            {
                                blnEMailCheck = false;
                            }

                            // This is the 122 branch with e-mail and FTP swapped. Turning FTP on
                            // forces 121 and 119 on, and rewrites 122 as off only when it was off
                            // on entry.
                            uiDocument = 121;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            if (!trnNode.Checked)
                            {
                                trnNode.Checked = true;
                            }
                            outOutbox.Enabled.Enabled = YesNoType.Yes;

                            uiDocument = 119;
                            trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            if (!trnNode.Checked)
                            {
                                trnNode.Checked = true;
                            }
                            DocumentTray.Enabled.Enabled = YesNoType.Yes;

                            // An e-mail outbox that was on when this method started is never
                            // turned off by this path.
                            if (blnEMailCheck == false)
                            {
                                uiDocument = 122;
                                trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                                trnNode.Checked = false;
                                emailOutbox.Enabled.Enabled = YesNoType.No;
                            }
                        }

                        // Eメールアウトボックス、FTPアウトボックスの変更がなく、アウトボックスに変更があった場合
                        if (emailOutbox.Enabled.Enabled == YesNoType.No &&
                            ftpOutbox.Enabled.Enabled == YesNoType.No)
                        {
                            // As in the 122 branch, 121 is cleared once both e-mail and FTP are
                            // off. ftpOutbox is No here, so node 121 always ends unchecked.
                            uiDocument = 121;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            if (ftpOutbox.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            outOutbox.Enabled.Enabled = ftpOutbox.Enabled.Enabled;
                        }

                        // 119 is cleared only when 120, 121 and 124 are all off. It then takes the
                        // FTP value, which is No whenever this block runs after 121 was cleared
                        // above.
                        if (mdtMyDocument.Enabled.Enabled == YesNoType.No &&
                            outOutbox.Enabled.Enabled == YesNoType.No &&
                            otothOtherTray.Enabled.Enabled == YesNoType.No)
                        {
                            uiDocument = 119;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            if (ftpOutbox.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            DocumentTray.Enabled.Enabled = ftpOutbox.Enabled.Enabled;
                        }
                    }
                    else if (uiKey == 124)
                    {
                        // その他の送信トレイに変更があった場合
                        if (otothOtherTray.Enabled.Enabled == YesNoType.Yes &&
                            outOutbox.Enabled.Enabled == YesNoType.No &&
                            mdtMyDocument.Enabled.Enabled == YesNoType.No)
                        {
                            // This is the 120 branch with the roles of 120 and 124 swapped. 119 is
                            // set on when 124 is on and both 120 and 121 are off. If 124 is on and
                            // 120 or 121 is also on, nothing changes.
                            uiDocument = 119;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            // 124 is Yes in this branch, so node 119 always ends checked.
                            if (otothOtherTray.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            DocumentTray.Enabled.Enabled = YesNoType.Yes;
                        }
                        else if (mdtMyDocument.Enabled.Enabled == YesNoType.No &&
                                 outOutbox.Enabled.Enabled == YesNoType.No &&
                                 otothOtherTray.Enabled.Enabled == YesNoType.No)
                        {
                            // This branch is reached when 124 is off and 120 and 121 are off too.
                            // 119 is then cleared.
                            uiDocument = 119;
                            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];
                            // 124 is No here, so node 119 always ends unchecked.
                            if (otothOtherTray.Enabled.Enabled == YesNoType.Yes)
                            {
                                trnNode.Checked = true;
                            }
                            else
                            {
                                trnNode.Checked = false;
                            }
                            DocumentTray.Enabled.Enabled = YesNoType.No;
                        }
                    }
                    break;
            }

            _blnDocumentOptionChanged = false;

            return string.Empty;
        }
        /// <summary>
        /// The checkbox is always taken from key 119, whatever key is passed. This fits the TYPIST
        /// key set only, and the caller has to pass a key whose node exists.
        /// </summary>
        private void SetDocumentTrayOptionChanged(uint uiDocument)
        {
            // The source is the stored Enabled value under 119, not node 119's checkbox. If the
            // two differ, the stored value decides what the target node shows.
            FdrPrpDocumentTrayClass DocumentTray = (FdrPrpDocumentTrayClass)_hstProperties[119u];
            // The node is found by Name, the key's decimal text. Example: a call with 120 checks
            // or unchecks the node named "120" according to stored 119.
            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];

            if (DocumentTray.Enabled.Enabled == YesNoType.Yes)
            {
                trnNode.Checked = true;
            }
            else
            {
                trnNode.Checked = false;
            }
        }
        /// <summary>
        /// The node's checkbox is taken from the outbox stored under 121. Only the node changes;
        /// the stored value is not written.
        /// </summary>
        private void SetOutBoxOptionChange(uint uiDocument)
        {
            // This follows the same pattern as SetDocumentTrayOptionChanged, with 121 as the
            // source. Example: a call with 122 copies the outbox state onto node 122.
            FdrPrpOutboxClass Outbox = (FdrPrpOutboxClass)_hstProperties[121u];
            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];

            if (Outbox.Enabled.Enabled == YesNoType.Yes)
            {
                trnNode.Checked = true;
            }
            else
            {
                trnNode.Checked = false;
            }
        }
        /// <summary>
        /// The node's checkbox is taken from the e-mail outbox stored under 122. Only the node
        /// changes; the stored value is not written.
        /// </summary>
        private void SetEMailOptionChange(uint uiDocument)
        {
            // The source here is 122, and the cast is to FdrPrpTMOutboxClass, so the object stored
            // under 122 must be of that type or the call throws.
            FdrPrpTMOutboxClass emailOutbox = (FdrPrpTMOutboxClass)_hstProperties[122u];
            TreeNode trnNode = this.trvSubCategory.Nodes.Find(uiDocument.ToString(), true)[0];

            if (emailOutbox.Enabled.Enabled == YesNoType.Yes)
            {
                trnNode.Checked = true;
            }
            else
            {
                trnNode.Checked = false;
            }
        }

        /// <summary>
        /// ツリーノードのチェック状態を判定すようにする。
        /// 子フォルダのチェック状態を設定するときに使う。
        /// </summary>
        /// <param name="trnNodeParent"></param>
        private void CheckEnableNodes(TreeNode trnNodeParent)
        {
            // This walks the subtree depth-first and only ever sets Checked to true. It never
            // clears a node, so nodes already checked stay checked.
            foreach (TreeNode trnNode in trnNodeParent.Nodes)
            {
                // A null Tag converts to 0. A Tag that is not numeric throws here, so every node
                // needs a numeric Tag.
                uint uiKey = Convert.ToUInt32(trnNode.Tag);
                // MAXJOB連携
                if (uiKey == 17 || uiKey == 117)
                {
                    // This method reads each key from Tag, while the other methods locate nodes by
                    // Name. The two paths only agree on nodes whose Tag and Name carry the same
                    // number.
                    OptionManagement.CfgWfGeneral objData;
                    // The general workflow settings are read from the cache once for every node
                    // keyed 17 or 117. On any return code other than NoErr, this rule leaves the
                    // node as it is.
                    OptionManagement.Return objRtn = CacheOptMgr.GetCfgWfGeneral(out objData);
                    if (objRtn == OptionManagement.Return.NoErr)
                    {
                        // uiDeleteOption is a raw number cast to the enum. Only the Delete value
                        // checks the node; any other value, including one with no named member,
                        // leaves it alone.
                        OptionManagement.DeleteOption objDeleteOption = (OptionManagement.DeleteOption)objData.uiDeleteOption;
                        if (objDeleteOption == OptionManagement.DeleteOption.Delete)
                        {
                            trnNode.Checked = true;
                        }
                    }
                }

                // This runs for every node, including 17 and 117, so either rule can check a node.
                if (ChangeEnabledbyAutoSendProfile(uiKey))
                {
                    // ChangeEnabledbyAutoSendProfile receives only the key, never the node, so the
                    // node's current Checked state has no effect on its answer.
                    trnNode.Checked = true;
                }

                // Recursion happens after the node itself is handled, so a parent is processed
                // before its children. The node first passed in is never examined itself, only its
                // descendants.
                CheckEnableNodes(trnNode);
            }
        }

        /// <summary>
        /// AutoSendViaEmailノードの有効化にはEmailプロファイルが必要なので
        /// 適切な処置が行える様に、親フォームにプロファイルが存在しないことを通知する。
        /// </summary>
        /// <returns>true:キャンセル、false:変更可</returns>
        internal bool AutoSendViaEmail_ChangeCategoryRequested()
        {
            // プロファイルが登録されていない
            if (MoveToEmailFTPResuested != null)
            {
                // The count is only queried when MoveToEmailFTPResuested is set. With no MoveToEmailFTPResuested the method returns false,
                // and the change is allowed without any profile check.
                int iCount = CacheOptMgr.GetCfgMfEmailProfileCount();
                // Only a count of exactly zero blocks the change. Any other count lets it through
                // without a prompt.
                if (iCount == 0)
                {
                    // The message box is modal, so the method returns only after the user answers
                    // it.
                    if (CommonMessageBox.Show(_strTxtMsgNoEmailProfile, _strTxtMsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Calling ToString on the enum member passes the member name as text, so
                        // the handler receives "Email".
                        MoveToEmailFTPResuested(EmailFTPSettingUC.SubCategoryType.Email.ToString());
                    }
                    // The change is cancelled whether the user answers Yes or No. Yes only asks
                    // the parent, through MoveToEmailFTPResuested, to open the e-mail profile page.
                    return true;
                }
            }
            // This line is reached when no handler is attached or at least one e-mail profile
            // exists; in both cases the change is allowed.
            return false;
        }

        /// <summary>
        /// AutoSendViaFTPノードの有効化にはFTPプロファイルが必要なので
        /// 適切な処置が行える様に、親フォームにプロファイルが存在しないことを通知する。
        /// </summary>
        /// <returns>true:キャンセル、false:変更可</returns>
        internal bool AutoSendViaFTP_ChangeCategoryRequested()
        {
            // プロファイルが登録されていない
            if (MoveToEmailFTPResuested != null)
            {
                // This follows the same rules as the e-mail version, using the FTP profile count
                // and the FTP sub-category name.
                int iCount = CacheOptMgr.GetCfgMfFTPProfileCount();
                // A zero FTP profile count with a handler attached always cancels the change,
                // whatever the user answers below.
                if (iCount == 0)
                {
                    if (CommonMessageBox.Show(_strTxtMsgNoFTPProfile, _strTxtMsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The FTP member name is passed here, so the parent is asked for the FTP
                        // page rather than the e-mail one.
                        MoveToEmailFTPResuested(EmailFTPSettingUC.SubCategoryType.FTP.ToString());
                    }
                    // The change is cancelled whether the user answers Yes or No. Yes only asks
                    // the parent, through MoveToEmailFTPResuested, to open the FTP profile page.
                    return true;
                }
            }
            // Returns false, allowing the change, when no handler is attached or at least one FTP
            // profile is registered.
            return false;
        }

        #region "一致比較"

        // フォルダの変更チェック
        private bool CompareFolder(OptionManagement.CfgFdFolder objSourceFolder, FdrPrpFolderCoreClass objData)
        {
            // グループ適用ありチェック
            if (objData is IFdrPrpGroupApplyMembers)
            {
                // Only data types that implement IFdrPrpGroupApplyMembers are compared on the
                // apply-to-members value. For all other types this method returns true.
                IFdrPrpGroupApplyMembers objBaseData = (IFdrPrpGroupApplyMembers)objData;
                // ApplyMembers is cast to uint to match the stored uiApplytothemembers. Any
                // difference returns false before the caller compares anything else.
                if (objSourceFolder.uiApplytothemembers != (uint)objBaseData.ApplyMembers)
                {
                    return false;
                }
            }

            // True here only means the apply-to-members value matched or was not compared. The
            // callers in this file go on to compare the remaining fields.
            return true;
        }

        // 所有者と暗号化を取得
        private void FolderSetAttrbute(OptionManagement.CfgFdFolder objFolder)
        {
            // Because objSourceFolder is an out argument, the callee must assign it before it
            // returns normally. The copy below therefore runs after every call that does not
            // throw.
            OptionManagement.CfgFdFolder objSourceFolder;
            // The return code of GetCfgFdFolder is not checked. Ownership and encryption are
            // copied from whatever it writes to objSourceFolder.
            CacheOptMgr.GetCfgFdFolder(objFolder.uiType, out objSourceFolder);

            // Only ownership and encryption are taken from the stored folder, and every other
            // field of objFolder is kept.
            objFolder.uiOwnership = objSourceFolder.uiOwnership;
            objFolder.uiEncryption = objSourceFolder.uiEncryption;
        }

        // フォルダ比較 ドキュメントトレイ、アウトボックス、Ｅメールアウトボックス、FTPアウトボックス
        private bool CompareDMFolderAtoG(OptionManagement.CfgFdFolder objSourceFolder, FdrPrpDmFolderAtoGClass objData)
        {
            // グループ適用ありチェック
            if (CompareFolder(objSourceFolder, objData) == false)
            {
                // Group-apply is tested first, so a folder that differs only in ApplyMembers
                // returns here before any field below is read.
                return false;
            }

            // The enum values are cast to uint to match the stored form. This relies on the
            // YesNo-style enum values having the same numbers as the stored flags.
            if (objSourceFolder.uiEnabled != (uint)(objData.Enabled.Enabled))
            {
                return false;
            }
            // String fields are compared with !=, which is ordinal and case-sensitive. A null
            // stored value and an empty edited value count as different.
            if (objSourceFolder.strName != objData.Name.Name)
            {
                return false;
            }
            if (objSourceFolder.strPath != objData.Path.Path)
            {
                return false;
            }
            // Encryption and ownership are compared as enum-to-uint casts, like Enabled. The
            // password is compared as text, even when encryption is off.
            if (objSourceFolder.uiEncryption != (uint)(objData.Encryption.Enabled))
            {
                return false;
            }
            if (objSourceFolder.strPassword != objData.Password.Password)
            {
                return false;
            }
            if (objSourceFolder.uiOwnership != (uint)(objData.Ownership.Enabled))
            {
                return false;
            }
            if (objSourceFolder.uiAutoDownload != (uint)(objData.AutoDownload.Enabled))
            {
                return false;
            }
            if (objSourceFolder.uiFormatConversion != (uint)(objData.FormatConversion.Enabled))
            {
                return false;
            }

            // The edited format and attribute are converted to the stored code before comparison.
            // A change to either one shows up as a difference.
            if (objSourceFolder.uiFormatConversionAudioFormat != OptionDialog.FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute))
            {
                return false;
            }
            if (objSourceFolder.uiFormatConversionOriginalDeletion != (uint)(objData.FormatConversion.OriginalDeletion))
            {
                return false;
            }

            // Backup and cleaning flags are compared the same way as the flags above.
            if (objSourceFolder.uiBuckup != (uint)(objData.Backup.Enabled))
            {
                return false;
            }
            if (objSourceFolder.uiCleaning != (uint)(objData.Cleaning.Enabled))
            {
                return false;
            }

            // The cleaning period is compared as a number, while unit and option go through
            // FDComClass converters to their stored codes. All three are compared even when
            // cleaning is disabled, so changing the period of a disabled cleaning still counts as
            // a difference.
            if (objSourceFolder.uiCleaningPeriod != objData.Cleaning.Period)
            {
                return false;
            }
            if (objSourceFolder.uiCleaningUnit != OptionDialog.FDComClass.ConvUnit(objData.Cleaning.Unit))
            {
                return false;
            }
            if (objSourceFolder.uiCleaningOption != OptionDialog.FDComClass.ConvCleaningOption(objData.Cleaning.Option))
            {
                return false;
            }

            // Email設定
            if (objSourceFolder.clsAutoMail.uiEnable != (uint)(objData.AutoSendViaEmail.Enabled))
            {
                return false;
            }

            // The profile is compared by id. The edited profile name is first mapped to an id
            // through the cache, so renaming a profile does not count as a change here.
            if (objSourceFolder.clsAutoMail.uiMailProfile != CacheOptMgr.GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmail.Profile))
            {
                // A profile name that the cache cannot map gives whatever id
                // GetCfgMfEmailProfileNameToId returns for it, and that id is compared like any
                // other.
                return false;
            }

            // Recipient lists are converted to their saved string form before comparison, so only
            // differences that survive that conversion are reported.
            if (objSourceFolder.clsAutoMail.strMailTo != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.TO))
            {
                return false;
            }

            if (objSourceFolder.clsAutoMail.strMailCc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.CC))
            {
                return false;
            }

            if (objSourceFolder.clsAutoMail.strMailBcc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.BCC))
            {
                return false;
            }

            // Subject, body and prompt are compared whatever uiEnable holds, so editing the
            // subject of a disabled auto-mail still reports the folder as changed.
            if (objSourceFolder.clsAutoMail.strMailSubject != objData.AutoSendViaEmail.Subject)
            {
                return false;
            }
            if (objSourceFolder.clsAutoMail.strMailBody != objData.AutoSendViaEmail.Body)
            {
                return false;
            }
            if (objSourceFolder.clsAutoMail.uiMailPrompt != (uint)(objData.AutoSendViaEmail.Prompt))
            {
                return false;
            }

            // Email（代替）設定

            if (objSourceFolder.clsAlternativeAutoMail.uiEnable != (uint)(objData.AutoSendViaEmailAlt.Enabled))
            {
                return false;
            }

            // The alternative mail fields are checked in the same order as the primary ones,
            // against clsAlternativeAutoMail and AutoSendViaEmailAlt. The profile name is again
            // resolved to an id through the cache on every comparison.
            if (objSourceFolder.clsAlternativeAutoMail.uiMailProfile != CacheOptMgr.GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmailAlt.Profile))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailTo != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.TO))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailCc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.CC))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailBcc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.BCC))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailSubject != objData.AutoSendViaEmailAlt.Subject)
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailBody != objData.AutoSendViaEmailAlt.Body)
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.uiMailPrompt != (uint)(objData.AutoSendViaEmailAlt.Prompt))
            {
                return false;
            }

            // FTP設定

            if (objSourceFolder.clsAutoFTP.uiEnable != (uint)(objData.AutoSendViaFTP.Enabled))
            {
                return false;
            }
            // A true result from CompareFTPProfiles_Paipu is treated as a mismatch, which is the
            // opposite of the other comparisons in this method.
            bool blnFTPCompare = CompareFTPProfiles_Paipu(objSourceFolder.clsAutoFTP, objData.AutoSendViaFTP);
            if (blnFTPCompare)
            {
                return false;
            }
            // Of the FTP settings, this method compares only uiEnable and uiFTPPrompt directly.
            // Every other FTP field is left to CompareFTPProfiles_Paipu.
            if (objSourceFolder.clsAutoFTP.uiFTPPrompt != (uint)(objData.AutoSendViaFTP.Prompt))
            {
                return false;
            }

            // FTP設定（代替）

            if (objSourceFolder.clsAlternativeAutoFTP.uiEnable != (uint)(objData.AutoSendViaFTPAlt.Enabled))
            {
                return false;
            }
            blnFTPCompare = CompareFTPProfiles_Paipu(objSourceFolder.clsAlternativeAutoFTP, objData.AutoSendViaFTPAlt);
            if (blnFTPCompare)
            {
                return false;
            }
            if (objSourceFolder.clsAlternativeAutoFTP.uiFTPPrompt != (uint)(objData.AutoSendViaFTPAlt.Prompt))
            {
                return false;
            }

            // ロック情報


            if (CompareLockCondition(objSourceFolder.strEnabledGroup, objSourceFolder.strEnabledUser, objData.Enabled.Locked) == false)
            {
                return false;
            }

            // Lock checks run only after every value has matched, so a folder that differs in both
            // a value and a lock returns at the first value difference. Each check pairs a stored
            // group string and user string with the Locked value of the matching edited property.
            if (CompareLockCondition(objSourceFolder.strNameGroup, objSourceFolder.strNameUser, objData.Name.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strPathGroup, objSourceFolder.strPathUser, objData.Path.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strEncryptionGroup, objSourceFolder.strEncryptionUser, objData.Encryption.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strPasswordGroup, objSourceFolder.strPasswordUser, objData.Password.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strOwnershipGroup, objSourceFolder.strOwnershipUser, objData.Ownership.Locked) == false)
            {
                return false;
            }

            if (CompareLockCondition(objSourceFolder.strAutoDownloadGroup, objSourceFolder.strAutoDownloadUser, objData.AutoDownload.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strFormatConversionGroup, objSourceFolder.strFormatConversionUser, objData.FormatConversion.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strBuckupGroup, objSourceFolder.strBuckupUser, objData.Backup.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strCleaningGroup, objSourceFolder.strCleaningUser, objData.Cleaning.Locked) == false)
            {
                return false;
            }

            // The four auto-send lock pairs come from the nested auto-mail and auto-FTP objects
            // rather than from fields on the folder itself.
            if (CompareLockCondition(objSourceFolder.clsAutoMail.strGroup, objSourceFolder.clsAutoMail.strUser, objData.AutoSendViaEmail.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.clsAlternativeAutoMail.strGroup, objSourceFolder.clsAlternativeAutoMail.strUser, objData.AutoSendViaEmailAlt.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.clsAutoFTP.strGroup, objSourceFolder.clsAutoFTP.strUser, objData.AutoSendViaFTP.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.clsAlternativeAutoFTP.strGroup, objSourceFolder.clsAlternativeAutoFTP.strUser, objData.AutoSendViaFTPAlt.Locked) == false)
            {
                return false;
            }

            // True only when every value and every lock compared equal. Any single difference has
            // already returned false above.
            return true;
        }

        // フォルダ比較 マイトレイ、ごみ箱
        private bool CompareTMFolderAtoG(OptionManagement.CfgFdFolder objSourceFolder, FdrPrpTmFolderAtoGClass objData)
        {
            // グループ適用ありチェック
            if (CompareFolder(objSourceFolder, objData) == false)
            {
                // Group-apply is again tested first, before any tray field is read.
                return false;
            }

            // This tray comparison is shorter than CompareDMFolderAtoG: it has no cleaning or
            // auto-send fields, and it adds the notification flag.
            if (objSourceFolder.uiEnabled != (uint)(objData.Enabled.Enabled))
            {
                return false;
            }
            if (objSourceFolder.strName != objData.Name.Name)
            {
                return false;
            }
            if (objSourceFolder.strPath != objData.Path.Path)
            {
                return false;
            }
            if (objSourceFolder.uiEncryption != (uint)(objData.Encryption.Enabled))
            {
                return false;
            }
            if (objSourceFolder.strPassword != objData.Password.Password)
            {
                return false;
            }
            if (objSourceFolder.uiOwnership != (uint)(objData.Ownership.Enabled))
            {
                return false;
            }

            if (objSourceFolder.uiAutoDownload != (uint)(objData.AutoDownload.Enabled))
            {
                return false;
            }
            if (objSourceFolder.uiFormatConversion != (uint)(objData.FormatConversion.Enabled))
            {
                return false;
            }

            if (objSourceFolder.uiFormatConversionAudioFormat != OptionDialog.FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute))
            {
                return false;
            }
            if (objSourceFolder.uiFormatConversionOriginalDeletion != (uint)(objData.FormatConversion.OriginalDeletion))
            {
                return false;
            }

            if (objSourceFolder.uiBuckup != (uint)(objData.Backup.Enabled))
            {
                return false;
            }
            // Notification is compared only in this method. The document-folder comparisons do not
            // read uiNotifiacation.
            if (objSourceFolder.uiNotifiacation != (uint)(objData.Notification.Enabled))
            {
                return false;
            }

            // The lock pairs follow the value fields above and end with the notification lock, in
            // place of the cleaning and auto-send locks.
            if (CompareLockCondition(objSourceFolder.strEnabledGroup, objSourceFolder.strEnabledUser, objData.Enabled.Locked) == false)
            {
                return false;
            }

            if (CompareLockCondition(objSourceFolder.strNameGroup, objSourceFolder.strNameUser, objData.Name.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strPathGroup, objSourceFolder.strPathUser, objData.Path.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strEncryptionGroup, objSourceFolder.strEncryptionUser, objData.Encryption.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strPasswordGroup, objSourceFolder.strPasswordUser, objData.Password.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strOwnershipGroup, objSourceFolder.strOwnershipUser, objData.Ownership.Locked) == false)
            {
                return false;
            }

            if (CompareLockCondition(objSourceFolder.strAutoDownloadGroup, objSourceFolder.strAutoDownloadUser, objData.AutoDownload.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strFormatConversionGroup, objSourceFolder.strFormatConversionUser, objData.FormatConversion.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strBuckupGroup, objSourceFolder.strBuckupUser, objData.Backup.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strNotifiacationGroup, objSourceFolder.strNotifiacationUser, objData.Notification.Locked) == false)
            {
                return false;
            }

            // True means every tray value and lock matched.
            return true;
        }

        // フォルダ比較 カスタムフォルダ
        private bool CompareDMCustomFolder(OptionManagement.CfgFdFolder objSourceFolder, FdrPrpDmCustomFolderClass objData)
        {
            // グループ適用ありチェック
            if (CompareFolder(objSourceFolder, objData) == false)
            {
                return false;
            }

            // Custom folders are compared on the same fields as CompareDMFolderAtoG, except
            // AutoDownload, which is compared neither as a value nor as a lock.
            if (objSourceFolder.uiEnabled != (uint)(objData.Enabled.Enabled))
            {
                return false;
            }
            if (objSourceFolder.strName != objData.Name.Name)
            {
                return false;
            }
            if (objSourceFolder.strPath != objData.Path.Path)
            {
                return false;
            }
            if (objSourceFolder.uiEncryption != (uint)(objData.Encryption.Enabled))
            {
                return false;
            }
            if (objSourceFolder.strPassword != objData.Password.Password)
            {
                return false;
            }
            if (objSourceFolder.uiOwnership != (uint)(objData.Ownership.Enabled))
            {
                return false;
            }
            // Format conversion follows ownership directly here, in the place where the tray
            // comparison reads AutoDownload.
            if (objSourceFolder.uiFormatConversion != (uint)(objData.FormatConversion.Enabled))
            {
                return false;
            }

            if (objSourceFolder.uiFormatConversionAudioFormat != OptionDialog.FDComClass.ConvAudioFormat(objData.FormatConversion.Format, objData.FormatConversion.Attribute))
            {
                return false;
            }
            if (objSourceFolder.uiFormatConversionOriginalDeletion != (uint)(objData.FormatConversion.OriginalDeletion))
            {
                return false;
            }

            if (objSourceFolder.uiBuckup != (uint)(objData.Backup.Enabled))
            {
                return false;
            }
            if (objSourceFolder.uiCleaning != (uint)(objData.Cleaning.Enabled))
            {
                return false;
            }

            // As in the tray comparison, the period is compared as a number and unit and option as
            // converted codes, even while cleaning is disabled.
            if (objSourceFolder.uiCleaningPeriod != objData.Cleaning.Period)
            {
                return false;
            }
            if (objSourceFolder.uiCleaningUnit != OptionDialog.FDComClass.ConvUnit(objData.Cleaning.Unit))
            {
                return false;
            }
            if (objSourceFolder.uiCleaningOption != OptionDialog.FDComClass.ConvCleaningOption(objData.Cleaning.Option))
            {
                return false;
            }

            // Email設定
            if (objSourceFolder.clsAutoMail.uiEnable != (uint)(objData.AutoSendViaEmail.Enabled))
            {
                return false;
            }

            // The e-mail profile is compared by id after a name-to-id lookup in the cache, so the
            // stored id and the edited name only match when the cache maps that name to that id.
            if (objSourceFolder.clsAutoMail.uiMailProfile != CacheOptMgr.GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmail.Profile))
            {
                return false;
            }

            if (objSourceFolder.clsAutoMail.strMailTo != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.TO))
            {
                return false;
            }

            if (objSourceFolder.clsAutoMail.strMailCc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.CC))
            {
                return false;
            }

            if (objSourceFolder.clsAutoMail.strMailBcc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmail.BCC))
            {
                return false;
            }

            if (objSourceFolder.clsAutoMail.strMailSubject != objData.AutoSendViaEmail.Subject)
            {
                return false;
            }
            if (objSourceFolder.clsAutoMail.strMailBody != objData.AutoSendViaEmail.Body)
            {
                return false;
            }
            if (objSourceFolder.clsAutoMail.uiMailPrompt != (uint)(objData.AutoSendViaEmail.Prompt))
            {
                return false;
            }

            // Email（代替）設定

            if (objSourceFolder.clsAlternativeAutoMail.uiEnable != (uint)(objData.AutoSendViaEmailAlt.Enabled))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.uiMailProfile != CacheOptMgr.GetCfgMfEmailProfileNameToId(objData.AutoSendViaEmailAlt.Profile))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailTo != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.TO))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailCc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.CC))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailBcc != ConvertCustomEmailDataToSaveData(objData.AutoSendViaEmailAlt.BCC))
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailSubject != objData.AutoSendViaEmailAlt.Subject)
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.strMailBody != objData.AutoSendViaEmailAlt.Body)
            {
                return false;
            }

            if (objSourceFolder.clsAlternativeAutoMail.uiMailPrompt != (uint)(objData.AutoSendViaEmailAlt.Prompt))
            {
                return false;
            }

            // FTP設定

            if (objSourceFolder.clsAutoFTP.uiEnable != (uint)(objData.AutoSendViaFTP.Enabled))
            {
                return false;
            }
            // For the primary FTP settings, a true result from CompareFTPProfiles_Paipu returns
            // false, the same inverted reading as in the tray comparison.
            bool blnFTPCompare = CompareFTPProfiles_Paipu(objSourceFolder.clsAutoFTP, objData.AutoSendViaFTP);
            if (blnFTPCompare)
            {
                return false;
            }
            if (objSourceFolder.clsAutoFTP.uiFTPPrompt != (uint)(objData.AutoSendViaFTP.Prompt))
            {
                return false;
            }

            // FTP設定（代替）

            if (objSourceFolder.clsAlternativeAutoFTP.uiEnable != (uint)(objData.AutoSendViaFTPAlt.Enabled))
            {
                return false;
            }
            // As in the tray comparison, a true result from CompareFTPProfiles_Paipu means the
            // folders differ.
            blnFTPCompare = CompareFTPProfiles_Paipu(objSourceFolder.clsAlternativeAutoFTP, objData.AutoSendViaFTPAlt);
            if (blnFTPCompare)
            {
                return false;
            }
            if (objSourceFolder.clsAlternativeAutoFTP.uiFTPPrompt != (uint)(objData.AutoSendViaFTPAlt.Prompt))
            {
                return false;
            }


            // The lock checks run in the same order as the value checks and begin once every value
            // has matched.
            if (CompareLockCondition(objSourceFolder.strEnabledGroup, objSourceFolder.strEnabledUser, objData.Enabled.Locked) == false)
            {
                return false;
            }

            if (CompareLockCondition(objSourceFolder.strNameGroup, objSourceFolder.strNameUser, objData.Name.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strPathGroup, objSourceFolder.strPathUser, objData.Path.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strEncryptionGroup, objSourceFolder.strEncryptionUser, objData.Encryption.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strPasswordGroup, objSourceFolder.strPasswordUser, objData.Password.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strOwnershipGroup, objSourceFolder.strOwnershipUser, objData.Ownership.Locked) == false)
            {
                return false;
            }

            // The lock checks go from ownership straight to format conversion, in line with the
            // value checks above.
            if (CompareLockCondition(objSourceFolder.strFormatConversionGroup, objSourceFolder.strFormatConversionUser, objData.FormatConversion.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strBuckupGroup, objSourceFolder.strBuckupUser, objData.Backup.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.strCleaningGroup, objSourceFolder.strCleaningUser, objData.Cleaning.Locked) == false)
            {
                return false;
            }

            if (CompareLockCondition(objSourceFolder.clsAutoMail.strGroup, objSourceFolder.clsAutoMail.strUser, objData.AutoSendViaEmail.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.clsAlternativeAutoMail.strGroup, objSourceFolder.clsAlternativeAutoMail.strUser, objData.AutoSendViaEmailAlt.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.clsAutoFTP.strGroup, objSourceFolder.clsAutoFTP.strUser, objData.AutoSendViaFTP.Locked) == false)
            {
                return false;
            }
            if (CompareLockCondition(objSourceFolder.clsAlternativeAutoFTP.strGroup, objSourceFolder.clsAlternativeAutoFTP.strUser, objData.AutoSendViaFTPAlt.Locked) == false)
            {
                return false;
            }

            // True means every compared value and lock of the custom folder matched its stored
            // form.
            return true;
        }
        #endregion
    } //*** クラス FolderDesignSettingUC ***
} //*** namespace OptionDialog ***
