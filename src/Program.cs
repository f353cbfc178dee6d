/*
 * Reads up to three command-line arguments, the options file, the profile type and the profile
 * name, and fills in defaults for any that are missing. It then loads the options file into a
 * CacheOptionManager before any form is built. If the load does not return Success, it reports the
 * path and exits with code 1. Otherwise it hands the loaded manager to OptionBaseForm and returns
 * 0 when that form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OptionManagement;

namespace OptionDialog
{
    /// <summary>
    /// Start of the option dialog: OptionDialog.exe [options file] [profile type] [profile name].
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string strFileName = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options.xml");
            // Enum.Parse throws for a name that ProfileType does not define, so a bad second
            // argument fails before any window opens.
            OptionBaseForm.ProfileType enmProfile = args.Length > 1
                ? (OptionBaseForm.ProfileType)Enum.Parse(typeof(OptionBaseForm.ProfileType), args[1])
                : OptionBaseForm.ProfileType.Author;
            string strProfileName = args.Length > 2 ? args[2] : "Default";

            // Both calls must come before the first window is created, and
            // SetCompatibleTextRenderingDefault throws if it is called later.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CacheOptionManager objCacheOptMgr = new CacheOptionManager();
            if (objCacheOptMgr.Load(strFileName) != Return.Success)
            {
                // The message text is the path that failed to load.
                MessageBox.Show(strFileName, "Options file not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            Application.Run(new OptionBaseForm(objCacheOptMgr, enmProfile, strProfileName));
            return 0;
        }
    }
}
