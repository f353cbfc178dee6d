/*
 * Decides how a folder-design PropertyGrid lets each row be edited, runs the matching settings
 * dialog, and draws a lock icon on locked rows. GetEditStyle combines three checks to choose
 * between a modal button and no button: a GroupReadOnlyAttribute on the property,
 * CheckFolderAccess, and LockFixed flags that the GetXxxLockCondition helpers read from
 * context.Instance. EditValue switches on the property name. It fills a dialog from the current
 * value and, on OK, either edits the sub-object in place through reflection or returns a new
 * sub-object. GetPaintValueSupported asks GetLockValue for the selected object's per-row Locked
 * flag, and PaintValue draws the icon. Every grid lookup goes through GetOwnerGrid, and the code
 * walks the grid's Parent chain to reach the hosting controls.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using OptionManagement;
using OptionXML;

namespace OptionDialog
{
	/// <summary>
	/// Holds no fields, so every decision is made again from the context on each call. EditValue
	/// and PaintValue cast the grid's parents to fixed control types: Parent.Parent must be an
	/// FDSettingDetailUC and Parent.Parent.Parent.Parent must be a FolderDesignSettingUC. Hosting
	/// the grid in a different control layout makes those casts throw. Editing and painting use two
	/// different flags: GetEditStyle reads LockFixed, while GetPaintValueSupported reads Locked.
	/// </summary>
	internal class UIEditorClass : UITypeEditor
	{
		#region 選択元外観
		/// <summary>
		/// Only a document tray carries a fixed-lock flag for SupportDocumentType. Every other
		/// type, and a null instance, gives No, because `is` is false for null.
		/// </summary>
		private YesNoType GetSuppportDocLockCondition(object objClass)
		{
			if (objClass is FdrPrpDocumentTrayClass)
			{
				FdrPrpDocumentTrayClass objSpec = (FdrPrpDocumentTrayClass)objClass;
				return objSpec.SupportDocumentType.LockFixed;
			}
			else if (objClass is FdrPrpSubDocTypeLockClass)
			{
				// A sub doc-type instance counts as not fixed here. GetEditStyle later reads that
				// sub-object's own LockFixed in its SupportDocumentType case, so the real decision
				// for that row is made there.
				return YesNoType.No;
			}
			return YesNoType.No;
		}
		/// <summary>
		/// Seven folder kinds carry a FormatConversion sub-object, three Dm ones and four Tm ones.
		/// Any other instance type falls through to No, which GetEditStyle treats as editable.
		/// </summary>
		private YesNoType GetFormatConvLockCondition(object objClass)
		{
			if (objClass is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass objSpec = (FdrPrpDmFolderAtoGClass)objClass;
				return objSpec.FormatConversion.LockFixed;
			}
			else if (objClass is FdrPrpTmFolderAtoGClass)
			{
				FdrPrpTmFolderAtoGClass objSpec = (FdrPrpTmFolderAtoGClass)objClass;
				return objSpec.FormatConversion.LockFixed;
			}
			else if (objClass is FdrPrpDmDownloadTrayClass)
			{
				FdrPrpDmDownloadTrayClass objSpec = (FdrPrpDmDownloadTrayClass)objClass;
				return objSpec.FormatConversion.LockFixed;
			}
			else if (objClass is FdrPrpTmDownloadTrayClass)
			{
				FdrPrpTmDownloadTrayClass objSpec = (FdrPrpTmDownloadTrayClass)objClass;
				return objSpec.FormatConversion.LockFixed;
			}
			else if (objClass is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass objSpec = (FdrPrpDmCustomFolderClass)objClass;
				return objSpec.FormatConversion.LockFixed;
			}
			else if (objClass is FdrPrpTmCustomFolderClass)
			{
				FdrPrpTmCustomFolderClass objSpec = (FdrPrpTmCustomFolderClass)objClass;
				return objSpec.FormatConversion.LockFixed;
			}
			else if (objClass is FdrPrpTmInboxClass)
			{
				FdrPrpTmInboxClass objSpec = (FdrPrpTmInboxClass)objClass;
				return objSpec.FormatConversion.LockFixed;
			}
			return YesNoType.No;
		}
		/// <summary>
		/// Only the three Dm kinds are checked. A Tm folder or any other instance gives No, so
		/// GetEditStyle shows the modal button for it whenever CheckFolderAccess passed.
		/// </summary>
		private YesNoType GetEmailLockCondition(object objClass)
		{
			if (objClass is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass objSpec = (FdrPrpDmFolderAtoGClass)objClass;
				return objSpec.AutoSendViaEmail.LockFixed;
			}
			else if (objClass is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass objSpec = (FdrPrpDmCustomFolderClass)objClass;
				return objSpec.AutoSendViaEmail.LockFixed;
			}
			else if (objClass is FdrPrpDmDownloadTrayClass)
			{
				FdrPrpDmDownloadTrayClass objSpec = (FdrPrpDmDownloadTrayClass)objClass;
				return objSpec.AutoSendViaEmail.LockFixed;
			}
			return YesNoType.No;
		}
		/// <summary>
		/// Same three Dm kinds as GetEmailLockCondition, but this reads the alternate destination's
		/// LockFixed. That lets the primary and alternate rows be fixed independently.
		/// </summary>
		private YesNoType GetAlternateEmailLockCondition(object objClass)
		{
			if (objClass is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass objSpec = (FdrPrpDmFolderAtoGClass)objClass;
				return objSpec.AutoSendViaEmailAlt.LockFixed;
			}
			else if (objClass is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass objSpec = (FdrPrpDmCustomFolderClass)objClass;
				return objSpec.AutoSendViaEmailAlt.LockFixed;
			}
			else if (objClass is FdrPrpDmDownloadTrayClass)
			{
				FdrPrpDmDownloadTrayClass objSpec = (FdrPrpDmDownloadTrayClass)objClass;
				return objSpec.AutoSendViaEmailAlt.LockFixed;
			}
			return YesNoType.No;
		}
		/// <summary>
		/// FTP counterpart of GetEmailLockCondition: Dm AtoG, Dm custom and Dm download tray each
		/// expose their own AutoSendViaFTP.LockFixed, and anything else gives No.
		/// </summary>
		private YesNoType GetFtpLockCondition(object objClass)
		{
			if (objClass is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass objSpec = (FdrPrpDmFolderAtoGClass)objClass;
				return objSpec.AutoSendViaFTP.LockFixed;
			}
			else if (objClass is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass objSpec = (FdrPrpDmCustomFolderClass)objClass;
				return objSpec.AutoSendViaFTP.LockFixed;
			}
			else if (objClass is FdrPrpDmDownloadTrayClass)
			{
				FdrPrpDmDownloadTrayClass objSpec = (FdrPrpDmDownloadTrayClass)objClass;
				return objSpec.AutoSendViaFTP.LockFixed;
			}
			return YesNoType.No;
		}
		/// <summary>
		/// Alternate FTP destination, checked over the same three Dm kinds. Keep this list in step
		/// with the FTP and email helpers when a new Dm folder kind gains auto-send.
		/// </summary>
		private YesNoType GetAlternateFtpLockCondition(object objClass)
		{
			if (objClass is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass objSpec = (FdrPrpDmFolderAtoGClass)objClass;
				return objSpec.AutoSendViaFTPAlt.LockFixed;
			}
			else if (objClass is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass objSpec = (FdrPrpDmCustomFolderClass)objClass;
				return objSpec.AutoSendViaFTPAlt.LockFixed;
			}
			else if (objClass is FdrPrpDmDownloadTrayClass)
			{
				FdrPrpDmDownloadTrayClass objSpec = (FdrPrpDmDownloadTrayClass)objClass;
				return objSpec.AutoSendViaFTPAlt.LockFixed;
			}
			return YesNoType.No;
		}
		/// <summary>
		/// Adds finished folders to the three Dm kinds, because FdrPrpFinishedClass also carries a
		/// Cleaning sub-object.
		/// </summary>
		private YesNoType GetCleaningLockCondition(object objClass)
		{
			if (objClass is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass objSpec = (FdrPrpDmFolderAtoGClass)objClass;
				return objSpec.Cleaning.LockFixed;
			}
			else if (objClass is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass objSpec = (FdrPrpDmCustomFolderClass)objClass;
				return objSpec.Cleaning.LockFixed;
			}
			else if (objClass is FdrPrpDmDownloadTrayClass)
			{
				FdrPrpDmDownloadTrayClass objSpec = (FdrPrpDmDownloadTrayClass)objClass;
				return objSpec.Cleaning.LockFixed;
			}
			else if (objClass is FdrPrpFinishedClass)
			{
				FdrPrpFinishedClass objSpec = (FdrPrpFinishedClass)objClass;
				return objSpec.Cleaning.LockFixed;
			}
			return YesNoType.No;
		}
		/// <summary>
		/// Only backup folders carry Purge, so every other instance type is treated as not fixed.
		/// </summary>
		private YesNoType GetPurgeLockCondition(object objClass)
		{
			if (objClass is FdrPrpBackupClass)
			{
				FdrPrpBackupClass objSpec = (FdrPrpBackupClass)objClass;
				return objSpec.Purge.LockFixed;
			}
			return YesNoType.No;

		}
		/// <summary>
		/// Routes a grid row name to the helper that knows which folder types carry that setting.
		/// "CleaningTarget" and "PurgeTarget" share the helpers of their parent settings. Any other
		/// name gives No. For example, name "AutoSendViaFTPAlt" with an FdrPrpDmCustomFolderClass
		/// instance returns that folder's AutoSendViaFTPAlt.LockFixed, while the same name with a
		/// Tm folder returns No.
		/// </summary>
		private YesNoType GetLockCondition(string strName, object objClass)
		{
			switch (strName)
			{
				case "SupportDocumentType":
					return GetSuppportDocLockCondition(objClass);
				case "FormatConversion":
					return GetFormatConvLockCondition(objClass);
				case "AutoSendViaEmail":
					return GetEmailLockCondition(objClass);
				case "AutoSendViaEmailAlt":
					return GetAlternateEmailLockCondition(objClass);
				case "AutoSendViaFTP":
					return GetFtpLockCondition(objClass);
				case "AutoSendViaFTPAlt":
					return GetAlternateFtpLockCondition(objClass);
				case "Cleaning":
				case "CleaningTarget":
					return GetCleaningLockCondition(objClass);
				case "Purge":
				case "PurgeTarget":
					return GetPurgeLockCondition(objClass);
				default:
					return YesNoType.No;
			}
		}
		#endregion
		/// <summary>
		/// The order of the checks decides the result. A GroupReadOnlyAttribute wins over
		/// everything. Next, a null context or a failed CheckFolderAccess falls to the base style,
		/// which for UITypeEditor is None. After that come per-component special cases, the Target
		/// rows and the name switch. Names that no case handles also end at the base style, so this
		/// editor shows a button only for the names listed below.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null)
			{
				// Assumes a non-null PropertyDescriptor whenever a context is given. One matching
				// attribute is enough to hide the button, whatever the lock and access state.
				AttributeCollection acAttributes = context.PropertyDescriptor.Attributes;
				foreach (Attribute attribute in acAttributes)
				{
					if ((attribute is GroupReadOnlyAttribute))
						return UITypeEditorEditStyle.None;
				}
			}

			// CheckFolderAccess inspects context.Instance, which on a nested row is the sub-object
			// rather than the folder. In that case none of its folder branches match, so it
			// returns true unless the sub-object implements IFdrPrpGroupApplyMembers with Permit.
			if ((context != null) && CheckFolderAccess(context))
			{
				#region 前処理
				// Must stay before the next check. The next check also matches
				// FdrPrpTmInboxSubClass and would send this Password row to the base style with no
				// button. This row always gets Modal, whatever its lock state.
				if ((context.PropertyDescriptor.ComponentType.Name == "FdrPrpTmInboxSubClass") && (context.PropertyDescriptor.Name == "Password"))
					return UITypeEditorEditStyle.Modal;
				// Sub folders get no button from this editor for any other row. Their edit style
				// is left to the base implementation.
				if ((context.PropertyDescriptor.ComponentType.Name == "FdrPrpDmCustomSubFolderClass") || (context.PropertyDescriptor.ComponentType.Name == "FdrPrpTmCustomSubFolderClass") || (context.PropertyDescriptor.ComponentType.Name == "FdrPrpTmInboxSubClass"))
					return base.GetEditStyle(context);

				// Computed once from the row name and instance. Only the AutoSend,
				// FormatConversion, Cleaning and Purge cases of the switch below use it.
				YesNoType yesNo = GetLockCondition(context.PropertyDescriptor.Name, context.Instance);
				// On a Target row the instance is the Cleaning or Purge sub-object itself, so that
				// object's own LockFixed decides. A Target row of any other component type finds
				// no Target case in the switch and ends at the base style.
				if (context.PropertyDescriptor.Name == "Target")
				{
					if (context.PropertyDescriptor.ComponentType.Name == "FdrPrpSubCleaningClass")
					{
						FdrPrpSubCleaningClass objValue = (FdrPrpSubCleaningClass)context.Instance;
						// Cleaning targets also need FolderAccess on the sub-object. Purge targets
						// below check only LockFixed.
						if ((objValue.LockFixed == YesNoType.No) && (objValue.FolderAccess))
							return UITypeEditorEditStyle.Modal;
						else
							return UITypeEditorEditStyle.None;
					}
					else if (context.PropertyDescriptor.ComponentType.Name == "FdrPrpSubDmPurgeClass")
					{
						FdrPrpSubDmPurgeClass objValue = (FdrPrpSubDmPurgeClass)context.Instance;
						if (objValue.LockFixed == YesNoType.No)
							return UITypeEditorEditStyle.Modal;
						else
							return UITypeEditorEditStyle.None;
					}
				}
				#endregion

				#region パスワード
				// The Password and SupportDocumentType cases give a button only on the nested
				// sub-object row, where the instance is the lock class. The same names on the
				// folder's top-level row return None, so those values are edited through their
				// expanded sub-row.
				switch (context.PropertyDescriptor.Name)
				{
					case "Password":
						if (context.PropertyDescriptor.ComponentType.Name == "FdrPrpSubPasswordLockClass")
						{
							FdrPrpSubPasswordLockClass objValue = (FdrPrpSubPasswordLockClass)context.Instance;
							if ((objValue.LockFixed == YesNoType.No) && (objValue.FolderAccess))
								return UITypeEditorEditStyle.Modal;
							else
								return UITypeEditorEditStyle.None;
						}
						return UITypeEditorEditStyle.None;
					case "SupportDocumentType":
						if (context.PropertyDescriptor.ComponentType.Name == "FdrPrpSubDocTypeLockClass")
						{
							FdrPrpSubDocTypeLockClass objValue = (FdrPrpSubDocTypeLockClass)context.Instance;
							if (objValue.LockFixed == YesNoType.No)
								return UITypeEditorEditStyle.Modal;
							else
								return UITypeEditorEditStyle.None;
						}
						return UITypeEditorEditStyle.None;
					case "AutoSendViaEmail":
					case "AutoSendViaEmailAlt":
					case "AutoSendViaFTP":
					case "AutoSendViaFTPAlt":
						// yesNo is the LockFixed from GetLockCondition. No means not fixed, so the
						// button appears.
						if (yesNo == YesNoType.No)
							return UITypeEditorEditStyle.Modal;
						else
							return UITypeEditorEditStyle.None; ; ;
					case "FormatConversion":
					case "Cleaning":
					case "Purge":
						// Same rule as the AutoSend rows. A folder type with no such setting gets
						// No from its helper, and therefore Modal.
						if (yesNo == YesNoType.No)
							return UITypeEditorEditStyle.Modal;
						else
							return UITypeEditorEditStyle.None;
				}
				#endregion
			}
			// Reached when the context is null, when CheckFolderAccess fails, or when the row name
			// has no case above.
			return base.GetEditStyle(context);
		}
		/// <summary>
		/// Every branch repeats one pattern. It builds the dialog, sets its category, subcategory
		/// and inputs, calls SetControls and ShowDialog, copies results back only on OK, and
		/// disposes the dialog. The returned value becomes the property's new value in the grid.
		/// Cancel, or a row name with no case, returns the incoming value unchanged.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Stays empty when no folder type below matches, and the dialogs then receive an empty
			// folder name.
			string strFolderName = "";
			ArrayList arrList;
			// Set only when the instance derives from FdrPrpBaseClass. Otherwise both shared
			// objects stay null and are handed to the dialogs as null.
			GlossaryLibrary.api objVelvodorDataKeep = null;
			CacheOptionManager objCacheOptionManager = null;
			if (context.Instance is FdrPrpBaseClass)
			{
				FdrPrpBaseClass objSpec = (FdrPrpBaseClass)context.Instance;
				objVelvodorDataKeep = objSpec.VelvodorDataKeepDl;
				objCacheOptionManager = objSpec.CacheOptionManager;
			}

			// The owning PropertyGrid is only reachable through the context's runtime type
			// (GetOwnerGrid).
			PropertyInfo pInfo = context.GetType().GetProperty("OwnerGrid");
			// SelectedObject is the folder the grid displays. On a nested row it differs from
			// context.Instance, which is then the sub-object being edited.
			PropertyGrid objPropertyGrid = GetOwnerGrid(pInfo, context);
			object objSelect = objPropertyGrid.SelectedObject;

			#region フォルダ設計：期間設定
			// Target rows are edited in place and return early, so they never reach the name
			// switch below. The folder name shown in the dialog comes from the selected folder's
			// type and, where several folders share a type, its uiType.
			if (context.PropertyDescriptor.Name == "Target")
			{
				if (objSelect is FdrPrpDmDownloadTrayClass)
				{
					FdrPrpDmDownloadTrayClass objSpec = (FdrPrpDmDownloadTrayClass)objSelect;
					strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmDownload);
				}
				else if (objSelect is FdrPrpFinishedClass)
				{
					FdrPrpFinishedClass objSpec = (FdrPrpFinishedClass)objSelect;
					// Any finished-folder uiType other than the Dm and Tm finished values falls to
					// the submitted-folder name.
					if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmFinishedObject)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmFinished);
					else if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.TmFinishedObject)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderTmFinished);
					else
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderTmSubmitted);
				}
				else if (objSelect is FdrPrpBackupClass)
				{
					FdrPrpBackupClass objSpec = (FdrPrpBackupClass)objSelect;
					// Only the Dm backup uiType is named explicitly. Every other backup uiType
					// gets the Tm backup name.
					if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmBackupObject)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmBackup);
					else
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderTmBackup);
				}
				else if (objSelect is FdrPrpDmCustomFolderClass)
				{
					FdrPrpDmCustomFolderClass objSpec = (FdrPrpDmCustomFolderClass)objSelect;
					strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmCustom);
				}
				else if (objSelect is FdrPrpDmFolderAtoGClass)
				{
					FdrPrpDmFolderAtoGClass objSpec = (FdrPrpDmFolderAtoGClass)objSelect;
					// Maps the seven personal folder uiTypes one to one onto the names for folders
					// A to G. A uiType outside these seven leaves strFolderName empty.
					if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmPersonalIndividualTypingObject)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmA);
					else if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmPersonalMultiTypingObject)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmB);
					else if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmPersonalPCSendObject)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmC);
					else if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmPersonalPremierIIIPVObject)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmD);
					else if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmPersonalFolder0Object)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmE);
					else if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmPersonalFolder1Object)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmF);
					else if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmPersonalFolder2Object)
						strFolderName = objVelvodorDataKeep.GetDataString((int)DefineFdrPrpOthers.StrCodes.strFolderDmG);
				}

				// Created before the type test, so an instance that is neither sub class gets a
				// dialog that is never shown, only disposed.
				FdrTargetSettingDialogForm objForm = new FdrTargetSettingDialogForm();
				objForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
				objForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();

				// The instance is edited in place and value, the same reference, is returned.
				// Enabled is shown in the dialog but not copied back, so only Period and Unit can
				// change here.
				if (context.Instance is FdrPrpSubCleaningClass)
				{
					FdrPrpSubCleaningClass objValue = (FdrPrpSubCleaningClass)context.Instance;
					objForm.VelvodorKeepDataDl = objVelvodorDataKeep;
					objForm.EnableCleaning = FDComClass.YesNoToBool(objValue.Enabled);
					objForm.FolderName = strFolderName;
					objForm.Period = objValue.Period;
					// ConvUnit converts both ways. The stored unit goes to a FolderPeriodUnit for
					// the dialog, and the dialog's enum returns through its uint value to the
					// stored form.
					objForm.Unit = (FolderPeriodUnit)FDComClass.ConvUnit(objValue.Unit);
					objForm.SetControls();
					if (objForm.ShowDialog() == DialogResult.OK)
					{
						objValue.Period = objForm.Period;
						objValue.Unit = FDComClass.ConvUnit(Convert.ToUInt32(objForm.Unit));
						// After writing Period and Unit, the detail control is told to apply the
						// target. Only the cleaning branch also passes the edited object to
						// ChangeCleanOption.
						FDSettingDetailUC objSettingDetailUC = (FDSettingDetailUC)objPropertyGrid.Parent.Parent;
						objSettingDetailUC.TargetApply();
						objSettingDetailUC.ChangeCleanOption(objValue);
					}
				}
				else if (context.Instance is FdrPrpSubDmPurgeClass)
				{
					FdrPrpSubDmPurgeClass objValue = (FdrPrpSubDmPurgeClass)context.Instance;
					objForm.VelvodorKeepDataDl = objVelvodorDataKeep;
					objForm.EnableCleaning = FDComClass.YesNoToBool(objValue.Enabled);
					objForm.FolderName = strFolderName;
					objForm.Period = objValue.Period;
					objForm.Unit = (FolderPeriodUnit)FDComClass.ConvUnit(objValue.Unit);
					objForm.SetControls();
					if (objForm.ShowDialog() == DialogResult.OK)
					{
						objValue.Period = objForm.Period;
						objValue.Unit = FDComClass.ConvUnit(Convert.ToUInt32(objForm.Unit));
						FDSettingDetailUC objSettingDetailUC = (FDSettingDetailUC)objPropertyGrid.Parent.Parent;
						// The purge branch applies the target without calling ChangeCleanOption.
						objSettingDetailUC.TargetApply();
					}
				}
				objForm.Dispose();
				return value;
			}
            #endregion

            // Each case leaves with break and reaches the shared return at the end. A name without
            // a case returns the value untouched.
            switch (context.PropertyDescriptor.Name)
			{
                #region プロジェクトのパスワードの設定
                // The top branch handles a TM outbox and splits on whether its encryption is
                // enabled; the dialog's constructor argument differs between the two paths. Every
                // other selected object takes the parameterless dialog further down.
                case "Password":
					pInfo = context.GetType().GetProperty("OwnerGrid");
					objPropertyGrid = GetOwnerGrid(pInfo, context);
					objSelect = objPropertyGrid.SelectedObject;
					bool dictationEncryptionEnable = false;
					if (objSelect is FdrPrpTMOutboxClass)
					{
						if (((FdrPrpTMOutboxClass)objSelect).Encryption.Enabled == YesNoType.Yes)
						{
							dictationEncryptionEnable = true;
							FdrEncryptionPasswordDialogForm objForm = new FdrEncryptionPasswordDialogForm(false);
							objForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
							objForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
							objForm.Password = Convert.ToString(value);
							objForm.VelvodorKeepDataDl = objVelvodorDataKeep;
							objForm.SetControls();
							// On OK the text goes into the instance's password object. That object
							// is then assigned back to the selected folder's Password property
							// through reflection, so the folder's setter runs rather than only the
							// nested field changing. PasswordChanged receives the row name and the
							// new text.
							if (objForm.ShowDialog() == DialogResult.OK)
							{
								value = objForm.Password;
								FdrPrpSubPasswordLockClass objSpec = (FdrPrpSubPasswordLockClass)context.Instance;
								objSpec.Password = objForm.Password;
								pInfo = context.GetType().GetProperty("OwnerGrid");
								objPropertyGrid = GetOwnerGrid(pInfo, context);
								objSelect = objPropertyGrid.SelectedObject;
								PropertyInfo pInfo1 = objSelect.GetType().GetProperty("Password");
								pInfo1.SetValue(objSelect, objSpec, null);

								FDSettingDetailUC objSettingDetailUC = (FDSettingDetailUC)objPropertyGrid.Parent.Parent;
								objSettingDetailUC.PasswordChanged(context.PropertyDescriptor.Name, value);
							}
							else
							{
								// Cancelling while encryption is on and the outbox still has no
								// password turns encryption off. The Encryption object is written
								// back through its setter, and the detail control is notified as
								// if the password had changed.
								if (dictationEncryptionEnable == true && String.IsNullOrEmpty(((FdrPrpTMOutboxClass)objSelect).Password.Password))
								{
									pInfo = context.GetType().GetProperty("OwnerGrid");
									objPropertyGrid = GetOwnerGrid(pInfo, context);
									objSelect = objPropertyGrid.SelectedObject;
									((FdrPrpTMOutboxClass)objSelect).Encryption.Enabled = YesNoType.No;
									PropertyInfo pInfo1 = objSelect.GetType().GetProperty("Encryption");
									pInfo1.SetValue(objSelect, ((FdrPrpTMOutboxClass)objSelect).Encryption, null);

									FDSettingDetailUC objSettingDetailUC = (FDSettingDetailUC)objPropertyGrid.Parent.Parent;
									objSettingDetailUC.PasswordChanged(context.PropertyDescriptor.Name, value);
								}
							}
							objForm.Dispose();
						}
						else
						{
							// Encryption is off here, so only OK has an effect. Cancel leaves the
							// password and the encryption state as they were.
							FdrEncryptionPasswordDialogForm objForm = new FdrEncryptionPasswordDialogForm(true);
							objForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
							objForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
							objForm.Password = Convert.ToString(value);
							objForm.VelvodorKeepDataDl = objVelvodorDataKeep;
							objForm.SetControls();
							if (objForm.ShowDialog() == DialogResult.OK)
							{
								value = objForm.Password;
								FdrPrpSubPasswordLockClass objSpec = (FdrPrpSubPasswordLockClass)context.Instance;
								objSpec.Password = objForm.Password;
								pInfo = context.GetType().GetProperty("OwnerGrid");
								objPropertyGrid = GetOwnerGrid(pInfo, context);
								objSelect = objPropertyGrid.SelectedObject;
								PropertyInfo pInfo1 = objSelect.GetType().GetProperty("Password");
								pInfo1.SetValue(objSelect, objSpec, null);

								FDSettingDetailUC objSettingDetailUC = (FDSettingDetailUC)objPropertyGrid.Parent.Parent;
								objSettingDetailUC.PasswordChanged(context.PropertyDescriptor.Name, value);
							}
							objForm.Dispose();
						}
					}
					else
					{
						FdrEncryptionPasswordDialogForm objForm = new FdrEncryptionPasswordDialogForm();
						// On the top Password row of a Tm inbox sub folder the instance is the folder
						// and the value its password object; on the sub row they are that object and
						// the text. Both rows keep the object and hand the text on.
						FdrPrpSubPasswordLockClass objSpec = (value is FdrPrpSubPasswordLockClass) ? (FdrPrpSubPasswordLockClass)value : (FdrPrpSubPasswordLockClass)context.Instance;
						objForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
						objForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
						objForm.Password = Convert.ToString(objSpec.Password);
						objForm.VelvodorKeepDataDl = objVelvodorDataKeep;
						objForm.SetControls();
						if (objForm.ShowDialog() == DialogResult.OK)
						{
							// On the sub row the grid receives the new text. On the top row it
							// receives the same object, whose Password has just been changed in
							// place. The detail control is given the text in both cases.
							value = (value is FdrPrpSubPasswordLockClass) ? value : objForm.Password;
							objSpec.Password = objForm.Password;
							pInfo = context.GetType().GetProperty("OwnerGrid");
							objPropertyGrid = GetOwnerGrid(pInfo, context);
							objSelect = objPropertyGrid.SelectedObject;
							PropertyInfo pInfo1 = objSelect.GetType().GetProperty("Password");
							pInfo1.SetValue(objSelect, objSpec, null);

							FDSettingDetailUC objSettingDetailUC = (FDSettingDetailUC)objPropertyGrid.Parent.Parent;
							objSettingDetailUC.PasswordChanged(context.PropertyDescriptor.Name, objForm.Password);
						}
						objForm.Dispose();
					}
					break;
                #endregion
                #region 対象資料タイプの設定
                // The value is a semicolon-joined list. "DOC;TXT" becomes {"DOC","TXT"} for the
                // dialog, and the dialog's array is joined back the same way. A null value leaves
                // the dialog's own initial selection. An empty string becomes one empty entry.
                case "SupportDocumentType":
					SupportDocumentTypeDialogForm objDocTypeForm = new SupportDocumentTypeDialogForm();
					objDocTypeForm.CacheOptMgr = objCacheOptionManager;
					objDocTypeForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
					objDocTypeForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
					objDocTypeForm.VelvodorKeepDataDl = objVelvodorDataKeep;
					objDocTypeForm.SetControls();
					if (value != null)
					{
						string strValue = Convert.ToString(value);
						string[] arrDoc = strValue.Split(new char[] { ';' });
						objDocTypeForm.SupportDocumentType = arrDoc;
					}

					if (objDocTypeForm.ShowDialog() == DialogResult.OK)
					{
						string[] arrDocType = objDocTypeForm.SupportDocumentType;
						StringBuilder sb = new StringBuilder();
						for (int i = 0; i < arrDocType.Length; i++)
						{
							if (i > 0)
								sb.Append(";");
							sb.Append(arrDocType[i]);
						}
						value = sb.ToString();
						// Writes the joined list into the sub-object, then assigns that sub-object
						// to the selected folder through reflection. The detail control's
						// PasswordChanged is then given the row name "SupportDocumentType" and the
						// joined string.
						FdrPrpSubDocTypeLockClass objSpec = (FdrPrpSubDocTypeLockClass)context.Instance;
						objSpec.SupportDocumentType = sb.ToString();
						pInfo = context.GetType().GetProperty("OwnerGrid");
						objPropertyGrid = GetOwnerGrid(pInfo, context);
						objSelect = objPropertyGrid.SelectedObject;
						PropertyInfo pInfo1 = objSelect.GetType().GetProperty("SupportDocumentType");
						pInfo1.SetValue(objSelect, objSpec, null);

						FDSettingDetailUC objSettingDetailUC = (FDSettingDetailUC)objPropertyGrid.Parent.Parent;
						objSettingDetailUC.PasswordChanged(context.PropertyDescriptor.Name, value);
					}
					objDocTypeForm.Dispose();
					break;
                #endregion
                #region 変換元ファイルタイプの設定
                case "FormatConversion":
					ConvertDictationSettingDialogForm objFormatForm = new ConvertDictationSettingDialogForm();
					objFormatForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
					objFormatForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
					// Format and Attribute are two strings on the stored object, but the dialog
					// works with one AudioFormat. ConvAudioFormat merges the pair here and splits
					// it back through out parameters on OK.
					FdrPrpSubFormatConversionClass objFormatValue = (FdrPrpSubFormatConversionClass)value;
					objFormatForm.EnableConvert = FDComClass.YesNoToBool(objFormatValue.Enabled);
					objFormatForm.AFormat = (AudioFormat)FDComClass.ConvAudioFormat(objFormatValue.Format, objFormatValue.Attribute);
					objFormatForm.Delete = FDComClass.YesNoToBool(objFormatValue.OriginalDeletion);
					objFormatForm.VelvodorKeepDataDl = objVelvodorDataKeep;
					objFormatForm.SetControls();
					if (objFormatForm.ShowDialog() == DialogResult.OK)
					{
						// A new object replaces the old one instead of editing it. The shared
						// manager and the Velvodor data object are copied onto it from the
						// editor's locals.
						FdrPrpSubFormatConversionClass objSpec = new FdrPrpSubFormatConversionClass();
						objSpec.Enabled = FDComClass.BoolToYesNo(objFormatForm.EnableConvert);
						string strFormat, strAttribute;
						FDComClass.ConvAudioFormat(Convert.ToUInt32(objFormatForm.AFormat), out strFormat, out strAttribute);
						objSpec.Format = strFormat;
						objSpec.Attribute = strAttribute;
						objSpec.OriginalDeletion = FDComClass.BoolToYesNo(objFormatForm.Delete);
						objSpec.VelvodorKeepDataOpt = objVelvodorDataKeep;
						objSpec.CacheOptionManager = objCacheOptionManager;
						value = objSpec;
					}
					objFormatForm.Dispose();
					break;
                #endregion
                #region 自動配信先E-Mailの設定
                case "AutoSendViaEmail":
                case "AutoSendViaEmailAlt":
					FdrPrpSubDmAutoSubmitEmailClass objEmailValue = (FdrPrpSubDmAutoSubmitEmailClass)value;
					// When ChangeCategory returns true, the edit ends here and the value is
					// returned unchanged without any dialog.
					if (objEmailValue.ChangeCategory() == true)	// E-mailの編集（設定メニューからのカテゴリを含む）
						break;

					IOptionManager objCacheOpts = objEmailValue.CacheOptionManager;
					objCacheOpts.GetCfgMfEmailProfileList(out arrList);
					SelectEmailPropfileDailog objSelectEmailPropfileDailog = new SelectEmailPropfileDailog();
					string strProfile = "";
					// Exactly one email profile is taken without asking. More than one opens a
					// chooser, where Cancel ends the edit. Zero profiles leave strProfile empty
					// and the destination dialog still opens.
					if (arrList.Count == 1)
					{
						OptionManagement.CfgMfEmailProfile objCfgMfEmailProfile = (OptionManagement.CfgMfEmailProfile)arrList[0];
						strProfile = objCfgMfEmailProfile.strProfileName;
					}
					else
					{
						if (arrList.Count > 1)
						{
							objSelectEmailPropfileDailog.VelvodorKeepDataDl = objVelvodorDataKeep;
							objSelectEmailPropfileDailog.arProfileList = arrList;
							objSelectEmailPropfileDailog.strSelectedProfile = objEmailValue.Profile;
							objSelectEmailPropfileDailog.SetControls();
							if (objSelectEmailPropfileDailog.ShowDialog() == DialogResult.Cancel)
								break;
							strProfile = objSelectEmailPropfileDailog.strSelectedProfile;
						}
					}

					SendEmailDestinationsDialogForm objEmailForm = new SendEmailDestinationsDialogForm();
					objEmailForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
					objEmailForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
					objEmailForm.MailPunct = ';';
					objEmailForm.Enable = FDComClass.YesNoToBool(objEmailValue.Enabled);
					objEmailForm.ToData = objEmailValue.TO;
					objEmailForm.CCData = objEmailValue.CC;
					objEmailForm.BCCData = objEmailValue.BCC;
					objEmailForm.Subject = objEmailValue.Subject;
					objEmailForm.Note = objEmailValue.Body;
					objEmailForm.Prompt = FDComClass.YesNoToBool(objEmailValue.Prompt);
					// The address book comes from the cache manager and is split into parallel
					// name and address arrays, where index i of each describes the same entry.
					OptionManagement.CfgMfPopSmtpAddress objAddress;
					objCacheOpts.GetCfgMfPopSmtpAddress(out objAddress);
					ArrayList arAddress = objAddress.arrMailAddress;
					string[] strEmailName = new string[arAddress.Count];
					string[] strEmailAddress = new string[arAddress.Count];
					for (int i = 0; i < arAddress.Count; i++)
					{
						OptionManagement.CfgMfMailAddress objAddr = (OptionManagement.CfgMfMailAddress)arAddress[i];
						strEmailName[i] = objAddr.strName;
						strEmailAddress[i] = objAddr.strAddress;
					}
					objEmailForm.EmailName = strEmailName;
					objEmailForm.EmailAddress = strEmailAddress;
					objEmailForm.VelvodorKeepDataDl = objVelvodorDataKeep;
					objEmailForm.SetControls();
					if (objEmailForm.ShowDialog() == DialogResult.OK)
					{
						FdrPrpSubDmAutoSubmitEmailClass objSpec = new FdrPrpSubDmAutoSubmitEmailClass();
						objSpec.Enabled = FDComClass.BoolToYesNo(objEmailForm.Enable);
						objSpec.TO = objEmailForm.ToData;
						objSpec.CC = objEmailForm.CCData;
						objSpec.BCC = objEmailForm.BCCData;
						objSpec.Subject = objEmailForm.Subject;
						objSpec.Body = objEmailForm.Note;
						objSpec.Prompt = FDComClass.BoolToYesNo(objEmailForm.Prompt);
						objSpec.CacheOptionManager = objEmailValue.CacheOptionManager;
						objSpec.VelvodorDataKeepDl = objEmailValue.VelvodorDataKeepDl;
						objSpec.Profile = strProfile;
						pInfo = context.GetType().GetProperty("OwnerGrid");
						objPropertyGrid = GetOwnerGrid(pInfo, context);
						objSelect = objPropertyGrid.SelectedObject;
						// The replacement object is new, so its ChangeCategoryRequested event has
						// no handler until this line attaches the folder design control's handler,
						// found four parents up.
						FolderDesignSettingUC objFolderUIdata = (FolderDesignSettingUC)(objPropertyGrid.Parent.Parent.Parent.Parent);
						objSpec.ChangeCategoryRequested += new CheckEventHandler(objFolderUIdata.AutoSendViaEmail_ChangeCategoryRequested);
						value = objSpec;

						// Rebuilds the address book from the dialog's parallel arrays, one entry
						// per address with the name at the same index. It is stored back in the
						// cache manager, so edits to the book persist even apart from the returned
						// value.
						ArrayList arValue = new ArrayList();
						string[] strEmail = objEmailForm.EmailName;
						string[] strAddress = objEmailForm.EmailAddress;
						for (int i = 0; i < strAddress.GetLength(0); i++)
						{
							OptionManagement.CfgMfMailAddress objMailAddress = new CfgMfMailAddress();
							objMailAddress.strAddress = strAddress[i];
							objMailAddress.strName = strEmail[i];
							arValue.Add(objMailAddress);
						}
						objAddress.arrMailAddress = arValue;
						objCacheOpts.SetCfgMfPopSmtpAddress(objAddress);
					}
					objEmailForm.Dispose();
					objSelectEmailPropfileDailog.Dispose();
					break;
                #endregion
                #region 自動配信先FTPの設定
                case "AutoSendViaFTP":
                case "AutoSendViaFTPAlt":
					// Follows the email case, except that no profile is chosen beforehand. The
					// profile name is picked inside the FTP dialog itself.
					FdrPrpSubDmAutoSubmitFTPClass objFTPValue = (FdrPrpSubDmAutoSubmitFTPClass)value;
					if (objFTPValue.ChangeCategory() == true)	// FTPの編集（設定メニューからのカテゴリを含む）
						break;

					SetFTPDistinationsDialogForm objFTPDialogForm = new SetFTPDistinationsDialogForm();
					objFTPDialogForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
					objFTPDialogForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
					objFTPDialogForm.ShowOptionSettings = true;
					objFTPDialogForm.Enable = FDComClass.YesNoToBool(objFTPValue.Enabled);
					objFTPDialogForm.Prompt = FDComClass.YesNoToBool(objFTPValue.Prompt);
					objFTPDialogForm.ProfileName = objFTPValue.Profile;
					((IOptionManager)objFTPValue.CacheOptionManager).GetCfgMfFTPProfileList(out arrList);
					// Flattens each FTP profile into five parallel arrays sharing one index. Only
					// Enabled, Profile and Prompt come back on OK, and the profile list itself is
					// not written back.
					string[] strSevName = new string[arrList.Count];
					string[] strSevAddress = new string[arrList.Count];
					string[] strSevLogin = new string[arrList.Count];
					string[] strSevAudio = new string[arrList.Count];
					string[] strSevDocument = new string[arrList.Count];
					for (int i = 0; i < arrList.Count; i++)
					{
						OptionManagement.CfgMfFTPProfile objFTPProfile = (OptionManagement.CfgMfFTPProfile)arrList[i];
						strSevName[i] = objFTPProfile.strProfileName;
						strSevAddress[i] = objFTPProfile.strServerInformationAddress;
						strSevLogin[i] = objFTPProfile.strLoginID;
						strSevAudio[i] = objFTPProfile.strDirectryForDictation;
						strSevDocument[i] = objFTPProfile.strDirectryForDocument;
					}
					objFTPDialogForm.FTPName = strSevName;
					objFTPDialogForm.FTPAddress = strSevAddress;
					objFTPDialogForm.LoginID = strSevLogin;
					objFTPDialogForm.AudioFolder = strSevAudio;
					objFTPDialogForm.DocumentFolder = strSevDocument;
					objFTPDialogForm.VelvodorKeepDataDl = objVelvodorDataKeep;
					objFTPDialogForm.SetControls();
					if (objFTPDialogForm.ShowDialog() == DialogResult.OK)
					{
						FdrPrpSubDmAutoSubmitFTPClass objSpec = new FdrPrpSubDmAutoSubmitFTPClass();
						objSpec.Enabled = FDComClass.BoolToYesNo(objFTPDialogForm.Enable);
						objSpec.Profile = objFTPDialogForm.ProfileName;
						objSpec.Prompt = FDComClass.BoolToYesNo(objFTPDialogForm.Prompt);
						objSpec.CacheOptionManager = objFTPValue.CacheOptionManager;
						objSpec.VelvodorDataKeepDl = objFTPValue.VelvodorDataKeepDl;
						pInfo = context.GetType().GetProperty("OwnerGrid");
						objPropertyGrid = GetOwnerGrid(pInfo, context);
						objSelect = objPropertyGrid.SelectedObject;
						// As with email, the new object needs the folder design control's category
						// handler attached before it is returned to the grid.
						FolderDesignSettingUC objFolderUIdata = (FolderDesignSettingUC)(objPropertyGrid.Parent.Parent.Parent.Parent);
						objSpec.ChangeCategoryRequested += new CheckEventHandler(objFolderUIdata.AutoSendViaFTP_ChangeCategoryRequested);
						value = objSpec;
					}
					objFTPDialogForm.Dispose();
					break;
				#endregion
				#region フォルダ設計：クリーニング設定
				case "Cleaning":
					CleaningSettingsDialogForm objCleaningForm = new CleaningSettingsDialogForm();
					objCleaningForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
					objCleaningForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
					FdrPrpSubCleaningClass objCleaningValue = (FdrPrpSubCleaningClass)value;
					objCleaningForm.EnableCleaning = FDComClass.YesNoToBool(objCleaningValue.Enabled);
					objCleaningForm.Period = objCleaningValue.Period;
					objCleaningForm.Unit = (FolderPeriodUnit)FDComClass.ConvUnit(objCleaningValue.Unit);
					objCleaningForm.Option = (FolderCleaningOption)FDComClass.ConvCleaningOption(objCleaningValue.Option);
					// Picks the folder name text by the instance's type using numeric string
					// codes. Finished folders compare uiType with the named Dm and Tm values and
					// with the literal 115. An instance type with no branch leaves the name empty.
					if (context.Instance is FdrPrpDmDownloadTrayClass)
						strFolderName = objVelvodorDataKeep.GetDataString(336);
					else if (context.Instance is FdrPrpFinishedClass)
					{
						FdrPrpFinishedClass objSpec = (FdrPrpFinishedClass)context.Instance;
						if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.DmFinishedObject)
							strFolderName = objVelvodorDataKeep.GetDataString(336);
						else if (objSpec.uiType == (uint)DefineFdrPrpOthers.ObjectTypes.TmFinishedObject)
							strFolderName = objVelvodorDataKeep.GetDataString(337);
						else if (objSpec.uiType == 115)
							strFolderName = objVelvodorDataKeep.GetDataString(337);
						else
							strFolderName = objVelvodorDataKeep.GetDataString(336);
					}
					else if (context.Instance is FdrPrpDmCustomFolderClass)
						strFolderName = objVelvodorDataKeep.GetDataString(336);
					else if (context.Instance is FdrPrpDmFolderAtoGClass)
						strFolderName = objVelvodorDataKeep.GetDataString(336);
					objCleaningForm.FolderName = strFolderName;
					objCleaningForm.VelvodorKeepDataDl = objVelvodorDataKeep;
					objCleaningForm.SetControls();
					if (objCleaningForm.ShowDialog() == DialogResult.OK)
					{
						// A new cleaning object replaces the old one. Its two shared objects are
						// copied from the old value, and the old VelvodorDataKeepDl is assigned to
						// the new VelvodorKeepDataOpt.
						FdrPrpSubCleaningClass objSpec = new FdrPrpSubCleaningClass();
						objSpec.Enabled = FDComClass.BoolToYesNo(objCleaningForm.EnableCleaning);
						objSpec.Period = objCleaningForm.Period;
						objSpec.Unit = FDComClass.ConvUnit(Convert.ToUInt32(objCleaningForm.Unit));
						objSpec.Option = FDComClass.ConvCleaningOption(Convert.ToUInt32(objCleaningForm.Option));
						objSpec.CacheOptionManager = objCleaningValue.CacheOptionManager;
						objSpec.VelvodorKeepDataOpt = objCleaningValue.VelvodorDataKeepDl;
						value = objSpec;
					}
					objCleaningForm.Dispose();
					break;
				#endregion
				#region フォルダ設計：削除設定
				case "Purge":
					PurgeSettingsDialogForm objPurgeForm = new PurgeSettingsDialogForm();
					objPurgeForm.SelectedCategory = OptionBaseForm.CategoryType.FolderDesign.ToString();
					objPurgeForm.SelectedSubCategory = FDSettingDetailUC.FolderDesignProperty.Active.ToString();
					FdrPrpSubDmPurgeClass objPurgeValue = (FdrPrpSubDmPurgeClass)value;
					objPurgeForm.EnablePurge = FDComClass.YesNoToBool(objPurgeValue.Enabled);
					objPurgeForm.Period = objPurgeValue.Period;
					objPurgeForm.Unit = (FolderPeriodUnit)FDComClass.ConvUnit(objPurgeValue.Unit);
					// Only a backup instance supplies a folder name, its Name.Name. For any other
					// instance the dialog receives an empty name.
					if (context.Instance is FdrPrpBackupClass)
					{
						FdrPrpBackupClass objSpec = (FdrPrpBackupClass)context.Instance;
						strFolderName = objSpec.Name.Name;
					}
					objPurgeForm.FolderName = strFolderName;
					objPurgeForm.VelvodorKeepData = objVelvodorDataKeep;
					objPurgeForm.SetControls();
					if (objPurgeForm.ShowDialog() == DialogResult.OK)
					{
						// Like cleaning, purge returns a new object carrying the old value's
						// manager and Velvodor data object. Period and Unit are converted back
						// through ConvUnit.
						FdrPrpSubDmPurgeClass objSpec = new FdrPrpSubDmPurgeClass();
						objSpec.Enabled = FDComClass.BoolToYesNo(objPurgeForm.EnablePurge);
						objSpec.Period = objPurgeForm.Period;
						objSpec.Unit = FDComClass.ConvUnit(Convert.ToUInt32(objPurgeForm.Unit));
						objSpec.CacheOptionManager = objPurgeValue.CacheOptionManager;
						objSpec.VelvodorDataKeepDl = objPurgeValue.VelvodorDataKeepDl;
						value = objSpec;
					}
					objPurgeForm.Dispose();
					break;
					#endregion
			}
			return value;
		}
		/// <summary>
		/// Decides whether the grid reserves space for PaintValue's lock icon. Nested Target,
		/// Password and SupportDocumentType sub rows never get the icon. Every other row asks
		/// GetLockValue about the selected folder. For example, a selected FdrPrpTmInboxClass on
		/// row "Notification" returns true unless its Notification.Locked is No.
		/// </summary>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			if (context == null)
				return false;
			if (context.PropertyDescriptor.Name == "Target")
			{
				if (context.Instance is FdrPrpSubCleaningClass)
					return false;
				else if (context.Instance is FdrPrpSubDmPurgeClass)
					return false;
			}
			switch (context.PropertyDescriptor.Name)
			{
				case "Password":
					if (context.Instance is FdrPrpSubPasswordLockClass)
						return false;
					break;
				case "SupportDocumentType":
					if (context.Instance is FdrPrpSubDocTypeLockClass)
						return false;
					break;
			}
			PropertyInfo pInfo = context.GetType().GetProperty("OwnerGrid");
			PropertyGrid objPropertyGrid = GetOwnerGrid(pInfo, context);
			object objSelect = objPropertyGrid.SelectedObject;

			YesNoType yesNo = GetLockValue(context, objSelect);
			// Any value other than No, including the Yes that unlisted rows and unknown folder
			// types produce, shows the icon.
			if (yesNo == YesNoType.No)	// ロックしない
				return false;
			else
				return true;
		}
		/// <summary>
		/// Runs only for rows where GetPaintValueSupported returned true. The icon is image 0 of
		/// the folder design control's lock image list. Teal pixels are made transparent before the
		/// icon is scaled into the cell bounds, and the bitmap is disposed after drawing.
		/// </summary>
		public override void PaintValue(PaintValueEventArgs e)
		{
			PropertyInfo pInfo = e.Context.GetType().GetProperty("OwnerGrid");
			PropertyGrid objPropertyGrid = GetOwnerGrid(pInfo, e.Context);
			object objSelect = objPropertyGrid.SelectedObject;

			FolderDesignSettingUC objFolderDesignUI = (FolderDesignSettingUC)(objPropertyGrid.Parent.Parent.Parent.Parent);
			Bitmap lockBitmap = (Bitmap)objFolderDesignUI.imlLockIcon.Images[0];
			lockBitmap.MakeTransparent(Color.Teal);
			e.Graphics.DrawImage(lockBitmap, e.Bounds);
			lockBitmap.Dispose();
		}
		/// <summary>
		/// The grid that owns a context: .NET's context has the property OwnerGrid (pInfo), Mono's
		/// has none (pInfo null) and keeps the grid in its private field property_grid.
		/// </summary>
		internal static PropertyGrid GetOwnerGrid(PropertyInfo pInfo, object context)
		{
			if (pInfo != null)
				return (PropertyGrid)pInfo.GetValue(context, null);
			return (PropertyGrid)context.GetType().GetField("property_grid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(context);
		}
		#region どのオブジェクトのロック？
		/// <summary>
		/// Dispatches on the runtime type of the grid's selected object to the matching
		/// GetPropertyLocked overload. A dictation tray never shows a lock. Any type not listed
		/// here counts as locked on every row.
		/// </summary>
		private YesNoType GetLockValue(ITypeDescriptorContext context, object objSelect)
		{
			if (objSelect is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass objSpec = (FdrPrpDmFolderAtoGClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass objSpec = (FdrPrpDmCustomFolderClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpDmCustomSubFolderClass)
			{
				FdrPrpDmCustomSubFolderClass objSpec = (FdrPrpDmCustomSubFolderClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpDmDownloadTrayClass)
			{
				FdrPrpDmDownloadTrayClass objSpec = (FdrPrpDmDownloadTrayClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpDocumentTrayClass)
			{
				FdrPrpDocumentTrayClass objSpec = (FdrPrpDocumentTrayClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpFinishedClass)
			{
				FdrPrpFinishedClass objSpec = (FdrPrpFinishedClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpMyDocumentClass)
			{
				FdrPrpMyDocumentClass objSpec = (FdrPrpMyDocumentClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpOtherTrayClass)
			{
				FdrPrpOtherTrayClass objSpec = (FdrPrpOtherTrayClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpOtherTraySubClass)
			{
				FdrPrpOtherTraySubClass objSpec = (FdrPrpOtherTraySubClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpTMOutboxClass)
			{
				FdrPrpTMOutboxClass objSpec = (FdrPrpTMOutboxClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpDMOutboxClass)
			{
				// The DMOutbox type test leads to the FdrPrpOutboxClass overload, which covers
				// only Enabled, Name and Path.
				FdrPrpOutboxClass objSpec = (FdrPrpOutboxClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpTmCustomFolderClass)
			{
				FdrPrpTmCustomFolderClass objSpec = (FdrPrpTmCustomFolderClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpTmCustomSubFolderClass)
			{
				FdrPrpTmCustomSubFolderClass objSpec = (FdrPrpTmCustomSubFolderClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpTmDownloadTrayClass)
			{
				FdrPrpTmDownloadTrayClass objSpec = (FdrPrpTmDownloadTrayClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpTmFolderAtoGClass)
			{
				FdrPrpTmFolderAtoGClass objSpec = (FdrPrpTmFolderAtoGClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpTmInboxClass)
			{
				FdrPrpTmInboxClass objSpec = (FdrPrpTmInboxClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpTmInboxSubClass)
			{
				FdrPrpTmInboxSubClass objSpec = (FdrPrpTmInboxSubClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpBackupClass)				// フォルダ設計：バックアップ
			{
				FdrPrpBackupClass objSpec = (FdrPrpBackupClass)objSelect;
				return GetPropertyLocked(context, objSpec);
			}
			else if (objSelect is FdrPrpDictationTrayClass)			// フォルダ設計：口述
			{
				return YesNoType.No;	// ロック設定は機能しない。
			}
			else
			{
				return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Each overload maps a row name to the Locked flag of that folder's sub-object. A row name
		/// without a case returns Yes, so the icon appears on it. The lists differ by folder kind:
		/// this one includes AutoDownload, and the Dm custom folder's list below lacks it.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpDmFolderAtoGClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Password":
					return objSpec.Password.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Ownership":
					return objSpec.Ownership.Locked;
				case "Backup":
					return objSpec.Backup.Locked;
				case "Encryption":
					return objSpec.Encryption.Locked;
				case "AutoDownload":
					return objSpec.AutoDownload.Locked;
				case "AutoSendViaEmail":
					return objSpec.AutoSendViaEmail.Locked;
				case "AutoSendViaEmailAlt":
					return objSpec.AutoSendViaEmailAlt.Locked;
				case "AutoSendViaFTP":
					return objSpec.AutoSendViaFTP.Locked;
				case "AutoSendViaFTPAlt":
					return objSpec.AutoSendViaFTPAlt.Locked;
				case "Cleaning":
					return objSpec.Cleaning.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpDmCustomFolderClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Password":
					return objSpec.Password.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Ownership":
					return objSpec.Ownership.Locked;
				case "Backup":
					return objSpec.Backup.Locked;
				case "Encryption":
					return objSpec.Encryption.Locked;
				case "AutoSendViaEmail":
					return objSpec.AutoSendViaEmail.Locked;
				case "AutoSendViaEmailAlt":
					return objSpec.AutoSendViaEmailAlt.Locked;
				case "AutoSendViaFTP":
					return objSpec.AutoSendViaFTP.Locked;
				case "AutoSendViaFTPAlt":
					return objSpec.AutoSendViaFTPAlt.Locked;
				case "Cleaning":
					return objSpec.Cleaning.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Same rows as the Dm custom folder. A sub folder row is therefore locked or not by its
		/// own sub-objects rather than its parent's.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpDmCustomSubFolderClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Password":
					return objSpec.Password.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Ownership":
					return objSpec.Ownership.Locked;
				case "Backup":
					return objSpec.Backup.Locked;
				case "Encryption":
					return objSpec.Encryption.Locked;
				case "AutoSendViaEmail":
					return objSpec.AutoSendViaEmail.Locked;
				case "AutoSendViaEmailAlt":
					return objSpec.AutoSendViaEmailAlt.Locked;
				case "AutoSendViaFTP":
					return objSpec.AutoSendViaFTP.Locked;
				case "AutoSendViaFTPAlt":
					return objSpec.AutoSendViaFTPAlt.Locked;
				case "Cleaning":
					return objSpec.Cleaning.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Download trays have no Password or Encryption row here, so those names reach the default
		/// and show as locked.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpDmDownloadTrayClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Ownership":
					return objSpec.Ownership.Locked;
				case "Backup":
					return objSpec.Backup.Locked;
				case "AutoDownload":
					return objSpec.AutoDownload.Locked;
				case "AutoSendViaEmail":
					return objSpec.AutoSendViaEmail.Locked;
				case "AutoSendViaEmailAlt":
					return objSpec.AutoSendViaEmailAlt.Locked;
				case "AutoSendViaFTP":
					return objSpec.AutoSendViaFTP.Locked;
				case "AutoSendViaFTPAlt":
					return objSpec.AutoSendViaFTPAlt.Locked;
				case "Cleaning":
					return objSpec.Cleaning.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Document trays expose only three lockable rows, and SupportDocumentType is the one with
		/// an editor dialog.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpDocumentTrayClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "SupportDocumentType":
					return objSpec.SupportDocumentType.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Finished folders add Cleaning to the basic Enabled, Name and Path rows.
		/// GetCleaningLockCondition also covers Cleaning's edit style.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpFinishedClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Cleaning":
					return objSpec.Cleaning.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpMyDocumentClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Password":
					return objSpec.Password.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpOtherTrayClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpOtherTraySubClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Shared by DM outboxes through GetLockValue, so only these three rows can be unlocked for
		/// them.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpOutboxClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Unlike the DM outbox, the TM outbox also exposes Encryption and Password. These are the
		/// two rows EditValue's Password case couples together.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpTMOutboxClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Encryption":
					return objSpec.Encryption.Locked;
				case "Password":
					return objSpec.Password.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Tm folders carry Notification instead of the Dm auto-send rows. Their Encryption and
		/// Password rows are looked up here as well.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpTmCustomFolderClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Password":
					return objSpec.Password.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Ownership":
					return objSpec.Ownership.Locked;
				case "Backup":
					return objSpec.Backup.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				case "Notification":
					return objSpec.Notification.Locked;
				case "Encryption":
					return objSpec.Encryption.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Has no Enabled case, so a Tm custom sub folder's Enabled row, if shown, always gets the
		/// lock icon.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpTmCustomSubFolderClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Name":
					return objSpec.Name.Locked;
				case "Password":
					return objSpec.Password.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Ownership":
					return objSpec.Ownership.Locked;
				case "Backup":
					return objSpec.Backup.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				case "Notification":
					return objSpec.Notification.Locked;
				case "Encryption":
					return objSpec.Encryption.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Tm download trays add Notification and AutoDownload but have no Ownership row.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpTmDownloadTrayClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Backup":
					return objSpec.Backup.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				case "Notification":
					return objSpec.Notification.Locked;
				case "AutoDownload":
					return objSpec.AutoDownload.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// The fullest Tm list: the custom folder's rows, except that AutoDownload and Encryption
		/// are both included, plus Password.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpTmFolderAtoGClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Ownership":
					return objSpec.Ownership.Locked;
				case "Backup":
					return objSpec.Backup.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				case "Notification":
					return objSpec.Notification.Locked;
				case "AutoDownload":
					return objSpec.AutoDownload.Locked;
				case "Encryption":
					return objSpec.Encryption.Locked;
				case "Password":
					return objSpec.Password.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// The inbox has no Ownership, Backup or Encryption row. Its Password row is the one
		/// GetEditStyle always opens modally on the sub class.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpTmInboxClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				case "Notification":
					return objSpec.Notification.Locked;
				case "Password":
					return objSpec.Password.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Like the inbox, but without Enabled.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpTmInboxSubClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "FormatConversion":
					return objSpec.FormatConversion.Locked;
				case "Notification":
					return objSpec.Notification.Locked;
				case "Password":
					return objSpec.Password.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		/// <summary>
		/// Backup folders are the only kind with a Purge row, matching GetPurgeLockCondition.
		/// </summary>
		private YesNoType GetPropertyLocked(ITypeDescriptorContext context, FdrPrpBackupClass objSpec)
		{
			switch (context.PropertyDescriptor.Name)
			{
				case "Enabled":
					return objSpec.Enabled.Locked;
				case "Name":
					return objSpec.Name.Locked;
				case "Path":
					return objSpec.Path.Locked;
				case "Purge":
					return objSpec.Purge.Locked;
				default:
					return YesNoType.Yes;
			}
		}
		#endregion

		#region フォルダアクセス禁止の場合は設定ダイアログを表示しないようにします。
		/// <summary>
		/// A false result makes GetEditStyle fall back to the base style, so no dialog can be
		/// opened. The group-apply test runs first and blocks any instance whose ApplyMembers
		/// equals Permit. Example: a Dm custom folder with uiFolderAccess Permit and blnAuthorType
		/// true, on a row whose property type is FdrPrpSubDmAutoSubmitFTPClass, returns false. The
		/// same folder's Cleaning row returns true.
		/// </summary>
		private bool CheckFolderAccess(ITypeDescriptorContext context)
		{
			object objContext = context.Instance;

			// --- グループ全体適用の対象項目に対して設定禁止とする
			if (objContext is IFdrPrpGroupApplyMembers)
			{
				IFdrPrpGroupApplyMembers objApply = (IFdrPrpGroupApplyMembers)objContext;
				if (objApply.ApplyMembers == (uint)DefineFdrPrpOthers.GroupAllApply.Permit)
				{
					return false;
				}
			}


			// Dm personal and custom folders need uiFolderAccess equal to Permit for any row. With
			// blnAuthorType set, they also lose the email and FTP rows, matched by the property
			// type's name.
			if (objContext is FdrPrpDmFolderAtoGClass)
			{
				FdrPrpDmFolderAtoGClass prpFolder = (FdrPrpDmFolderAtoGClass)objContext;
				// --- フォルダアクセスで許可している場合は操作を許可します。
				if (prpFolder.uiFolderAccess != (uint)FolderAccessAllow.Permit)
				{
					return false;
				}
				// --- フォルダアクセス禁止でパーソナルは削除不可になっているので、メール配信、FTP配信の操作を禁止します。
				if (prpFolder.blnAuthorType && context.PropertyDescriptor != null)
				{
					Type myType  = context.PropertyDescriptor.PropertyType;
					if (myType.Name == "FdrPrpSubDmAutoSubmitEmailClass" || myType.Name == "FdrPrpSubDmAutoSubmitFTPClass")
					{
						return false;
					}
				}
			}
			else if (objContext is FdrPrpDmCustomFolderClass)
			{
				FdrPrpDmCustomFolderClass prpFolder = (FdrPrpDmCustomFolderClass)objContext;
				// --- フォルダアクセスで許可している場合は操作を許可します。
				if (prpFolder.uiFolderAccess != (uint)FolderAccessAllow.Permit)
				{
					return false;
				}
				// --- フォルダアクセス禁止でカスタムは削除不可になっているので、メール配信、FTP配信の操作を禁止します。
				if (prpFolder.blnAuthorType && context.PropertyDescriptor != null)
				{
					Type myType  = context.PropertyDescriptor.PropertyType;
					if (myType.Name == "FdrPrpSubDmAutoSubmitEmailClass" || myType.Name == "FdrPrpSubDmAutoSubmitFTPClass")
					{
						return false;
					}
				}
			}
			else if (objContext is FdrPrpTmFolderAtoGClass)
			{
				FdrPrpTmFolderAtoGClass prpFolder = (FdrPrpTmFolderAtoGClass)objContext;
				// --- フォルダアクセスで許可している場合は操作を許可します。
				if (prpFolder.uiFolderAccess != (uint)FolderAccessAllow.Permit)
				{
					return false;
				}
			}
			else if (objContext is FdrPrpTmCustomFolderClass)
			{
				FdrPrpTmCustomFolderClass prpFolder = (FdrPrpTmCustomFolderClass)context.Instance;
				// --- フォルダアクセスで許可している場合は操作を許可します。
				if (prpFolder.uiFolderAccess != (uint)FolderAccessAllow.Permit)
				{
					return false;
				}
			}
			else if (objContext is FdrPrpDmDownloadTrayClass)
			{
				// Download trays skip the folder-access test entirely and keep only the
				// author-type ban on the email and FTP rows.
				FdrPrpDmDownloadTrayClass prpDownloadTray = (FdrPrpDmDownloadTrayClass)context.Instance;
				// --- ダウンロードトレイはフォルダアクセス禁止でも操作を許可しますが、メール配信、FTP配信は禁止します。
				if (prpDownloadTray.blnAuthorType && context.PropertyDescriptor != null)
				{
					Type myType  = context.PropertyDescriptor.PropertyType;
					if (myType.Name == "FdrPrpSubDmAutoSubmitEmailClass" || myType.Name == "FdrPrpSubDmAutoSubmitFTPClass")
					{
						return false;
					}
				}
			}
			// Any other instance type, including the sub-objects on nested rows, passes.
			return true;
		}
		#endregion
	}
}
