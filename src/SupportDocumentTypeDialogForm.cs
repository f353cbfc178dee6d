/*
 * Lets the user edit a list of document type strings in a modal dialog. The caller fills
 * SupportDocumentType, which loads the list box, and calls SetControls to label the window and
 * buttons with strings fetched by number from the api object in VelvodorKeepDataDl. Add and Remove
 * change only the list box. OK copies the box's items into a new array that replaces
 * SupportDocumentType and closes with DialogResult.OK. Cancel closes without touching the array,
 * so the caller should read SupportDocumentType only after OK.
 */
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// Edits the list of document types a folder supports: a type typed in the box is added to
    /// the list, the selected type is removed.
    /// </summary>
    public partial class SupportDocumentTypeDialogForm : DialogForm
    {
        /// <summary>
        /// Starts as an empty array rather than null, so the getter gives an empty list if the
        /// setter is never used; only the setter and OK replace it.
        /// </summary>
        private string[] _strarSupportDocumentType = new string[0];
        private CacheOptionManager _objCacheOptMgr;
        private GlossaryLibrary.api _objVelvodorKeepDataDl;

        /// <summary>
        /// Caption texts filled by GetStrings; they stay empty until SetControls runs.
        /// </summary>
        private string _strTxtTitle = "";
        private string _strTxtlblDocumentType = "";
        private string _strTxtbtnAdd = "";
        private string _strTxtbtnRemove = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        /// <summary>
        /// The caller sets this after SetControls, so the setter fills the list itself.
        /// </summary>
        public string[] SupportDocumentType
        {
            get { return _strarSupportDocumentType; }
            set
            {
                // The array is stored as given and its strings are copied into the list box, so
                // Add and Remove change the box, not this array, until OK copies the box back.
                _strarSupportDocumentType = value;
                lstDocumentType.Items.Clear();
                lstDocumentType.Items.AddRange(value);
            }
        }

        public CacheOptionManager CacheOptMgr
        {
            get { return _objCacheOptMgr; }
            set { _objCacheOptMgr = value; }
        }

        public GlossaryLibrary.api VelvodorKeepDataDl
        {
            get { return _objVelvodorKeepDataDl; }
            set { _objVelvodorKeepDataDl = value; }
        }

        public SupportDocumentTypeDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after VelvodorKeepDataDl is set and before the form is shown.
        /// </summary>
        public void SetControls()
        {
            GetStrings();
            this.Text = _strTxtTitle;
            lblDocumentType.Text = _strTxtlblDocumentType;
            btnAdd.Text = _strTxtbtnAdd;
            btnRemove.Text = _strTxtbtnRemove;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;
        }

        private void GetStrings()
        {
            // The field is dereferenced here, so a NullReferenceException follows if
            // VelvodorKeepDataDl was not set before SetControls.
            _strTxtTitle = _objVelvodorKeepDataDl.GetDataString(63);
            _strTxtlblDocumentType = _objVelvodorKeepDataDl.GetDataString(64);
            _strTxtbtnAdd = _objVelvodorKeepDataDl.GetDataString(65);
            _strTxtbtnRemove = _objVelvodorKeepDataDl.GetDataString(66);
            _strTxtbtnOK = _objVelvodorKeepDataDl.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepDataDl.GetDataString(45);
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Surrounding spaces are dropped, and a box that is empty or holds only spaces adds
            // nothing; for example "  PDF " adds "PDF" and clears the box.
            string strType = txtDocumentType.Text.Trim();
            if (strType.Length == 0)
            {
                return;
            }
            lstDocumentType.Items.Add(strType);
            txtDocumentType.Text = "";
        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so Remove then does nothing.
            if (lstDocumentType.SelectedIndex >= 0)
            {
                lstDocumentType.Items.RemoveAt(lstDocumentType.SelectedIndex);
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Items "DOC" and "PDF" give a new two-element array in list order; an empty list
            // gives an empty array, not null.
            string[] strarType = new string[lstDocumentType.Items.Count];
            lstDocumentType.Items.CopyTo(strarType, 0);
            _strarSupportDocumentType = strarType;
            // Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
            // return OK.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also makes this the form's CancelButton, so Esc ends the same way; the
            // stored array keeps its earlier value.
            DialogResult = DialogResult.Cancel;
        }
    }
}
