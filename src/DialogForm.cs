using System;
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// A dialog of the option window; F1 shows the help topic of its category and sub-category.
    /// </summary>
    public class DialogForm : Form
    {
        public string SelectedCategory { get; set; }
        public string SelectedSubCategory { get; set; }

        public DialogForm()
        {
            this.KeyPreview = true;
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            new OptionDialogHelp().ShowTopicHelp(this, SelectedCategory, SelectedSubCategory);
            hevent.Handled = true;
        }
    }
}
