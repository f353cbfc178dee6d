/*
 * Holds the editable email and FTP auto-submit settings for a folder as expandable property-grid
 * objects. Each public setter stores its value only while the fixed-lock flag, written through
 * LockFixed, equals No; otherwise it drops the value silently. Unlike the cleaning classes, none
 * of these setters calls SetChangeValue. The numeric profile, uiProfile, is kept beside the
 * Profile display string and is written without any lock check.
 */
using System;
using System.ComponentModel;
using GlossaryLibrary;

////
//
//      自動送信
//
////
namespace OptionDialog{
    #region メール送受信クラス
    /// <summary>
    /// メールサブクラス
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpSubDmAutoSubmitEmailClass : FdrPrpBaseClass
{
        #region --- メール送受信クラス ---

        #region --- クラス変数 ---
        /// <summary>
        /// メールサブ有効/無効
        /// </summary>
        private YesNoType _blnEnabled;
        /// <summary>
        /// メールサブロック
        /// </summary>
        private YesNoType _blnLocked;
        /// <summary>
        /// メールサブロック項目
        /// </summary>
        private YesNoType _blnFixed;
        /// <summary>
        /// メールサブプロファイル
        /// </summary>
        private String _strProfile;
        /// <summary>
        /// メールサブプロファイル保存
        /// </summary>
		private UInt32 _uiProfile;
        /// <summary>
        /// メールサブTO
        /// </summary>
        private String _strTO;
        /// <summary>
        /// メールサブCC
        /// </summary>
        private String _strCC;
        /// <summary>
        /// メールサブBCC
        /// </summary>
        private String _strBCC;
        /// <summary>
        /// メールサブ題名
        /// </summary>
        private String _strSubject;
        /// <summary>
        /// メールサブ本文
        /// </summary>
        private String _strBody;
        /// <summary>
        /// メールサブ確認
        /// </summary>
        private YesNoType _blnPrompt;
        #endregion

        #region ---
        /// <summary>
        /// ネット自動送信/メールサブ/有効/無効 フォルダプロパティ
        /// </summary>
        [Description("EmailEnabled")]
        [ReadOnly(false)]
        public YesNoType Enabled
        {
            get
            {
                return this._blnEnabled;
            }
            // Dropped silently unless LockFixed is No; there is no change report on either path.
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._blnEnabled = value;
                }
            }
        }
        /// <summary>
        /// ネット自動送信/メールサブ/設定ロック フォルダプロパティ
        /// </summary>
        [Description("Locked")]
        [ReadOnly(false)]
        public YesNoType Locked
        {
            get
            {
                return this._blnLocked;
            }
            // Locked is just a stored value; only _blnFixed decides whether this or any other
            // guarded setter takes effect.
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._blnLocked = value;
                }
            }
        }
        /// <summary>
        /// ネット自動送信/メールサブ/設定ロック/プロファイル フォルダプロパティ
        /// </summary>
        [Description("EmailProfile")]
        [TypeConverter(typeof(ComboBoxTypeConverterClass))]
        [ReadOnly(false)]
        public string Profile
        {
            get
            {
                return this._strProfile;
            }
            // Changes only the display string; uiProfile is not touched here, so a caller changing
            // the profile has to set both.
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._strProfile = value;
                }
            }
        }
        /// <summary>
        /// ネット自動送信/メールサブ/設定ロック/TO フォルダプロパティ
        /// </summary>
        [ReadOnly(true)]
        public string TO
        {
            get
            {
                return this._strTO;
            }
            // TO, CC and BCC are marked read-only for the grid, yet their setters still accept
            // writes from code while the fixed lock is No.
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._strTO = value;
                }
            }
        }
        /// <summary>
        /// ネット自動送信/メールサブ/設定ロック/CC フォルダプロパティ
        /// </summary>
        [ReadOnly(true)]
        public string CC
        {
            get
            {
                return this._strCC;
            }
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._strCC = value;
                }
            }
        }
        /// <summary>
        /// ネット自動送信/メールサブ/設定ロック/BCC フォルダプロパティ
        /// </summary>
        [ReadOnly(true)]
        public string BCC
        {
            get
            {
                return this._strBCC;
            }
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._strBCC = value;
                }
            }
        }
        /// <summary>
        /// ネット自動送信/メールサブ/設定ロック/題名 フォルダプロパティ
        /// </summary>
        [ReadOnly(false)]
        public string Subject
        {
            get
            {
                return this._strSubject;
            }
            // Subject and Body, unlike TO, CC and BCC, are editable in the grid, under the same
            // fixed-lock check.
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._strSubject = value;
                }
            }
        }
        /// <summary>
        /// ネット自動送信/メールサブ/設定ロック/本文 フォルダプロパティ
        /// </summary>
        [ReadOnly(false)]
        public string Body
        {
            get
            {
                return this._strBody;
            }
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._strBody = value;
                }
            }
        }
        /// <summary>
        /// ネット自動送信/メールサブ/設定ロック/確認 フォルダプロパティ
        /// </summary>
        [Description("EmailPrompt")]
        [ReadOnly(false)]
        public YesNoType Prompt
        {
            get
            {
                return this._blnPrompt;
            }
            // The prompt flag follows the same rule: stored only when the fixed lock is No.
            set
            {
                // 設定ロック項目の場合はプロパティを更新しない。
                if ( this._blnFixed == YesNoType.No ) 
                {
                    this._blnPrompt = value;
                }
            }
        }
        #endregion

        #region --- 内部用プロパティ ---
        /// <summary>
        /// プロファイル保存用プロパティ
        /// </summary>
        internal UInt32 uiProfile
        {
            get{ return this._uiProfile;}
            // Written with no fixed-lock check, so the numeric profile can change even while every
            // public setter is locked.
            set{ this._uiProfile = value;}
        }
        /// <summary>
        /// 設定ロックメンバプロパティ
        /// </summary>
        internal YesNoType LockFixed
        {
            get{ return this._blnFixed;}
            // Sets the flag that every guarded setter checks. Assign the other values first,
            // because once it is anything other than No, their writes are ignored.
            set{ this._blnFixed = value;}
        }
        #endregion

        #endregion
    }
    #endregion

    #region FTPクラス
    /// <summary>
    /// FTPサブクラス
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpSubDmAutoSubmitFTPClass : FdrPrpBaseClass
	{
        #region --- ネットワーク自動送信/FTP管理クラス ---

        #region --- クラス変数 ---
        /// <summary>
        /// FTPサブ有効/無効
        /// </summary>
		private YesNoType _blnEnabled;
        /// <summary>
        /// FTPサブロック
        /// </summary>
		private YesNoType _blnLocked;
        /// <summary>
        /// FTPサブロック項目
        /// </summary>
		private YesNoType _blnFixed;
        /// <summary>
        /// FTPサブプロファイル
        /// </summary>
		private String _strProfile;
        /// <summary>
        /// FTPサブプロファイル保存
        /// </summary>
		private UInt32 _uiProfile;
        /// <summary>
        /// FTPサブ確認
        /// </summary>
		private YesNoType _blnPrompt;
		#endregion

		#region ---
        /// <summary>
        /// ネット自動送信/FTPサブ/有効/無効 フォルダプロパティ
        /// </summary>
		[Description("FTPEnabled")]
		[ReadOnly(false)]
		public YesNoType Enabled
		{
			get
			{
				return this._blnEnabled;
			}
			// Same guard as the email class: the write is kept only when LockFixed is No, and no
			// change is reported.
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._blnEnabled = value;
				}
			}
		}
        /// <summary>
        /// ネット自動送信/FTPサブ/設定ロック フォルダプロパティ
        /// </summary>
		[Description("Locked")]
		[ReadOnly(false)]
		public YesNoType Locked
		{
			get
			{
				return this._blnLocked;
			}
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._blnLocked = value;
				}
			}
		}
        /// <summary>
        /// ネット自動送信/FTPサブ/設定ロック/プロファイル フォルダプロパティ
        /// </summary>
		[TypeConverter(typeof(ComboBoxTypeConverterClass))]
		[Description("FTPProfile")]
		[ReadOnly(false)]
		public string Profile
		{
			get
			{
				return this._strProfile;
			}
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					// Changes only the display string; uiProfile below is set separately.
					this._strProfile = value;
				}
			}
		}
        /// <summary>
        /// ネット自動送信/FTPサブ/設定ロック/確認 フォルダプロパティ
        /// </summary>
		[Description("FTPPrompt")]
		[ReadOnly(false)]
		public YesNoType Prompt
		{
			get
			{
				return this._blnPrompt;
			}
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._blnPrompt = value;
				}
			}
		}
		#endregion

        #region --- 内部用プロパティ ---
        /// <summary>
        /// プロファイル保存用プロパティ
        /// </summary>
		internal UInt32 uiProfile
        {
            get{ return this._uiProfile;}
            // No fixed-lock check, so this stays writable when the public setters are locked.
            set{ this._uiProfile = value;}
		}
        /// <summary>
        /// 設定ロックメンバプロパティ
        /// </summary>
		internal YesNoType LockFixed
        {
            get{ return this._blnFixed;}
            // Ungated writer of the flag that every guarded setter in this class compares with No.
            set{ this._blnFixed = value;}
		}
		#endregion

		#endregion

	}
    #endregion
}
