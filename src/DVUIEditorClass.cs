/*
 * A PropertyGrid editor that gives nine named properties a modal "..." button but only opens a
 * dialog for "Password". For that property it reads the encryption setting from the edited
 * instance and shows a password dialog seeded with the current value and the API object taken from
 * the instance. If the user confirms a different password, the new value is written to the
 * instance, to the grid's selected object through reflection, and to the owning user control.
 * Other properties get their value back unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;

namespace OptionDialog
{
    /// <summary>
    /// UITypeEditor派生クラス。Specialのための特別編集Dialogを起動。
    /// </summary>
    class DVUIEditorClass : UITypeEditor
    {
        /// <summary>
        /// 編集インターフェイスのスタイルを返す
        /// </summary>
        /// <param name="context">プロパティの情報</param>
        /// <returns>システムが割り当てる編集インターフェイスのスタイル</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // With a null context the base style is returned, which for UITypeEditor is None, so
            // no button appears.
            if (context != null)
            {
                // プロパティがModalDialogで処理するかどうかを判定
                switch (context.PropertyDescriptor.Name)
                {
                    case "Password":
                    case "SupportDocumentType":
                    case "FormatConversion":
                    case "AutoSendViaEmail":
                    case "AutoSendViaEmailAlt":
                    case "AutoSendViaFTP":
                    case "AutoSendViaFTPAlt":
                    case "Cleaning":
                    case "Purge":
                        // Modal makes the grid show the "..." button that leads into EditValue.
                        return System.Drawing.Design.UITypeEditorEditStyle.Modal;
                    default:
                        break;
                }
            }
            return base.GetEditStyle(context);
        }

        /// <summary>
        /// PropertyGridに表示される値を編集するために使用するビジュアルインターフェイスを返す
        /// </summary>
        /// <param name="context">プロパティの情報</param>
        /// <param name="provider">プロパティの表示に使用する値を格納するサービスプロバイダ</param>
        /// <param name="value">編集する値</param>
        /// <returns>プロパティの表示に使用する値</returns>
        /// <seealso cref="UITypeEditor"/>
        public override object EditValue(
            ITypeDescriptorContext context   // プロパティの情報
            , IServiceProvider provider      // プロパティの表示に使用する値を格納しているサービスプロバイダ
            , object value                   // 編集する値 
            )
        {
            FdrPrpBaseClass paraParent;
            GlossaryLibrary.api velvodorApi = null;
            // If the instance is not an FdrPrpBaseClass, velvodorApi stays null and the dialog
            // receives null.
            if (context.Instance is FdrPrpBaseClass)
            {
                paraParent = (FdrPrpBaseClass)context.Instance;
                velvodorApi = paraParent.VelvodorDataKeepDl;
            }

            // Password変更有：DialogBoxが起動されて編集された場合
            // データ保管フォルダアクセスパスワードProperty
            switch (context.PropertyDescriptor.Name)
            {
                case "Password":
                    // 暗号化ありの場合はfalseを渡す
                    bool noEncryption = true;
                    // The Password case expects context.Instance to be a DVFolderDataClass; the
                    // direct cast throws for any other type.
                    if (((DVFolderDataClass)context.Instance).Encryption == YesNoType.Yes)
                    {
                        noEncryption = false;
                    }
                    FdrEncryptionPasswordDialogForm obj = new FdrEncryptionPasswordDialogForm(noEncryption);
                    obj.SelectedCategory = OptionBaseForm.CategoryType.Device.ToString();
                    obj.SelectedSubCategory = DeviceSettingUC.SubCategoryType5000.SA_AS_Folder.ToString();
                    obj.Password = Convert.ToString(value);
                    obj.VelvodorKeepDataDl = velvodorApi;
                    obj.SetControls();
                    if (obj.ShowDialog() == DialogResult.OK)
                    {
                        // The comparison is case-sensitive, so "abc" to "ABC" counts as a change,
                        // while an identical password leaves everything untouched even after OK.
                        if (string.Compare(Convert.ToString(value), obj.Password, false) != 0)
                        {
                            // parameter changed
                            value = obj.Password;
                            // update property
                            DVFolderDataClass temp = (DVFolderDataClass)context.Instance;
                            temp.Password = obj.Password;
                            // update property grid
                            PropertyInfo information = context.GetType().GetProperty("OwnerGrid");
                            // OwnerGrid is read by reflection from the grid's context object
                            // (Mono's context has none: UIEditorClass.GetOwnerGrid).
                            PropertyGrid grid = UIEditorClass.GetOwnerGrid(information, context);
                            object parent = grid.SelectedObject;
                            // The password is also set by name on the grid's selected object,
                            // which need not be the same object as context.Instance.
                            PropertyInfo prp = parent.GetType().GetProperty("Password");
                            prp.SetValue(parent, temp.Password, null);

                            // The grid's grandparent control is cast to DVFolderSDetailUC so it
                            // can apply the new password.
                            DVFolderSDetailUC parent2 = (DVFolderSDetailUC)grid.Parent.Parent;
                            parent2.ApplySetForPassword();
                        }
                    }
                    // The dialog is disposed after both OK and Cancel.
                    obj.Dispose();
                    
                    break;
                default:
                    break;
            }

            // The grid stores whatever is returned, so a cancelled dialog or any other property
            // keeps its original value.
            return value;
        }
    }
}
