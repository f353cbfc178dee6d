/*
 * Builds the property-grid rows for DVFolderDataClass. Each property descriptor is rebuilt without
 * its DisplayName and Description attributes. A new description comes from FDComClass.GetHelpText,
 * and a localized display name comes from DeviceSettingUC.VelvodorDataDv.GetDataString, both keyed
 * by the property's original Description text. The Encryption row is made read-only while the
 * dictation lock is on. CategoryAttributeDevise localizes the General and Security category keys
 * in the same way, falling back to the base class behaviour.
 */
using System;
using System.Collections.Generic;

namespace OptionDialog
{
    /// <summary>
    /// プロパティグリッドのツールチップ取得クラス
    /// </summary>
    internal class TypeConverterClassDevice : System.ComponentModel.TypeConverter
    {
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(
            System.ComponentModel.ITypeDescriptorContext context,
            object value,
            Attribute[] attributes)
        {

            System.ComponentModel.PropertyDescriptorCollection propertyCollection =
                System.ComponentModel.TypeDescriptor.GetProperties(value, attributes);

            System.Collections.Generic.List<System.ComponentModel.PropertyDescriptor> PropertyDescriptorList =
                new List<System.ComponentModel.PropertyDescriptor>();


            foreach (System.ComponentModel.PropertyDescriptor propertyDescriptor in propertyCollection)
            {
                // Copies every attribute except the two replaced below, so the new descriptor ends
                // up with only one of each kind.
                List<System.Attribute> attributeList = new List<Attribute>();
                //ここでDescrptionAttribute,DisplayNameAttributeを削除してから、処理をかませないとはいらない処理。
                foreach (Attribute sourceAttribute in propertyDescriptor.Attributes)
                {
                    if (!((sourceAttribute is System.ComponentModel.DisplayNameAttribute)
                        || (sourceAttribute is System.ComponentModel.DescriptionAttribute)))
                    {
                        attributeList.Add(sourceAttribute);
                    }
                }

                string resString = "";
                //プロパティ名の表示
                if (!string.IsNullOrEmpty(propertyDescriptor.Description))
                {
                    resString = propertyDescriptor.Description;
                }
                else
                {
                    resString = propertyDescriptor.DisplayName;
                }

                // The help text depends on both the key and the object being shown.
                attributeList.Add(new System.ComponentModel.DescriptionAttribute
                    (FDComClass.GetHelpText(resString, value)));

                string resKey = resString;
                // Only these six keys are translated. Any other key is kept as it is and becomes
                // the row's display name.
                switch (resString)
                {
                    case "DeviceAutoLock":
                        resString = DeviceSettingUC.VelvodorDataDv.GetDataString(328);
                        break;
                    case "DeviceEncryption":
                        resString = DeviceSettingUC.VelvodorDataDv.GetDataString(329);
                        break;
                    case "DeviceWorkType":
                        resString = DeviceSettingUC.VelvodorDataDv.GetDataString(327);
                        break;
                    case "DevicePassword":
                        resString = DeviceSettingUC.VelvodorDataDv.GetDataString(330);
                        break;
                    case "DeviceEnabled":
                        resString = DeviceSettingUC.VelvodorDataDv.GetDataString(325);
                        break;
                    case "DeviceFolderName":
                        resString = DeviceSettingUC.VelvodorDataDv.GetDataString(326);
                        break;
                }
                // An empty lookup result adds no DisplayName attribute, so the grid falls back to
                // the property's own name.
                if (!string.IsNullOrEmpty(resString))
                {
                    attributeList.Add(new System.ComponentModel.DisplayNameAttribute(resString));
                }

                //暗号化の有効無効
                if (resKey == "DeviceEncryption")
                {
                    // The cast assumes the object is a DVFolderDataClass. Any other object that
                    // has a property with the "DeviceEncryption" key would throw
                    // InvalidCastException here.
                    DVFolderDataClass data = (DVFolderDataClass)value;
                    if (data.blnDictationLock == YesNoType.Yes)
                    {
                        attributeList.Add(new System.ComponentModel.ReadOnlyAttribute(true));
                    }
                }

                // Wraps the original descriptor with the rebuilt attribute set, so reads and
                // writes still reach the real property.
                PropertyDescriptorList.Add(System.ComponentModel.TypeDescriptor.CreateProperty(
                    value.GetType(), propertyDescriptor, attributeList.ToArray()));

            }

            return new System.ComponentModel.PropertyDescriptorCollection(PropertyDescriptorList.ToArray());

        }

        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Returning true makes the grid call GetProperties above, which lets the object expand
            // into its rows.
            return true;
        }

    }

    /// <summary>
    /// 項目カテゴリ属性クラス（日本語化）
    /// </summary>
    internal class CategoryAttributeDevise : System.ComponentModel.CategoryAttribute
    {
        /// <summary>
        /// Stores the raw key, such as "General"; translation happens later, in GetLocalizedString.
        /// </summary>
        public CategoryAttributeDevise(string value)
            : base(value)
        {
        }

        /// <summary>
        /// CategoryAttribute calls this the first time Category is read, so the lookup runs then
        /// and not at construction.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {

            string resString = string.Empty;
            switch (value)
            {
                case "General":
                    resString = DeviceSettingUC.VelvodorDataDv.GetDataString(17);
                    break;
                case "Security":
                    resString = DeviceSettingUC.VelvodorDataDv.GetDataString(331);
                    break;
            }

            // An unknown key, or an empty lookup result, goes to the base method, which handles
            // the standard category names; for other keys the raw key text ends up as the category
            // shown.
            if (string.IsNullOrEmpty(resString))
            {
                resString = base.GetLocalizedString(value);
            }

            return resString;

        }

    }
}
