using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Edits the automatic sending of a folder by e-mail: on or off, the To, Cc and Bcc
    /// destinations, subject, note and whether to prompt before sending. A destination is a name
    /// of the address book (the folder stores the entry of that name); the To, Cc and Bcc buttons
    /// add the names selected in the address book to their box, separated by MailPunct. A typed
    /// entry that is not in the book is added to it on OK.
    /// </summary>
    public partial class SendEmailDestinationsDialogForm : DialogForm
    {
        private char _chrMailPunct = ';';
        private bool _blnEnable;
        private bool _blnPrompt;
        private string _strToData = "";
        private string _strCCData = "";
        private string _strBCCData = "";
        private string _strSubject = "";
        private string _strNote = "";
        private string[] _strarEmailName = new string[0];
        private string[] _strarEmailAddress = new string[0];
        private GlossaryLibrary.api _objVelvodorKeepDataDl;

        private string _strTxtTitle = "";
        private string _strTxtchkEnable = "";
        private string _strTxtbtnTo = "";
        private string _strTxtbtnCc = "";
        private string _strTxtbtnBcc = "";
        private string _strTxtlblSubject = "";
        private string _strTxtlblNote = "";
        private string _strTxtchkPrompt = "";
        private string _strTxtlblAddress = "";
        private string _strTxtcolName = "";
        private string _strTxtcolAddress = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        public char MailPunct
        {
            get { return _chrMailPunct; }
            set { _chrMailPunct = value; }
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

        public string ToData
        {
            get { return _strToData; }
            set { _strToData = value; }
        }

        public string CCData
        {
            get { return _strCCData; }
            set { _strCCData = value; }
        }

        public string BCCData
        {
            get { return _strBCCData; }
            set { _strBCCData = value; }
        }

        public string Subject
        {
            get { return _strSubject; }
            set { _strSubject = value; }
        }

        public string Note
        {
            get { return _strNote; }
            set { _strNote = value; }
        }

        /// <summary>
        /// Names of the address book, parallel to EmailAddress.
        /// </summary>
        public string[] EmailName
        {
            get { return _strarEmailName; }
            set { _strarEmailName = value; }
        }

        public string[] EmailAddress
        {
            get { return _strarEmailAddress; }
            set { _strarEmailAddress = value; }
        }

        public GlossaryLibrary.api VelvodorKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        public SendEmailDestinationsDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after the members are set and before the form is shown.
        /// </summary>
        public void SetControls()
        {
            GetStrings();
            this.Text = _strTxtTitle;
            chkEnable.Text = _strTxtchkEnable;
            btnTo.Text = _strTxtbtnTo;
            btnCc.Text = _strTxtbtnCc;
            btnBcc.Text = _strTxtbtnBcc;
            lblSubject.Text = _strTxtlblSubject;
            lblNote.Text = _strTxtlblNote;
            chkPrompt.Text = _strTxtchkPrompt;
            lblAddress.Text = _strTxtlblAddress;
            colName.Text = _strTxtcolName;
            colAddress.Text = _strTxtcolAddress;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;

            chkEnable.Checked = _blnEnable;
            txtTo.Text = _strToData;
            txtCc.Text = _strCCData;
            txtBcc.Text = _strBCCData;
            txtSubject.Text = _strSubject;
            txtNote.Text = _strNote;
            chkPrompt.Checked = _blnPrompt;
            lvwAddress.Items.Clear();
            for (int i = 0; i < _strarEmailAddress.Length; i++)
            {
                ListViewItem lvi = lvwAddress.Items.Add(_strarEmailName[i]);
                lvi.SubItems.Add(_strarEmailAddress[i]);
            }
        }

        private void GetStrings()
        {
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(74);
            _strTxtchkEnable = _objVelvodorKeepDataDl.GetDataString(75);
            _strTxtbtnTo = _objVelvodorKeepDataDl.GetDataString(76);
            _strTxtbtnCc = _objVelvodorKeepDataDl.GetDataString(77);
            _strTxtbtnBcc = _objVelvodorKeepDataDl.GetDataString(78);
            _strTxtlblSubject = _objVelvodorKeepDataDl.GetDataString(79);
            _strTxtlblNote = _objVelvodorKeepDataDl.GetDataString(80);
            _strTxtchkPrompt = _objVelvodorKeepDataDl.GetDataString(81);
            _strTxtlblAddress = _objVelvodorKeepDataDl.GetDataString(82);
            _strTxtcolName = _objVelvodorKeepDataDl.GetDataString(83);
            _strTxtcolAddress = _objVelvodorKeepDataDl.GetDataString(84);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
        }

        /// <summary>
        /// Appends the names selected in the address book to the box, each after MailPunct unless
        /// the box is empty.
        /// </summary>
        private void AddSelectedAddress(TextBox txtBox)
        {
            foreach (ListViewItem lvi in lvwAddress.SelectedItems)
            {
                if (txtBox.Text.Length > 0)
                {
                    txtBox.Text += _chrMailPunct;
                }
                txtBox.Text += lvi.Text;
            }
        }

        private void btnTo_Click(object sender, System.EventArgs e)
        {
            AddSelectedAddress(txtTo);
        }

        private void btnCc_Click(object sender, System.EventArgs e)
        {
            AddSelectedAddress(txtCc);
        }

        private void btnBcc_Click(object sender, System.EventArgs e)
        {
            AddSelectedAddress(txtBcc);
        }

        /// <summary>
        /// Appends each entry of the box that is not a name of the address book to the book, as
        /// its name and its address, so that the folder, which stores only entries of the book,
        /// keeps it.
        /// </summary>
        private void AddTypedAddress(string strData)
        {
            foreach (string strEntry in strData.Split(_chrMailPunct))
            {
                if (strEntry.Length > 0 && System.Array.IndexOf(_strarEmailName, strEntry) < 0)
                {
                    System.Array.Resize(ref _strarEmailName, _strarEmailName.Length + 1);
                    System.Array.Resize(ref _strarEmailAddress, _strarEmailAddress.Length + 1);
                    _strarEmailName[_strarEmailName.Length - 1] = strEntry;
                    _strarEmailAddress[_strarEmailAddress.Length - 1] = strEntry;
                }
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            _blnEnable = chkEnable.Checked;
            _strToData = txtTo.Text;
            _strCCData = txtCc.Text;
            _strBCCData = txtBcc.Text;
            AddTypedAddress(_strToData);
            AddTypedAddress(_strCCData);
            AddTypedAddress(_strBCCData);
            _strSubject = txtSubject.Text;
            _strNote = txtNote.Text;
            _blnPrompt = chkPrompt.Checked;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
