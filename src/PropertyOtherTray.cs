/*
 * Describes the "other" folder entry for the options property grid. An abstract base owns the
 * Enabled, Name and Path lock objects, and two concrete views, one for group policy and one for
 * the user, re-declare those properties only to attach their own grid attributes. Every
 * constructor here links the lock objects it creates back to their owner through Parent. A
 * separate child-entry class holds read-only Enabled and Path objects, an editable Name object,
 * lock flags, and several folder numbers and a new-folder flag that this code only stores.
 */
using System;
using System.ComponentModel;
using GlossaryLibrary;

////
//
//          自録タスク：その他
//
////
namespace OptionDialog
{
    #region 自録タスク：その他

    /// <summary>
    /// 自録タスク：その他 基底クラス
    /// </summary>
    internal abstract class FdrPrpOtherTrayClass : FdrPrpFolderCoreClass, IFdrPrpEnable, IFdrPrpReadonlyName, IFdrPrpPath
    {
        #region --- クラス変数 ---

        /// <summary>
        /// Each lock object is created once per instance by these initializers and linked to this
        /// owner in the constructor.
        /// </summary>
        private FdrPrpSubYesNoLockClass _objEnabled = new FdrPrpSubYesNoLockClass();
        private FdrPrpSubPathLockClass _objPath = new FdrPrpSubPathLockClass();
        private FdrPrpSubROStrLockClass _objName = new FdrPrpSubROStrLockClass();

        /// <summary>
        /// Both lock flags start false and are only stored and returned here; nothing in this class
        /// reads them.
        /// </summary>
        private bool _blnEnabledLocked = false;
        private bool _blnPathLocked = false;
        #endregion

        #region --- タスクプロパティ ---
        /// <summary>
        /// 有効/無効
        /// </summary>
        public FdrPrpSubYesNoLockClass Enabled
        {
            get { return this._objEnabled; }
            // Stores the given object as is. Parent is set only in the constructor, so this class
            // does not link a replacement object to its owner.
            set { this._objEnabled = value; }
        }

        /// <summary>
        /// フォルダ_名称
        /// </summary>
        public FdrPrpSubROStrLockClass Name
        {
            get { return this._objName; }
            set { this._objName = value; }
        }

        /// <summary>
        /// パス
        /// </summary>
        public FdrPrpSubPathLockClass Path
        {
            get { return this._objPath; }
            set { this._objPath = value; }
        }
        #endregion

        // プロパティの参照渡し化が行っていない項目に関しては
        // アドレスの親子関係を設定する
        public FdrPrpOtherTrayClass()
        {
            // Field initializers run before this body, so all three sub-objects already exist when
            // each is pointed back at this instance.
            this._objEnabled.Parent = this;
            this._objPath.Parent = this;
            this._objName.Parent = this;
        }
    
        #region --- コントロールロックフラグプロパティ/継承クラス参照可能 ---

        /// <summary>
        /// OptionLockグループ:有効/無効
        /// </summary>
        internal bool blnEnabledLocked
        {
            get { return this._blnEnabledLocked; }
            set { this._blnEnabledLocked = value; }
        }

        /// <summary>
        /// OptionLockグループ:パス
        /// </summary>
        internal bool blnPathLocked
        {
            get { return this._blnPathLocked; }
            set { this._blnPathLocked = value; }
        }
        #endregion

    }

