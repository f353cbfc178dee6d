/*
 * Holds one folder's purge settings in fields that the caller sets through properties before
 * showing the form. SetControls reads the texts and the three unit names from VelvodorKeepData and
 * copies the fields into the controls. OK copies the controls back into the fields, and the caller
 * reads them after DialogResult.OK. Cancel leaves the fields as they were set.
 */
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Edits the purge of a backup folder: on or off and the age (period and unit) of the files it
    /// deletes.
    /// </summary>
    public partial class PurgeSettingsDialogForm : DialogForm
    {
        private bool _blnEnablePurge;
        /// <summary>
        /// nudPeriod accepts 1 to 99, and a Period outside that range makes SetControls throw when
        /// it assigns nudPeriod.Value.
        /// </summary>
        private int _intPeriod = 1;
        private FolderPeriodUnit _enmUnit = FolderPeriodUnit.Month;
        private string _strFolderName = "";
        /// <summary>
        /// Must be set before SetControls, because both GetStrings and the unit list read from it.
        /// </summary>
        private GlossaryLibrary.api _objVelvodorKeepData;

        private string _strTxtTitle = "";
        private string _strTxtchkEnablePurge = "";
        private string _strTxtlblPeriod = "";
        private string _strTxtbtnOK = "";
        private string _strTxtbtnCancel = "";

        public bool EnablePurge
        {
            get { return _blnEnablePurge; }
            set { _blnEnablePurge = value; }
        }

        public int Period
        {
            get { return _intPeriod; }
            set { _intPeriod = value; }
        }

        public FolderPeriodUnit Unit
        {
            get { return _enmUnit; }
            set { _enmUnit = value; }
        }

        public string FolderName
        {
            get { return _strFolderName; }
            set { _strFolderName = value; }
        }

        public GlossaryLibrary.api VelvodorKeepData
        {
            get { return _objVelvodorKeepData; }
            set { _objVelvodorKeepData = value; }
        }

        public PurgeSettingsDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after the members are set and before the form is shown. The unit list is
        /// in code order, so list index + 1 is the code.
        /// </summary>
        public void SetControls()
        {
            // The text fields are empty until GetStrings fills them, so GetStrings has to run
            // before they are assigned.
            GetStrings();
            this.Text = _strTxtTitle;
            chkEnablePurge.Text = _strTxtchkEnablePurge;
            lblFolderName.Text = _strFolderName;
            lblPeriod.Text = _strTxtlblPeriod;
            btnOK.Text = _strTxtbtnOK;
            btnCancel.Text = _strTxtbtnCancel;
            // Clearing first keeps the list at three entries if SetControls runs more than once.
            cmbUnit.Items.Clear();
            cmbUnit.Items.Add(_objVelvodorKeepData.GetDataString(294));
            cmbUnit.Items.Add(_objVelvodorKeepData.GetDataString(295));
            cmbUnit.Items.Add(_objVelvodorKeepData.GetDataString(296));

            chkEnablePurge.Checked = _blnEnablePurge;
            nudPeriod.Value = _intPeriod;
            // The list index is the unit code minus one. For example, a code of 2 selects index 1,
            // the second entry. A code above 3 gives an index past the list, and the assignment
            // throws.
            cmbUnit.SelectedIndex = (int)_enmUnit - 1;
        }

        private void GetStrings()
        {
            _strTxtTitle = _objVelvodorKeepData.GetDataString(95);
            _strTxtchkEnablePurge = _objVelvodorKeepData.GetDataString(96);
            _strTxtlblPeriod = _objVelvodorKeepData.GetDataString(93);
            _strTxtbtnOK = _objVelvodorKeepData.GetDataString(42);
            _strTxtbtnCancel = _objVelvodorKeepData.GetDataString(45);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            _blnEnablePurge = chkEnablePurge.Checked;
            // The control allows only whole numbers from 1 to 99, so the cast loses nothing.
            _intPeriod = (int)nudPeriod.Value;
            // This reverses the mapping in SetControls: index 1 becomes code 2.
            _enmUnit = (FolderPeriodUnit)(cmbUnit.SelectedIndex + 1);
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also gives btnCancel DialogResult.Cancel, and the fields stay
            // unchanged.
            DialogResult = DialogResult.Cancel;
        }
    }
}
