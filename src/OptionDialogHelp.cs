/*
 * Maps the option dialog's selected category and subcategory names to numeric topic IDs in a
 * compiled HTML help file, then opens that topic. ShowTopicHelp compares the names with enum
 * member names, picks one of the constants and passes it to ShowHelpTopicId. ShowHelpTopicId
 * builds the localized file path from the static install path and language and calls
 * Help.ShowHelp. Both static values are shared by every instance, so they should be set before any
 * help is requested. For most categories, an unrecognized subcategory falls back to a
 * category-level topic. The Device category instead shows nothing, and an unrecognized category
 * shows the general window topic.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// Class of displaying help.
    /// </summary>
    internal class OptionDialogHelp
    {
        /// <summary>Help file name</summary>
        private const string cHELP_FILE = "SystemConfigurationProgram.chm"; // '11.05.25

        // Help file number
        private const int cIDH_MT_USERMANAGE_PROFILE_PROPERTY = 201020;     // '05.12.14
        /// <summary>
        /// Topic IDs for the Management category's subcategories. The last one here is the profile
        /// topic that ShowTopicHelp opens when the Management subcategory matches none of the five
        /// named ones.
        /// </summary>
        private const int cIDH_MT_USERMANAGE_PROFILE_MANAGE_PERMISSION = 201030;    // '05.12.14
        private const int cIDH_MT_USERMANAGE_PROFILE_MANAGE_LOGGING = 201040;   // '05.10.24
        private const int cIDH_MT_USERMANAGE_PROFILE_MANAGE_SOFTUPDATE = 201050;    // '05.10.24
        private const int cIDH_MT_USERMANAGE_PROFILE_MANAGE_FIRMUPDATE = 201060;    // '05.10.24
        private const int cIDH_MT_USERNAMAGE_PROFILE_MANAGE_DEVDETECT = 201070; // '05.10.24
        private const int cIDH_MT_USERNAMAGE_PROFILE = 201080;  // '05.12.14


        // For Folder Design Tool '05.09.30
        private const int cMT_OPT_FOLDER_DESIGN = 201150;   //'07.08.27 201110 --> 201150
        /// <summary>
        /// Opened only for the FolderDesign category when the subcategory equals the Active
        /// property name. Every other FolderDesign subcategory, null included, gets the folder
        /// design topic above.
        /// </summary>
        private const int cMT_OPT_FOLDER_PROP = 201160; // '05.11.02

        // For Workflow Tool '05.11.07
        private const int cMT_OPT_WORKFLOW = 210030;
        /// <summary>
        /// Workflow subcategory topics, each picked by an exact match of the subcategory name in
        /// ShowTopicHelp. When no name matches, the category-level cMT_OPT_WORKFLOW topic is shown
        /// instead.
        /// </summary>
        private const int cMT_OPT_WORKFLOW_GENERAL = 210040;        // '05.09.30
        private const int cMT_OPT_WORKFLOW_DOWNLOAD = 210050;       // '05.09.30
        private const int cMT_OPT_WORKFLOW_IMPORT = 210060; // '05.09.30
        private const int cMT_OPT_WORKFLOW_AUTOCLASS = 210070;  // '05.09.30
        private const int cMT_OPT_WORKFLOW_NOTIFICATION = 210075;   // '07.07.12
        private const int cMT_OPT_WORKFLOW_ROUTING = 210080;    // '05.09.30
        private const int cMT_OPT_WORKFLOW_AUTHOR = 210085; // '06.01.10
        private const int cMT_OPT_WORKFLOW_WORKTYPE = 210090;       // '05.09.30
        private const int cMT_OPT_WORKFLOW_DIRECTREC = 210100;  // '05.09.30
        private const int cMT_OPT_WORKFLOW_VOICEREC = 210110;   // '05.09.30
        private const int cMT_OPT_WORKFLOW_RECEIVE = 210120;        // '05.09.30
        private const int cMT_OPT_WORKFLOW_AUTOCOLLECT = 210130;    // '05.09.30

        // For User Setting Tool '05.09.30
        private const int cMT_OPT_USERSETTINGS = 210140;
        /// <summary>
        /// UserSettings subcategory topics. TranscribeBar has no constant of its own and shares the
        /// category-level cMT_OPT_USERSETTINGS topic with the fallback branch.
        /// </summary>
        private const int cMT_OPT_USERSETTINGS_GENERAL = 210150;    // '05.09.30
        private const int cMT_OPT_USERSETTINGS_KEYBOARD = 210160;   // '05.09.30
        private const int cMT_OPT_USERSETTINGS_PLAYCTRL = 210170;   // '05.09.30

        // For Email FTP Tool '05.09.30
        private const int cMT_OPT_EMAILFTP = 210180;
        /// <summary>
        /// EmailFTP subcategory topics. When the subcategory is none of Email, FTP, SendReceive or
        /// Proxy, the category-level cMT_OPT_EMAILFTP topic is used.
        /// </summary>
        private const int cMT_OPT_EMAILFTP_EMAIL = 210190;  // '05.09.30
        private const int cMT_OPT_EMAILFTP_FTP = 210200;    // '05.09.30
        private const int cMT_OPT_EMAILFTP_SENDRECIEVE = 210210;    // '05.09.30
        private const int cMT_OPT_EMAILFTP_PROXY = 210220;  // '05.10.21

        // For Device Tool '08.01.16
        private const int cMT_OPT_DEVICE = 210275;
        /// <summary>
        /// Device topics, reached only through the lookup table built in ShowTopicHelp. Several
        /// subcategory names share one ID. For example, Menu and MN_General both give 210240, and
        /// every DS2400 and DS2800 name gives cMT_OPT_DEVICE.
        /// </summary>
        private const int cMT_OPT_DEVICE_BASIC = 210230;
        private const int cMT_OPT_DEVICE_BASIC_GENERAL = 210240;
        private const int cMT_OPT_DEVICE_BASIC_RECORD = 210250;
        private const int cMT_OPT_DEVICE_BASIC_DISPLAY = 210260;
        private const int cMT_OPT_DEVICE_BASIC_JOBDATA = 210270;
        private const int cMT_OPT_DEVICE_COMMON_GENERAL = 210280;
        private const int cMT_OPT_DEVICE_COMMON_RECORD = 210290;
        private const int cMT_OPT_DEVICE_COMMON_DISPLAY = 210300;
        private const int cMT_OPT_DEVICE_ADMIN_GENERAL = 210310;
        private const int cMT_OPT_DEVICE_ADMIN_DISPLAY = 210315;
        private const int cMT_OPT_DEVICE_ADMIN_SECURITY = 210320;
        private const int cMT_OPT_DEVICE_ADMIN_WORKTYPELIST = 210330;
        private const int cMT_OPT_DEVICE_ADMIN_AUTHORLIST = 210340;
        private const int cMT_OPT_DEVICE_ADMIN_FOLDER = 210350;
        private const int cMT_OPT_DEVICE_ADMIN_DICTATION = 210360;
        private const int cMT_OPT_DEVICE_ADMIN_BUTTON = 210370;
        private const int cMT_OPT_DEVICE_ADMIN_HANDSFREE = 210380;  // '07.07.23
        private const int cMT_OPT_DEVICE_PCLINK_BUTTONFUNC = 210390;
        private const int cMT_OPT_DEVICE_PEDAL_CUSTOMIZE = 210400;

        // For Update Tool '05.09.30
        private const int cMT_OPT_UPDATE = 210410;

        // '05.09.26
        private const int cIDH_MT_USERNAMAGE_WINDOW = 201010;


        ////////////////////////////////////////////////////////
        // '11.05.25
        private const string cLANGUAGE_FOLDER = "i18n"; // '12.02.21
        /// <summary>
        /// Root folder that ShowHelpTopicId combines with the language folder. It is static, so one
        /// value serves every instance. Left empty, Path.Combine starts the result at the language
        /// folder name, and the help file path is relative rather than rooted.
        /// </summary>
        private static string _strInstallPath = "";
        /// <summary>
        /// Name of the subfolder under the language folder that holds the localized help file. With
        /// the default value and an install path P, the file opened is
        /// P\i18n\ENU\SystemConfigurationProgram.chm.
        /// </summary>
        private static string _strLanguage = "ENU";

        // '11.05.25
        internal static string InstallPath
        {
            get
            {
                return _strInstallPath;
            }
            // The value is stored unchecked. A null install path reaches Path.Combine in
            // ShowHelpTopicId, which throws ArgumentNullException on the next help request.
            set
            {
                _strInstallPath = value;
            }
        }

        // '11.05.25
        internal static string Language
        {
            get
            {
                return _strLanguage;
            }
            // Stored unchecked like InstallPath. Null makes Path.Combine throw. A rooted path
            // makes Path.Combine discard the install and language-folder parts built before it.
            set
            {
                _strLanguage = value;
            }
        }
        ////////////////////////////////////////////////////////
        /// <summary>Parent control</summary>
        private Control _ctrlParent;

        /// <summary>
        /// Display help with topic ID.
        /// </summary>
        /// <param name="TopicId">Topic ID</param>
        private void ShowHelpTopicId(int TopicId)
        {
            // '11.05.25
            string _strPath = Path.Combine(_strInstallPath, cLANGUAGE_FOLDER);
            // The path is assembled in successive Combine steps so that directory separators are
            // added only where needed: install path, then language folder name, then language,
            // then file name.
            _strPath = Path.Combine(_strPath, _strLanguage);

            _strPath = Path.Combine(_strPath, cHELP_FILE);

            // A new Control, rather than the stored parent, is passed as the help owner. The topic
            // number travels as its decimal string, as HelpNavigator.TopicId expects, so 210050
            // becomes "210050".
            Help.ShowHelp(new Control(), _strPath, HelpNavigator.TopicId, TopicId.ToString());
        }

        /// <summary>
        /// Display help of option dialog.
        /// </summary>
        /// <param name="ctrlParent">Parent control</param>
        /// <param name="strSelectedCtg">Name of selected category</param>
        /// <param name="strSelectedSub">Name of selected sub category</param>
        public void ShowTopicHelp(Control ctrlParent, String strSelectedCtg, String strSelectedSub)
        {
            // Every category block ends in return, so at most one topic opens per call, and the
            // first matching category wins. Comparisons use string ==, which is ordinal and
            // case-sensitive. A null strSelectedCtg matches nothing and falls through to the
            // window topic at the end.
            _ctrlParent = ctrlParent;

            //// ManageTool

            if (strSelectedCtg == OptionBaseForm.CategoryType.Property.ToString())
            {
                // The Property category opens one topic and never looks at strSelectedSub.
                ShowHelpTopicId(OptionDialogHelp.cIDH_MT_USERMANAGE_PROFILE_PROPERTY);
                return;
            }


            if (strSelectedCtg == OptionBaseForm.CategoryType.Management.ToString())
            {
                // Subcategory names are compared with ManagementSettingUC.SubCategoryType member
                // names. Any other value, null included, ends in the else branch with the profile
                // topic.
                if (strSelectedSub == ManagementSettingUC.SubCategoryType.Permission.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cIDH_MT_USERMANAGE_PROFILE_MANAGE_PERMISSION);
                    return;
                }
                else if (strSelectedSub == ManagementSettingUC.SubCategoryType.Logging.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cIDH_MT_USERMANAGE_PROFILE_MANAGE_LOGGING);
                    return;
                }
                else if (strSelectedSub == ManagementSettingUC.SubCategoryType.SoftwareUpdate.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cIDH_MT_USERMANAGE_PROFILE_MANAGE_SOFTUPDATE);
                    return;
                }
                else if (strSelectedSub == ManagementSettingUC.SubCategoryType.FirmwareUpdate.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cIDH_MT_USERMANAGE_PROFILE_MANAGE_FIRMUPDATE);
                    return;
                }
                else if (strSelectedSub == ManagementSettingUC.SubCategoryType.DeviceDetector.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cIDH_MT_USERNAMAGE_PROFILE_MANAGE_DEVDETECT);
                    return;
                }
                else
                {
                    ShowHelpTopicId(OptionDialogHelp.cIDH_MT_USERNAMAGE_PROFILE);
                    return;
                }
            }

            //// FolderDsignTool

            if (strSelectedCtg == OptionBaseForm.CategoryType.FolderDesign.ToString())
            {
                // Only the Active member of FDSettingDetailUC.FolderDesignProperty selects the
                // property topic. Anything else, null included, selects the folder design topic.
                if (strSelectedSub == FDSettingDetailUC.FolderDesignProperty.Active.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_FOLDER_PROP);
                    return;
                }
                else
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_FOLDER_DESIGN);
                    return;
                }
            }

            //// WorkFlowTool

            if (strSelectedCtg == OptionBaseForm.CategoryType.Workflow.ToString())
            {
                // Each branch compares the subcategory with one distinct member name, so their
                // order does not change the result. A new Workflow subcategory needs its own
                // branch before the final else, or it will get the general workflow topic. For
                // example, category "Workflow" with subcategory "Download" opens 210050.
                if (strSelectedSub == WorkflowSettingUC.SubCategoryType.General.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_GENERAL);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.Download.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_DOWNLOAD);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.Import.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_IMPORT);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.Routing.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_AUTOCLASS);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.AuthorRule.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_ROUTING);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.Author.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_AUTHOR);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.Worktype.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_WORKTYPE);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.DirectRecording.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_DIRECTREC);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.VoiceRecognition.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_VOICEREC);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.Receive.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_RECEIVE);
                    return;
                }
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.AutoCollection.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_AUTOCOLLECT);
                    return;
                }
                // '07.07.12
                else if (strSelectedSub == WorkflowSettingUC.SubCategoryType.Notification.ToString())
                {
                    // Checked after the other named Workflow subcategories, but still before the
                    // final general fallback.
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW_NOTIFICATION);
                    return;
                }
                else
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_WORKFLOW);
                    return;
                }
            }

            //// UserSetttings/'05.09.30
            if (strSelectedCtg == OptionBaseForm.CategoryType.UserSettings.ToString())
            {
                // UserSettings names come from UserSettingsSettingUC.SubCategoryType, whose member
                // is spelled Keybord. The comparison uses that spelling.
                if (strSelectedSub == UserSettingsSettingUC.SubCategoryType.General.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_USERSETTINGS_GENERAL);
                    return;
                }
                else if (strSelectedSub == UserSettingsSettingUC.SubCategoryType.Keybord.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_USERSETTINGS_KEYBOARD);
                    return;
                }
                else if (strSelectedSub == UserSettingsSettingUC.SubCategoryType.PlaybackControl.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_USERSETTINGS_PLAYCTRL);
                    return;
                }
                else if (strSelectedSub == UserSettingsSettingUC.SubCategoryType.TranscribeBar.ToString())
                {
                    // TranscribeBar deliberately shares the category-level topic, so it opens the
                    // same page as an unrecognized UserSettings subcategory.
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_USERSETTINGS);
                    return;
                }
                else
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_USERSETTINGS);
                    return;
                }
            }


            //// EmailFTP/'05.09.30
            if (strSelectedCtg == OptionBaseForm.CategoryType.EmailFTP.ToString())
            {

                // Same pattern as the other categories: exact name matches first, then the
                // category-level EmailFTP topic for anything else, null included.
                if (strSelectedSub == EmailFTPSettingUC.SubCategoryType.Email.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_EMAILFTP_EMAIL);
                    return;
                }
                else if (strSelectedSub == EmailFTPSettingUC.SubCategoryType.FTP.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_EMAILFTP_FTP);
                    return;
                }
                else if (strSelectedSub == EmailFTPSettingUC.SubCategoryType.SendReceive.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_EMAILFTP_SENDRECIEVE);
                    return;
                }
                else if (strSelectedSub == EmailFTPSettingUC.SubCategoryType.Proxy.ToString())
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_EMAILFTP_PROXY);
                    return;
                }
                else
                {
                    ShowHelpTopicId(OptionDialogHelp.cMT_OPT_EMAILFTP);
                    return;
                }
            }

            //// Device/'05.09.30
            if (strSelectedCtg == OptionBaseForm.CategoryType.Device.ToString())
            {
                // '07.08.22
                System.Collections.Hashtable hashID = new System.Collections.Hashtable();
                // The table is rebuilt on every Device request. Hashtable.Add throws
                // ArgumentException on a duplicate key, so every name added here must be distinct
                // as a string across all the enum types. A new member whose name repeats an
                // existing key would make each Device help request throw.
                hashID.Add(DeviceSettingUC.SubCategoryType4000.Basic.ToString(), cMT_OPT_DEVICE_BASIC);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.Menu.ToString(), cMT_OPT_DEVICE_BASIC_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.MN_General.ToString(), cMT_OPT_DEVICE_BASIC_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.MN_Recording.ToString(), cMT_OPT_DEVICE_BASIC_RECORD);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.MN_Display.ToString(), cMT_OPT_DEVICE_BASIC_DISPLAY);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.Template.ToString(), cMT_OPT_DEVICE_BASIC_JOBDATA);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.TL_JobData.ToString(), cMT_OPT_DEVICE_BASIC_JOBDATA);
                // DS3300 names reuse the IDs of their unsuffixed counterparts. For example,
                // MN_RecordingDS3300 and MN_Recording both give 210250.
                hashID.Add(DeviceSettingUC.SubCategoryType4000.BasicDS3300.ToString(), cMT_OPT_DEVICE_BASIC);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.MenuDS3300.ToString(), cMT_OPT_DEVICE_BASIC_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.MN_GeneralDS3300.ToString(), cMT_OPT_DEVICE_BASIC_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.MN_RecordingDS3300.ToString(), cMT_OPT_DEVICE_BASIC_RECORD);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.MN_DisplayDS3300.ToString(), cMT_OPT_DEVICE_BASIC_DISPLAY);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.TemplateDS3300.ToString(), cMT_OPT_DEVICE_BASIC_JOBDATA);
                hashID.Add(DeviceSettingUC.SubCategoryType4000.TL_JobDataDS3300.ToString(), cMT_OPT_DEVICE_BASIC_JOBDATA);
                // Both pedal names lead to the same pedal customization topic, 210400.
                hashID.Add(DeviceSettingUC.SubCategoryType27.PD_CustomizeRS27.ToString(), cMT_OPT_DEVICE_PEDAL_CUSTOMIZE);
                hashID.Add(DeviceSettingUC.SubCategoryType27.PD_CustomizeRS28.ToString(), cMT_OPT_DEVICE_PEDAL_CUSTOMIZE);

                // Stand-alone common settings map to the common topics, and administrative
                // settings map to the admin topics. The group headings StandAlone,
                // SA_CommonSetting and SA_AdministrativeSetting reuse the ID of their general
                // page.
                hashID.Add(DeviceSettingUC.SubCategoryType5000.StandAlone.ToString(), cMT_OPT_DEVICE_COMMON_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_CommonSetting.ToString(), cMT_OPT_DEVICE_COMMON_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_CS_General.ToString(), cMT_OPT_DEVICE_COMMON_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_CS_Recording.ToString(), cMT_OPT_DEVICE_COMMON_RECORD);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_CS_Display.ToString(), cMT_OPT_DEVICE_COMMON_DISPLAY);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AdministrativeSetting.ToString(), cMT_OPT_DEVICE_ADMIN_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_General.ToString(), cMT_OPT_DEVICE_ADMIN_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_Display.ToString(), cMT_OPT_DEVICE_ADMIN_DISPLAY);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_Security.ToString(), cMT_OPT_DEVICE_ADMIN_SECURITY);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_AuthorList.ToString(), cMT_OPT_DEVICE_ADMIN_AUTHORLIST);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_WorktypeList.ToString(), cMT_OPT_DEVICE_ADMIN_WORKTYPELIST);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_Folder.ToString(), cMT_OPT_DEVICE_ADMIN_FOLDER);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_Dictation.ToString(), cMT_OPT_DEVICE_ADMIN_DICTATION);

                // Button and HandsFree have separate admin topics. Unlike the other admin pages,
                // HandsFree has no DS3400 counterpart in the DS3400 group below.
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_Button.ToString(), cMT_OPT_DEVICE_ADMIN_BUTTON);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_HandsFree.ToString(), cMT_OPT_DEVICE_ADMIN_HANDSFREE);    // '07.07.23

                // Both the PCLink heading and its button-function page open the same PC link
                // topic, 210390.
                hashID.Add(DeviceSettingUC.SubCategoryType5000.PCLink.ToString(), cMT_OPT_DEVICE_PCLINK_BUTTONFUNC);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.PC_ButtonFunction.ToString(), cMT_OPT_DEVICE_PCLINK_BUTTONFUNC);
                
                // DS3400
                hashID.Add(DeviceSettingUC.SubCategoryType5000.StandAloneDS3400.ToString(), cMT_OPT_DEVICE_COMMON_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_CommonSettingDS3400.ToString(), cMT_OPT_DEVICE_COMMON_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_CS_GeneralDS3400.ToString(), cMT_OPT_DEVICE_COMMON_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_CS_RecordingDS3400.ToString(), cMT_OPT_DEVICE_COMMON_RECORD);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_CS_DisplayDS3400.ToString(), cMT_OPT_DEVICE_COMMON_DISPLAY);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AdministrativeSettingDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_GeneralDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_GENERAL);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_DisplayDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_DISPLAY);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_SecurityDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_SECURITY);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_AuthorListDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_AUTHORLIST);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_WorktypeListDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_WORKTYPELIST);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_FolderDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_FOLDER);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_DictationDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_DICTATION);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.SA_AS_ButtonDS3400.ToString(), cMT_OPT_DEVICE_ADMIN_BUTTON);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.PCLinkDS3400.ToString(), cMT_OPT_DEVICE_PCLINK_BUTTONFUNC);
                hashID.Add(DeviceSettingUC.SubCategoryType5000.PC_ButtonFunctionDS3400.ToString(), cMT_OPT_DEVICE_PCLINK_BUTTONFUNC);
                
                // DS2400
                hashID.Add(DeviceSettingUC.SubCategoryType2400.Basic_CommonSettingDS2400.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2400.BasicDS2400.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2400.CS_DisplayDS2400.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2400.CS_GeneralDS2400.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2400.CS_RecordingDS2400.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2400.PC_ButtonFunctionDS2400.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2400.PCLinkDS2400.ToString(), cMT_OPT_DEVICE);

                // DS2800
                hashID.Add(DeviceSettingUC.SubCategoryType2800.Basic_CommonSettingDS2800.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2800.BasicDS2800.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2800.CS_DisplayDS2800.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2800.CS_GeneralDS2800.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2800.CS_RecordingDS2800.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2800.PC_ButtonFunctionDS2800.ToString(), cMT_OPT_DEVICE);
                hashID.Add(DeviceSettingUC.SubCategoryType2800.PCLinkDS2800.ToString(), cMT_OPT_DEVICE);

                // The Hashtable indexer returns null for a missing key but throws
                // ArgumentNullException for a null key. A null subcategory in this category
                // is therefore checked before the lookup and treated as unmapped.
                if (strSelectedSub != null && hashID[strSelectedSub] != null)
                {
                    // Add stored each value as a boxed int, so the cast unboxes it back to int for
                    // ShowHelpTopicId.
                    ShowHelpTopicId((int)hashID[strSelectedSub]);
                    return;
                }
                // Reached when the subcategory is null or has no entry in the table. Unlike the
                // other categories, Device then shows no help and does not fall back to a general
                // topic.
                return;
            }

            //// Update Tool
            if (strSelectedCtg == OptionBaseForm.CategoryType.Update.ToString())
            {
                // The Update category has one topic and ignores strSelectedSub.
                ShowHelpTopicId(OptionDialogHelp.cMT_OPT_UPDATE);
                return;
            }

            // Reached only when strSelectedCtg matched none of the category names, null included.
            // The general window topic, 201010, opens.
            ShowHelpTopicId(cIDH_MT_USERNAMAGE_WINDOW);

        }
    }
}
