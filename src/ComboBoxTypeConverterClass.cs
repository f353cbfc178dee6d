/*
 * Supplies the drop-down choices a PropertyGrid shows for string properties. It picks the list by
 * the property's name and by the type of the object being edited. GetStandardValuesSupported and
 * GetStandardValues both call GetValues, so each list is rebuilt on every query, and a null from
 * GetValues means no drop-down. Of these lists, only Path lets the user type a value that is not
 * in the list.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace OptionDialog
{
    /// <summary>
    /// List of choices of a string property: the special folders of a path, the cleaning
    /// options, the conversion formats and their attributes, the e-mail or FTP profiles and
    /// the device work types.
    /// </summary>
    internal class ComboBoxTypeConverterClass : StringConverter
    {
        /// <summary>
        /// A property gets a drop-down only when GetValues finds a list for it.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return GetValues(context) != null;
        }

        /// <summary>
        /// An exclusive list allows only the listed values. Path also accepts typed text, and a
        /// null context gives no restriction.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return context != null && context.PropertyDescriptor.Name != "Path";
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GetValues(context));
        }

        /// <summary>
        /// Returns null when no list applies: there is no context or instance, the property name is
        /// unknown, or the instance type does not match the property name.
        /// </summary>
        private static ICollection GetValues(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null)
            {
                return null;
            }
            object objInstance = context.Instance;
            switch (context.PropertyDescriptor.Name)
            {
                case "Path":
                    // Both path-lock classes offer their own special-folder list.
                    if (objInstance is FdrPrpSubPathLockClass)
                    {
                        return ((FdrPrpSubPathLockClass)objInstance).ArraySpecialFolders;
                    }
                    if (objInstance is FdrPrpSubROPathLockClass)
                    {
                        return ((FdrPrpSubROPathLockClass)objInstance).ArraySpecialFolders;
                    }
                    break;
                case "Option":
                    if (objInstance is FdrPrpSubCleaningClass)
                    {
                        return ((FdrPrpSubCleaningClass)objInstance).ArrayOption;
                    }
                    break;
                case "Format":
                    if (objInstance is FdrPrpSubFormatConversionClass)
                    {
                        return ((FdrPrpSubFormatConversionClass)objInstance).ArrayFormat;
                    }
                    break;
                case "Attribute":
                    if (objInstance is FdrPrpSubFormatConversionClass)
                    {
                        FdrPrpSubFormatConversionClass objConversion = (FdrPrpSubFormatConversionClass)objInstance;
                        // The position of the current Format in ArrayFormat picks the attribute
                        // list. For example, a Format equal to ArrayFormat[2] gives
                        // ArrayDSSProAttribute. A Format that is not in ArrayFormat gives -1, so
                        // no list is returned.
                        switch (Array.IndexOf(objConversion.ArrayFormat, objConversion.Format))
                        {
                            case 0: return objConversion.ArrayWAVAttribute;
                            case 1: return objConversion.ArrayDSSAttribute;
                            case 2: return objConversion.ArrayDSSProAttribute;
                            case 3: return objConversion.ArrayWMAAttribute;
                        }
                    }
                    break;
                case "Profile":
                    // The names are read fresh from the instance's CacheOptionManager on each
                    // call. Each list entry is cast to its profile type.
                    ArrayList aryProfiles = null;
                    ArrayList aryNames = new ArrayList();
                    if (objInstance is FdrPrpSubDmAutoSubmitEmailClass)
                    {
                        ((FdrPrpSubDmAutoSubmitEmailClass)objInstance).CacheOptionManager.GetCfgMfEmailProfileList(out aryProfiles);
                        foreach (OptionManagement.CfgMfEmailProfile objProfile in aryProfiles)
                        {
                            aryNames.Add(objProfile.strProfileName);
                        }
                    }
                    else if (objInstance is FdrPrpSubDmAutoSubmitFTPClass)
                    {
                        ((FdrPrpSubDmAutoSubmitFTPClass)objInstance).CacheOptionManager.GetCfgMfFTPProfileList(out aryProfiles);
                        foreach (OptionManagement.CfgMfFTPProfile objProfile in aryProfiles)
                        {
                            aryNames.Add(objProfile.strProfileName);
                        }
                    }
                    // This list is returned even when the instance is neither submit class, so
                    // Profile then gets an empty drop-down rather than none.
                    return aryNames;
                case "WorkType":
                    // Device folders list their work type names.
                    if (objInstance is DVFolderDataClass)
                    {
                        return ((DVFolderDataClass)objInstance).strWorkTypeNames;
                    }
                    break;
            }
            return null;
        }
    }
}
