using System.Collections;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// One routing rule: the author ID and its destination, one of the offered folders or a
    /// typed path.
    /// </summary>
    public partial class RuleSettingDialogForm : DialogForm
    {
        private ArrayList _aryIDList = new ArrayList();
        private OptionBaseForm.ProfileType _enmProfileType;
        private CopyToFolderDialogForm.SelectableFolderType _enmSelectableFolder;
        private CacheOptionManager _objCacheOptMgr;
        private GlossaryLibrary.api _objOlyKeepDataDl;
        private string _strAuthorID = "";
        private uint _uiDestinationFolder = uint.MaxValue;
        private string _strDestinationFolder = "";
        // The folder number of each entry of cmbDestination.
        private ArrayList _aryFolderNo = new ArrayList();

        /// <summary>
        /// Gives the path of a numbered folder.
        /// </summary>
        public event GetStringByNumberKeyEventHandler GetFolderPath;

        /// <summary>
        /// The author IDs of the other rules; OK refuses them.
        /// </summary>
        public ArrayList aryIDList
        {
            get { return _aryIDList; }
            set { _aryIDList = value; }
        }

        public OptionBaseForm.ProfileType ProfileType
        {
            get { return _enmProfileType; }
            set { _enmProfileType = value; }
        }

        public CopyToFolderDialogForm.SelectableFolderType SelectableFolder
        {
            get { return _enmSelectableFolder; }
            set { _enmSelectableFolder = value; }
        }

        public CacheOptionManager CacheOptMgr
        {
            get { return _objCacheOptMgr; }
            set { _objCacheOptMgr = value; }
        }

        public GlossaryLibrary.api OlyKeepDataDl
        {
            get { return _objOlyKeepDataDl; }
            set { _objOlyKeepDataDl = value; }
        }

        public string AuthorID
        {
            get { return _strAuthorID; }
            set { _strAuthorID = value; }
        }

        /// <summary>
        /// The number of the destination folder; uint.MaxValue for a typed path.
        /// </summary>
        public uint DestinationFolder
        {
            get { return _uiDestinationFolder; }
            set { _uiDestinationFolder = value; }
        }

        /// <summary>
        /// The destination path as shown.
        /// </summary>
        public string strDestinationFolder
        {
            get { return _strDestinationFolder; }
            set { _strDestinationFolder = value; }
        }

        public RuleSettingDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after the properties and GetFolderPath are set and before the form is
        /// shown: fills the texts, the author ID and the folders to choose from.
        /// </summary>
        public void SetControls()
        {
            lblAuthorID.Text = _objOlyKeepDataDl.GetDataString(22);
            lblDestination.Text = _objOlyKeepDataDl.GetDataString(23);
            btnOK.Text = _objOlyKeepDataDl.GetDataString(42);
            btnCancel.Text = _objOlyKeepDataDl.GetDataString(45);

            txtAuthorID.Text = _strAuthorID;
            cmbDestination.Items.Clear();
            _aryFolderNo.Clear();
            // Folders without a path are not offered.
            if (_enmSelectableFolder == CopyToFolderDialogForm.SelectableFolderType.FolderAtoG)
            {
                for (uint ui = (uint)FolderType.ABlock; ui <= (uint)FolderType.GBlock; ui++)
                {
                    string strPath = GetFolderPath(ui);
                    if (!string.IsNullOrEmpty(strPath))
                    {
                        cmbDestination.Items.Add(strPath);
                        _aryFolderNo.Add(ui);
                    }
                }
            }
            cmbDestination.Text = _strDestinationFolder;
        }

        /// <summary>
        /// Refuses an author ID of another rule and an empty destination; otherwise keeps the
        /// values. A destination that is no offered folder is kept as a typed path.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (_aryIDList.Contains(txtAuthorID.Text))
            {
                CommonMessageBox.Show("The author ID already has a rule.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbDestination.Text.Trim() == "")
            {
                CommonMessageBox.Show("Choose a destination folder.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _strAuthorID = txtAuthorID.Text;
            _strDestinationFolder = cmbDestination.Text;
            int index = cmbDestination.Items.IndexOf(_strDestinationFolder);
            _uiDestinationFolder = index < 0 ? uint.MaxValue : (uint)_aryFolderNo[index];
            DialogResult = DialogResult.OK;
        }
    }
}
