using System.Collections;

namespace OptionDialog
{
 public class FDSettingDetailUC : SettingDetailUC {
  public enum FolderDesignProperty { NonActive, Active }
  public Hashtable PropertyHash {get;set;}
  public GlossaryLibrary.api OlyKeepDataFd {get;set;}
  public GlossaryLibrary.api objOlyKeepDatadl {get;set;}
  public bool ReturnVisible {set{}}
  public FolderDesignProperty PropertyActive {get;set;}
  public event CheckEventHandler CheckApply;
  public event SimpleEventHandler OptionEdited, BackupChangedToEnable, CleaningOptionChanged, ReturnBtnClicked, BackupOptionChanged, OutBoxOptionChanged, DownloadTrayOptionChanged, ChangeDownloadTratPath, PropertyChangeDrawIcon;
  public event SetBoolEventHandler FolderEnabledChanged;
  public event SetStringEventHandler FolderNameChanged, ChildPropertyChanged, CheckEmailFTP;
  public event SetObjectByStringKeyEventHandler ParentPropertyChanged, PathOptionChanged;
  public event GetStringByNumberKeyEventHandler DocumentTrayOptionChanged;
  public event CheckFolderAttrPath FolderAttrSetProperty;
  public void SetEachProfileSettings(){}
  public void ChangeFolder(uint t){}
  public void ChangeFolderEnabled(uint t, bool b){}
  public void RefreshPropertyGrid(){}
  public uint GetFolderType(string path){return 0;}
  public string GetFolderIDtoPATH(uint t){return null;}
  public void OnDownloadTray(){}
  public void OnOutBox(){}
  public void OnDocumentTray(uint t){}
  public void TargetApply(){}
  internal void ChangeCleanOption(FdrPrpSubCleaningClass c){}
  public void PasswordChanged(string k, object v){}
 }
}
