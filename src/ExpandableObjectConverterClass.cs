/*
 * Supplies the property-grid behaviour for nested folder-setting objects, so that each one shows a
 * one-line summary in its own row and expands into child properties. GetProperties rebuilds every
 * child descriptor with adjusted read-only state, help text and a localized display name. It then
 * hands the list to GetSortedProperties, which orders it either alphabetically or by a fixed list
 * of property names for each object type. Whether the children stay editable is decided once per
 * call from CheckFolderAccess on the grid context, and any ReadOnlyMustAttribute on a child
 * overrides that result. ProretyGridViewString builds the collapsed row text that ConvertTo
 * returns.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace OptionDialog
{
    /// <summary>
    /// Attached to the nested settings classes so the grid treats them as expandable objects; it
    /// keeps no fields, so one instance can serve any number of rows.
    /// </summary>
    class ExpandableObjectConverterClass : ExpandableObjectConverter
    {
        /// <summary>
        /// Returning false for every source type means the summary row cannot be typed into and
        /// parsed back; values change only through the expanded child rows.
        /// </summary>
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        /// <summary>
        /// Culture and destination type are both ignored: the result is always the summary string
        /// from ProretyGridViewString, which is empty for any type it does not list.
        /// </summary>
        public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
        {
            return ProretyGridViewString(value);
        }

        /// <summary>
        /// Returning true tells the grid to call GetProperties and to offer the expand glyph for
        /// this object.
        /// </summary>
        public override Boolean GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object value, Attribute[] attributes)
        {
            // Descriptors come from the runtime instance filtered by the grid's attribute array,
            // so only properties passing that filter are rebuilt below.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            // Despite the name, true here leads to the branch that keeps child properties
            // editable, and false leads to the branch that forces them read-only.
            Boolean blnReadOnly = CheckFolderAccess(context);
            // A single ReadOnlyMustAttribute on any child property sets the flag to true for every
            // child of this object, whatever CheckFolderAccess returned; once true it is never
            // reset inside this loop.
            foreach (PropertyDescriptor pd in pdc)
            {
                foreach (Attribute att in pd.Attributes)
                {
                    if (att.GetType() == typeof(ReadOnlyMustAttribute))
                    {
                        blnReadOnly = true;
                    }
                }
            }
            List<PropertyDescriptor> lstNewProperties = new List<PropertyDescriptor>();

            // Each descriptor gets a fresh attribute list, because an existing descriptor's
            // attribute collection cannot be changed in place.
            foreach (PropertyDescriptor pd in pdc)
            {
                List<Attribute> lstAttributes = new List<Attribute>();
                foreach (Attribute att in pd.Attributes)
                {
                    // A ReadOnlyAttribute is carried over only when it says true and
                    // ReadOnly(false) is dropped, so a property already marked read-only stays
                    // read-only in both branches.
                    if (att is ReadOnlyAttribute)
                    {
                        ReadOnlyAttribute read = (ReadOnlyAttribute)att;
                        if (read.IsReadOnly)
                        {
                            lstAttributes.Add(new ReadOnlyAttribute(true));
                        }
                    }
                    else if (!blnReadOnly)
                    {
                        // In the locked branch each non-ReadOnly attribute of the property adds
                        // another GroupReadOnlyAttribute and ReadOnly(true) pair, so a property
                        // with three such attributes gets three pairs, and none of its original
                        // attributes are copied.
                        lstAttributes.Add(new GroupReadOnlyAttribute());
                        lstAttributes.Add(new ReadOnlyAttribute(true));
                    }
                    else
                    {
                        // In the editable branch the original attributes pass through, except the
                        // display name and description, which are rebuilt below so the localized
                        // versions are the ones added.
                        if (!(att is DisplayNameAttribute)
                            && !(att is DescriptionAttribute))
                        {
                            lstAttributes.Add(att);
                        }
                    }
                }
                // The help-text key is the property's description, or its display name when the
                // description is null or empty; for example, a property with no description and
                // display name Path sends Path.
                string strDesc = "";
                if (!string.IsNullOrEmpty(pd.Description))
                {
                    strDesc = pd.Description;
                }
                else
                {
                    strDesc = pd.DisplayName;
                }


                // The owning object is passed along with the key, and whatever string GetHelpText
                // returns becomes the description shown in the grid's help pane.
                lstAttributes.Add(new DescriptionAttribute(
                    FDComClass.GetHelpText(strDesc, value)));
                string strDispName = "";
                // The switch keys on the original display name and maps it to a string from
                // OlyDataFd by a fixed index; any name not listed leaves strDispName empty.
                switch (pd.DisplayName)
                {
                    case "Enabled":
                        // Enabled, and Target further down, pick a different index depending on
                        // the exact runtime type of the owning object; subclasses of the listed
                        // types take the else branch because the comparison is by exact type.
                        if (value.GetType() == typeof(FdrPrpSubDmAutoSubmitEmailClass) ||
                            value.GetType() == typeof(FdrPrpSubDmROAutoSubmitEmailClass) ||
                            value.GetType() == typeof(FdrPrpSubDmAutoSubmitFTPClass) ||
                            value.GetType() == typeof(FdrPrpSubDmROAutoSubmitFTPClass))
                        {
                            strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(160);
                        }
                        else
                        {
                            strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(67);
                        }
                        break;
                    case "Name":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(68);
                        break;
                    case "CC":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(75);
                        break;
                    case "BCC":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(76);
                        break;
                    case "Body":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(77);
                        break;
                    case "Locked":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(78);
                        break;
                    case "Profile":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(79);
                        break;
                    case "Prompt":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(80);
                        break;
                    case "Subject":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(81);
                        break;
                    case "TO":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(82);
                        break;
                    case "Password":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(88);
                        break;
                    case "Path":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(89);
                        break;
                    case "Option":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(90);
                        break;
                    case "Target":
                        // Only the two cleaning types use the alternate index here; every other
                        // owner, including the purge objects, takes the else branch.
                        if (value.GetType() == typeof(FdrPrpSubCleaningClass) ||
                            value.GetType() == typeof(FdrPrpSubDmROCleaningClass))
                        {
                            strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(193);
                        }
                        else
                        {
                            strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(91);
                        }
                        break;
                    case "OriginalDeletion":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(92);
                        break;
                    case "SupportDocumentType":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(93);
                        break;
                    case "Format":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(98);
                        break;
                    case "Attribute":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(97);
                        break;
                    case "AutoDownload":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(70);
                        break;
                    case "AutoSendViaEmailAlt":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(71);
                        break;
                    case "AutoSendViaFTPAlt":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(72);
                        break;
                    case "AutoSendViaEmail":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(73);
                        break;
                    case "AutoSendViaFTP":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(74);
                        break;
                    case "Backup":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(83);
                        break;
                    case "Cleaning":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(84);
                        break;
                    case "FormatConversion":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(85);
                        break;
                    case "Encryption":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(86);
                        break;
                    case "Ownership":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(87);
                        break;
                    case "Purge":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(96);
                        break;
                    case "Notification":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(99);
                        break;
                    case "ApplyMembers":
                        strDispName = FolderDesignSettingUC.OlyDataFd.GetDataString(202);
                        break;
                    default:
                        break;
                }
                // A display name is added only when the lookup is non-empty, so an empty string
                // from GetDataString is treated the same as an unmapped name.
                if (!string.IsNullOrEmpty(strDispName))
                {
                    lstAttributes.Add(new DisplayNameAttribute(strDispName));
                }
                // The new descriptor is built for the runtime type of value from pd plus the
                // rebuilt attribute list, so the grid still reads and writes the same underlying
                // property.
                PropertyDescriptor newPd = TypeDescriptor.CreateProperty(value.GetType(),
                    pd, lstAttributes.ToArray());

                lstNewProperties.Add(newPd);
            }

            // Ordering is by property name, so the localized display names assigned above do not
            // affect where a row appears.
            return GetSortedProperties(value, lstNewProperties);
        }

        /// <summary>
        /// Chooses between alphabetical order and a fixed per-type order; the alphabetical setting
        /// is read from the top of the Parent chain, so one flag on the root object governs every
        /// nested level beneath it.
        /// </summary>
        private PropertyDescriptorCollection GetSortedProperties(Object value, List<PropertyDescriptor> lstNewProperties)
        {
            FdrPrpBaseClass fdr = null;
            Boolean blnAlpha = false;
            // Objects that are not FdrPrpBaseClass never sort alphabetically and fall through to
            // the type checks below.
            if (value is FdrPrpBaseClass)
            {
                fdr = (FdrPrpBaseClass)value;
                // Walks up until it reaches an object with no Parent; for example, a sub-object
                // whose Parent is a folder with a null Parent reads AlphaSort from that folder.
                while (fdr != null && fdr.Parent != null)
                {
                    fdr = fdr.Parent;
                }
                blnAlpha = fdr.AlphaSort;
            }

            if (blnAlpha)
            {
                // Sort() returns a new collection ordered by property name, so the returned
                // collection must be kept, because the original is not reordered.
                PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(lstNewProperties.ToArray());
                pdc = pdc.Sort();
                return pdc;
            }
            else
            {
                // Sort(arr) returns a new collection with the listed names first, in the given
                // order, followed by the remaining properties in the collection's default order.
                PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(lstNewProperties.ToArray());
                // The sub-object branches compare exact types, while the folder and tray branches
                // below use is, which also matches derived types. The first matching branch wins,
                // so moving an is check earlier could give a derived type a different order.
                if (value.GetType() == typeof(FdrPrpSubCleaningClass) ||
                    value.GetType() == typeof(FdrPrpSubDmROCleaningClass))
                {
                    string[] arr = { 
						"Enabled", 
						"Target", 
						"Option" };
                    pdc = pdc.Sort(arr);
                }
                else if (value.GetType() == typeof(FdrPrpSubDmPurgeClass) ||
                    value.GetType() == typeof(FdrPrpSubDmROPurgeClass))
                {
                    string[] arr = { 
						"Enabled", 
						"Target" };
                    pdc = pdc.Sort(arr);
                }
                else if (value.GetType() == typeof(FdrPrpSubDmAutoSubmitEmailClass) ||
                    value.GetType() == typeof(FdrPrpSubDmROAutoSubmitEmailClass))
                {
                    string[] arr = { 
						"Enabled",
						"Profile",
						"TO",
						"CC",
						"BCC",
						"Subject",
						"Body",
						"Prompt"  };
                    pdc = pdc.Sort(arr);
                }
                else if (value.GetType() == typeof(FdrPrpSubDmAutoSubmitFTPClass) ||
                    value.GetType() == typeof(FdrPrpSubDmROAutoSubmitFTPClass))
                {
                    string[] arr = { 
						"Enabled",
						"Profile",
						"Prompt" };
                    pdc = pdc.Sort(arr);
                }
                else if (value.GetType() == typeof(FdrPrpSubFormatConversionClass) ||
                    value.GetType() == typeof(FdrPrpSubDmROFormatConversionClass))
                {
                    string[] arr = { 
						"Enabled",
						"Format",
						"Attribute",
						"OriginalDeletion"};
                    pdc = pdc.Sort(arr);
                }
                else if (value.GetType() == typeof(FdrPrpSubPathLockClass) ||
                    value.GetType() == typeof(FdrPrpSubROPathLockClass))
                {
                    string[] arr = { 
						"Path"};
                    pdc = pdc.Sort(arr);
                }
                else if (value.GetType() == typeof(FdrPrpSubPasswordLockClass) ||
                    value.GetType() == typeof(FdrPrpSubROPasswordLockClass))
                {
                    string[] arr = { 
						"Password"};
                    pdc = pdc.Sort(arr);
                }
                else if (value.GetType() == typeof(FdrPrpSubStrLockClass) ||
                    value.GetType() == typeof(FdrPrpSubROStrLockClass))
                {
                    string[] arr = { "Name" };
                    pdc = pdc.Sort(arr);
                }
                else if (value.GetType() == typeof(FdrPrpSubYesNoLockClass))
                {
                    string[] arr = { "Enable" };
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpDmDownloadTrayClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Ownership",
						"AutoDownload",
						"FormatConversion",
						"AutoSendViaEmail",
						"AutoSendViaEmailAlt",
						"AutoSendViaFTP",        
						"AutoSendViaFTPAlt",
						"Backup",
						"Cleaning"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpDmFolderAtoGClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Encryption",
						"Password",
						"Ownership",
						"AutoDownload",
						"FormatConversion",
						"AutoSendViaEmail",
						"AutoSendViaEmailAlt",
						"AutoSendViaFTP",        
						"AutoSendViaFTPAlt",
						"Backup",
						"Cleaning"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpDmCustomFolderClass || value is FdrPrpDmCustomSubFolderClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Encryption",
						"Password",
						"Ownership",
						"FormatConversion",
						"AutoSendViaEmail",
						"AutoSendViaEmailAlt",
						"AutoSendViaFTP",        
						"AutoSendViaFTPAlt",
						"Backup",
						"Cleaning"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpDocumentTrayClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"SupportDocumentType"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpMyDocumentClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Password"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpFinishedClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Cleaning"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpTmDownloadTrayClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"AutoDownload",
						"FormatConversion",
						"Backup",
						"Notification"          
		};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpTmFolderAtoGClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Encryption",
						"Password",
						"Ownership",
						"AutoDownload",
						"FormatConversion",
						"Backup",
						"Notification"  
		};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpTmCustomFolderClass || value is FdrPrpTmCustomSubFolderClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Encryption",
						"Password",
						"Ownership",
						"FormatConversion",
						"Backup",
						"Notification"  
		};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpTmInboxClass || value is FdrPrpTmInboxSubClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Password",
						"FormatConversion",
						"Notification"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpOtherTrayClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpDMOutboxClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path"};
                    pdc = pdc.Sort(arr);
                }
                else if (value is FdrPrpSubDocTypeLockClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path"};
                    pdc = pdc.Sort(arr);
                }


                else if (value is FdrPrpTMOutboxClass)
                {
                    string[] arr = { 
						"Enabled",
						"Name",
						"Path",
						"Encryption",
						"Password"};
                    pdc = pdc.Sort(arr);
                }

                // When no branch matches, the collection is returned in the order TypeDescriptor
                // produced it.
                return pdc;
            }
        }

        /// <summary>
        /// Matches on the simple type name rather than the type itself, so a subclass of a listed
        /// class falls to the default and shows an empty string.
        /// </summary>
        private string ProretyGridViewString(Object value)
        {
            Type type = value.GetType();
            switch (type.Name)
            {
                case "FdrPrpSubStrLockClass":
                    {
                        FdrPrpSubStrLockClass oj = (FdrPrpSubStrLockClass)value;
                        return oj.Name;
                    }
                case "FdrPrpSubROStrLockClass":
                    {
                        FdrPrpSubROStrLockClass oj = (FdrPrpSubROStrLockClass)value;
                        return oj.Name;
                    }
                // The yes/no lock cases show Enabled converted with ToString, with no lookup in
                // OlyDataFd.
                case "FdrPrpSubYesNoLockClass":
                    {
                        FdrPrpSubYesNoLockClass oj = (FdrPrpSubYesNoLockClass)value;
                        return oj.Enabled.ToString();
                    }
                case "FdrPrpSubROYesNoLockClass":
                    {
                        FdrPrpSubROYesNoLockClass oj = (FdrPrpSubROYesNoLockClass)value;
                        return oj.Enabled.ToString();
                    }
                case "FdrPrpSubYesNoROLockClass":
                    {
                        FdrPrpSubYesNoROLockClass oj = (FdrPrpSubYesNoROLockClass)value;
                        return oj.Enabled.ToString();
                    }
                case "FdrPrpSubPathLockClass":
                    {
                        FdrPrpSubPathLockClass oj = (FdrPrpSubPathLockClass)value;
                        return oj.Path;
                    }
                case "FdrPrpSubROPathLockClass":
                    {
                        FdrPrpSubROPathLockClass oj = (FdrPrpSubROPathLockClass)value;
                        return oj.Path;
                    }
                // Passwords are masked with one asterisk per character, so a five-character
                // password shows as five asterisks and only its length is revealed; a null or
                // empty password shows nothing.
                case "FdrPrpSubPasswordLockClass":
                    {
                        FdrPrpSubPasswordLockClass oj = (FdrPrpSubPasswordLockClass)value;
                        if (string.IsNullOrEmpty(oj.Password))
                        {
                            return string.Empty;
                        }
                        int intCount = oj.Password.Length;
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < intCount; i++)
                        {
                            sb.Append("*");
                        }
                        return sb.ToString();
                    }
                case "FdrPrpSubROPasswordLockClass":
                    {
                        FdrPrpSubROPasswordLockClass oj = (FdrPrpSubROPasswordLockClass)value;
                        if (string.IsNullOrEmpty(oj.Password))
                        {
                            return string.Empty;
                        }
                        int intCount = oj.Password.Length;
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < intCount; i++)
                        {
                            sb.Append("*");
                        }
                        return sb.ToString();
                    }
                // In the auto-submit, cleaning, purge and format-conversion cases, a disabled
                // object shows the enum name No, and any other Enabled value shows the object's
                // main setting: Profile, Target or Attribute.
                case "FdrPrpSubDmAutoSubmitEmailClass":
                    {
                        FdrPrpSubDmAutoSubmitEmailClass oj = (FdrPrpSubDmAutoSubmitEmailClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Profile;
                        }
                    }
                case "FdrPrpSubDmROAutoSubmitEmailClass":
                    {
                        FdrPrpSubDmROAutoSubmitEmailClass oj = (FdrPrpSubDmROAutoSubmitEmailClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Profile;
                        }
                    }
                case "FdrPrpSubDmAutoSubmitFTPClass":
                    {
                        FdrPrpSubDmAutoSubmitFTPClass oj = (FdrPrpSubDmAutoSubmitFTPClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Profile;
                        }
                    }
                case "FdrPrpSubDmROAutoSubmitFTPClass":
                    {
                        FdrPrpSubDmROAutoSubmitFTPClass oj = (FdrPrpSubDmROAutoSubmitFTPClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Profile;
                        }
                    }
                case "FdrPrpSubCleaningClass":
                    {
                        FdrPrpSubCleaningClass oj = (FdrPrpSubCleaningClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Target;
                        }
                    }
                case "FdrPrpSubDmROCleaningClass":
                    {
                        FdrPrpSubDmROCleaningClass oj = (FdrPrpSubDmROCleaningClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Target;
                        }
                    }
                case "FdrPrpSubDmPurgeClass":
                    {
                        FdrPrpSubDmPurgeClass oj = (FdrPrpSubDmPurgeClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Target;
                        }
                    }
                case "FdrPrpSubDmROPurgeClass":
                    {
                        FdrPrpSubDmROPurgeClass oj = (FdrPrpSubDmROPurgeClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Target;
                        }
                    }
                case "FdrPrpSubFormatConversionClass":
                    {
                        FdrPrpSubFormatConversionClass oj = (FdrPrpSubFormatConversionClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Attribute;
                        }
                    }
                case "FdrPrpSubDmROFormatConversionClass":
                    {
                        FdrPrpSubDmROFormatConversionClass oj = (FdrPrpSubDmROFormatConversionClass)value;
                        if (oj.Enabled == YesNoType.No)
                        {
                            return oj.Enabled.ToString();
                        }
                        else
                        {
                            return oj.Attribute;
                        }
                    }
                // Document-type lock objects always show SupportDocumentType, with no Enabled
                // check.
                case "FdrPrpSubDocTypeLockClass":
                    {
                        FdrPrpSubDocTypeLockClass oj = (FdrPrpSubDocTypeLockClass)value;
                        return oj.SupportDocumentType;
                    }
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns false to lock the children of the object being expanded and true to leave them
        /// editable; context.Instance is the object that owns the expanded property, and
        /// context.PropertyDescriptor describes that property.
        /// </summary>
        private Boolean CheckFolderAccess(ITypeDescriptorContext context)
        {
            // A group whose ApplyMembers is No returns false unless the instance's type is
            // YesNoType; when ApplyMembers is anything else, the folder checks below decide.
            if (context.Instance is IFdrPrpGroupApplyMembers)
            {
                IFdrPrpGroupApplyMembers gApply = (IFdrPrpGroupApplyMembers)(context.Instance);
                if (gApply.ApplyMembers == YesNoType.No)
                {
                    if (context.Instance.GetType() != typeof(YesNoType))
                    {
                        return false;
                    }
                }
            }
            // Any nonzero uiFolderAccess locks the children; for example, a value of 1 returns
            // false before the author-type check is reached.
            if (context.Instance is FdrPrpDmFolderAtoGClass)
            {
                FdrPrpDmFolderAtoGClass nOut = (FdrPrpDmFolderAtoGClass)(context.Instance);

                if (nOut.uiFolderAccess != 0) return false;

                // With blnAuthorType set, only the auto-submit email and FTP properties are
                // locked, matched by the property type's simple name, while other properties of
                // the same folder stay editable.
                if (nOut.blnAuthorType && context.PropertyDescriptor != null)
                {
                    Type pType = context.PropertyDescriptor.PropertyType;
                    if (pType.Name == "FdrPrpSubDmAutoSubmitEmailClass" ||
                        pType.Name == "FdrPrpSubDmAutoSubmitFTPClass")
                    {
                        return false;
                    }
                }
            }
            else if (context.Instance is FdrPrpDmCustomFolderClass)
            {
                FdrPrpDmCustomFolderClass nOut = (FdrPrpDmCustomFolderClass)(context.Instance);

                if (nOut.uiFolderAccess != 0) return false;

                if (nOut.blnAuthorType && context.PropertyDescriptor != null)
                {
                    Type pType = context.PropertyDescriptor.PropertyType;
                    if (pType.Name == "FdrPrpSubDmAutoSubmitEmailClass" ||
                        pType.Name == "FdrPrpSubDmAutoSubmitFTPClass")
                    {
                        return false;
                    }
                }

            }
            else if (context.Instance is FdrPrpTmFolderAtoGClass)
            {
                // The Tm folder types check only uiFolderAccess and have no author-type rule.
                FdrPrpTmFolderAtoGClass nOut = (FdrPrpTmFolderAtoGClass)(context.Instance);

                if (nOut.uiFolderAccess != 0) return false;
            }
            else if (context.Instance is FdrPrpTmCustomFolderClass)
            {
                FdrPrpTmCustomFolderClass nOut = (FdrPrpTmCustomFolderClass)(context.Instance);

                if (nOut.uiFolderAccess != 0) return false;
            }
            else if (context.Instance is FdrPrpDmDownloadTrayClass)
            {
                // For download trays no folder-access value is checked here, only the author-type
                // rule.
                FdrPrpDmDownloadTrayClass nOut = (FdrPrpDmDownloadTrayClass)(context.Instance);

                if (nOut.blnAuthorType && context.PropertyDescriptor != null)
                {
                    Type pType = context.PropertyDescriptor.PropertyType;
                    if (pType.Name == "FdrPrpSubDmAutoSubmitEmailClass" ||
                        pType.Name == "FdrPrpSubDmAutoSubmitFTPClass")
                    {
                        return false;
                    }
                }

            }
            // Any case not caught above, including instances of unlisted types, leaves the
            // children editable, apart from the ReadOnly attributes that GetProperties keeps.
            return true;
        }
    }
}
