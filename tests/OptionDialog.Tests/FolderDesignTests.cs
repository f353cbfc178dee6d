using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OptionDialog;
using OptionManagement;
using Xunit;

namespace OptionDialog.Tests
{
    public class FolderDesignTests : IDisposable
    {
        private string _strFile;
        private CacheOptionManager _objMgr;
        private OptionBaseForm _form;
        private FolderDesignSettingUC _uc;

        public void Dispose()
        {
            if (_form != null)
            {
                _form.Dispose();
            }
            File.Delete(_strFile);
        }

        // Opens the option window on a copy of the shipped options file, changed by edit first.
        private void Open(OptionBaseForm.ProfileType enmProfile, Action<CacheOptionManager> edit = null)
        {
            _strFile = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options.xml"), _strFile, true);
            _objMgr = new CacheOptionManager();
            _objMgr.Load(_strFile);
            if (edit != null)
            {
                edit(_objMgr);
            }
            _form = new OptionBaseForm(_objMgr, enmProfile, "tester");
            _form.Show();
            _uc = (FolderDesignSettingUC)_form.SelectedPage;
        }

        private CfgFdFolder Stored(uint uiType)
        {
            CacheOptionManager objMgr = new CacheOptionManager();
            objMgr.Load(_strFile);
            CfgFdFolder objFolder;
            objMgr.GetCfgFdFolder(uiType, out objFolder);
            return objFolder;
        }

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

        private PropertyGrid Grid
        {
            get { return (PropertyGrid)_uc.pnlSubCategory.Controls[0].Controls.Find("pgdProperty", true)[0]; }
        }

        // Selects the folder and sets strRow.strItem in the grid as the grid does: the value
        // through its descriptor, then the grid's value-changed event.
        private void Edit(uint uiKey, string strRow, string strItem, object value)
        {
            _uc.trvSubCategory.SelectedNode = Node(uiKey);
            GridItem root = Grid.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            GridItem row = Item(root, strRow);
            GridItem item = strItem == null ? row : Item(row, strItem);
            object old = item.Value;
            item.PropertyDescriptor.SetValue(strItem == null ? Grid.SelectedObject : row.Value, value);
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid, new object[] { new PropertyValueChangedEventArgs(item, old) });
        }

        private static GridItem Item(GridItem parent, string strName)
        {
            foreach (GridItem item in parent.GridItems)
            {
                if (item.GridItemType == GridItemType.Category)
                {
                    GridItem found = Item(item, strName);
                    if (found != null)
                    {
                        return found;
                    }
                }
                else if (item.PropertyDescriptor.Name == strName)
                {
                    return item;
                }
            }
            return null;
        }

