/*
 * Drives the Workflow page of the options window. Each test copies the shipped options file over
 * one temp file and sets folders 3 and 4 to /route/A and /route/B. It installs the given routing,
 * then opens OptionBaseForm on the Workflow category. Rules and notification settings are changed
 * through the page and its modal dialogs, with Drive handling each dialog from a timer while the
 * page's button call is blocked. The saved file is then read with a fresh manager; the last test
 * uses the notification dialog without any window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OptionDialog;
using OptionManagement;
using Xunit;

namespace OptionDialog.Tests
{
    public class WorkflowTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test has its own temp file, which Open
        /// overwrites with the shipped one.
        /// </summary>
        private string _strFile = Path.GetTempFileName();
        private OptionBaseForm _form;
        private WorkflowSettingUC _ucWorkflow;

        // A temp copy of the shipped options file with folders A and B at /route/A and /route/B
        // and the given routing; the window shows Workflow.
        private void Open(OptionBaseForm.ProfileType enmProfile, CfgWfRouting objRouting)
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options.xml"), _strFile, true);
            CacheOptionManager objMgr = new CacheOptionManager();
            objMgr.Load(_strFile);
            // Folders 3 and 4 are updated if present and added if not; the rule dialog's
            // destination list is expected to start with their two paths.
            for (uint ui = 3; ui <= 4; ui++)
            {
                CfgFdFolder objFolder;
                bool blnFound = objMgr.GetCfgFdFolder(ui, out objFolder) == Return.Success;
                // When the type is missing the out value is null, so a new folder of that type is
                // made.
                objFolder = objFolder ?? new CfgFdFolder { uiType = ui };
                objFolder.strPath = ui == 3 ? "/route/A" : "/route/B";
                Assert.Equal(Return.Success, blnFound ? objMgr.SetCfgFdFolder(objFolder) : objMgr.AddCfgFdFolder(objFolder));
            }
            // Set before the form is built so the page loads these rules.
            objMgr.SetCfgWfRouting(objRouting);
            _form = new OptionBaseForm(objMgr, enmProfile, "tester");
            _form.Show();
            ((ListBox)_form.Controls["lstCategory"]).SelectedItem = OptionBaseForm.CategoryType.Workflow;
            _ucWorkflow = (WorkflowSettingUC)_form.SelectedPage;
        }

        /// <summary>
        /// Builds one rule per author and folder pair, so the strings come in pairs, e.g. four
        /// strings give two rules.
        /// </summary>
        private static CfgWfRouting Routing(params string[] strRules)
        {
            CfgWfRouting objRouting = new CfgWfRouting();
            for (int i = 0; i < strRules.Length; i += 2)
            {
                objRouting.cntRule.Add(new CfgWfRule { strAuthor = strRules[i], strFolder = strRules[i + 1] });
            }
            return objRouting;
        }

        /// <summary>
        /// Saves through the window, then reads the routing back with a new manager, so only what
        /// reached the file is seen.
        /// </summary>
        private CfgWfRouting SaveAndReload()
        {
            Assert.True(_form.ApplyOptions());
            CacheOptionManager objMgr = new CacheOptionManager();
            objMgr.Load(_strFile);
            CfgWfRouting objRouting;
            objMgr.GetCfgWfRouting(out objRouting);
            return objRouting;
        }

        private static T Find<T>(Control ctl, string strName) where T : Control
        {
            // Searches all nested controls and takes the first match; the search includes the
            // container's own descendants at any depth.
            return (T)ctl.Controls.Find(strName, true)[0];
        }

        // Runs open, and drives the modal form of type T it shows (a failure closes the form and
        // is thrown afterwards); gives how many such forms were driven.
        private static int Drive<T>(Action open, Action<T> drive) where T : Form
        {
            int count = 0;
            Exception objFailure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form frm in Application.OpenForms)
                {
                    // Matching on Modal skips the options window, which is shown modeless;
                    // Drive<Form> therefore catches any modal box, such as the one raised by
                    // Remove.
                    if (frm is T && frm.Visible && frm.Modal)
                    {
                        timer.Stop();
                        count++;
                        try { drive((T)frm); }
                        catch (Exception ex) { objFailure = ex; frm.DialogResult = DialogResult.Cancel; }
                        return;
                    }
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            // A failure inside drive closed the form with Cancel so that open() could return; it
            // is rethrown here so that the test fails with it.
            if (objFailure != null)
            {
                throw objFailure;
            }
            return count;
        }

        /// <summary>
        /// Each row is written as its first and second columns joined by &gt;, rows separated by
        /// spaces, e.g. two rows give "A&gt;x B&gt;y".
        /// </summary>
        private static string Rows(ListView lvw)
        {
            string str = "";
            foreach (ListViewItem item in lvw.Items)
            {
                str += item.Text + ">" + item.SubItems[1].Text + " ";
            }
            return str.Trim();
        }

        /// <summary>
        /// Adds a rule with a typed path and changes the first rule to the second folder. It then
        /// removes the original second rule and checks that the list and the saved file agree.
        /// </summary>
        [Fact]
        public void RoutingRuleAddedModifiedRemovedAreInTheOptionsFile()
        {
            Open(OptionBaseForm.ProfileType.Author, Routing("SMITH", "/route/A", "JONES", @"Y:\Typed"));
            WFRoutingSDetailUC ucRouting = (WFRoutingSDetailUC)_ucWorkflow.pnlSubCategory.Controls[0];
            ListView lvw = Find<ListView>(ucRouting, "lvwRouting");
            Assert.Equal(@"SMITH>/route/A JONES>Y:\Typed", Rows(lvw));

            Assert.Equal(1, Drive<RuleSettingDialogForm>(() => Find<Button>(ucRouting, "btnAdd").PerformClick(), dlg =>
            {
                Find<TextBox>(dlg, "txtAuthorID").Text = "BROWN";
                ComboBox cmb = Find<ComboBox>(dlg, "cmbDestination");
                // The list starts with the paths of folders 3 and 4 set in Open; a typed path
                // outside the list is accepted as well.
                Assert.Equal(new object[] { "/route/A", "/route/B" }, cmb.Items.Cast<object>().Take(2));
                cmb.Text = @"Z:\Other";
                Find<Button>(dlg, "btnOK").PerformClick();
            }));
            // Modify acts on the selected row, and its dialog opens on that rule's current folder.
            lvw.Items[0].Selected = true;
            Assert.Equal(1, Drive<RuleSettingDialogForm>(() => Find<Button>(ucRouting, "btnModify").PerformClick(), dlg =>
            {
                ComboBox cmb = Find<ComboBox>(dlg, "cmbDestination");
                Assert.Equal("/route/A", cmb.Text);
                cmb.SelectedIndex = 1;
                Find<Button>(dlg, "btnOK").PerformClick();
            }));
            lvw.Items[1].Selected = true;
            // Remove asks in a modal form, answered here with OK through DialogResult.
            Assert.Equal(1, Drive<Form>(() => Find<Button>(ucRouting, "btnRemove").PerformClick(), box => box.DialogResult = DialogResult.OK));
            // The new rule was appended after the existing two, so row 1 was the second original
            // rule.
            Assert.Equal(@"SMITH>/route/B BROWN>Z:\Other", Rows(lvw));

            CfgWfRouting objStored = SaveAndReload();
            Assert.Equal(2, objStored.cntRule.Count);
            Assert.Equal("/route/B", ((CfgWfRule)objStored.cntRule[0]).strFolder);
            Assert.Equal("BROWN", ((CfgWfRule)objStored.cntRule[1]).strAuthor);
            Assert.Equal(@"Z:\Other", ((CfgWfRule)objStored.cntRule[1]).strFolder);
        }

        /// <summary>
        /// Selecting the Notification node opens the dialog. A second opening must show what the
        /// first returned with OK: the moved order, auto close on and the value 10.
        /// </summary>
        [Fact]
        public void NotificationDialogGetsBackWhatOkReturned()
        {
            Open(OptionBaseForm.ProfileType.Author, Routing());
            TreeView trv = _ucWorkflow.trvSubCategory;
            int count = Drive<CustomizeNotificationDialogForm>(() => trv.SelectedNode = trv.Nodes["Notification"], dlg =>
            {
                ListView lvw = Find<ListView>(dlg, "lvwItems");
                Assert.Equal("Dl17", lvw.Items[0].Text);
                lvw.Items[0].Selected = true;
                Find<Button>(dlg, "btnDown").PerformClick();
                Find<CheckBox>(dlg, "chkAutoClosingEnable").Checked = true;
                Find<NumericUpDown>(dlg, "nduAutoClosing").Value = 10;
                Find<Button>(dlg, "btnOK").PerformClick();
            });
            // Selecting the node again opens a second dialog, which is cancelled; both openings
            // are counted.
            count += Drive<CustomizeNotificationDialogForm>(() => trv.SelectedNode = trv.Nodes["Notification"], dlg =>
            {
                // The first item was moved down one place, so the first two swapped.
                Assert.Equal("Dl19 Dl17", Find<ListView>(dlg, "lvwItems").Items[0].Text + " " + Find<ListView>(dlg, "lvwItems").Items[1].Text);
                Assert.True(Find<CheckBox>(dlg, "chkAutoClosingEnable").Checked);
                Assert.Equal(10m, Find<NumericUpDown>(dlg, "nduAutoClosing").Value);
                dlg.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal(2, count);
        }

        /// <summary>
        /// The dialog's values reach the file as numbers. Moving the first item down gives priority
        /// level order 2 and file name order 1, and auto close stores 1 with time 10.
        /// </summary>
        [Fact]
        public void NotificationValuesAreInTheOptionsFile()
        {
            Open(OptionBaseForm.ProfileType.Author, Routing());
            TreeView trv = _ucWorkflow.trvSubCategory;
            Assert.Equal(1, Drive<CustomizeNotificationDialogForm>(() => trv.SelectedNode = trv.Nodes["Notification"], dlg =>
            {
                ListView lvw = Find<ListView>(dlg, "lvwItems");
                lvw.Items[0].Selected = true;
                Find<Button>(dlg, "btnDown").PerformClick();
                lvw.Items[3].Checked = true;
                Find<CheckBox>(dlg, "chkAutoClosingEnable").Checked = true;
                Find<NumericUpDown>(dlg, "nduAutoClosing").Value = 10;
                Find<Button>(dlg, "btnOK").PerformClick();
            }));
            // OK in the dialog marks the window changed, which enables Apply.
            Assert.True(Find<Button>(_form, "btnApply").Enabled);

            Assert.True(_form.ApplyOptions());
            CacheOptionManager objMgr = new CacheOptionManager();
            objMgr.Load(_strFile);
            CfgWfNotification objStored;
            objMgr.GetCfgWfNotification(out objStored);
            Assert.Equal("2 1 1 1 10", objStored.uiNotificationPriorityLevelOrder + " " + objStored.uiNotificationFileNameOrder + " " + objStored.uiNotificationWorkTypeID
                + " " + objStored.uiNotificationAutoClosingEnable + " " + objStored.uiNotificationClosingTime);
        }

        /// <summary>
        /// The add lock writes the window's name into the user field for user profiles and into the
        /// group field for group profiles. The other kind's modify field, preset to keep, must
        /// survive, and the remove field stays empty.
        /// </summary>
        [Theory]
        [InlineData(OptionBaseForm.ProfileType.Author, true)]
        [InlineData(OptionBaseForm.ProfileType.Transcriptionist, true)]
        [InlineData(OptionBaseForm.ProfileType.AuthorGroup, false)]
        [InlineData(OptionBaseForm.ProfileType.TranscriptionistGroup, false)]
        public void LockOwnerIsWrittenToTheProfilesFieldsOnly(OptionBaseForm.ProfileType enmProfile, bool blnUser)
        {
            CfgWfRouting objRouting = Routing();
            objRouting.strModifyUser = blnUser ? "" : "keep";
            objRouting.strModifyGroup = blnUser ? "keep" : "";
            Open(enmProfile, objRouting);
            Find<CheckBox>(_ucWorkflow, "chkAddLock").Checked = true;

            CfgWfRouting objStored = SaveAndReload();
            Assert.Equal(blnUser ? "tester" : "", objStored.strAddUser);
            Assert.Equal(blnUser ? "" : "tester", objStored.strAddGroup);
            Assert.Equal("", blnUser ? objStored.strRemoveUser : objStored.strRemoveGroup);
            Assert.Equal("keep", blnUser ? objStored.strModifyGroup : objStored.strModifyUser);
        }

        [Fact]
        public void NotificationDialogHandsBackTheOrderItShows()
        {
            using (CustomizeNotificationDialogForm dlg = new CustomizeNotificationDialogForm())
            {
                // Every property whose name starts with Notification and ends with Order; the test
                // expects 17 of them.
                PropertyInfo[] props = Array.FindAll(typeof(CustomizeNotificationDialogForm).GetProperties(), p => p.Name.StartsWith("Notification") && p.Name.EndsWith("Order"));
                Assert.Equal(17, props.Length);
                // Reversed, then each as it was.
                for (int i = 0; i < props.Length; i++)
                {
                    // Numbers run from 17 down to 1 in the order the properties were found.
                    props[i].SetValue(dlg, (uint)(17 - i), null);
                }
                // Given before SetControls, which fills the dialog from the values set above.
                dlg.VelvodorKeepDataDl = new GlossaryLibrary.api("Dl");
                dlg.SetControls();
                dlg.Show();
                // With nothing changed, OK must hand each property back the number it was given.
                Find<Button>(dlg, "btnOK").PerformClick();
                for (int i = 0; i < props.Length; i++)
                {
                    Assert.Equal((uint)(17 - i), props[i].GetValue(dlg, null));
                }

                // Reset gives the default order and shown items.
                Find<Button>(dlg, "btnReset").PerformClick();
                Find<Button>(dlg, "btnOK").PerformClick();
                // After Reset, priority level is first, work type fourth and item 10 last, 17;
                // priority level and author are shown and work type is not.
                Assert.Equal("1 4 17", dlg.NotificationPriorityLevelOrder + " " + dlg.NotificationWorkTypeIDOrder + " " + dlg.NotificationOptionItem10Order);
                Assert.True(dlg.NotificationPriorityLevel && dlg.NotificationAuthorID && !dlg.NotificationWorkTypeID);
            }
        }
    }
}
