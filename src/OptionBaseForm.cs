using System;
using System.Collections;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// The option window: the category list, the page of the chosen category, OK / Apply /
    /// Cancel / Help.
    /// </summary>
    public partial class OptionBaseForm : Form
    {
        private CacheOptionManager _objCacheOptMgr;
        private ProfileType _enmProfile;
        private string _strProfileName;
        // The pages made so far, by category.
        private Hashtable _hstPages = new Hashtable();
        private SettingUC _ucSelected = null;

        public OptionBaseForm(CacheOptionManager objCacheOptMgr, ProfileType enmProfile, string strProfileName)
        {
            InitializeComponent();
            _objCacheOptMgr = objCacheOptMgr;
            _enmProfile = enmProfile;
            _strProfileName = strProfileName;
            this.Text = strProfileName;
            lstCategory.Items.Add(CategoryType.FolderDesign);
            lstCategory.Items.Add(CategoryType.Device);
            lstCategory.Items.Add(CategoryType.Workflow);
            lstCategory.SelectedIndex = 0;
        }

        /// <summary>
        /// The page of the chosen category; made and loaded the first time it is chosen.
        /// </summary>
        internal SettingUC SelectedPage
        {
            get { return _ucSelected; }
        }

        private SettingUC CreatePage(CategoryType enmCategory)
        {
            SettingUC ucPage;
            switch (enmCategory)
            {
                case CategoryType.FolderDesign:
                    FolderDesignSettingUC ucFolderDesign = new FolderDesignSettingUC();
                    ucFolderDesign.OlyKeepDataFd = new GlossaryLibrary.api("Fd");
                    ucFolderDesign.OlyKeepDataDl = new GlossaryLibrary.api("Dl");
                    // New folders are numbered on from the highest stored folder number, in the range
                    // of the sub folders.
                    ArrayList aryFolders = new ArrayList();
                    _objCacheOptMgr.GetCfgFdFolderList(ref aryFolders);
                    uint uiNext = FolderDesignSettingUC.cCUSTOMSUBFOLDER;
                    foreach (CfgFdFolder objFolder in aryFolders)
                    {
                        uiNext = Math.Max(uiNext, objFolder.uiType + 1);
                    }
                    ucFolderDesign.CustomFolderType = uiNext;
                    ucFolderDesign.ReturnBtnClicked += new SimpleEventHandler(FolderDesign_ReturnBtnClicked);
                    ucPage = ucFolderDesign;
                    break;
                case CategoryType.Device:
                    ucPage = new DeviceSettingUC();
                    break;
                default:
                    WorkflowSettingUC ucWorkflow = new WorkflowSettingUC();
                    ucWorkflow.MovetoFolderDesignlnkClicked += new SimpleEventHandler(Workflow_MovetoFolderDesignlnkClicked);
                    ucPage = ucWorkflow;
                    break;
            }
            ucPage.CacheOptMgr = _objCacheOptMgr;
            ucPage.Profile = _enmProfile;
            ucPage.ProfileName = _strProfileName;
            ucPage.OptionEdited += new SimpleEventHandler(Page_OptionEdited);
            ucPage.SetEachProfileSettings();
            return ucPage;
        }

        private void lstCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            CategoryType enmCategory = (CategoryType)lstCategory.SelectedItem;
            SettingUC ucPage = (SettingUC)_hstPages[enmCategory];
            if (ucPage == null)
            {
                ucPage = CreatePage(enmCategory);
                _hstPages[enmCategory] = ucPage;
            }
            pnlCategory.Controls.Clear();
            pnlCategory.Controls.Add(ucPage);
            _ucSelected = ucPage;
        }

        /// <summary>
        /// The routing page's link: Folder Design, with its return button shown.
        /// </summary>
        private void Workflow_MovetoFolderDesignlnkClicked()
        {
            lstCategory.SelectedItem = CategoryType.FolderDesign;
            ((FolderDesignSettingUC)_ucSelected).LinkClicked = true;
        }

        /// <summary>
        /// Folder Design's return button: back to Workflow, the button hidden again.
        /// </summary>
        private void FolderDesign_ReturnBtnClicked()
        {
            ((FolderDesignSettingUC)_ucSelected).LinkClicked = false;
            lstCategory.SelectedItem = CategoryType.Workflow;
        }

        private void Page_OptionEdited()
        {
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Writes every page made so far back, then the options file; false when a page refuses.
        /// </summary>
        internal bool ApplyOptions()
        {
            foreach (SettingUC ucPage in _hstPages.Values)
            {
                if (!ucPage.SetOptions())
                {
                    return false;
                }
            }
            _objCacheOptMgr.Save();
            btnApply.Enabled = false;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ApplyOptions())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyOptions();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shows the help topic of the chosen category and sub-category.
        /// </summary>
        internal void ShowHelp()
        {
            TreeNode node = _ucSelected.trvSubCategory.SelectedNode;
            string strSub = node == null ? string.Empty : node.Name;
            // Folder Design tells whether its property grid had the focus.
            if (_ucSelected is FolderDesignSettingUC)
            {
                strSub = ((FolderDesignSettingUC)_ucSelected).PropertyActive;
            }
            new OptionDialogHelp().ShowTopicHelp(this, lstCategory.SelectedItem.ToString(), strSub);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            ShowHelp();
            hevent.Handled = true;
        }

        // Mono raises HelpRequested on the focused control only, so F1 is taken here for the window.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                OnHelpRequested(new HelpEventArgs(Control.MousePosition));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public enum CategoryType
        {
            Property,
            Management,
            FolderDesign,
            Workflow,
            UserSettings,
            EmailFTP,
            Device,
            Update
        }

        /// <summary>
        /// The running profile. The user profiles are one value under several names, and so are
        /// the transcriptionist and the transcriptionist group profiles.
        /// </summary>
        public enum ProfileType
        {
            Author = 0,
            Administrator = Author,
            UserSettings = Author,
            StandAlone = Author,
            Account = Author,
            Normal = Author,
            WD = Author,
            CustomerSupport = Author,
            Transcriptionist = 1,
            TYPIST = Transcriptionist,
            AuthorGroup = 2,
            TranscriptionistGroup = 3,
            TypistGroup = TranscriptionistGroup,
            SystemGroup = Author
        }

        /// <summary>
        /// Lock state of an item for the running profile: None (not locked), Checked (locked by
        /// the running profile), Locked (locked by a group for this user).
        /// </summary>
        public enum LockCondition
        {
            None = 0,
            Checked = 1,
            Locked = 2,
            Lock = Locked,
            LockedByGroup = Locked
        }

        /// <summary>
        /// The lock state of an item from its group and user lock owners.
        /// </summary>
        internal static LockCondition GetLockCondition(ProfileType profile, string strGroup, string strUser)
        {
            bool blnGroupProfile = profile == ProfileType.AuthorGroup || profile == ProfileType.TranscriptionistGroup;
            if (!string.IsNullOrEmpty(strGroup))
            {
                return blnGroupProfile ? LockCondition.Checked : LockCondition.Locked;
            }
            if (!blnGroupProfile && !string.IsNullOrEmpty(strUser))
            {
                return LockCondition.Checked;
            }
            return LockCondition.None;
        }
    }
}
