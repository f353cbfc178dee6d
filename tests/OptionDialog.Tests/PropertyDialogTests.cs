/*
 * Drives the option window end to end over a temporary copy of a shipped options file. CopyOptions
 * prepares the copy and OpenWindow shows the window on it. Row selects a folder in the page's tree
 * and finds a property row of the grid, and Edit runs the row's editor while a timer works the
 * modal dialog it opens. Each test then stores the edited value through the row's descriptor,
 * calls ApplyOptions, and reloads the file in a fresh manager to check what was written.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using OptionDialog;
using OptionManagement;
using Xunit;

namespace OptionDialog.Tests
{
    /// <summary>
    /// The dialogs that UIEditorClass opens from the Folder Design grid. A modal dialog is worked
    /// by a timer that runs inside its message loop, as a user would work it.
    /// </summary>
    public class PropertyDialogTests
    {
        /// <summary>
        /// Gives the path of a temporary copy of the shipped file, with change applied and saved,
        /// so that no test writes to the shipped file or sees another test's edits.
        /// </summary>
        private static string CopyOptions(Action<CacheOptionManager> change, string strShipped = "options.xml")
        {
            // GetTempFileName creates an empty file, so the copy has to overwrite it.
            string strFile = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strShipped), strFile, true);
            CacheOptionManager objMgr = new CacheOptionManager();
            objMgr.Load(strFile);
            change(objMgr);
            objMgr.Save();
            return strFile;
        }

        /// <summary>
        /// Loads the file in its own manager, separate from the one CopyOptions used, so the window
        /// starts from what is on disk.
        /// </summary>
        private static OptionBaseForm OpenWindow(string strFile, OptionBaseForm.ProfileType enmProfile)
        {
            CacheOptionManager objMgr = new CacheOptionManager();
            objMgr.Load(strFile);
            OptionBaseForm form = new OptionBaseForm(objMgr, enmProfile, "tester");
            // Shown rather than shown modally, so the test keeps control and can select nodes and
            // rows directly.
            form.Show();
            return form;
        }

        /// <summary>
        /// Depth-first search that includes c itself, so the first control of type T in Controls
        /// order wins; null when there is none.
        /// </summary>
        private static T Find<T>(Control c) where T : Control
        {
            if (c is T)
                return (T)c;
            foreach (Control k in c.Controls)
            {
                T found = Find<T>(k);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Depth-first search of the tree by the folder number held in each node's Tag; null when
        /// no node carries it.
        /// </summary>
        private static TreeNode Node(TreeNodeCollection nodes, uint uiTag)
        {
            foreach (TreeNode n in nodes)
            {
                TreeNode found = Convert.ToUInt32(n.Tag) == uiTag ? n : Node(n.Nodes, uiTag);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Category rows are only groupings, so their children are searched at the same path index
        /// without using up a path part.
        /// </summary>
        private static GridItem Item(GridItemCollection items, string[] path, int i)
        {
            foreach (GridItem g in items)
            {
                if (g.GridItemType == GridItemType.Category)
                {
                    GridItem found = Item(g.GridItems, path, i);
                    if (found != null)
                        return found;
                }
                else if (g.PropertyDescriptor.Name == path[i])
                {
                    // Expanding the matched row makes its child rows available before the next
                    // path part is looked up. For "Password.Password" the top Password row matches
                    // at index 0, and the search goes on among its children for index 1.
                    g.Expanded = true;
                    return i == path.Length - 1 ? g : Item(g.GridItems, path, i + 1);
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the folder in the page's tree and gives the grid row of the property path
        /// ("Password.Password" is the Password row of the Password object).
        /// </summary>
        private static GridItem Row(OptionBaseForm form, uint uiFolder, string strPath)
        {
            TreeView tree = Find<TreeView>(form);
            tree.SelectedNode = Node(tree.Nodes, uiFolder);
            GridItem root = Find<PropertyGrid>(form).SelectedGridItem;
            // The selected item may be any row of the newly selected folder's grid, so the walk
            // climbs to the root and searches from there.
            while (root.Parent != null)
                root = root.Parent;
            return Item(root.GridItems, strPath.Split('.'), 0);
        }

        /// <summary>
        /// UIEditorClass.EditValue on the row, as the grid's "..." button calls it; drive works
        /// each dialog that opens.
        /// </summary>
        private static object Edit(GridItem row, Action<Form> drive)
        {
            Form dialog = null;
            ExceptionDispatchInfo failure = null;
            // This is the Windows Forms timer, so its ticks arrive through the message loop that
            // ShowDialog runs inside EditValue, while EditValue is still blocked.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form next = null;
                foreach (Form f in Application.OpenForms)
                {
                    // Skipping the dialog already driven keeps one dialog from being worked twice
                    // while it is closing; a second dialog that opens later is driven in turn.
                    if (f.Modal && f.Visible && f != dialog)
                    {
                        next = f;
                        break;
                    }
                }
                if (next != null)
                {
                    dialog = next;
                    try
                    {
                        drive(dialog);
                    }
                    catch (Exception ex)
                    {
                        // A failed check closes the dialog, so the failure is reported here.
                        failure = ExceptionDispatchInfo.Capture(ex);
                        // Closing the dialog lets EditValue return, so the test ends instead of
                        // blocking on a dialog nobody closes.
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            // The row is passed as the descriptor context, with no service provider, and the row's
            // current value goes in as the value to edit.
            object value = new UIEditorClass().EditValue((ITypeDescriptorContext)row, null, row.Value);
            timer.Stop();
            // Fails the test when the editor returned without any modal dialog ever appearing.
            Assert.NotNull(dialog);
            // Rethrowing through ExceptionDispatchInfo keeps the stack trace of the failed check
            // inside drive.
            if (failure != null)
                failure.Throw();
            return value;
        }

        /// <summary>
        /// Looks the button up among the dialog's direct controls only, by its designer name.
        /// </summary>
        private static void Press(Form dialog, string strButton)
        {
            ((Button)dialog.Controls[strButton]).PerformClick();
        }

        [Fact]
        public void CleaningSetInItsDialogReachesTheOptionsFile()
        {
            string strFile = CopyOptions(m => { });
            using (OptionBaseForm form = OpenWindow(strFile, OptionBaseForm.ProfileType.Author))
            {
                // The Target row under Cleaning offers its own "..." button.
                Assert.Equal(UITypeEditorEditStyle.Modal, new UIEditorClass().GetEditStyle((ITypeDescriptorContext)Row(form, 4, "Cleaning.Target")));
                // The Cleaning row itself is edited, not its Target child; its editor is expected
                // to open the cleaning dialog.
                GridItem row = Row(form, 4, "Cleaning");
                object value = Edit(row, dialog =>
                {
                    Assert.IsType<CleaningSettingsDialogForm>(dialog);
                    ((CheckBox)dialog.Controls["chkEnableCleaning"]).Checked = true;
                    ((NumericUpDown)dialog.Controls["nudPeriod"]).Value = 9;
                    ((ComboBox)dialog.Controls["cmbUnit"]).SelectedIndex = 2;
                    ((ComboBox)dialog.Controls["cmbOption"]).SelectedIndex = 1;
                    Press(dialog, "btnOK");
                });
                // The grid stores what the editor gives back.
                row.PropertyDescriptor.SetValue(((ITypeDescriptorContext)row).Instance, value);
                // ApplyOptions is expected to write the window's settings to the file; the reload
                // below checks what was written.
                Assert.True(form.ApplyOptions());
            }

            CacheOptionManager objReloaded = new CacheOptionManager();
            objReloaded.Load(strFile);
            CfgFdFolder objFolder;
            objReloaded.GetCfgFdFolder(4, out objFolder);
            // With the choices made in the dialog, index 2 of the unit list is expected to store
            // Day and index 1 of the option list Delete.
            Assert.Equal(new uint[] { 1, 9, (uint)FolderPeriodUnit.Day, (uint)FolderCleaningOption.Delete },
                new uint[] { objFolder.uiCleaning, objFolder.uiCleaningPeriod, objFolder.uiCleaningUnit, objFolder.uiCleaningOption });
        }

        [Fact]
        public void AddressTypedAsEmailDestinationIsKeptByTheFolderAndTheAddressBook()
        {
            string strFile = CopyOptions(m => { });
            using (OptionBaseForm form = OpenWindow(strFile, OptionBaseForm.ProfileType.Author))
            {
                GridItem row = Row(form, 3, "AutoSendViaEmail");
                // OK is pressed on each dialog that opens, while To is filled only in the
                // destinations dialog.
                object value = Edit(row, dialog =>
                {
                    if (dialog is SendEmailDestinationsDialogForm)
                    {
                        dialog.Controls["txtTo"].Text = "Smith;bob@example.com";
                    }
                    Press(dialog, "btnOK");
                });
                row.PropertyDescriptor.SetValue(((ITypeDescriptorContext)row).Instance, value);
                Assert.True(form.ApplyOptions());
            }

            CacheOptionManager objReloaded = new CacheOptionManager();
            objReloaded.Load(strFile);
            CfgFdFolder objFolder;
            objReloaded.GetCfgFdFolder(3, out objFolder);
            // The typed address is expected as the folder's second To entry and as the third entry
            // of the address book, which the dialog adds to on OK.
            CfgWfMailAddressInfo objTo = (CfgWfMailAddressInfo)objFolder.clsAutoMail.arrToList[1];
            Assert.Equal("bob@example.com", objTo.strEmailAddress);
            CfgMfPopSmtpAddress objAddress;
            objReloaded.GetCfgMfPopSmtpAddress(out objAddress);
            Assert.Equal("bob@example.com", ((CfgMfMailAddress)objAddress.arrMailAddress[2]).strAddress);
        }

        [Fact]
        public void PasswordOfAnInboxSubFolderReachesTheOptionsFile()
        {
            // The top Password row of the shipped Inbox sub folder, whose "..." gets the folder.
            string strFile = CopyOptions(m => { }, "options-transcriptionist.xml");
            using (OptionBaseForm form = OpenWindow(strFile, OptionBaseForm.ProfileType.Transcriptionist))
            {
                GridItem row = Row(form, 100000, "Password");
                object value = Edit(row, dialog =>
                {
                    dialog.Controls["txtPassword"].Text = "secret";
                    Press(dialog, "btnOK");
                });
                row.PropertyDescriptor.SetValue(((ITypeDescriptorContext)row).Instance, value);
                Assert.True(form.ApplyOptions());
            }

            // Reopened, the folder shows its password.
            using (OptionBaseForm form = OpenWindow(strFile, OptionBaseForm.ProfileType.Transcriptionist))
            {
                // The first Password is the folder's Password object and the second is its
                // Password row.
                Assert.Equal("secret", Row(form, 100000, "Password.Password").Value);
            }
        }

        [Fact]
        public void CancelWithEncryptionOnAndNoPasswordTurnsEncryptionOff()
        {
            // A transcriptionist's outbox: 112 encrypted without a password, 113 with one.
            string strFile = CopyOptions(m =>
            {
                // Folder 111 is the parent outbox and has no encryption; 112 and 113 are its sub
                // folders.
                foreach (uint uiType in new uint[] { 111, 112, 113 })
                {
                    CfgFdFolder f;
                    m.CreateCfgFdFolder(out f);
                    f.uiType = uiType;
                    f.uiParent = uiType == 111 ? 0u : 111u;
                    f.strName = "TM" + uiType;
                    f.strPath = "/tmp/TM" + uiType;
                    f.uiEnabled = 1;
                    f.uiEncryption = uiType == 111 ? 0u : 1u;
                    f.strPassword = uiType == 113 ? "kept" : "";
                    m.AddCfgFdFolder(f);
                }
            });
            using (OptionBaseForm form = OpenWindow(strFile, OptionBaseForm.ProfileType.Transcriptionist))
            {
                foreach (uint uiType in new uint[] { 112, 113 })
                {
                    // Row also selects the folder in the tree, which makes that folder's object
                    // the grid's SelectedObject read after the dialog closes.
                    Edit(Row(form, uiType, "Password.Password"), dialog =>
                    {
                        Assert.IsType<FdrEncryptionPasswordDialogForm>(dialog);
                        // With encryption on, an empty password cannot be confirmed.
                        Assert.Equal(uiType == 113, dialog.Controls["btnOK"].Enabled);
                        Press(dialog, "btnCancel");
                    });
                    FdrPrpTMOutboxClass objOutbox = (FdrPrpTMOutboxClass)Find<PropertyGrid>(form).SelectedObject;
                    Assert.Equal(uiType == 112 ? YesNoType.No : YesNoType.Yes, objOutbox.Encryption.Enabled);
                }
            }
        }

        [Fact]
        public void AudioFormatCodeRoundTripsThroughTheDialog()
        {
            // The page fills the format texts of FDComClass when it loads.
            using (OptionBaseForm form = OpenWindow(CopyOptions(m => { }), OptionBaseForm.ProfileType.Author))
            {
                // The OK handler is private and is called through reflection, so the dialog is
                // never shown.
                MethodInfo ok = typeof(ConvertDictationSettingDialogForm).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (AudioFormat code in Enum.GetValues(typeof(AudioFormat)))
                {
                    string strFormat, strAttribute;
                    FDComClass.ConvAudioFormat((uint)code, out strFormat, out strAttribute);
                    // Codes that share an attribute come back as the one the texts stand for.
                    uint uiExpected = (uint)code;
                    // WAV4 and WAV8 are expected back as the code just below them, WAV9, WAV11 and
                    // WAV12 as WAV10, and WAV13 as WAV14. Every other code maps back to itself.
                    if (code == AudioFormat.WAV4 || code == AudioFormat.WAV8)
                        uiExpected = (uint)code - 1;
                    else if (code == AudioFormat.WAV9 || code == AudioFormat.WAV11 || code == AudioFormat.WAV12)
                        uiExpected = (uint)AudioFormat.WAV10;
                    else if (code == AudioFormat.WAV13)
                        uiExpected = (uint)AudioFormat.WAV14;
                    // Checks that converting the code to its format and attribute texts and back
                    // gives the expected code.
                    Assert.Equal(uiExpected, FDComClass.ConvAudioFormat(strFormat, strAttribute));

                    using (ConvertDictationSettingDialogForm dialog = new ConvertDictationSettingDialogForm())
                    {
                        dialog.VelvodorKeepDataDl = new GlossaryLibrary.api("Dl");
                        dialog.AFormat = code;
                        dialog.SetControls();
                        // A null sender and empty arguments stand in for a click; the handler
                        // reads the controls that SetControls filled from AFormat.
                        ok.Invoke(dialog, new object[] { null, EventArgs.Empty });
                        Assert.Equal(uiExpected, (uint)dialog.AFormat);
                    }
                }
                // Empty format and attribute texts are expected to convert to code 1.
                Assert.Equal(1u, FDComClass.ConvAudioFormat("", ""));
            }
        }
    }
}
