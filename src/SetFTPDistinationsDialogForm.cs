/*
 * Lets the user pick one FTP profile from a list and, if asked, set whether sending is on and
 * whether to prompt first. The caller sets the properties, calls SetControls, then shows the form
 * modally. SetControls loads the captions from VelvodorKeepDataDl, fills the list and selects the
 * stored profile. OK copies the check boxes and the selected name back into the fields that
 * Enable, Prompt and ProfileName read. Cancel leaves those fields as they were.
 */
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Picks the FTP profile a folder sends to. With ShowOptionSettings, the dialog also shows
    /// whether sending is on and whether to prompt before sending.
    /// </summary>
    public partial class SetFTPDistinationsDialogForm : DialogForm
    {
        /// <summary>
        /// Read only by SetControls, so it must be set before that call. It is false unless set,
        /// which hides both check boxes.
        /// </summary>
        private bool _blnShowOptionSettings;
        private bool _blnEnable;
        private bool _blnPrompt;
        /// <summary>
        /// Holds the profile to preselect on the way in and the chosen profile on the way out.
        /// </summary>
        private string _strProfileName = "";
        /// <summary>
        /// FTPName sets the row count. The other four arrays are indexed by the same i, so any of
        /// them shorter than FTPName makes SetControls throw.
        /// </summary>
        private string[] _strarFTPName = new string[0];
        private string[] _strarFTPAddress = new string[0];
        private string[] _strarLoginID = new string[0];
        private string[] _strarAudioFolder = new string[0];
        private string[] _strarDocumentFolder = new string[0];
        private GlossaryLibrary.api _objVelvodorKeepDataDl;

        private string _strTxtTitle = "";
        private string _strTxtchkEnable = "";
        private string _strTxtchkPrompt = "";
        private string _strTxtlblProfile = "";
        private string _strTxtcolName = "";
        private string _strTxtcolAddress = "";
        private string _strTxtcolLoginID = "";
        private string _strTxtcolAudioFolder = "";
        private string _strTxtcolDocumentFolder = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        public bool ShowOptionSettings
        {
            set { _blnShowOptionSettings = value; }
        }

        public bool Enable
        {
            get { return _blnEnable; }
            set { _blnEnable = value; }
        }

        public bool Prompt
        {
            get { return _blnPrompt; }
            set { _blnPrompt = value; }
        }

        public string ProfileName
        {
            get { return _strProfileName; }
            set { _strProfileName = value; }
        }

        /// <summary>
        /// The FTP profiles, one entry each in FTPName, FTPAddress, LoginID, AudioFolder and
        /// DocumentFolder.
        /// </summary>
        public string[] FTPName
        {
            set { _strarFTPName = value; }
        }

        public string[] FTPAddress
        {
            set { _strarFTPAddress = value; }
        }

        public string[] LoginID
        {
            set { _strarLoginID = value; }
        }

        public string[] AudioFolder
        {
            set { _strarAudioFolder = value; }
        }

        public string[] DocumentFolder
        {
            set { _strarDocumentFolder = value; }
        }

        public GlossaryLibrary.api VelvodorKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        public SetFTPDistinationsDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after the members are set and before the form is shown. The profile
        /// named ProfileName is selected, if it is in the list.
        /// </summary>
        public void SetControls()
        {
            // GetStrings reads through VelvodorKeepDataDl, so that member must be set before
            // SetControls is called.
            GetStrings();
            this.Text = _strTxtTitle;
            chkEnable.Text = _strTxtchkEnable;
            chkPrompt.Text = _strTxtchkPrompt;
            lblProfile.Text = _strTxtlblProfile;
            colName.Text = _strTxtcolName;
            colAddress.Text = _strTxtcolAddress;
            colLoginID.Text = _strTxtcolLoginID;
            colAudioFolder.Text = _strTxtcolAudioFolder;
            colDocumentFolder.Text = _strTxtcolDocumentFolder;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;

            // Hidden boxes still get their Checked state here and are read back on OK, so Enable
            // and Prompt come back unchanged when the options are hidden.
            chkEnable.Visible = _blnShowOptionSettings;
            chkPrompt.Visible = _blnShowOptionSettings;
            chkEnable.Checked = _blnEnable;
            chkPrompt.Checked = _blnPrompt;
            lvwProfile.Items.Clear();
            for (int i = 0; i < _strarFTPName.Length; i++)
            {
                ListViewItem lvi = lvwProfile.Items.Add(_strarFTPName[i]);
                lvi.SubItems.Add(_strarFTPAddress[i]);
                lvi.SubItems.Add(_strarLoginID[i]);
                lvi.SubItems.Add(_strarAudioFolder[i]);
                lvi.SubItems.Add(_strarDocumentFolder[i]);
                // The match is an exact, case-sensitive string comparison. If no name matches,
                // nothing is selected.
                lvi.Selected = (_strarFTPName[i] == _strProfileName);
            }
        }

        private void GetStrings()
        {
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(85);
            _strTxtchkEnable = _objVelvodorKeepDataDl.GetDataString(86);
            // Indices 81, 83, 42 and 45 are also used by the e-mail destinations dialog for its
            // prompt box, name column, OK and Cancel captions.
            _strTxtchkPrompt = _objVelvodorKeepDataDl.GetDataString(81);
            _strTxtlblProfile = _objVelvodorKeepDataDl.GetDataString(73);
            _strTxtcolName = _objVelvodorKeepDataDl.GetDataString(83);
            _strTxtcolAddress = _objVelvodorKeepDataDl.GetDataString(87);
            _strTxtcolLoginID = _objVelvodorKeepDataDl.GetDataString(88);
            _strTxtcolAudioFolder = _objVelvodorKeepDataDl.GetDataString(89);
            _strTxtcolDocumentFolder = _objVelvodorKeepDataDl.GetDataString(90);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            _blnEnable = chkEnable.Checked;
            _blnPrompt = chkPrompt.Checked;
            // With no row selected, ProfileName keeps its old value; for example, "" stays "". The
            // designer turns MultiSelect off, so index 0 is the only possible selection.
            if (lvwProfile.SelectedItems.Count > 0)
            {
                _strProfileName = lvwProfile.SelectedItems[0].Text;
            }
            // Setting DialogResult on a modal form closes it and ends ShowDialog with this result.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also makes this button the form's CancelButton with DialogResult
            // Cancel, so Esc ends the dialog the same way.
            DialogResult = DialogResult.Cancel;
        }
    }
}
