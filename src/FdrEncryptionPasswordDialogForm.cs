using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Asks for the password of a folder. With encryption on, OK needs a password: an encrypted
    /// folder must not be left without one, so there Cancel is the only way out of an empty box.
    /// </summary>
    public partial class FdrEncryptionPasswordDialogForm : DialogForm
    {
        private string _strPassword = "";
        private bool _blnNoEncryption;
        private GlossaryLibrary.api _objVelvodorKeepDataDl;

        private string _strTxtTitle = "";
        private string _strTxtlblPassword = "";
        private string _strTxtlblEncryption = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        public string Password
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }

        public GlossaryLibrary.api VelvodorKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        /// <summary>
        /// A folder password without encryption.
        /// </summary>
        public FdrEncryptionPasswordDialogForm()
            : this(true)
        {
        }

        /// <param name="noEncryption">false when the folder is encrypted with this password</param>
        public FdrEncryptionPasswordDialogForm(bool noEncryption)
        {
            InitializeComponent();
            _blnNoEncryption = noEncryption;
        }

        /// <summary>
        /// Must be called after VelvodorKeepDataDl and Password are set and before the form is
        /// shown.
        /// </summary>
        public void SetControls()
        {
            GetStrings();
            this.Text = _strTxtTitle;
            lblPassword.Text = _strTxtlblPassword;
            lblEncryption.Text = _strTxtlblEncryption;
            lblEncryption.Visible = !_blnNoEncryption;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;
            txtPassword.Text = _strPassword;
            SetOKEnabled();
        }

        private void GetStrings()
        {
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(60);
            _strTxtlblPassword = _objVelvodorKeepDataDl.GetDataString(61);
            _strTxtlblEncryption = _objVelvodorKeepDataDl.GetDataString(62);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
        }

        private void SetOKEnabled()
        {
            btnOK.Enabled = _blnNoEncryption || (txtPassword.Text.Length > 0);
        }

        private void txtPassword_TextChanged(object sender, System.EventArgs e)
        {
            SetOKEnabled();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            _strPassword = txtPassword.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
