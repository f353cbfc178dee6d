/*
 * Drives the folder design page of the options window end to end. Each test copies a shipped
 * options file to a temp path and loads it into a CacheOptionManager, which it may edit first. It
 * then opens OptionBaseForm on that manager and takes the FolderDesignSettingUC shown as its
 * selected page. Changes are made as a user would make them: through the property grid, the tree
 * check boxes and the New, Add and Remove buttons, with Answer clicking through the boxes and
 * dialogs they raise. ApplyOptions writes the file, and Stored reloads it with a fresh manager to
 * check what reached disk.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OptionDialog;
using OptionManagement;
using Xunit;
using Profile = OptionDialog.OptionBaseForm.ProfileType;

namespace OptionDialog.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so the temp file and
    /// the window last for one test only.
    /// </summary>
    public class FolderDesignTests : IDisposable
    {
        /// <summary>
        /// Reaches private instance members of the controls and the property grid where the test
        /// must act as the UI does and no public member exists.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Created by the first Open and kept by later ones in the same test, so a reopened window
        /// sees what the previous window saved; Dispose deletes it.
        /// </summary>
        private string _strFile;
        /// <summary>
        /// Manager of the window now open; every Open replaces it with a freshly loaded one.
        /// </summary>
        private CacheOptionManager _objMgr;
        private OptionBaseForm _form;
        /// <summary>
        /// Cast from the form's selected page, so every profile used here must open on the folder
        /// design page.
        /// </summary>
        private FolderDesignSettingUC _uc;

        /// <summary>
        /// Every test calls Open first, so _form and _strFile are set by the time this runs.
        /// </summary>
        public void Dispose()
        {
            _form.Dispose();
            File.Delete(_strFile);
        }

        // Opens the window on a copy of the shipped options file (changed by edit), then on the saved one.
        private void Open(Profile enmProfile, Action<CacheOptionManager> edit = null, string strName = "tester", string strShipped = "options.xml")
        {
            // Only the first Open copies the shipped file; later ones dispose the previous window
            // and reload the same temp file, which is how tests check what survives a save and a
            // reopen.
            if (_form == null)
            {
                _strFile = Path.GetTempFileName();
                // Overwrite is needed because GetTempFileName has already created an empty file at
                // that path.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strShipped), _strFile, true);
            }
            else
            {
                _form.Dispose();
            }
            // A new manager per window, so the page starts from the file alone and not from state
            // cached by the previous window.
            _objMgr = new CacheOptionManager();
            _objMgr.Load(_strFile);
            if (edit != null)
            {
                // Edits go into the manager before the form is built, so the page shows them as
                // loaded values.
                edit(_objMgr);
            }
            _form = new OptionBaseForm(_objMgr, enmProfile, strName);
            // Show creates the controls; the selected page and its tree are read only after this.
            _form.Show();
            _uc = (FolderDesignSettingUC)_form.SelectedPage;
        }

        /// <summary>
        /// Changes a folder's path by reading the folder, setting strPath and writing it back; the
        /// folder of that type must already be in the file.
        /// </summary>
        private static void SetPath(CacheOptionManager objMgr, uint uiType, string strPath)
        {
            CfgFdFolder objFolder;
            objMgr.GetCfgFdFolder(uiType, out objFolder);
            objFolder.strPath = strPath;
            objMgr.SetCfgFdFolder(objFolder);
        }

        /// <summary>
        /// Points the direct recording destination at a path, which the hide and remove tests use
        /// so that a folder counts as used by the workflow.
        /// </summary>
        private static void RecordTo(CacheOptionManager objMgr, string strPath)
        {
            CfgWfDirectRecording objRecording;
            objMgr.GetCfgWfDirectRecording(out objRecording);
            objRecording.strDestinationFolder = strPath;
            objMgr.SetCfgWfDirectRecording(objRecording);
        }

        /// <summary>
        /// Adds an enabled folder under the given parent, with a path built from its type: type
        /// 1100 gives /tmp/F1100.
        /// </summary>
        private static void AddFolder(CacheOptionManager objMgr, uint uiType, uint uiParent)
        {
            CfgFdFolder objFolder = new CfgFdFolder();
            objFolder.uiType = uiType;
            objFolder.uiParent = uiParent;
            objFolder.strPath = "/tmp/F" + uiType;
            objFolder.uiEnabled = 1;
            objMgr.AddCfgFdFolder(objFolder);
        }

        // The folder as the options file holds it.
        private CfgFdFolder Stored(uint uiType)
        {
            // A separate manager reads the file, so this sees only what ApplyOptions wrote and not
            // the open window's state; the remove test expects null for a type no longer stored.
            CacheOptionManager objMgr = new CacheOptionManager();
            CfgFdFolder objFolder;
            objMgr.Load(_strFile);
            objMgr.GetCfgFdFolder(uiType, out objFolder);
            return objFolder;
        }

        /// <summary>
        /// Breadth-first search of the whole tree for the node whose Tag equals the key. Each
        /// visited node's children are appended to the list, and the index loop reaches them in
        /// turn, so collapsed branches are searched too. Returns null when no node matches, which
        /// tests use to confirm a removal.
        /// </summary>
        private TreeNode Node(uint uiKey)
        {
            ArrayList aryNodes = new ArrayList(_uc.trvSubCategory.Nodes);
            for (int i = 0; i < aryNodes.Count; i++)
            {
                TreeNode node = (TreeNode)aryNodes[i];
                if (Convert.ToUInt32(node.Tag) == uiKey)
                {
                    return node;
                }
                aryNodes.AddRange(node.Nodes);
            }
            return null;
        }

        // Selects the folder and sets strRow.strItem (or strRow) as the grid does: the descriptor, then the event.
        private void Edit(uint uiKey, string strRow, string strItem, object value)
        {
            // Selecting the node makes the detail panel show that folder; the grid is found by
            // name inside the panel's first control.
            _uc.trvSubCategory.SelectedNode = Node(uiKey);
            PropertyGrid grid = (PropertyGrid)_uc.pnlSubCategory.Controls[0].Controls.Find("pgdProperty", true)[0];
            GridItem root = grid.SelectedGridItem;
            // Climbs from the selected row to the root so the search covers every category.
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            GridItem row = Item(root, strRow);
            // With strItem null, the row itself is a property of the selected object; otherwise
            // strItem is a sub-property of the row's value, e.g. Backup then Enabled.
            GridItem item = strItem == null ? row : Item(row, strItem);
            object old = item.Value;
            // The value is set through the descriptor on its owner: the grid's selected object for
            // a top-level row, otherwise the row's value. Setting it this way raises no grid
            // event, hence the explicit call that follows.
            item.PropertyDescriptor.SetValue(strItem == null ? grid.SelectedObject : row.Value, value);
            // Raises PropertyValueChanged through the protected method with the old value, so
            // handlers on the grid see the edit as if a user had made it.
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", Hidden).Invoke(grid, new object[] { new PropertyValueChangedEventArgs(item, old) });
        }

        /// <summary>
        /// Depth-first search by property name; category rows are only descended into. Returns the
        /// first match in grid order, or null.
        /// </summary>
        private static GridItem Item(GridItem parent, string strName)
        {
            foreach (GridItem item in parent.GridItems)
            {
                GridItem found = item.GridItemType == GridItemType.Category ? Item(item, strName) : item.PropertyDescriptor.Name == strName ? item : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the private reason field first, so the tree's check events report
        /// TreeViewAction.ByMouse, as for a user's click, instead of a change made in code.
        /// </summary>
        private void Click(TreeNode node)
        {
            typeof(TreeNode).GetField("check_reason", Hidden).SetValue(node, TreeViewAction.ByMouse);
            node.Checked = !node.Checked;
        }

        // Runs open; a timer answers each message box with its first button (OK, Yes), drive fills
        // any other dialog and names the button to press. Gives the texts of the message boxes.
        private static string Answer(Action open, Func<Form, Button> drive = null)
        {
            // Each box text is followed by a semicolon, e.g. two boxes in turn give
            // "Dl346;Fd114;"; the result is empty when no box appeared.
            string strTexts = "";
            // The timer ticks from the message loop of whatever modal dialog open() shows, so it
            // keeps working while open() is blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last opened form is on top.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form frm = Application.OpenForms[i];
                    Button btn = null;
                    // Message boxes are matched by implementation type name and read through
                    // private fields, since they expose neither text nor buttons publicly.
                    if (frm.GetType().Name == "MessageBoxForm" && frm.Visible)
                    {
                        strTexts += frm.GetType().GetField("msgbox_text", Hidden).GetValue(frm) + ";";
                        btn = ((Button[])frm.GetType().GetField("buttons", Hidden).GetValue(frm))[0];
                    }
                    else if (drive != null && frm.Modal && frm.Visible)
                    {
                        // Only visible modal forms reach drive, so the options window, shown
                        // modeless, is never driven.
                        btn = drive(frm);
                    }
                    if (btn != null)
                    {
                        // The timer stops so that no tick handles the same form twice. The click
                        // is posted, so this tick returns first. The timer restarts just before
                        // the click, because the click may open the next box in a nested loop that
                        // still needs answering.
                        timer.Stop();
                        frm.BeginInvoke((MethodInvoker)(() => { timer.Start(); btn.PerformClick(); }));
                        return;
                    }
                }
            };
            timer.Start();
            open();
            // Disposing stops the timer, so no tick outlives this call.
            timer.Dispose();
            return strTexts;
        }

        /// <summary>
        /// Renames folder 4 and turns off its backup through the grid. The node text changes at
        /// once, and after the save only folder 4's backup flag is 0 while folder 5 keeps 1.
        /// </summary>
        [Fact]
        public void FolderEditedInTheGridIsInTheOptionsFileAfterOk()
        {
            Open(Profile.Author);
            Edit(4, "Name", "Name", "Letters");
            Edit(4, "Backup", "Enabled", YesNoType.No);
            Assert.Equal("Letters", Node(4).Text);
            Assert.True(_form.ApplyOptions());
            Assert.Equal("Letters", Stored(4).strName);
            Assert.Equal(0u, Stored(4).uiBuckup);
            Assert.Equal(1u, Stored(5).uiBuckup);
        }

        /// <summary>
        /// Enables the alternative mail on folders 5 and 1000 only. The saved file then has it
        /// enabled on those two and on 100000, the sub folder whose path follows 1000's in the path
        /// test.
        /// </summary>
        [Fact]
        public void FolderWithOnlyItsAlternativeMailTickedIsStored()
        {
            Open(Profile.Author);
            Edit(5, "AutoSendViaEmailAlt", "Enabled", YesNoType.Yes);
            Edit(1000, "AutoSendViaEmailAlt", "Enabled", YesNoType.Yes);
            Assert.True(_form.ApplyOptions());
            Assert.Equal(1u, Stored(100000).clsAlternativeAutoMail.uiEnable);
            Assert.Equal(1u, Stored(5).clsAlternativeAutoMail.uiEnable);
            Assert.Equal(1u, Stored(1000).clsAlternativeAutoMail.uiEnable);
        }

        /// <summary>
        /// Uses the transcriptionist file and the user Default; the save must succeed and carry
        /// folder 104's rename despite two folders under 110 holding 100000's path.
        /// </summary>
        [Fact]
        public void TranscriptionistFolderEditedInTheGridIsInTheShippedFileAfterOk()
        {
            // Two old custom records of the Inbox sub folder's path are folded into it.
            Open(Profile.Transcriptionist, objMgr =>
            {
                CfgFdFolder objSub;
                objMgr.GetCfgFdFolder(100000, out objSub);
                AddFolder(objMgr, 1100, 110);
                AddFolder(objMgr, 1101, 110);
                SetPath(objMgr, 1100, objSub.strPath);
                SetPath(objMgr, 1101, objSub.strPath);
            }, "Default", "options-transcriptionist.xml");
            Edit(104, "Name", "Name", "Letters");
            Assert.True(_form.ApplyOptions());
            Assert.Equal("Letters", Stored(104).strName);
        }

        /// <summary>
        /// Each folder type gets its own property class in the detail panel's hash, which is keyed
        /// by the type as uint. The second half rebuilds the file as a transcriptionist tree to
        /// check the group classes.
        /// </summary>
        [Fact]
        public void EachFolderTypeGetsThePropertyClassOfItsKind()
        {
            Open(Profile.Author);
            Hashtable hst = ((FDSettingDetailUC)_uc.pnlSubCategory.Controls[0]).PropertyHash;
            Assert.IsType<FdrPrpDictationTrayClass>(hst[1u]);
            Assert.IsType<FdrPrpUserDmDownloadTrayClass>(hst[2u]);
            Assert.IsType<FdrPrpUserDmFolderAtoGClass>(hst[9u]);
            Assert.IsType<FdrPrpUserBackupClass>(hst[17u]);
            Assert.IsType<FdrPrpUserDocumentTrayClass>(hst[18u]);
            Assert.IsType<FdrPrpDmCustomSubFolderClass>(hst[100000u]);

            // The transcriptionist folders, for a transcriptionist group.
            Open(Profile.TranscriptionistGroup, objMgr =>
            {
                ArrayList aryFolders = new ArrayList();
                objMgr.GetCfgFdFolderList(ref aryFolders);
                foreach (CfgFdFolder objFolder in aryFolders)
                {
                    objMgr.RemoveCfgFdFolder(objFolder);
                }
                // Top-level types, except 102 under 101 and 109 under 102; then 1000 is a custom
                // folder under 101 with sub folder 100000, and 100001 sits under 110.
                foreach (uint uiType in new uint[] { 101, 102, 109, 110, 111, 114, 117, 118, 119, 120, 123, 124 })
                {
                    AddFolder(objMgr, uiType, uiType == 109 ? 102u : uiType == 102 ? 101u : 0u);
                }
                AddFolder(objMgr, 1000, 101);
                AddFolder(objMgr, 100000, 1000);
                AddFolder(objMgr, 100001, 110);
            });
            Type[] aryTypes = { typeof(FdrPrpDictationTrayClass), typeof(FdrPrpGroupTmDownloadTrayClass), typeof(FdrPrpTmGroupFolderAtoGClass),
                typeof(FdrPrpGroupTmInboxClass), typeof(FdrPrpGroupTMOutboxClass), typeof(FdrPrpGroupFinishedClass), typeof(FdrPrpGroupBackupClass),
                typeof(FdrPrpGroupDocumentTrayClass), typeof(FdrPrpGroupOtherTrayClass), typeof(FdrPrpGroupTmCustomFolderClass),
                typeof(FdrPrpTmCustomSubFolderClass), typeof(FdrPrpTmInboxSubClass) };
            // Paired by index with aryTypes, so both arrays must keep the same order; key 118
            // expects the dictation tray class.
            uint[] aryKeys = { 118, 102, 109, 110, 123, 114, 117, 119, 124, 1000, 100000, 100001 };
            for (int i = 0; i < aryKeys.Length; i++)
            {
                Assert.IsType(aryTypes[i], ((FDSettingDetailUC)_uc.pnlSubCategory.Controls[0]).PropertyHash[aryKeys[i]]);
            }
            // The rebuilt file must also save.
            Assert.True(_form.ApplyOptions());
        }

        /// <summary>
        /// Points the recording destination at the path this test expects for folder 3. Hiding 3
        /// then brings up one box and leaves the check on, while folder 4 hides without any box.
        /// </summary>
        [Fact]
        public void HidingAFolderTheWorkflowRecordsToIsRefused()
        {
            Open(Profile.Author, objMgr => RecordTo(objMgr, "/tmp/Dictation/FolderA"));
            // The box is answered OK and the refused change leaves node 3 checked.
            Assert.Equal("Fd114;", Answer(() => Edit(3, "Enabled", "Enabled", YesNoType.No)));
            Assert.True(Node(3).Checked);
            Assert.Equal("", Answer(() => Edit(4, "Enabled", "Enabled", YesNoType.No)));
            Assert.False(Node(4).Checked);
            Assert.True(_form.ApplyOptions());
            // In the saved file only folder 4 is hidden.
            Assert.Equal(1u, Stored(3).uiEnabled);
            Assert.Equal(0u, Stored(4).uiEnabled);
        }

        [Fact]
        public void NewFolderNamedInTheDialogIsMadeAndStored()
        {
            // New needs a network path, here two separators; this one names a folder of this machine.
            string strBase = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Prefixing a separator to a temp path that already starts with one gives two, e.g.
            // /tmp/x becomes //tmp/x, which the page accepts as a network path while it still
            // names a local folder.
            string strUnc = Path.DirectorySeparatorChar + strBase;
            Open(Profile.Author, objMgr =>
            {
                SetPath(objMgr, 1000, strUnc);
                // Sub folder 100000 already has the path Archive under the new base, so the name
                // Archive is taken.
                SetPath(objMgr, 100000, strUnc + "\\Archive");
            });
            _uc.trvSubCategory.SelectedNode = Node(1000);
            // One name per appearance of the dialog. Archive, which matches 100000's path, brings
            // up one box and the dialog again; Reports is then accepted.
            Queue names = new Queue(new string[] { "Archive", "Reports" });
            Assert.Equal("Dl314;", Answer(() => ((Button)_uc.Controls["btnNew"]).PerformClick(), frm =>
            {
                frm.Controls["txtFolderName"].Text = (string)names.Dequeue();
                return (Button)frm.Controls["btnOK"];
            }));
            // The page made the folder on disk under the temp base; the folder is deleted right
            // away so nothing is left behind.
            Assert.True(Directory.Exists(Path.Combine(strBase, "Reports")));
            Directory.Delete(strBase, true);
            // The new folder is the second child of 1000, after the existing sub folder.
            TreeNode node = Node(1000).Nodes[1];
            Assert.Equal("Reports", node.Text);
            Assert.True(_form.ApplyOptions());

            // The page assigns the new type number, so it is read from the node's tag.
            CfgFdFolder objStored = Stored(Convert.ToUInt32(node.Tag));
            Assert.Equal("Reports", objStored.strName);
            // The stored path joins the parent's path and the name with a backslash, as 100000's
            // path does with Archive.
            Assert.Equal(strUnc + "\\Reports", objStored.strPath);
            Assert.Equal(1000u, objStored.uiParent);
        }

        /// <summary>
        /// Folder 3 is pointed at A, then Add is tried four times with different picks from the
        /// folder browser.
        /// </summary>
        [Fact]
        public void AddedFolderIsStoredAndARegisteredPathIsRefused()
        {
            string strRoot = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(strRoot, "A", "Sub"));
            Directory.CreateDirectory(Path.Combine(strRoot, "New"));
            Open(Profile.Author, objMgr => SetPath(objMgr, 3, Path.Combine(strRoot, "A")));
            _uc.trvSubCategory.SelectedNode = Node(1);
            string strChosen = null;
            // Sets the chosen path on the dialog that owns the browser's tree view, then accepts.
            // strChosen is read at call time, so each loop turn picks its own path.
            Func<Form, Button> choose = frm =>
            {
                foreach (Control ctl in frm.Controls)
                {
                    if (ctl.GetType().Name == "FolderBrowserTreeView")
                    {
                        ((FolderBrowserDialog)ctl.GetType().GetField("parentDialog", Hidden).GetValue(ctl)).SelectedPath = strChosen;
                    }
                }
                return (Button)frm.AcceptButton;
            };
            // Already registered, inside a registered folder, holding a registered folder, new.
            string[] aryChosen = { Path.Combine(strRoot, "A"), Path.Combine(strRoot, "A", "Sub"), strRoot, Path.Combine(strRoot, "New") };
            // Expected box texts by index; only the last pick, New, is added without a box.
            string[] aryTexts = { "Fd52;", "Fd111;", "Fd112;", "" };
            for (int i = 0; i < aryChosen.Length; i++)
            {
                strChosen = aryChosen[i];
                Assert.Equal(aryTexts[i], Answer(() => ((Button)_uc.Controls["btnAdd"]).PerformClick(), choose));
            }
            Directory.Delete(strRoot, true);
            // After the three refusals only New was added, as folder 1's second child.
            TreeNode node = Node(1).Nodes[1];
            Assert.Equal("New", node.Text);
            Assert.True(_form.ApplyOptions());
            // strChosen still holds the last pick, New.
            Assert.Equal(strChosen, Stored(Convert.ToUInt32(node.Tag)).strPath);
            Assert.Equal(1u, Stored(Convert.ToUInt32(node.Tag)).uiParent);
        }

        /// <summary>
        /// Points the recording destination at the path this test expects for sub folder 100000.
        /// Removing 1000 raises two boxes and leaves 100000 in the tree. Removing the added folder
        /// 1002 asks once and takes it out of the tree and the file.
        /// </summary>
        [Fact]
        public void RemovedFolderLeavesTheFileUnlessTheWorkflowUsesIt()
        {
            Open(Profile.Author, objMgr =>
            {
                RecordTo(objMgr, "//tmp/Dictation/Projects\\Archive");
                AddFolder(objMgr, 1002, 1);
            });
            _uc.trvSubCategory.SelectedNode = Node(1000);
            // The second box is the same one raised when hiding the folder the recording uses.
            Assert.Equal("Dl346;Fd114;", Answer(() => ((Button)_uc.Controls["btnRemove"]).PerformClick()));
            Assert.NotNull(Node(100000));
            _uc.trvSubCategory.SelectedNode = Node(1002);
            Assert.Equal("Dl346;", Answer(() => ((Button)_uc.Controls["btnRemove"]).PerformClick()));
            Assert.Null(Node(1002));
            Assert.True(_form.ApplyOptions());
            // Stored gives null for a type no longer in the file.
            Assert.Null(Stored(1002));
            Assert.NotNull(Stored(100000));
        }

        /// <summary>
        /// Changing 1000's path in the grid moves sub folder 100000 with it: its stored path
        /// becomes the new path plus \Archive.
        /// </summary>
        [Fact]
        public void PathOfACustomFolderEditedInTheGridIsStoredWithItsSubFolder()
        {
            Open(Profile.Author);
            Edit(1000, "Path", "Path", "//tmp/Dictation/Work");
            Assert.True(_form.ApplyOptions());
            Assert.Equal("//tmp/Dictation/Work", Stored(1000).strPath);
            Assert.Equal("//tmp/Dictation/Work\\Archive", Stored(100000).strPath);
        }

        /// <summary>
        /// Folder 3's path must still be found as registered when its branch under node 1 is
        /// collapsed, giving the same box as the already-registered case.
        /// </summary>
        [Fact]
        public void AddRefusesAFolderRegisteredUnderACollapsedBranch()
        {
            string strRoot = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strRoot);
            Open(Profile.Author, objMgr => SetPath(objMgr, 3, strRoot));
            _uc.trvSubCategory.SelectedNode = Node(1);
            Node(1).Collapse();
            string strTexts = Answer(() => ((Button)_uc.Controls["btnAdd"]).PerformClick(), frm =>
            {
                foreach (Control ctl in frm.Controls)
                {
                    if (ctl.GetType().Name == "FolderBrowserTreeView")
                    {
                        ((FolderBrowserDialog)ctl.GetType().GetField("parentDialog", Hidden).GetValue(ctl)).SelectedPath = strRoot;
                    }
                }
                return (Button)frm.AcceptButton;
            });
            // Deleted before the assertion, so a failing check still leaves no folder behind.
            Directory.Delete(strRoot, true);
            Assert.Equal("Fd52;", strTexts);
        }

        /// <summary>
        /// A click on node 5 hides it: the save writes uiEnabled 0, and the reopened window builds
        /// node 5 unchecked while node 4 stays checked.
        /// </summary>
        [Fact]
        public void FolderHiddenByItsCheckBoxStaysHiddenAfterReopening()
        {
            Open(Profile.Author);
            Click(Node(1));
            Assert.True(Node(1).Checked);
            Click(Node(5));
            Assert.True(_form.ApplyOptions());
            Assert.Equal(0u, Stored(5).uiEnabled);

            Open(Profile.Author);
            Assert.False(Node(5).Checked);
            Assert.True(Node(4).Checked);
        }

        /// <summary>
        /// A group saves a remove lock and a locked name with apply-to-members on. A member user
        /// then finds Remove and its lock box disabled; the user's name edit is dropped while the
        /// path edit is kept.
        /// </summary>
        [Fact]
        public void GroupLocksHoldAgainstTheUserAndApplyToMembers()
        {
            Open(Profile.AuthorGroup);
            ((CheckBox)_uc.Controls["chkLockRemove"]).Checked = true;
            // ApplyMembers is a top-level row, so strItem is null.
            Edit(4, "ApplyMembers", null, YesNoType.Yes);
            Edit(4, "Name", "Locked", YesNoType.Yes);
            Edit(4, "Name", "Name", "Letters");
            Assert.True(_form.ApplyOptions());
            // The page keys each locked item as Folder, folder type, row and sub-row, joined by
            // dots.
            Assert.True((bool)_uc.GetGroupApply()["Folder.4.Name.Name"]);
            CfgFdFolderDesign objDesign;
            _objMgr.GetCfgFdFolderDesign(out objDesign);
            // The lock owner fields take the name the window was opened with.
            Assert.Equal("tester", objDesign.strDeleteGroup);
            Assert.Equal("tester", Stored(4).strNameGroup);
            Assert.Equal(1u, Stored(4).uiApplytothemembers);

            // For a user under the group the remove button and the name stay as the group set them.
            Open(Profile.Author, null, "user");
            // Remove is checked with a removable custom folder selected.
            _uc.trvSubCategory.SelectedNode = Node(1000);
            Assert.False(((Button)_uc.Controls["btnRemove"]).Enabled);
            Assert.False(_uc.Controls["chkLockRemove"].Enabled);
            Edit(4, "Name", "Name", "Other");
            Edit(4, "Path", "Path", "/tmp/Elsewhere");
            Assert.True(_form.ApplyOptions());
            // The group locked the name, so the user's rename is not stored; the path was not
            // locked and is stored.
            Assert.Equal("Letters", Stored(4).strName);
            Assert.Equal("/tmp/Elsewhere", Stored(4).strPath);
        }

        /// <summary>
        /// A group save and then a user save on one file must each keep what the other holds:
        /// folder 3's mail and FTP values from the shipped file, folder 4's apply-to-members flag
        /// and the group's new-folder lock.
        /// </summary>
        [Fact]
        public void GroupAndUserSavesKeepWhatTheOtherProfileHolds()
        {
            Open(Profile.AuthorGroup, null, "Group1");
            ((CheckBox)_uc.Controls["chkLockNew"]).Checked = true;
            Edit(4, "ApplyMembers", null, YesNoType.Yes);
            Assert.True(_form.ApplyOptions());

            Open(Profile.Author, null, "Default");
            Edit(4, "Ownership", "Enabled", YesNoType.Yes);
            Assert.True(_form.ApplyOptions());
            Assert.Equal("Smith(smith@example.com)", Stored(3).clsAutoMail.strMailTo);
            Assert.Equal(1u, Stored(3).clsAutoMail.uiMailProfile);
            Assert.Single(Stored(3).clsAutoFTP.arrFTPProfileList);
            Assert.Equal(1u, Stored(4).uiOwnership);
            Assert.Equal(1u, Stored(4).uiApplytothemembers);
            CfgFdFolderDesign objDesign;
            _objMgr.GetCfgFdFolderDesign(out objDesign);
            // The group lock owner is kept, and the user save wrote no user owner.
            Assert.Equal("Group1", objDesign.strNewGroup);
            Assert.Equal("", objDesign.strNewUser);
        }
    }
}
