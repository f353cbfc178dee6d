/*
 * Drives the Device category control end to end. Each test loads a temp copy of the options file
 * into a CacheOptionManager, lets DeviceSettingUC build its tree on a shown form, opens pages by
 * selecting tree nodes and edits their controls. It then calls SetOptions, saves, and reloads the
 * file with a fresh manager to check what was written. Page selects a node and returns the visible
 * page of the requested type, Find looks up a named control inside it, and Elem and Ids read
 * elements and ID lists out of the reloaded device. xUnit makes a new instance per test, so the
 * file, manager and control are never shared between tests.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OptionDialog;
using OptionManagement;
using Xunit;

namespace OptionDialog.Tests
{
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file with a new name, so each test instance writes only
        /// its own copy.
        /// </summary>
        private string _strFile = Path.GetTempFileName();
        private CacheOptionManager _objMgr = new CacheOptionManager();
        private DeviceSettingUC _ucDevice = new DeviceSettingUC();

        // The Device category as the option window makes it, on a temp copy of the shipped
        // options file with the recorder named as given.
        private void Open(string strDeviceName = "Recorder")
        {
            string strXml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options.xml"));
            // Only the text of the element holding "Recorder" is swapped, which lets the same
            // shipped file stand for the 2400 and 2800 recorders.
            File.WriteAllText(_strFile, strXml.Replace(">Recorder<", ">" + strDeviceName + "<"));
            // Loading from the temp path means Save later writes there and never to the shipped
            // file.
            _objMgr.Load(_strFile);
            _ucDevice.CacheOptMgr = _objMgr;
            _ucDevice.Profile = OptionBaseForm.ProfileType.Author;
            _ucDevice.ProfileName = "tester";
            // This builds the tree; Page and SaveAndReload rely on the device being its first root
            // node.
            _ucDevice.SetEachProfileSettings();
            Form form = new Form();
            form.Controls.Add(_ucDevice);
            // The form is shown so that the controls are created, Visible reports real values and
            // Focus can move between them.
            form.Show();
        }

        public void Dispose()
        {
            // FindForm gives null when Open was never called, as in the tests that build controls
            // directly, so the null-conditional call skips disposal there.
            _ucDevice.FindForm()?.Dispose();
        }

        private T Page<T>(string strSub) where T : Control
        {
            TreeNode objDevice = _ucDevice.trvSubCategory.Nodes[0];
            // Setting SelectedNode raises AfterSelect, which shows that sub-category's page in the
            // panel; the loop then returns the visible page of type T, or null if none matches.
            _ucDevice.trvSubCategory.SelectedNode = objDevice.Nodes[strSub];
            foreach (Control ucPage in _ucDevice.pnlSubCategory.Controls)
            {
                if (ucPage is T && ucPage.Visible)
                {
                    return (T)ucPage;
                }
            }
            return null;
        }

        private static T Find<T>(Control ucPage, string strName) where T : Control
        {
            // Controls.Find with true searches all nested children, and indexing [0] throws when
            // no control has the name, so a misspelled name fails the test at once.
            return (T)ucPage.Controls.Find(strName, true)[0];
        }

        // OK, then the device as the options file holds it.
        private CfgDvDevice SaveAndReload()
        {
            Assert.True(_ucDevice.SetOptions());
            // The fresh manager reads the saved file, so the returned values prove what reached
            // disk rather than what sits in the cache.
            _objMgr.Save();
            CacheOptionManager objMgr = new CacheOptionManager();
            objMgr.Load(_strFile);
            CfgDvDevice objDevice;
            // The device key is the first root node's Name, which follows whatever device name
            // Open wrote.
            Assert.Equal(Return.Success, objMgr.GetCfgDvDevice(_ucDevice.trvSubCategory.Nodes[0].Name, out objDevice));
            return objDevice;
        }

        private static T Elem<T>(CfgDvDevice objDevice, CfgDvDevice.DeviceElemantType typ)
        {
            // Elements are keyed by the numeric value of DeviceElemantType written as a string.
            return (T)objDevice.hstElementList[((uint)typ).ToString()];
        }

        private static string Ids(ArrayList arrIds)
        {
            string str = "";
            foreach (CfgDvId objId in arrIds)
            {
                // Each entry becomes "id=enable", space separated; two entries give, for example,
                // "AUTHOR1=1 AUTHOR2=0".
                str += objId.strId + "=" + objId.uiIdEnable + " ";
            }
            return str.Trim();
        }

        [Fact]
        public void BasicSavesAuthorIdAndFolderNameAndJobDataShowsTheId()
        {
            // The job data page is opened before Basic, so the last assertion checks that its grid
            // picks up the ID typed on Basic.
            Open();
            DVTemplateJobDataSDetailUC ucJobData = Page<DVTemplateJobDataSDetailUC>("TL_JobData");
            DVBasicSDetailUC ucBasic = Page<DVBasicSDetailUC>("Basic");
            Find<TextBox>(ucBasic, "txtAuthorID").Text = "NEWID";
            ListView lvwFolderName = Find<ListView>(ucBasic, "lvwFolderName");
            Assert.Equal(7, lvwFolderName.Items.Count);
            lvwFolderName.Items[1].Selected = true;
            Find<Button>(ucBasic, "btnRename").PerformClick();
            TextBox txtFolderName = Find<TextBox>(ucBasic, "txtFolderName");
            // On this recorder model Basic lists seven folders and limits a folder name to 12
            // characters; compare the five folders and 16 characters checked for the 2400 and
            // 2800.
            Assert.Equal(12, txtFolderName.MaxLength);
            txtFolderName.Text = "Memos";
            // Focus leaves the name box before saving, as when the user clicks elsewhere.
            lvwFolderName.Focus();

            CfgDvDevice objDevice = SaveAndReload();
            CfgDvElmtBasic objBasic = Elem<CfgDvElmtBasic>(objDevice, CfgDvDevice.DeviceElemantType.Basic);
            Assert.Equal("NEWID", objBasic.strAuthorID);
            Assert.Equal(1u, objBasic.uiAuthorIDTransferValue);
            CfgDvFolderBasic objFolder = (CfgDvFolderBasic)objBasic.arrFolderList[1];
            Assert.Equal("Memos", objFolder.strFolderName);
            Assert.Equal(1u, objFolder.uiFolderNameTransferValue);
            // The file starts with AUTHOR1 enabled and AUTHOR2 disabled, so the new ID replaces
            // only the enabled first entry.
            Assert.Equal("NEWID=1 AUTHOR2=0", Ids(Elem<CfgDvElmtTmpJobData>(objDevice, CfgDvDevice.DeviceElemantType.AutherIdJob).arrAuthorIdList));
            Assert.Equal("NEWID", Find<DataGridView>(ucJobData, "dgrdAuthorID").Rows[0].Cells[1].Value);
        }

        /// <summary>
        /// Each row gives the sub-category, the radio button to check and the value it stores, then
        /// the radio button that Reset checks and the default value it stores.
        /// </summary>
        [Theory]
        [InlineData("MN_General", "rbtBeepSoundOff", 0u, "rbtBeepSoundOn", 1u)]
        [InlineData("MN_Recording", "rbtFormatSP", 1u, "rbtFormatLP", 0u)]
        [InlineData("MN_Display", "rbtComment", 6u, "rbtFileLength", 4u)]
        public void MenuPageSavesAChangeAndResetBringsBackTheDefault(string strSub, string strChange, uint uiChanged, string strDefault, uint uiDefault)
        {
            Open();
            Control ucPage = Page<SettingDetailUC>(strSub);
            Find<RadioButton>(ucPage, strChange).Checked = true;
            Assert.Equal(uiChanged, Stored(SaveAndReload(), strSub));

            // Reset is searched for on the whole device control; after it, Stored still requires
            // the transfer flag to be 1.
            Find<Button>(_ucDevice, "btnReset").PerformClick();
            Assert.True(Find<RadioButton>(ucPage, strDefault).Checked);
            Assert.Equal(uiDefault, Stored(SaveAndReload(), strSub));
        }

        // The stored value of the control the menu test changes, with its transfer flag set.
        private static uint Stored(CfgDvDevice objDevice, string strSub)
        {
            switch (strSub)
            {
                case "MN_General":
                    CfgDvElmtGeneral objGeneral = Elem<CfgDvElmtGeneral>(objDevice, CfgDvDevice.DeviceElemantType.General);
                    Assert.Equal(1u, objGeneral.uiBeepSoundTransferValue);
                    return objGeneral.uiBeepSound;
                case "MN_Recording":
                    CfgDvElmtRecording objRecording = Elem<CfgDvElmtRecording>(objDevice, CfgDvDevice.DeviceElemantType.Recording);
                    Assert.Equal(1u, objRecording.uiDSSRecordingModeTransferValue);
                    return objRecording.uiDSSRecordingMode;
                default:
                    CfgDvElmtDisplay objDisplay = Elem<CfgDvElmtDisplay>(objDevice, CfgDvDevice.DeviceElemantType.Display);
                    Assert.Equal(1u, objDisplay.uiDisplayItemStopPlayTransferValue);
                    return objDisplay.uiDisplayItemStopPlay;
            }
        }

        [Fact]
        public void JobDataSavesTheCheckedAuthorIntoBasic()
        {
            Open();
            DVBasicSDetailUC ucBasic = Page<DVBasicSDetailUC>("Basic");
            DVTemplateJobDataSDetailUC ucJobData = Page<DVTemplateJobDataSDetailUC>("TL_JobData");
            DataGridView dgrdAuthorID = Find<DataGridView>(ucJobData, "dgrdAuthorID");
            // Row 0 is unticked, row 1 ticked, and row 2 renamed while left unticked, so only
            // AUTHOR2 is enabled when saved.
            dgrdAuthorID.Rows[0].Cells[0].Value = false;
            dgrdAuthorID.Rows[1].Cells[0].Value = true;
            dgrdAuthorID.Rows[2].Cells[1].Value = "AUTHOR3";
            Find<NumericUpDown>(ucJobData, "updwnPriorityLevel").Value = 3;

            CfgDvDevice objDevice = SaveAndReload();
            CfgDvElmtTmpJobData objJob = Elem<CfgDvElmtTmpJobData>(objDevice, CfgDvDevice.DeviceElemantType.AutherIdJob);
            Assert.Equal("AUTHOR1=0 AUTHOR2=1 AUTHOR3=0", Ids(objJob.arrAuthorIdList));
            Assert.Equal(3u, objJob.uiPriorityLevel);
            Assert.Equal(1u, objJob.uiPriorityLevelTransferValue);
            CfgDvElmtBasic objBasic = Elem<CfgDvElmtBasic>(objDevice, CfgDvDevice.DeviceElemantType.Basic);
            // Basic's author ID becomes the single ticked job entry, and Basic's text box shows it
            // too because that page was already open.
            Assert.Equal("AUTHOR2", objBasic.strAuthorID);
            Assert.Equal(1u, objBasic.uiAuthorIDTransferValue);
            Assert.Equal("AUTHOR2", Find<TextBox>(ucBasic, "txtAuthorID").Text);
        }

        [Fact]
        public void ClickingMemoUnticksLetterAndMarksTheWorktypesForTransfer()
        {
            Open();
            DataGridView dgrdWorktype = Find<DataGridView>(Page<DVTemplateJobDataSDetailUC>("TL_JobData"), "dgrdWorktype");
            // A left click on MEMO's check box, as the grid gets it from the mouse.
            Rectangle rctCell = dgrdWorktype.GetCellDisplayRectangle(0, 1, false);
            // The point is the centre of column 0, row 1, the MEMO check box; the protected mouse
            // handlers are called in the order a real click raises them.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, rctCell.X + rctCell.Width / 2, rctCell.Y + rctCell.Height / 2, 0);
            dgrdWorktype.Focus();
            foreach (string strMethod in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(DataGridView).GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgrdWorktype, new object[] { e });
            }

            CfgDvElmtTmpJobData objJob = Elem<CfgDvElmtTmpJobData>(SaveAndReload(), CfgDvDevice.DeviceElemantType.AutherIdJob);
            // After the click only MEMO is enabled: LETTER, previously enabled, is cleared, and
            // the list's transfer flag is set.
            Assert.Equal("LETTER=0 MEMO=1 REPORT=0", Ids(objJob.arrWorkTypeIdList));
            Assert.Equal(1u, objJob.uiWorkTypeIdListTransferValue);
        }

        [Fact]
        public void BasicRewritesOnlyTheEnabledJobEntriesAndAnEmptyIdTakesTheLastEnabledOne()
        {
            Open();
            TextBox txtAuthorID = Find<TextBox>(Page<DVBasicSDetailUC>("Basic"), "txtAuthorID");
            CfgDvDevice objDevice = SaveAndReload();
            // Saving with nothing changed leaves the author ID's transfer flag at 0.
            Assert.Equal(0u, Elem<CfgDvElmtBasic>(objDevice, CfgDvDevice.DeviceElemantType.Basic).uiAuthorIDTransferValue);
            _ucDevice.CacheOptMgr.GetCfgDvDevice("Recorder", out objDevice);
            CfgDvId objId = new CfgDvId();
            objId.strId = "AUTHOR3";
            objId.uiIdEnable = 1;
            // A third enabled job entry is added straight into the cached device, bypassing the
            // pages; "Recorder" is the name that Open's default keeps.
            Elem<CfgDvElmtTmpJobData>(objDevice, CfgDvDevice.DeviceElemantType.AutherIdJob).arrAuthorIdList.Add(objId);
            _ucDevice.CacheOptMgr.SetCfgDvDevice(objDevice);

            // Without typing, the ID the job table now gives is marked for transfer.
            objDevice = SaveAndReload();
            // With no typing, Basic takes AUTHOR3, the last enabled entry, and marks it for
            // transfer.
            Assert.Equal("AUTHOR3", Elem<CfgDvElmtBasic>(objDevice, CfgDvDevice.DeviceElemantType.Basic).strAuthorID);
            Assert.Equal(1u, Elem<CfgDvElmtBasic>(objDevice, CfgDvDevice.DeviceElemantType.Basic).uiAuthorIDTransferValue);

            txtAuthorID.Text = "";
            objDevice = SaveAndReload();
            // An empty box keeps the ID the job table gives and leaves the job list unchanged.
            Assert.Equal("AUTHOR3", Elem<CfgDvElmtBasic>(objDevice, CfgDvDevice.DeviceElemantType.Basic).strAuthorID);
            Assert.Equal("AUTHOR1=1 AUTHOR2=0 AUTHOR3=1", Ids(Elem<CfgDvElmtTmpJobData>(objDevice, CfgDvDevice.DeviceElemantType.AutherIdJob).arrAuthorIdList));

            txtAuthorID.Text = "X9";
            objDevice = SaveAndReload();
            // A typed ID rewrites every enabled entry, here the first and third, while the
            // disabled AUTHOR2 keeps its value.
            Assert.Equal("X9=1 AUTHOR2=0 X9=1", Ids(Elem<CfgDvElmtTmpJobData>(objDevice, CfgDvDevice.DeviceElemantType.AutherIdJob).arrAuthorIdList));
        }

        [Fact]
        public void AuthorAndWorktypeIdsAreEmptyOrUpTo16SingleByteLettersAndDigits()
        {
            DVBasicSDetailUC ucBasic = new DVBasicSDetailUC();
            foreach (string strId in new[] { "", "AB12", "ABCDEFGHIJ123456" })
            {
                // Both checks accept an empty ID and single-byte letters and digits up to 16
                // characters; they reject 17 characters, a space, a hyphen and a full-width
                // letter.
                Assert.True(ucBasic.CheckAuthorID(strId));
                Assert.True(ucBasic.CheckWorktypeID(strId));
            }
            foreach (string strId in new[] { "ABCDEFGHIJ1234567", "AB 1", "AB-1", "\uFF21B" })
            {
                Assert.False(ucBasic.CheckAuthorID(strId));
                Assert.False(ucBasic.CheckWorktypeID(strId));
            }
        }

        [Theory]
        [InlineData("Recorder 2400")]
        [InlineData("Recorder 2800")]
        public void A2400Or2800SavesTheIdWithoutTouchingTheJobTableAndShowsFiveFolders(string strDeviceName)
        {
            Open(strDeviceName);
            DVBasicSDetailUC ucBasic = Page<DVBasicSDetailUC>("Basic");
            ListView lvwFolderName = Find<ListView>(ucBasic, "lvwFolderName");
            Assert.Equal(5, lvwFolderName.Items.Count);
            lvwFolderName.Items[0].Selected = true;
            Find<Button>(ucBasic, "btnRename").PerformClick();
            Assert.Equal(16, Find<TextBox>(ucBasic, "txtFolderName").MaxLength);
            Find<TextBox>(ucBasic, "txtAuthorID").Text = "NEWID";

            CfgDvDevice objDevice = SaveAndReload();
            CfgDvElmtBasic objBasic = Elem<CfgDvElmtBasic>(objDevice, CfgDvDevice.DeviceElemantType.Basic);
            Assert.Equal("NEWID", objBasic.strAuthorID);
            Assert.Equal(5, objBasic.arrFolderList.Count);
            // On these models the ID is saved to Basic but the job list keeps its original
            // AUTHOR1=1 AUTHOR2=0.
            Assert.Equal("AUTHOR1=1 AUTHOR2=0", Ids(Elem<CfgDvElmtTmpJobData>(objDevice, CfgDvDevice.DeviceElemantType.AutherIdJob).arrAuthorIdList));
        }

        private static GridItem Item(PropertyGrid prpFolder, string strLabel)
        {
            // The grid is climbed from the selected item to its root; the search then covers only
            // category items and their direct children, matching by label.
            GridItem objRoot = prpFolder.SelectedGridItem;
            while (objRoot.Parent != null)
            {
                objRoot = objRoot.Parent;
            }
            foreach (GridItem objCategory in objRoot.GridItems)
            {
                foreach (GridItem objItem in objCategory.GridItems)
                {
                    if (objItem.Label == strLabel)
                    {
                        return objItem;
                    }
                }
            }
            return null;
        }

        [Fact]
        public void FolderPageSavesANewFolderNameAndPassword()
        {
            Open();
            DVFolderSDetailUC ucFolder = Page<DVFolderSDetailUC>("SA_AS_Folder");
            ListBox lstFolder = Find<ListBox>(ucFolder, "lstFolder");
            Assert.Equal(5, lstFolder.Items.Count);
            lstFolder.SelectedIndex = 1;
            PropertyGrid prpFolder = Find<PropertyGrid>(ucFolder, "prpFolder");
            GridItem objWorkType = Item(prpFolder, "Dv327");
            // The work type property offers the three work type IDs from the options file as its
            // standard values.
            Assert.Equal(new[] { "LETTER", "MEMO", "REPORT" }, objWorkType.PropertyDescriptor.Converter.GetStandardValues((ITypeDescriptorContext)objWorkType).Cast<string>());

            // As the grid does after the user typed the name, and as DVUIEditorClass does after the password dialog.
            GridItem objName = Item(prpFolder, "Dv326");
            objName.PropertyDescriptor.SetValue(prpFolder.SelectedObject, "Dictation");
            // PropertyValueChanged is raised as the grid would raise it after an edit, with
            // "Folder B" as the old value.
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(prpFolder, new object[] { new PropertyValueChangedEventArgs(objName, "Folder B") });
            ((DVFolderDataClass)prpFolder.SelectedObject).Password = "pw1";
            // The password is set on the data object, then applied to the page the way the editor
            // applies it after its dialog closes.
            ucFolder.ApplySetForPassword();
            Assert.Equal("Dictation", lstFolder.Items[1]);

            CfgDvFolder objFolder = (CfgDvFolder)Elem<CfgDvElmtFolder>(SaveAndReload(), CfgDvDevice.DeviceElemantType.Folder).arrFolderList[1];
            Assert.Equal("Dictation", objFolder.strFolderName);
            Assert.Equal("pw1", objFolder.strPassword);
            Assert.Equal(1u, objFolder.uiFolderNameTransferValue);
            Assert.Equal(1u, objFolder.uiPasswordTransferValue);
            // Only the changed name and password are flagged for transfer; encryption, left alone,
            // keeps a flag of 0.
            Assert.Equal(0u, objFolder.uiEncryptionTransferValue);
        }

        [Fact]
        public void FolderConverterGivesGlossaryNamesAndCategoriesAndDictationLockBlocksEncryption()
        {
            new DeviceSettingUC();
            DVFolderDataClass objData = new DVFolderDataClass();
            objData.Encryption = YesNoType.Yes;
            Assert.Equal(YesNoType.Yes, objData.Encryption);
            objData.blnDictationLock = YesNoType.Yes;
            objData.Encryption = YesNoType.Yes;
            // With dictation lock set, a request for encryption is turned into No; without the
            // lock, Yes is kept.
            Assert.Equal(YesNoType.No, objData.Encryption);

            PropertyDescriptorCollection objProperties = TypeDescriptor.GetConverter(objData).GetProperties(null, objData, null);
            // The converter exposes six properties; each expected string is
            // Name:DisplayName:Category:IsReadOnly, and under dictation lock Password and
            // Encryption are read-only.
            Assert.Equal(6, objProperties.Count);
            foreach (string str in new[] { "Enabled:Dv325:Dv17:False", "FolderName:Dv326:Dv17:False", "WorkType:Dv327:Dv17:False",
                "AutoLock:Dv328:Dv331:False", "Password:Dv330:Dv331:True", "Encryption:Dv329:Dv331:True" })
            {
                PropertyDescriptor objDescriptor = objProperties[str.Split(':')[0]];
                Assert.Equal(str, objDescriptor.Name + ":" + objDescriptor.DisplayName + ":" + objDescriptor.Category + ":" + objDescriptor.IsReadOnly);
            }
            DVFolderDataClass objUnlocked = new DVFolderDataClass();
            // Without dictation lock, Encryption is editable.
            Assert.False(TypeDescriptor.GetConverter(objUnlocked).GetProperties(null, objUnlocked, null)["Encryption"].IsReadOnly);
        }
    }
}
