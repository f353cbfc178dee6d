using System;
using GlossaryLibrary;

namespace OptionDialog
{
    /// <summary>
    /// The Device category page: one node per recorder of the options file, children for its
    /// pages.
    /// </summary>
    public class DeviceSettingUC : SettingUC
    {
        public enum SubCategoryType4000
        {
            Basic, Menu, MN_General, MN_Recording, MN_Display, Template, TL_JobData,
            BasicDS3300, MenuDS3300, MN_GeneralDS3300, MN_RecordingDS3300, MN_DisplayDS3300, TemplateDS3300, TL_JobDataDS3300
        }

        public enum SubCategoryType27
        {
            PD_CustomizeRS27, PD_CustomizeRS28
        }

        public enum SubCategoryType5000
        {
            StandAlone, SA_CommonSetting, SA_CS_General, SA_CS_Recording, SA_CS_Display,
            SA_AdministrativeSetting, SA_AS_General, SA_AS_Display, SA_AS_Security, SA_AS_AuthorList, SA_AS_WorktypeList,
            SA_AS_Folder, SA_AS_Dictation, SA_AS_Button, SA_AS_HandsFree, PCLink, PC_ButtonFunction,
            StandAloneDS3400, SA_CommonSettingDS3400, SA_CS_GeneralDS3400, SA_CS_RecordingDS3400, SA_CS_DisplayDS3400,
            SA_AdministrativeSettingDS3400, SA_AS_GeneralDS3400, SA_AS_DisplayDS3400, SA_AS_SecurityDS3400, SA_AS_AuthorListDS3400,
            SA_AS_WorktypeListDS3400, SA_AS_FolderDS3400, SA_AS_DictationDS3400, SA_AS_ButtonDS3400, PCLinkDS3400, PC_ButtonFunctionDS3400
        }

        public enum SubCategoryType2400
        {
            BasicDS2400, Basic_CommonSettingDS2400, CS_GeneralDS2400, CS_RecordingDS2400, CS_DisplayDS2400, PCLinkDS2400, PC_ButtonFunctionDS2400
        }

        public enum SubCategoryType2800
        {
            BasicDS2800, Basic_CommonSettingDS2800, CS_GeneralDS2800, CS_RecordingDS2800, CS_DisplayDS2800, PCLinkDS2800, PC_ButtonFunctionDS2800
        }

        /// <summary>
        /// The device glossary, read by the device property converters.
        /// </summary>
        public static api VelvodorDataDv = null;
    }
}
