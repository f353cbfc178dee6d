using System;
using System.Collections;
using System.Windows.Forms;
using GlossaryLibrary;

namespace OptionDialog
{
    /// <summary>
    /// The Workflow category page: Routing shows the routing page, Notification opens the
    /// notification dialog.
    /// </summary>
    public class WorkflowSettingUC : SettingUC
    {
        public enum SubCategoryType
        {
            General, Download, Import, Routing, AuthorRule, Author, Worktype, DirectRecording, VoiceRecognition, Receive, AutoCollection, Notification
        }

        /// <summary>
        /// The notification items of the dialog, in its Reset order. Each has the dialog
        /// properties Notification&lt;item&gt; (shown) and Notification&lt;item&gt;Order (place).
        /// </summary>
        private static readonly string[] cNotificationItems = {
            "PriorityLevel", "FileName", "AuthorID", "WorkTypeID", "Folder", "Received", "Sender", "OptionItem",
            "OptionItem2", "OptionItem3", "OptionItem4", "OptionItem5", "OptionItem6", "OptionItem7", "OptionItem8", "OptionItem9", "OptionItem10" };
        /// <summary>
        /// The items the dialog's Reset shows.
        /// </summary>
        private static readonly string[] cNotificationShownItems = { "PriorityLevel", "FileName", "AuthorID", "Folder", "Received" };

        private api _objVelvodorDataKeepWf = new api("Wf");
        private api _objVelvodorDataKeepDl = new api("Dl");
        private WFRoutingSDetailUC _ucRouting = null;
        // The values of the notification dialog by property name. No option holds them, so they
        // last for the session.
        private Hashtable _hstNotification = new Hashtable();

        public WorkflowSettingUC()
        {
            for (int i = 0; i < cNotificationItems.Length; i++)
            {
                _hstNotification["Notification" + cNotificationItems[i]] = Array.IndexOf(cNotificationShownItems, cNotificationItems[i]) >= 0;
                _hstNotification["Notification" + cNotificationItems[i] + "Order"] = (uint)(i + 1);
            }
            _hstNotification["NotificationAutoClosingEnable"] = false;
            _hstNotification["NotificationClosingTime"] = 0u;
            this.trvSubCategory.AfterSelect += new TreeViewEventHandler(trvSubCategory_AfterSelect);
        }

        /// <summary>
        /// Lists the sub-categories and shows Routing.
        /// </summary>
        public override void SetEachProfileSettings()
        {
            trvSubCategory.Nodes.Clear();
            trvSubCategory.Nodes.Add(SubCategoryType.Routing.ToString(), _objVelvodorDataKeepWf.GetDataString(1));
            trvSubCategory.Nodes.Add(SubCategoryType.Notification.ToString(), _objVelvodorDataKeepDl.GetDataString(12));
            ChangeSubCategory(SubCategoryType.Routing.ToString());
            trvSubCategory.SelectedNode = trvSubCategory.Nodes[SubCategoryType.Routing.ToString()];
        }

        public override void ChangeSubCategory(string strSubCategory)
        {
            if (strSubCategory == SubCategoryType.Routing.ToString())
            {
                // The routing page is made the first time it is chosen.
                if (_ucRouting == null)
                {
                    _ucRouting = new WFRoutingSDetailUC();
                    _ucRouting.CacheOptMgr = this.CacheOptMgr;
                    _ucRouting.Profile = this.Profile;
                    _ucRouting.ProfileName = this.ProfileName;
                    _ucRouting.OlyKeepDataWf = _objVelvodorDataKeepWf;
                    _ucRouting.OlyKeepDataDl = _objVelvodorDataKeepDl;
                    _ucRouting.OptionEdited += new SimpleEventHandler(this.OnOptionEdited);
                    _ucRouting.SetEachProfileSettings();
                    _ucRouting.Dock = DockStyle.Fill;
                    this.pnlSubCategory.Controls.Add(_ucRouting);
                }
            }
            else if (strSubCategory == SubCategoryType.Notification.ToString())
            {
                ShowNotificationDialog();
            }
        }

        /// <summary>
        /// Opens the notification dialog with the held values and keeps what OK returns.
        /// </summary>
        private void ShowNotificationDialog()
        {
            CustomizeNotificationDialogForm dlgNotification = new CustomizeNotificationDialogForm();
            dlgNotification.SelectedCategory = OptionBaseForm.CategoryType.Workflow.ToString();
            dlgNotification.SelectedSubCategory = SubCategoryType.Notification.ToString();
            dlgNotification.VelvodorKeepDataDl = _objVelvodorDataKeepDl;
            foreach (DictionaryEntry entry in _hstNotification)
            {
                typeof(CustomizeNotificationDialogForm).GetProperty((string)entry.Key).SetValue(dlgNotification, entry.Value, null);
            }
            dlgNotification.SetControls();
            if (dlgNotification.ShowDialog() == DialogResult.OK)
            {
                foreach (string strKey in new ArrayList(_hstNotification.Keys))
                {
                    _hstNotification[strKey] = typeof(CustomizeNotificationDialogForm).GetProperty(strKey).GetValue(dlgNotification, null);
                }
            }
            dlgNotification.Dispose();
        }

        private void trvSubCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ChangeSubCategory(e.Node.Name);
            // Notification only opens its dialog, so the tree goes back to Routing, and
            // Notification can be chosen again.
            if (e.Node.Name == SubCategoryType.Notification.ToString())
            {
                trvSubCategory.SelectedNode = trvSubCategory.Nodes[SubCategoryType.Routing.ToString()];
            }
        }

        /// <summary>
        /// Writes the routing page back if it was opened.
        /// </summary>
        public override bool SetOptions()
        {
            if (_ucRouting != null)
            {
                return _ucRouting.WriteBackOptions();
            }
            return true;
        }
    }
}
