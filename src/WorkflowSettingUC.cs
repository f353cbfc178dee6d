using System;

namespace OptionDialog
{
    /// <summary>
    /// The Workflow category page: Routing shows the routing page, Notification opens the
    /// notification dialog.
    /// </summary>
    public class WorkflowSettingUC : SettingUC
    {
        public enum SubCategoryType
        {
            General, Download, Import, Routing, AuthorRule, Author, Worktype, DirectRecording, VoiceRecognition, Receive, AutoCollection, Notification
        }
    }
}