        // Runs open while a timer answers each message box it shows with its first button (OK,
        // Yes), and has drive fill any other dialog and give the button to press; gives the texts
        // of the message boxes.
        private static string Answer(Action open, Func<Form, Button> drive = null)
        {
            string strTexts = "";
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form frm in Application.OpenForms)
                {
                    Button btn = null;
                    if (frm.GetType().Name == "MessageBoxForm" && frm.Visible)
                    {
                        strTexts += frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm) + ";";
                        btn = ((Button[])frm.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm))[0];
                    }
                    else if (drive != null && frm.Modal && frm.Visible)
                    {
                        btn = drive(frm);
                    }
                    if (btn != null)
                    {
                        timer.Stop();
                        frm.BeginInvoke((MethodInvoker)(() => { timer.Start(); btn.PerformClick(); }));
                        return;
                    }
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            return strTexts;
        }

        private static void AddFolder(CacheOptionManager objMgr, uint uiType, uint uiParent, string strPath)
        {
            CfgFdFolder objFolder = new CfgFdFolder();
            objFolder.uiType = uiType;
            objFolder.uiParent = uiParent;
            objFolder.strName = "F" + uiType;
            objFolder.strPath = strPath;
            objFolder.uiEnabled = 1;
            objMgr.AddCfgFdFolder(objFolder);
        }

        [Fact]
        public void EachFolderTypeGetsThePropertyClassOfItsKind()
        {
            Open(OptionBaseForm.ProfileType.Author);
            Hashtable hst = ((FDSettingDetailUC)_uc.pnlSubCategory.Controls[0]).PropertyHash;
            Assert.IsType<FdrPrpDictationTrayClass>(hst[1u]);
            Assert.IsType<FdrPrpUserDmDownloadTrayClass>(hst[2u]);
            Assert.IsType<FdrPrpUserDmFolderAtoGClass>(hst[9u]);
            Assert.IsType<FdrPrpUserOtherTrayClass>(hst[10u]);
            Assert.IsType<FdrPrpUserOutboxClass>(hst[13u]);
            Assert.IsType<FdrPrpUserFinishedClass>(hst[15u]);
            Assert.IsType<FdrPrpUserBackupClass>(hst[17u]);
            Assert.IsType<FdrPrpUserDocumentTrayClass>(hst[18u]);
            Assert.IsType<FdrPrpUserMyDocumentClass>(hst[19u]);
            Assert.IsType<FdrPrpUserDmCustomFolderClass>(hst[1000u]);
            Assert.IsType<FdrPrpDmCustomSubFolderClass>(hst[100000u]);
            Assert.IsType<FdrPrpOtherTraySubClass>(hst[1001u]);
            Dispose();

            // The transcriptionist folders of a transcriptionist group.
            Open(OptionBaseForm.ProfileType.TranscriptionistGroup, objMgr =>
            {
                ArrayList aryFolders = new ArrayList();
                objMgr.GetCfgFdFolderList(ref aryFolders);
                foreach (CfgFdFolder objFolder in aryFolders)
                {
                    objMgr.RemoveCfgFdFolder(objFolder);
                }
                uint[] aryTypes = { 101, 102, 103, 109, 110, 111, 112, 114, 115, 116, 117, 118, 119, 120, 123, 124 };
                foreach (uint uiType in aryTypes)
                {
                    AddFolder(objMgr, uiType, uiType > 102 && uiType < 110 ? 102u : uiType == 102 ? 101u : 0u, @"\\srv\tm\" + uiType);
                }
                AddFolder(objMgr, 1000, 101, @"\\srv\tm\custom");
                AddFolder(objMgr, 100000, 1000, @"\\srv\tm\custom\sub");
                AddFolder(objMgr, 100001, 110, @"\\srv\tm\110\sub");
            });
            hst = ((FDSettingDetailUC)_uc.pnlSubCategory.Controls[0]).PropertyHash;
            Assert.IsType<FdrPrpDictationTrayClass>(hst[118u]);
            Assert.IsType<FdrPrpGroupTmDownloadTrayClass>(hst[102u]);
            Assert.IsType<FdrPrpTmGroupFolderAtoGClass>(hst[109u]);
            Assert.IsType<FdrPrpGroupTmInboxClass>(hst[110u]);
            Assert.IsType<FdrPrpGroupOutboxClass>(hst[111u]);
            Assert.IsType<FdrPrpGroupTMOutboxClass>(hst[123u]);
            Assert.IsType<FdrPrpGroupFinishedClass>(hst[114u]);
            Assert.IsType<FdrPrpGroupBackupClass>(hst[117u]);
            Assert.IsType<FdrPrpGroupDocumentTrayClass>(hst[119u]);
            Assert.IsType<FdrPrpGroupMyDocumentClass>(hst[120u]);
            Assert.IsType<FdrPrpGroupOtherTrayClass>(hst[124u]);
            Assert.IsType<FdrPrpGroupTmCustomFolderClass>(hst[1000u]);
            Assert.IsType<FdrPrpTmCustomSubFolderClass>(hst[100000u]);
            Assert.IsType<FdrPrpTmInboxSubClass>(hst[100001u]);
            Assert.True(_form.ApplyOptions());
        }

        [Fact]
        public void HidingAFolderTheWorkflowRecordsToIsRefused()
        {
            Open(OptionBaseForm.ProfileType.Author, objMgr =>
            {
                CfgWfDirectRecording objRecording;
                objMgr.GetCfgWfDirectRecording(out objRecording);
                objRecording.strDestinationFolder = "/tmp/Dictation/FolderA";
                objMgr.SetCfgWfDirectRecording(objRecording);
            });
            Assert.Equal("Fd114;", Answer(() => Edit(3, "Enabled", "Enabled", YesNoType.No)));
            Assert.True(Node(3).Checked);
            Assert.Equal("", Answer(() => Edit(4, "Enabled", "Enabled", YesNoType.No)));
            Assert.False(Node(4).Checked);
            Assert.True(_form.ApplyOptions());
            Assert.Equal(1u, Stored(3).uiEnabled);
            Assert.Equal(0u, Stored(4).uiEnabled);
        }

        [Fact]
        public void FolderEditedInTheGridIsInTheOptionsFileAfterOk()
        {
            Open(OptionBaseForm.ProfileType.Author);
            Edit(4, "Name", "Name", "Letters");
            Edit(4, "Backup", "Enabled", YesNoType.No);
            Assert.Equal("Letters", Node(4).Text);
            Assert.True(_form.ApplyOptions());

            CfgFdFolder objFolder = Stored(4);
            Assert.Equal("Letters", objFolder.strName);
            Assert.Equal(0u, objFolder.uiBuckup);
            Assert.Equal(1u, Stored(5).uiBuckup);
        }
    
        private Button Button(string strName)
        {
            return (Button)_uc.Controls[strName];
        }

        // Clicks the check box of the node, as a mouse click does.
        private void Click(TreeNode node)
        {
            typeof(TreeNode).GetField("check_reason", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(node, TreeViewAction.ByMouse);
            node.Checked = !node.Checked;
        }

        [Fact]
        public void NewFolderNamedInTheDialogIsMadeAndStored()
        {
            // A network path here starts with two separators; this one names a folder of this machine.
            string strBase = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string strUnc = Path.DirectorySeparatorChar + strBase;
            Open(OptionBaseForm.ProfileType.Author, objMgr =>
            {
                CfgFdFolder objFolder;
                objMgr.GetCfgFdFolder(1000, out objFolder);
                objFolder.strPath = strUnc;
                objMgr.SetCfgFdFolder(objFolder);
                objMgr.GetCfgFdFolder(100000, out objFolder);
                objFolder.strPath = strUnc + "\\Archive";
                objMgr.SetCfgFdFolder(objFolder);
            });
            _uc.trvSubCategory.SelectedNode = Node(1000);
            Queue names = new Queue(new string[] { "Archive", "Reports" });
            string strTexts = Answer(() => Button("btnNew").PerformClick(), frm =>
            {
                frm.Controls["txtFolderName"].Text = (string)names.Dequeue();
                return (Button)frm.Controls["btnOK"];
            });
            Assert.Equal("Dl314;", strTexts);
            Assert.True(Directory.Exists(Path.Combine(strBase, "Reports")));
            Assert.Equal("Archive Reports", Node(1000).Nodes[0].Text + " " + Node(1000).Nodes[1].Text);
            Assert.True(_form.ApplyOptions());
            Directory.Delete(strBase, true);

            CfgFdFolder objStored = Stored(Convert.ToUInt32(Node(1000).Nodes[1].Tag));
            Assert.Equal("Reports", objStored.strName);
            Assert.Equal(strUnc + "\\Reports", objStored.strPath);
            Assert.Equal(1000u, objStored.uiParent);
        }

        [Fact]
        public void AddedFolderIsStoredAndARegisteredPathIsRefused()
        {
            string strRoot = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string strPath = Path.Combine(strRoot, "New");
            Directory.CreateDirectory(Path.Combine(strRoot, "A", "Sub"));
            Directory.CreateDirectory(strPath);
            Open(OptionBaseForm.ProfileType.Author, objMgr =>
            {
                CfgFdFolder objFolder;
                objMgr.GetCfgFdFolder(3, out objFolder);
                objFolder.strPath = Path.Combine(strRoot, "A");
                objMgr.SetCfgFdFolder(objFolder);
            });
            _uc.trvSubCategory.SelectedNode = Node(1);
            string strChosen = Path.Combine(strRoot, "A");
            Func<Form, Button> choose = frm =>
            {
                foreach (Control ctl in frm.Controls)
                {
                    if (ctl.GetType().Name == "FolderBrowserTreeView")
                    {
                        FolderBrowserDialog dlg = (FolderBrowserDialog)ctl.GetType().GetField("parentDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctl);
                        dlg.SelectedPath = strChosen;
                    }
                }
                return (Button)frm.AcceptButton;
            };
            Assert.Equal("Fd52;", Answer(() => Button("btnAdd").PerformClick(), choose));
            strChosen = Path.Combine(strRoot, "A", "Sub");
            Assert.Equal("Fd111;", Answer(() => Button("btnAdd").PerformClick(), choose));
            strChosen = strRoot;
            Assert.Equal("Fd112;", Answer(() => Button("btnAdd").PerformClick(), choose));
            strChosen = strPath;
            Assert.Equal("", Answer(() => Button("btnAdd").PerformClick(), choose));
            Assert.True(_form.ApplyOptions());
            Directory.Delete(strRoot, true);

            ArrayList aryFolders = new ArrayList();
            _objMgr.GetCfgFdFolderList(ref aryFolders);
            CfgFdFolder objAdded = null;
            foreach (CfgFdFolder objFolder in aryFolders)
            {
                if (objFolder.strPath == strPath)
                {
                    objAdded = objFolder;
                }
            }
            Assert.Equal(1u, objAdded.uiParent);
            Assert.Equal(Path.GetFileName(strPath), Stored(objAdded.uiType).strName);
        }

        [Fact]
        public void RemovedFolderLeavesTheFileUnlessTheWorkflowUsesIt()
        {
            Open(OptionBaseForm.ProfileType.Author, objMgr =>
            {
                CfgWfDirectRecording objRecording;
                objMgr.GetCfgWfDirectRecording(out objRecording);
                objRecording.strDestinationFolder = "/tmp/Dictation/Projects/Archive";
                objMgr.SetCfgWfDirectRecording(objRecording);
                AddFolder(objMgr, 1002, 1, "/tmp/Dictation/Spare");
            });
            _uc.trvSubCategory.SelectedNode = Node(1000);
            Assert.Equal("Dl346;Fd114;", Answer(() => Button("btnRemove").PerformClick()));
            Assert.NotNull(Node(100000));
            _uc.trvSubCategory.SelectedNode = Node(1002);
            Assert.Equal("Dl346;", Answer(() => Button("btnRemove").PerformClick()));
            Assert.Null(Node(1002));
            Assert.True(_form.ApplyOptions());
            Assert.Null(Stored(1002));
            Assert.NotNull(Stored(100000));
        }

        [Fact]
        public void FolderHiddenByItsCheckBoxStaysHiddenAfterReopening()
        {
            Open(OptionBaseForm.ProfileType.Author);
            Click(Node(1));
            Assert.True(Node(1).Checked);
            Click(Node(5));
            Assert.True(_form.ApplyOptions());
            Assert.Equal(0u, Stored(5).uiEnabled);

            _form.Dispose();
            _objMgr.Load(_strFile);
            _form = new OptionBaseForm(_objMgr, OptionBaseForm.ProfileType.Author, "tester");
            _uc = (FolderDesignSettingUC)_form.SelectedPage;
            Assert.False(Node(5).Checked);
            Assert.True(Node(4).Checked);
        }

        [Fact]
        public void GroupLocksHoldAgainstTheUserAndApplyToMembers()
        {
            Open(OptionBaseForm.ProfileType.AuthorGroup);
            ((CheckBox)_uc.Controls["chkLockNew"]).Checked = true;
            Edit(4, "ApplyMembers", null, YesNoType.Yes);
            Edit(4, "Name", "Locked", YesNoType.Yes);
            Edit(4, "Name", "Name", "Letters");
            Assert.True(_form.ApplyOptions());
            Assert.True((bool)_uc.GetGroupApply()["Folder.4.Name.Name"]);
            CfgFdFolderDesign objDesign;
            _objMgr.GetCfgFdFolderDesign(out objDesign);
            Assert.Equal("tester", objDesign.strNewGroup);
            Assert.Equal("tester", Stored(4).strNameGroup);
            Assert.Equal(1u, Stored(4).uiApplytothemembers);

            _form.Dispose();
            _objMgr.Load(_strFile);
            _form = new OptionBaseForm(_objMgr, OptionBaseForm.ProfileType.Author, "user");
            _form.Show();
            _uc = (FolderDesignSettingUC)_form.SelectedPage;
            _uc.trvSubCategory.SelectedNode = Node(1000);
            Assert.False(Button("btnNew").Enabled);
            Assert.False(_uc.Controls["chkLockNew"].Enabled);
            Edit(4, "Name", "Name", "Other");
            Edit(4, "Path", "Path", "/tmp/Elsewhere");
            Assert.True(_form.ApplyOptions());
            Assert.Equal("Letters", Stored(4).strName);
            Assert.Equal("/tmp/Elsewhere", Stored(4).strPath);
        }
    }
}