    #region --- GroupPolicy用 ---
    /// <summary>
    /// 自録タスク：その他 GroupPolicy用 
    /// 基底クラスから親、子記録タスクのみ使えるプロパティを追加
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterGroup))]
    internal class FdrPrpGroupOtherTrayClass : FdrPrpOtherTrayClass, IFdrPrpGroupApplyMembers
    {
        #region --- クラス変数 ---
        /// <summary>
        /// Stored and returned with no lock check or change report.
        /// </summary>
        private YesNoType _objApplyMembers;
        #endregion

        #region --- プロパティ ---
        /// <summary>
        /// メンバーに適用
        /// </summary>
        [ReadOnlyMust]
        [ReadOnly(false)]
        [CategoryAttributeClass3("GroupConfiguration")]
        public YesNoType ApplyMembers
        {
            get { return this._objApplyMembers; }
            set { this._objApplyMembers = value; }
        }

        /// <summary>
        /// 有効/無効
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass3("Attribute")]
        [DescriptionAttribute("TMSentItemEnabled")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            // The new members hide the base properties only to carry group-specific category,
            // editor and description attributes. They read and write the same base field, so a
            // call through a base-typed reference sees the same object.
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// フォルダ_名称
        /// </summary>
        [CategoryAttributeClass3("Attribute")]
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        public new FdrPrpSubROStrLockClass Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// パス
        /// </summary>
        [CategoryAttributeClass3("Attribute")]
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        public new FdrPrpSubPathLockClass Path
        {
            get { return base.Path; }
            set { base.Path = value; }
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// 自録タスク：その他 ユーザー用 
    /// </summary>
    [TypeConverterAttribute(typeof(TypeConverterClass))]
    internal class FdrPrpUserOtherTrayClass : FdrPrpOtherTrayClass
    {

        /// <summary>
        /// 有効/無効
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        [DescriptionAttribute("TMSentItemEnabled")]
        public new FdrPrpSubYesNoLockClass Enabled
        {
            // Same hiding pattern as the group view, here with the user category attribute class
            // and no ApplyMembers member.
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// フォルダ_名称
        /// </summary>
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        [CategoryAttributeClass("Attribute")]
        public new FdrPrpSubROStrLockClass Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// パス
        /// </summary>
        [CategoryAttributeClass("Attribute")]
        [Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
        public new FdrPrpSubPathLockClass Path
        {
            get { return base.Path; }
            set { base.Path = value; }
        }
    }

    #endregion

    #region 子記録

    /// <summary>
    /// 自録タスク：その他 サブクラス 
    /// 子記録タスク専用プロパティ
    /// </summary>
    [TypeConverterAttribute(typeof(TypeConverterClass))]
    internal class FdrPrpOtherTraySubClass : FdrPrpBaseClass
    {
        #region --- クラス変数 ---
        /// <summary>
        /// In the child entry, Enabled and Path use the read-only lock types while Name uses the
        /// editable one, the reverse of Name in the base class.
        /// </summary>
        private FdrPrpSubROYesNoLockClass _objEnabled = new FdrPrpSubROYesNoLockClass();
        private FdrPrpSubROPathLockClass _objPath = new FdrPrpSubROPathLockClass();
        private FdrPrpSubStrLockClass _objName = new FdrPrpSubStrLockClass();

        /// <summary>
        /// Both lock flags start false and are only stored and returned.
        /// </summary>
        private bool _blnEnabledLocked = false;
        private bool _blnPathLocked = false;

        /// <summary>
        /// These fields have no initializers, so they read false and 0 until a caller sets them.
        /// </summary>
        private bool _blnIsNewFolder;
        private uint _uiParentFolder;
        private uint _uiCustomNumber;
        private uint _uiFolderType;
        private uint _uiCfgParentType;
        #endregion

        #region --- コントロールロック用プロパティ / 継承クラス参照可 ---
        /// <summary>
        /// フォルダ_名称
        /// </summary>
        [CategoryAttributeClass("Attribute")]
        public FdrPrpSubStrLockClass Name
        {
            get { return this._objName; }
            set { this._objName = value; }
        }

        /// <summary>
        /// 有効/無効
        /// </summary>
        [CategoryAttributeClass("Attribute")]
        [Browsable(false)]
        public FdrPrpSubROYesNoLockClass Enabled
        {
            // Hidden from the grid by Browsable(false), but still readable and writable from code.
            get { return this._objEnabled; }
            set { this._objEnabled = value; }
        }

        /// <summary>
        /// パス
        /// </summary>
        [CategoryAttributeClass("Attribute")]
        [ReadOnly(true)]
        public FdrPrpSubROPathLockClass Path
        {
            get { return this._objPath; }
            set { this._objPath = value; }
        }

        #endregion

        #region --- コントロールロックフラグプロパティ/継承クラス参照可能 ---

        /// <summary>
        /// OptionLockグループ:有効/無効
        /// </summary>
        internal bool blnEnabledLocked
        {
            get { return this._blnEnabledLocked; }
            set { this._blnEnabledLocked = value; }
        }

        /// <summary>
        /// OptionLockグループ:パス
        /// </summary>
        internal bool blnPathLocked
        {
            get { return this._blnPathLocked; }
            set { this._blnPathLocked = value; }
        }
        #endregion

        #region --- デフォルトフォルダ削除用プロパティ ---
        /// <summary>
        /// 新規フォルダ判定
        /// </summary>
        internal bool blnIsNewFolder
        {
            get { return this._blnIsNewFolder; }
            set { this._blnIsNewFolder = value; }
        }

        /// <summary>
        /// 親フォルダグループ番号
        /// </summary>
        internal uint uiParentFolder
        {
            get { return this._uiParentFolder; }
            set { this._uiParentFolder = value; }
        }

        /// <summary>
        /// フォルダ種別
        /// </summary>
        internal uint uiFolderType
        {
            get { return this._uiFolderType; }
            set { this._uiFolderType = value; }
        }

        /// <summary>
        /// 親フォルダ種別
        /// </summary>
        internal uint uiCfgParentType
        {
            get { return this._uiCfgParentType; }
            set { this._uiCfgParentType = value; }
        }
        
        /// <summary>
        /// 自録フォルダ番号
        /// </summary>
        internal uint uiCustomNumer
        {
            // The property uiCustomNumer reads and writes _uiCustomNumber.
            get { return this._uiCustomNumber; }
            set { this._uiCustomNumber = value; }
        }

        /// <summary>
        /// OLY呼び出しオプションを保持（非sharedメソッドの外部からの呼び出しでコンパイルが通すために継承しておく）
        /// </summary>
        protected internal override api VelvodorDataKeepDl
        {
            set
            {
                // Overrides only to forward both get and set to the base property unchanged.
                base.VelvodorDataKeepDl = value;

            }
            get
            {
                return base.VelvodorDataKeepDl;
            }
        }
        #endregion

        // プロパティの参照渡し化が行っていない項目に関しては
        // アドレスの親子関係を設定する
        public FdrPrpOtherTraySubClass()
        {
            // As in the base class, links the sub-objects made by the field initializers to this
            // instance; objects assigned later through the setters are not linked here.
            this._objEnabled.Parent = this;
            this._objPath.Parent = this;
            this._objName.Parent = this;
        }
    }
    #endregion
}
