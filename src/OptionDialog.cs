/*
 * Declares shared types for the option dialog namespace: delegate signatures for callbacks, small
 * enums, a struct laid out for native interop, and internal interfaces that each expose one or
 * more typed property slots. Some interfaces offer a writable and a read-only variant of the same
 * property name (Name, Ownership, Encryption), so an implementing class chooses the kind of slot
 * by the interface it implements. None of these types holds state or requires an order of calls.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Collections;
using System.Reflection.Emit;
using System.DirectoryServices;


using System.Security.Principal;

using System.Resources;
using System.Runtime.InteropServices;

using GlossaryLibrary;
using OptionXML;



using Hashtable = System.Collections.Hashtable;





namespace OptionDialog
{
    /// <summary>
    /// These parameterless delegates share one signature but are distinct types, so each event must
    /// use its matching delegate type.
    /// </summary>
    public delegate void SimpleEventHandler();
    public delegate void SimpleEventAssignHotkeyHandler();
    public delegate void SetBoolEventHandler(bool param);
    public delegate void SetStringEventHandler(string param);
    public delegate void SimpleEventAuthorHandler();
    public delegate void SimpleEventWorktypeHandler();
    public delegate string GetStringSimpleEventHandler();
    /// <summary>
    /// Returns a string looked up by an unsigned numeric key.
    /// </summary>
    public delegate string GetStringByNumberKeyEventHandler(uint key);
    public delegate void SetObjectByStringKeyEventHandler(string strKey, object value);
    public delegate bool CheckEventHandler();
    /// <summary>
    /// Returns a bool for a string ID checked against a profile type, which is an enum nested in
    /// OptionBaseForm.
    /// </summary>
    public delegate bool CheckPropertyIDEventHandler(string strID, OptionBaseForm.ProfileType enumProfileType);
    public delegate bool CheckFolderAttrPath(string strPath);
    public enum CloseBoxUsetype
    {
        /// <summary>
        /// None is 0, so a default-initialized value of this type reads as None.
        /// </summary>
        None = 0,
        Use = 1
    }
    /// <summary>
    /// C# structs default to sequential layout, so the fields stay in this order in memory, which
    /// native code reading the struct depends on.
    /// </summary>
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// ByValTStr with SizeConst stores the string as a fixed inline buffer of 260 characters,
        /// and longer text is truncated when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
        public string szTypeName;
    }

    ///////////////////////////////////////////
    /// <summary>
    /// Property Interface
    /// YesNoType
    /// </summary>
    [TypeConverter(typeof(ComboBoxYesNoTypeConverterClass))]
    public enum YesNoType : uint
    {
        /// <summary>
        /// Yes is 1 and No is 0 on a uint base, so a default value is No; property editors that
        /// honor TypeConverterAttribute display it through the named converter class.
        /// </summary>
        Yes = 1,
        No = 0
    }
    
    internal interface IFdrPrpSubROPathLockClass
    {
        FdrPrpSubROPathLockClass Path { get; set; }
    }

    internal interface IFdrPrpAutoSend
    {
        FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmail { get; set; }
        FdrPrpSubDmAutoSubmitEmailClass AutoSendViaEmailAlt { get; set; }
        FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTP { get; set; }
        FdrPrpSubDmAutoSubmitFTPClass AutoSendViaFTPAlt { get; set; }
    }
    internal interface IFdrPrpPurge { FdrPrpSubDmPurgeClass Purge { get; set; } }
    internal interface IFdrPrpName { FdrPrpSubStrLockClass Name { get; set; } }
    internal interface IFdrPrpReadonlyName { FdrPrpSubROStrLockClass Name { get; set; } }
    internal interface IFdrPrpPath { FdrPrpSubPathLockClass Path { get; set; } }
    internal interface IFdrPrpAutoDownload { FdrPrpSubYesNoLockClass AutoDownload { get; set; } }
    internal interface IFdrPrpNotification { FdrPrpSubYesNoLockClass Notification { get; set; } }
    internal interface IFdrPrpBackup { FdrPrpSubYesNoLockClass Backup { get; set; } }
    internal interface IFdrPrpOwnership { FdrPrpSubYesNoLockClass Ownership { get; set; } }
    internal interface IFdrPrpReadOnlyOwnership { FdrPrpSubROYesNoLockClass Ownership { get; set; } }
    internal interface IFdrPrpEncryption { FdrPrpSubYesNoLockClass Encryption { get; set; } }
    internal interface IFdrPrpReadOnlyEncryption { FdrPrpSubROYesNoLockClass Encryption { get; set; } }
    internal interface IFdrPrpPassword { FdrPrpSubPasswordLockClass Password { get; set; } }
    internal interface IFdrPrpCleaning { FdrPrpSubCleaningClass Cleaning { get; set; } }
    internal interface IFdrPrpFormatConversion { FdrPrpSubFormatConversionClass FormatConversion { get; set; } }
    internal interface IFdrPrpDocumentType { FdrPrpSubDocTypeLockClass SupportDocumentType { get; set; } }
    internal interface IFdrPrpEnable { FdrPrpSubYesNoLockClass Enabled { get; set; } }
    
    internal interface IFdrPrpGroupApplyMembers
    {
        /// <summary>
        /// ReadOnly(false) tells components that read ReadOnlyAttribute that this property can be
        /// edited.
        /// </summary>
        [ReadOnly(false)]
        [CategoryAttributeClass3("GroupConfiguration")]
        [ReadOnlyMust]
        YesNoType ApplyMembers { get; set; }
    }

    /// <summary>
    /// Implementers keep a Status value and accept hashtables, each keyed by a header string,
    /// through AppendApplyTable.
    /// </summary>
    internal interface ICheckingRecords
    {
        void ResetApply();
        void AppendApplyTable(string keyHeader, Hashtable tbl);
        SCPControlStatus Status { get; set; }
    }
}
