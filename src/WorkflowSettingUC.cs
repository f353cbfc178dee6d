using System;
using System.Reflection;
using System.Windows.Forms;
using GlossaryLibrary;
using OptionManagement;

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

        private api _objVelvodorDataKeepWf = new api("Wf");
        private api _objVelvodorDataKeepDl = new api("Dl");
        private WFRoutingSDetailUC _ucRouting = null;
        // The values of the notification dialog, read from the options the first time it opens;
        // each field is named "ui" and the dialog's property.
        private CfgWfNotification _objNotification = null;

        /// <summary>
        /// Raised by the routing page's link to Folder Design (the window shows that category).
        /// </summary>
        public event SimpleEventHandler MovetoFolderDesignlnkClicked;

        public WorkflowSettingUC()
        {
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
                    _ucRouting.MovetoFolderDesignlnkClicked += new SimpleEventHandler(this.Routing_MovetoFolderDesignlnkClicked);
                    // No link leads to the routing page, so its return button is hidden.
                    _ucRouting.ReturnVisible = false;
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

        private void Routing_MovetoFolderDesignlnkClicked()
        {
            if (MovetoFolderDesignlnkClicked != null)
            {
                MovetoFolderDesignlnkClicked();
            }
        }

        /// <summary>
        /// Opens the notification dialog with the held values and keeps what OK returns, to be
        /// written when the page saves.
        /// </summary>
        private void ShowNotificationDialog()
        {
            CustomizeNotificationDialogForm dlgNotification = new CustomizeNotificationDialogForm();
            dlgNotification.SelectedCategory = OptionBaseForm.CategoryType.Workflow.ToString();
            dlgNotification.SelectedSubCategory = SubCategoryType.Notification.ToString();
            dlgNotification.VelvodorKeepDataDl = _objVelvodorDataKeepDl;
            if (_objNotification == null)
            {
                CacheOptMgr.GetCfgWfNotification(out _objNotification);
            }
            foreach (FieldInfo field in typeof(CfgWfNotification).GetFields())
            {
                PropertyInfo prop = typeof(CustomizeNotificationDialogForm).GetProperty(field.Name.Substring(2));
                prop.SetValue(dlgNotification, Convert.ChangeType(field.GetValue(_objNotification), prop.PropertyType), null);
            }
            dlgNotification.SetControls();
            if (dlgNotification.ShowDialog() == DialogResult.OK)
            {
                foreach (FieldInfo field in typeof(CfgWfNotification).GetFields())
                {
                    object objValue = typeof(CustomizeNotificationDialogForm).GetProperty(field.Name.Substring(2)).GetValue(dlgNotification, null);
                    field.SetValue(_objNotification, Convert.ChangeType(objValue, field.FieldType));
                }
                OnOptionEdited();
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
        /// Writes the notification values back if the dialog was opened, and the routing page if
        /// it was opened.
        /// </summary>
        public override bool SetOptions()
        {
            if (_objNotification != null)
            {
                CacheOptMgr.SetCfgWfNotification(_objNotification);
            }
            if (_ucRouting != null)
            {
                return _ucRouting.WriteBackOptions();
            }
            return true;
        }
    }
}
