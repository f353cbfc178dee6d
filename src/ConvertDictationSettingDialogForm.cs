using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Edits the format conversion of a folder: on or off, the audio format (a format and one of
    /// its attributes) and whether the original recording is deleted.
    /// </summary>
    public partial class ConvertDictationSettingDialogForm : DialogForm
    {
        // The formats and, per format, its attributes, in the slot order of
        // FdrPrpSubFormatConversionClass (0 WAV, 1 DSS, 2 DSSPro, 3 WMA). FDComClass.ConvAudioFormat
        // maps a format code to these texts and back.
        private static readonly int[] _iarFormatText = { 237, 213, 216, 238 };
        private static readonly int[][] _iararAttributeText =
        {
            new int[] { 235, 233, 231, 229, 234, 230, 226, 222 },
            new int[] { 215 },
            new int[] { 219, 218 },
            new int[] { 241, 246, 244, 240, 245, 243, 242, 239 }
        };

        private bool _blnEnableConvert;
        private bool _blnDelete;
        private AudioFormat _aftAFormat = AudioFormat.WAV1;
        private GlossaryLibrary.api _objVelvodorKeepDataDl;

        private string _strTxtTitle = "";
        private string _strTxtchkEnableConvert = "";
        private string _strTxtlblFormat = "";
        private string _strTxtlblAttribute = "";
        private string _strTxtchkDelete = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        public bool EnableConvert
        {
            get { return _blnEnableConvert; }
            set { _blnEnableConvert = value; }
        }

        public bool Delete
        {
            get { return _blnDelete; }
            set { _blnDelete = value; }
        }

        public AudioFormat AFormat
        {
            get { return _aftAFormat; }
            set { _aftAFormat = value; }
        }

        public GlossaryLibrary.api VelvodorKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        public ConvertDictationSettingDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after VelvodorKeepDataDl and the values are set and before the form is
        /// shown. The format and attribute lists show the texts of AFormat.
        /// </summary>
        public void SetControls()
        {
            GetStrings();
            this.Text = _strTxtTitle;
            chkEnableConvert.Text = _strTxtchkEnableConvert;
            lblFormat.Text = _strTxtlblFormat;
            lblAttribute.Text = _strTxtlblAttribute;
            chkDelete.Text = _strTxtchkDelete;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;

            chkEnableConvert.Checked = _blnEnableConvert;
            chkDelete.Checked = _blnDelete;
            cmbFormat.Items.Clear();
            foreach (int iText in _iarFormatText)
            {
                cmbFormat.Items.Add(_objVelvodorKeepDataDl.GetDataString(iText));
            }
            string strFormat, strAttribute;
            FDComClass.ConvAudioFormat((uint)_aftAFormat, out strFormat, out strAttribute);
            // Selecting the format fills the attribute list.
            cmbFormat.SelectedItem = strFormat;
            cmbAttribute.SelectedItem = strAttribute;
        }

        private void GetStrings()
        {
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(67);
            _strTxtchkEnableConvert = _objVelvodorKeepDataDl.GetDataString(68);
            _strTxtlblFormat = _objVelvodorKeepDataDl.GetDataString(69);
            _strTxtlblAttribute = _objVelvodorKeepDataDl.GetDataString(70);
            _strTxtchkDelete = _objVelvodorKeepDataDl.GetDataString(71);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
        }

        private void cmbFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbAttribute.Items.Clear();
            foreach (int iText in _iararAttributeText[cmbFormat.SelectedIndex])
            {
                cmbAttribute.Items.Add(_objVelvodorKeepDataDl.GetDataString(iText));
            }
            cmbAttribute.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            _blnEnableConvert = chkEnableConvert.Checked;
            _blnDelete = chkDelete.Checked;
            _aftAFormat = (AudioFormat)FDComClass.ConvAudioFormat((string)cmbFormat.SelectedItem, (string)cmbAttribute.SelectedItem);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
