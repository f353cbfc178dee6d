using System;
using System.Collections;
using System.Windows.Forms;
using GlossaryLibrary;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// The Device category page: one node per recorder of the options file, children for its
    /// pages.
    /// </summary>
    public class DeviceSettingUC : SettingUC
    {
        public enum SubCategoryType4000
        {
            Basic, Menu, MN_General, MN_Recording, MN_Display, Template, TL_JobData,
            BasicDS3300, MenuDS3300, MN_GeneralDS3300, MN_RecordingDS3300, MN_DisplayDS3300, TemplateDS3300, TL_JobDataDS3300
        }

        public enum SubCategoryType27
        {
            PD_CustomizeRS27, PD_CustomizeRS28
        }

        public enum SubCategoryType5000
        {
            StandAlone, SA_CommonSetting, SA_CS_General, SA_CS_Recording, SA_CS_Display,
            SA_AdministrativeSetting, SA_AS_General, SA_AS_Display, SA_AS_Security, SA_AS_AuthorList, SA_AS_WorktypeList,
            SA_AS_Folder, SA_AS_Dictation, SA_AS_Button, SA_AS_HandsFree, PCLink, PC_ButtonFunction,
            StandAloneDS3400, SA_CommonSettingDS3400, SA_CS_GeneralDS3400, SA_CS_RecordingDS3400, SA_CS_DisplayDS3400,
            SA_AdministrativeSettingDS3400, SA_AS_GeneralDS3400, SA_AS_DisplayDS3400, SA_AS_SecurityDS3400, SA_AS_AuthorListDS3400,
            SA_AS_WorktypeListDS3400, SA_AS_FolderDS3400, SA_AS_DictationDS3400, SA_AS_ButtonDS3400, PCLinkDS3400, PC_ButtonFunctionDS3400
        }

        public enum SubCategoryType2400
        {
            BasicDS2400, Basic_CommonSettingDS2400, CS_GeneralDS2400, CS_RecordingDS2400, CS_DisplayDS2400, PCLinkDS2400, PC_ButtonFunctionDS2400
        }

        public enum SubCategoryType2800
        {
            BasicDS2800, Basic_CommonSettingDS2800, CS_GeneralDS2800, CS_RecordingDS2800, CS_DisplayDS2800, PCLinkDS2800, PC_ButtonFunctionDS2800
        }

        /// <summary>
        /// The device glossary, read by the device property converters.
        /// </summary>
        public static api VelvodorDataDv = null;

        /// <summary>
        /// The pages of each device, in the order of the tree.
        /// </summary>
        private static readonly string[] _strPageNames = {
            SubCategoryType4000.Basic.ToString(), SubCategoryType4000.MN_General.ToString(),
            SubCategoryType4000.MN_Recording.ToString(), SubCategoryType4000.MN_Display.ToString(),
            SubCategoryType4000.TL_JobData.ToString(), SubCategoryType5000.SA_AS_Folder.ToString() };

        private api _objVelvodorDataKeepDv = new api("Dv");
        private api _objVelvodorDataKeepDl = new api("Dl");
        // The pages opened so far, keyed by "<device>.<sub-category>".
        private Hashtable _hstPages = new Hashtable();
        private SettingDetailUC _ucShown = null;
        private Button btnReset;

        public DeviceSettingUC()
        {
            VelvodorDataDv = _objVelvodorDataKeepDv;
            this.btnReset = new Button();
            this.btnReset.Location = new System.Drawing.Point(680, 410);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 24);
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            this.Controls.Add(this.btnReset);
            this.btnReset.BringToFront();
            this.trvSubCategory.AfterSelect += new TreeViewEventHandler(this.trvSubCategory_AfterSelect);
        }

        /// <summary>
        /// Lists the devices of the options file, each with its pages.
        /// </summary>
        public override void SetEachProfileSettings()
        {
            trvSubCategory.Nodes.Clear();
            foreach (string strDeviceName in CacheOptMgr.GetCfgDvDeviceNames())
            {
                TreeNode objDevice = trvSubCategory.Nodes.Add(strDeviceName, strDeviceName);
                foreach (string strPage in _strPageNames)
                {
                    objDevice.Nodes.Add(strPage, strPage);
                }
            }
            trvSubCategory.ExpandAll();
        }

        /// <summary>
        /// Writes back each page that was opened, in the order of the tree, so a new author ID of
        /// the basic page reaches the job data page before that page is written; false when a page
        /// refuses its values.
        /// </summary>
        public override bool SetOptions()
        {
            foreach (TreeNode objDevice in trvSubCategory.Nodes)
            {
                foreach (TreeNode objPage in objDevice.Nodes)
                {
                    SettingDetailUC ucPage = (SettingDetailUC)_hstPages[objDevice.Name + "." + objPage.Name];
                    if (ucPage != null && !ucPage.WriteBackOptions())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private SettingDetailUC CreatePage(string strDeviceName, string strPage)
        {
            SettingDetailUC ucPage;
            switch (strPage)
            {
                case nameof(SubCategoryType4000.Basic):
                    DVBasicSDetailUC ucBasic = new DVBasicSDetailUC();
                    ucBasic.DeviceElement = CfgDvDevice.DeviceElemantType.Basic;
                    ucBasic.VelvodorKeepDataDv = _objVelvodorDataKeepDv;
                    ucBasic.BasicChangedNotify += new SetStringEventHandler(this.Basic_Changed);
                    ucPage = ucBasic;
                    break;
                case nameof(SubCategoryType4000.MN_General):
                    DVMenuGeneralSDetailUC ucGeneral = new DVMenuGeneralSDetailUC();
                    ucGeneral.DeviceElement = CfgDvDevice.DeviceElemantType.General;
                    ucGeneral.VelvodorKeepDataDv = _objVelvodorDataKeepDv;
                    ucPage = ucGeneral;
                    break;
                case nameof(SubCategoryType4000.MN_Recording):
                    DVMenuRecordingSDetailUC ucRecording = new DVMenuRecordingSDetailUC();
                    ucRecording.DeviceElement = CfgDvDevice.DeviceElemantType.Recording;
                    ucRecording.VelvodorKeepDataDv = _objVelvodorDataKeepDv;
                    ucPage = ucRecording;
                    break;
                case nameof(SubCategoryType4000.MN_Display):
                    DVMenuDisplaySDetailUC ucDisplay = new DVMenuDisplaySDetailUC();
                    ucDisplay.DeviceElement = CfgDvDevice.DeviceElemantType.Display;
                    ucDisplay.VelvodorKeepDataDv = _objVelvodorDataKeepDv;
                    ucPage = ucDisplay;
                    break;
                case nameof(SubCategoryType4000.TL_JobData):
                    // The template job data is the author ID job table that the basic page rewrites.
                    DVTemplateJobDataSDetailUC ucJobData = new DVTemplateJobDataSDetailUC();
                    ucJobData.DeviceElement = CfgDvDevice.DeviceElemantType.AutherIdJob;
                    ucJobData.VelvodorKeepDataDv = _objVelvodorDataKeepDv;
                    ucJobData.JobDataChangedNotify += new SetStringEventHandler(this.JobData_Changed);
                    ucPage = ucJobData;
                    break;
                default:
                    DVFolderSDetailUC ucFolder = new DVFolderSDetailUC();
                    ucFolder.DeviceElement = CfgDvDevice.DeviceElemantType.Folder;
                    ucFolder.VelvodorKeepDataDl = _objVelvodorDataKeepDl;
                    ucPage = ucFolder;
                    break;
            }
            ucPage.DeviceName = strDeviceName;
            ucPage.CacheOptMgr = this.CacheOptMgr;
            ucPage.Profile = this.Profile;
            ucPage.ProfileName = this.ProfileName;
            ucPage.OptionEdited += new SimpleEventHandler(this.OnOptionEdited);
            ucPage.Dock = DockStyle.Fill;
            // The labels are set before the page is shown; showing it loads its values.
            ucPage.SetEachProfileSettings();
            return ucPage;
        }

        /// <summary>
        /// The basic page saved a new author ID: the job data page of the device shows it.
        /// </summary>
        private void Basic_Changed(string strDeviceName)
        {
            DVTemplateJobDataSDetailUC ucJobData = (DVTemplateJobDataSDetailUC)_hstPages[strDeviceName + "." + SubCategoryType4000.TL_JobData];
            if (ucJobData != null)
            {
                ucJobData.AuthorIDChangedNotify();
            }
        }

        /// <summary>
        /// The job data page saved the checked author: the basic page of the device shows it.
        /// </summary>
        private void JobData_Changed(string strDeviceName)
        {
            DVBasicSDetailUC ucBasic = (DVBasicSDetailUC)_hstPages[strDeviceName + "." + SubCategoryType4000.Basic];
            if (ucBasic != null)
            {
                ucBasic.AuthorIDChangedNotify();
            }
        }

        /// <summary>
        /// Shows the page of the chosen node; a device node shows nothing new.
        /// </summary>
        private void trvSubCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                return;
            }
            string strKey = e.Node.Parent.Name + "." + e.Node.Name;
            SettingDetailUC ucPage = (SettingDetailUC)_hstPages[strKey];
            if (_ucShown != null)
            {
                _ucShown.Visible = false;
            }
            if (ucPage == null)
            {
                ucPage = CreatePage(e.Node.Parent.Name, e.Node.Name);
                _hstPages[strKey] = ucPage;
                pnlSubCategory.Controls.Add(ucPage);
            }
            ucPage.Visible = true;
            _ucShown = ucPage;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (_ucShown != null)
            {
                _ucShown.SetEachProfileResetSettings();
            }
        }
    }
}
