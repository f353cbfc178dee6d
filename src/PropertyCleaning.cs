/*
 * Holds the per-folder cleaning, format conversion and purge settings as expandable property-grid
 * objects, along with read-only copies of the auto-submit email, FTP and cleaning settings. The
 * editable classes guard every public setter with the fixed-lock flag written through LockFixed.
 * While that flag is anything other than No, an assignment is dropped silently. When it is No, the
 * field is stored and SetChangeValue receives the property's name. The format conversion class
 * loads its format names and per-format attribute lists from the object passed to
 * VelvodorKeepDataOpt, then uses those lists to keep Format and Attribute consistent with each
 * other. The RO classes are marked read-only for the grid, and their setters store values with no
 * lock check and no change report.
 */
using System;
using System.ComponentModel;
using GlossaryLibrary;

////
//
//      クリーニング
//
////
namespace OptionDialog
{
    #region クリーニングクラス
    /// <summary>
    /// クリーニングサブクラス
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpSubCleaningClass : FdrPrpBaseClass
	{
        #region --- クラス変数 ---

        #region --- クラス定数 ---
        /// <summary>
        /// オプション数
        /// </summary>
		private const int cOPTIONNUMBER = 2;
        /// <summary>
        /// 削除日数上限
        /// </summary>
        private const int cPRIODMAX = 99;
        /// <summary>
        /// 削除日数下限
        /// </summary>
		private const int cPERIODMIN= 1;
        #endregion

        #region --- クラス変数 ---
        /// <summary>
        /// クリーニング有効/無効
        /// </summary>
		private YesNoType _blnEnabled;
        /// <summary>
        /// クリーニングロック
        /// </summary>
		private YesNoType _blnLocked;
        /// <summary>
        /// クリーニングロック項目
        /// </summary>
		private YesNoType _blnFixed;
        /// <summary>
        /// クリーニングロック対象単位
        /// </summary>
		private String _strUnit;
        /// <summary>
        /// クリーニングロック削除オプション
        /// </summary>
		private String _strOption;
        /// <summary>
        /// クリーニングロック削除対象期間
        /// </summary>
        private int _intPeriod = 1;
        /// <summary>
        /// クリーニングロック削除オプション配列
        /// </summary>
		private string[] _strarOption = new string[cOPTIONNUMBER];
        /// <summary>
        /// クリーニングロックフォルダ使用中
        /// </summary>
		private bool _blnFolderAccess = true; 
		#endregion

		#region ---
        /// <summary>
        /// クリーニング/有効/無効/ プロパティ
        /// </summary>
		[Description("CleaningEnabled")]
		[ReadOnly(false)]
		public YesNoType Enabled
		{
			get
			{
				return this._blnEnabled;
			}
			// A write is ignored, without error, whenever LockFixed holds anything other than No,
			// so the caller gets no sign that the value was dropped.
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._blnEnabled = value;
					// SetChangeValue runs only on the accepted path and only after the field holds
					// the new value, so a rejected write reports nothing.
					this.SetChangeValue( "Enabled" );
				}
			}
		}
        /// <summary>
        /// クリーニング/設定ロック/ プロパティ
        /// </summary>
		[Description("Locked")]
		[ReadOnly(false)]
		public YesNoType Locked
		{
			get
			{
				return this._blnLocked;
			}
			// Locked is only a stored value and does not gate anything in this class; only
			// _blnFixed, set through LockFixed, decides whether this or any other setter here
			// takes effect.
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._blnLocked = value;
					this.SetChangeValue( "Locked" );
				}
			}
		}
        /// <summary>
        /// クリーニング/設定ロック/削除対象// プロパティ
        /// </summary>
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("CleaningTarget")]
		[ReadOnly(false)]
		public string Target
		{
			// Target is derived rather than stored, and it has no setter, so it changes only when
			// Period or Unit change.
			get
			{
				String strTarget;
				
				// Joins the period and the unit with one space: period 7 and unit "U" give "7 U".
				// A null unit formats as an empty string, giving "7 ". The :s specifier has no
				// effect on a string argument.
				strTarget = String.Format("{0:d} {1:s}",  this._intPeriod, this._strUnit );
				return strTarget;
			}
		}
        /// <summary>
        /// クリーニング/設定ロック/削除日数 プロパティ
        /// </summary>
		[Description("CleaningPeriod")]
		[ReadOnly(false)]
		internal int Period
		{
			// _intPeriod is written only by its initializer (1) and by the clamping setter below,
			// so it always lies between 1 and 99.
			get
			{
				return this._intPeriod;
			}
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					// Out-of-range input is clamped rather than rejected: 150 becomes 99, 0 or -5
					// becomes 1, and 30 is kept. SetChangeValue is called even when clamping
					// altered the requested value.
					if ( value > cPRIODMAX ) 
					{
						this._intPeriod = cPRIODMAX;
					}
					else if( value < cPERIODMIN ) 
					{
						this._intPeriod = cPERIODMIN;
					}
					else 
					{
						this._intPeriod = value;
					}
					this.SetChangeValue( "Period" );
				}
			}
		}
        /// <summary>
        /// クリーニング/設定ロック/単位 プロパティ
        /// </summary>
		[TypeConverter(typeof(ComboBoxTypeConverterClass))]
		[Description("CleaningUnit")]
		[ReadOnly(false)]
		internal string Unit
		{
			get
			{
				return this._strUnit;
			}
			// Any string, including null, is accepted; this setter does not limit the value to a
			// list, and Target shows whatever is stored.
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._strUnit = value;
					this.SetChangeValue( "Unit" );
				}
			}
		}
        /// <summary>
        /// クリーニング/設定ロック削除オプション プロパティ
        /// </summary>
		[TypeConverter(typeof(ComboBoxTypeConverterClass))]
		[ReadOnly(false)]
		public string Option
		{
			get
			{
				return this._strOption;
			}
			// Option is stored as given and is not compared with ArrayOption, which is filled
			// separately through VelvodorKeepDataOpt.
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._strOption = value;
					this.SetChangeValue( "Option" );
				}
			}
		}
		#endregion

        #region --- 内部用プロパティ ---
        /// <summary>
        /// 設定ロック保存用プロパティ
        /// </summary>
		internal YesNoType LockFixed
		{
			// Returns the flag that every guarded public setter in this class compares with No.
			get{ return this._blnFixed;}
			// Unlike the public setters, this writer has no check and no change report, so it is
			// the only way to set or release the fixed lock. Load the other values before setting
			// it to anything other than No, or those assignments are dropped.
			set{ this._blnFixed = value;}
		}
        /// <summary>
        /// OLY呼び出しオプションを保持（オプション値）
        /// </summary>
		internal api VelvodorKeepDataOpt
		{
			set
			{
				// The object is stored even when it is null.
				this.VelvodorDataKeepDl = value;

                // 読込み対象データの設定
                if (value != null) {
					// Only a non-null object refills the array, so a null leaves the earlier
					// strings in place. Both slots are read back through VelvodorDataKeepDl, not
					// from value, by fixed indexes, filling the two elements sized by
					// cOPTIONNUMBER.
					this._strarOption[0] = this.VelvodorDataKeepDl.GetDataString(155);
					this._strarOption[1] = this.VelvodorDataKeepDl.GetDataString(153);
				}
			}
			get
			{
				// Returns whatever VelvodorDataKeepDl yields, so the getter and setter go through
				// the same inherited property.
				return this.VelvodorDataKeepDl;
			}
		}
		/// <summary>
		/// 格納した文字列のプロパティ
		/// 配列を返す
		/// </summary>
		internal string[] ArrayOption
		{
			// Returns the field's own array, not a copy, so a caller's changes to its elements
			// show up here. Both elements stay null until VelvodorKeepDataOpt receives a non-null
			// object.
			get{ return this._strarOption;}
		}
        /// <summary>
        /// フォルダアクセスチェックプロパティ
        /// </summary>
		internal bool FolderAccess
		{
			// Starts as true; this class only stores and returns the flag and reads it nowhere
			// itself.
			get{ return this._blnFolderAccess;}
			set{ this._blnFolderAccess = value;}
		}
		#endregion

		#endregion
	}
    #endregion

    #region 形式変換クラス
    /// <summary>
    /// 形式変換サブクラス
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpSubFormatConversionClass : FdrPrpBaseClass
	{
        #region --- クラス変数 ---
        #region --- クラス定数 ---
        /// <summary>
        /// 変換形式のオプション数
        /// </summary>
		private const int cFORMATNUMBER = 4;
        /// <summary>
        /// 形式属性配列缶オプション数(WAV)
        /// </summary>
		private const int cWAVATTR_NUM = 8;
        /// <summary>
        /// 形式属性配列缶オプション数(DSS)
        /// </summary>
		private const int cDSSATTR_NUM = 1;
        /// <summary>
        /// 形式属性配列缶オプション数(DSSPRO)
        /// </summary>
		private const int cDSSPROATTR_NUM = 2;
        /// <summary>
        /// 形式属性配列缶オプション数(WMA)
        /// </summary>
		private const int cWMAATTR_NUM = 8;
        #endregion


        #region --- クラス変数 ---
		#region --- クラス配列 ---		
        /// <summary>
        /// 形式属性配列缶
        /// </summary>
		private string[]	_strarFormat		= new string[cFORMATNUMBER];
        /// <summary>
        /// 変換形式WAV配列缶
        /// </summary>
		private string[]	_strarAttributeWAV	= new string[cWAVATTR_NUM];
        /// <summary>
        /// 変換形式DSS配列缶
        /// </summary>
		private string[]	_strarAttributeDSS	= new string[cDSSATTR_NUM];
        /// <summary>
        /// 変換形式DSSPRO配列缶
        /// </summary>
		private string[]	_strarAttributeDSSPro = new string[cDSSPROATTR_NUM];
        /// <summary>
        /// 変換形式WMA配列缶
        /// </summary>
		private string[]	_strarAttributeWMA	= new string[cWMAATTR_NUM];
		#endregion
		
        /// <summary>
        /// 形式変換 有効/無効
        /// </summary>
		private YesNoType 	_blnEnabled;
        /// <summary>
        /// 形式変換 ロック
        /// </summary>
		private YesNoType 	_blnLocked;
        /// <summary>
        /// 形式変換 ロック項目
        /// </summary>
		private YesNoType 	_blnFixed;
        /// <summary>
        /// 形式変換 形式
        /// </summary>
		private string 		_strFormat;
        /// <summary>
        /// 形式変換 属性
        /// </summary>
		private string 		_strAttribute;
        /// <summary>
        /// 形式変換 変換前録音ファイル削除
        /// </summary>
		private YesNoType 	_blnOriginalDeletion;
		#endregion

        #region --- クラス変数 ---
        /// <summary>
        /// 形式変換有効/無効
        /// </summary>
		[Description("FormatConversionEnabled")]
		[ReadOnly(false)]
		public YesNoType Enabled
		{
			get
			{
				return this._blnEnabled;
			}
			// Guarded like the cleaning setters: dropped silently unless LockFixed is No.
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._blnEnabled = value;
					this.SetChangeValue( "Enabled" );
				}
			}
		}
        /// <summary>
        /// 形式変換ロック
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
					this.SetChangeValue( "Locked" );
				}
			}
		}
        /// <summary>
        /// 形式変換 変換形式
        /// </summary>
		[TypeConverter(typeof(ComboBoxTypeConverterClass))]
		[ReadOnly(false)]
		public string Format
		{
			get
			{
				return this._strFormat;
			}
			// Setting Format also picks a default attribute. The value is compared by ordinal
			// string equality with the four loaded format names, in order. The first match assigns
			// element 0 of that format's attribute list through the Attribute property.
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._strFormat = value;
					// A successful match reports three changes in turn: Format here, then
					// Attribute and Format again from Attribute's setter.
					this.SetChangeValue( "Format" );

					// 形式変換形式=WAVの場合
					if( this._strFormat == this._strarFormat[0])
					{
						// 形式変換属性=WAVを設定する
						this.Attribute =this._strarAttributeWAV[0];
						// Each branch returns as soon as a format matches, so later names are not
						// compared. A value that matches none of the four leaves Attribute
						// unchanged.
						return ;
					}
					// 形式変換形式=DSSの場合
					if( this._strFormat == this._strarFormat[1])
					{
						// 形式変換属性=DSSを設定する
						this.Attribute =this._strarAttributeDSS[0];
						return ;
					}
				
					// 形式変換形式=DSSProの場合
					if( this._strFormat == this._strarFormat[2])
					{
						// 形式変換属性=DSSProを設定する
						this.Attribute =this._strarAttributeDSSPro[0];
						return ;
					}
					// 形式変換形式=WMAの場合
					if( this._strFormat == this._strarFormat[3])
					{
						// 形式変換属性=WMAを設定する
						this.Attribute =this._strarAttributeWMA[0];
						return ;
					}
				}
			}
		}
        /// <summary>
        /// 自動形式変換属性
        /// </summary>
		[TypeConverter(typeof(ComboBoxTypeConverterClass))]
		[ReadOnly(false)]
		public string Attribute
		{
			get
			{
				return this._strAttribute;
			}
			// Works in the opposite direction from Format. It stores the value, then searches the
			// WAV, DSS, DSSPro and WMA lists in that order and sets the format name that pairs
			// with the first list containing the value. A value found in no list leaves Format as
			// it was.
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					this._strAttribute = value;
					this.SetChangeValue( "Attribute" );
					
					// 形式変換属性にWAV属性の内使用されている属性かを確認
					if(Array.Exists( this.ArrayWAVAttribute,
							delegate(string n) {return n == value;}) == true)
					{
						// 形式変換形式を設定する
						this._strFormat = this._strarFormat[0];
						// _strFormat is written directly instead of through Format. Going through
						// Format's setter would reassign Attribute to that list's element 0,
						// overwriting the value just chosen, and the two setters would call each
						// other again.
						this.SetChangeValue( "Format" );
						// The first list wins. A string present in two lists maps to the earlier
						// list's format, and a null value matches an unloaded, all-null WAV list.
						return ;
					}

					// 形式変換属性にDSS属性の内使用されている属性かを確認
					if(Array.Exists( this.ArrayDSSAttribute,
							delegate(string n) {return n == value;}) == true)
					{
						// 形式変換形式を設定する
						this._strFormat = this._strarFormat[1];
						this.SetChangeValue( "Format" );
						return ;
					}

					// 形式変換属性にDSSPro属性の内使用されている属性かを確認
					if(Array.Exists( this.ArrayDSSProAttribute,
							delegate(string n) {return n == value;}) == true)
					{
						// 形式変換形式を設定する
						this._strFormat = this._strarFormat[2];
						this.SetChangeValue( "Format" );
						return ;
					}
					// 形式変換属性にWMA属性の内使用されている属性かを確認
					if(Array.Exists( this.ArrayWMAAttribute,
							delegate(string n) {return n == value;}) == true)
					{
						// 形式変換形式を設定する
						this._strFormat = this._strarFormat[3];
						// The last list has no return after it because nothing follows this
						// branch.
						this.SetChangeValue( "Format" );
					}
				}
			}
		}
        /// <summary>
        /// 形式自動変換/変換前録音ファイル削除 プロパティ
        /// </summary>
		[ReadOnly(false)]
		public YesNoType OriginalDeletion
		{
			get
			{
				return this._blnOriginalDeletion;
			}
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					// Stored and reported only while the fixed lock is No; nothing else in the
					// class reads it.
					this._blnOriginalDeletion = value;
					this.SetChangeValue( "OriginalDeletion" );
				}
			}
		}
		#endregion

        #region --- 内部用プロパティ ---
        /// <summary>
        /// 設定ロックメンバプロパティ
        /// </summary>
		internal YesNoType LockFixed
		{
			// Returns the flag that every guarded setter in this class checks.
			get{ return this._blnFixed;}
			// Writes the flag with no check. While it is anything other than No, the whole
			// Format/Attribute pairing is frozen, because both setters test it first.
			set{ this._blnFixed = value;}
		}
        /// <summary>
        /// OLY呼び出しオプションを保持（オプション値）
        /// </summary>
		internal api VelvodorKeepDataOpt
		{
			set
			{
				// Stored even when null; the arrays below are refilled only for a non-null object,
				// so a null keeps their earlier contents.
				this.VelvodorDataKeepDl = value;

                // 読込み対象データの設定
                if (value != null) {
					// Slots are filled from fixed indexes into the data object. Format slot 0
					// pairs with the WAV list, slot 1 with DSS, slot 2 with DSSPro and slot 3 with
					// WMA, matching the order Format and Attribute search.
					this._strarFormat[	0	] = this.VelvodorDataKeepDl.GetDataString(    237	);
					this._strarFormat[	1	] = this.VelvodorDataKeepDl.GetDataString(    213	);
					this._strarFormat[	2	] = this.VelvodorDataKeepDl.GetDataString(    216	);
					this._strarFormat[	3	] = this.VelvodorDataKeepDl.GetDataString(    238	);
					// The WAV list fills all eight slots declared by cWAVATTR_NUM, and element 0
					// is the default that Format assigns.
					this._strarAttributeWAV[	0	] = this.VelvodorDataKeepDl.GetDataString(    235	);
					this._strarAttributeWAV[	1	] = this.VelvodorDataKeepDl.GetDataString(    233	);
					this._strarAttributeWAV[	2	] = this.VelvodorDataKeepDl.GetDataString(    231	);
					this._strarAttributeWAV[	3	] = this.VelvodorDataKeepDl.GetDataString(    229	);
					this._strarAttributeWAV[	4	] = this.VelvodorDataKeepDl.GetDataString(    234	);
					this._strarAttributeWAV[	5	] = this.VelvodorDataKeepDl.GetDataString(    230 );
					this._strarAttributeWAV[	6	] = this.VelvodorDataKeepDl.GetDataString(   226	);
					this._strarAttributeWAV[	7	] = this.VelvodorDataKeepDl.GetDataString(    222 );
					// DSS has a single entry, so its only attribute is also its default.
					this._strarAttributeDSS[0	] = this.VelvodorDataKeepDl.GetDataString(	215 );
					// DSSPro fills both of its slots, and element 0 is the default Format picks.
					this._strarAttributeDSSPro[0	] = this.VelvodorDataKeepDl.GetDataString(   219 );
					this._strarAttributeDSSPro[1	] = this.VelvodorDataKeepDl.GetDataString(    218 );
					// The WMA list fills all eight slots declared by cWMAATTR_NUM, and element 0
					// is its default.
					this._strarAttributeWMA[	0	] = this.VelvodorDataKeepDl.GetDataString(    241 );
					this._strarAttributeWMA[	1	] = this.VelvodorDataKeepDl.GetDataString(    246 );
					this._strarAttributeWMA[	2	] = this.VelvodorDataKeepDl.GetDataString(    244 );
					this._strarAttributeWMA[	3	] = this.VelvodorDataKeepDl.GetDataString(    240 );
					this._strarAttributeWMA[	4	] = this.VelvodorDataKeepDl.GetDataString(    245 );
					this._strarAttributeWMA[	5	] = this.VelvodorDataKeepDl.GetDataString(    243 );
					this._strarAttributeWMA[	6	] = this.VelvodorDataKeepDl.GetDataString(    242 );
					this._strarAttributeWMA[	7	] = this.VelvodorDataKeepDl.GetDataString(   239 );
				}
			}
			get
			{
				return this.VelvodorDataKeepDl;
			}
		}
		/// <summary>
		/// 形式変換形式配列プロパティ
		/// 配列を返す
		/// </summary>
		internal string[] ArrayFormat
		{
			// Returns the live array; its element order is the format order that Format and
			// Attribute depend on.
			get{ return this._strarFormat;}
		}
        /// <summary>
        /// 変換形式WAV配列プロパティ
        /// </summary>
        internal string[] ArrayWAVAttribute
		{
			// Attribute searches this and the next three arrays with Array.Exists. Because callers
			// get the arrays themselves, editing an element changes which format a value maps to.
			get{ return this._strarAttributeWAV;}
		}
        /// <summary>
        /// 変換形式DSS配列プロパティ
        /// </summary>
        internal string[] ArrayDSSAttribute
		{
			get{ return this._strarAttributeDSS;}
		}
        /// <summary>
        /// 変換形式DSSPro配列プロパティ
        /// </summary>
        internal string[] ArrayDSSProAttribute
		{
			get{ return this._strarAttributeDSSPro;}
		}
        /// <summary>
        /// 変換形式WMA配列プロパティ
        /// </summary>
        internal string[] ArrayWMAAttribute
		{
			get{ return this._strarAttributeWMA;}
		}

        #endregion

        #endregion
	}
    #endregion

    #region 消去クラス
    /// <summary>
    /// 消去サブクラス
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverterClass))]
	internal class FdrPrpSubDmPurgeClass : FdrPrpBaseClass
	{
        #region --- クラス変数 ---
        /// <summary>
        /// 消去対象期間
        /// </summary>
		private int _intPeriod;

        /// <summary>
        /// 消去対象期間上限
        /// </summary>
		private const int cPERIODMAX = 99;
        /// <summary>
        /// 消去対象期間下限
        /// </summary>
		private const int cPERIODMIN= 1;

        /// <summary>
        /// 消去有効/無効
        /// </summary>
		private YesNoType 	_blnEnabled;
        /// <summary>
        /// 消去ロック
        /// </summary>
		private YesNoType 	_blnLocked;
        /// <summary>
        /// 消去ロック項目
        /// </summary>
		private YesNoType 	_blnFixed;
        /// <summary>
        /// 消去単位
        /// </summary>
		private string		_strUnit;
		#endregion

        #region --- クラス変数 ---
        /// <summary>
        /// 消去/有効/無効 フォルダプロパティ
        /// </summary>
		[Description("PurgeEnabled")]
		public YesNoType Enabled
		{
			get
			{
				return this._blnEnabled;
			}
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					// Guarded by the fixed lock and reported through SetChangeValue like the other
					// editable classes.
					this._blnEnabled = value;
					this.SetChangeValue( "Enabled" );
				}
			}
		}

        /// <summary>
        /// 消去/設定ロック フォルダプロパティ
        /// </summary>
		[ReadOnly(false)]
		[Description("Locked")]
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
					this.SetChangeValue( "Locked" );
				}
			}
		}

        /// <summary>
        /// 消去/消去対象 フォルダプロパティ
        /// </summary>
		[Editor(typeof(UIEditorClass), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("PurgeTarget")]
		[ReadOnly(true)]
		public string Target
		{
			// Uses the same period-space-unit formatting as the cleaning Target.
			get
			{
				// 消去対象 
				String strTarget;
				
				// _intPeriod has no initializer in this class, so until Period is set, Target
				// begins with 0, for example "0 U" for unit "U".
				strTarget = String.Format("{0:d} {1:s}",  this._intPeriod, this._strUnit );
				return strTarget;
			}
		}

        /// <summary>
        /// 消去/消去対象/期間 フォルダプロパティ
        /// </summary>
		[Description("PurgePeriod")]
		internal int Period
		{
			get
			{
				return this._intPeriod;
			}
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					// Here SetChangeValue is called before the period is written, so when it runs,
					// the field still holds the old value.
					this.SetChangeValue( "Period" );

					// Same 1 to 99 clamp as cleaning: 100 becomes 99, 0 becomes 1, 45 stays 45.
					if ( value > cPERIODMAX ) 
					{
						this._intPeriod = cPERIODMAX;
					}
					else if( value < cPERIODMIN ) 
					{
						this._intPeriod = cPERIODMIN;
					}
					else 
					{
						this._intPeriod = value;
					}
				}
			}
		}

        /// <summary>
        /// 消去/消去対象/単位 フォルダプロパティ
        /// </summary>
		[TypeConverter(typeof(ComboBoxTypeConverterClass))]
		[Description("PurgeUnit")]
		internal string Unit
		{
			get
			{
				return this._strUnit;
			}
			set
			{
				// 設定ロック項目の場合はプロパティを更新しない。
				if ( this._blnFixed == YesNoType.No ) 
				{
					// As in Period, the change is reported before _strUnit takes the new value.
					this.SetChangeValue( "Unit" );
					this._strUnit = value;
				}
			}
		}
		#endregion

        #region --- 内部用プロパティ ---
        /// <summary>
        /// 設定ロックメンバプロパティ
        /// </summary>
		internal YesNoType LockFixed
		{
			get{ return this._blnFixed;}
			// Writes the fixed lock with no check; while it is anything other than No, Enabled,
			// Locked, Period and Unit ignore writes.
			set{ this._blnFixed = value;}
		}
		#endregion
	}
    #endregion

    #region RO自動送信クラス

    #region RO メール送受信クラス
    /// <summary>
    /// RO自動送信/メールサブクラス
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpSubDmROAutoSubmitEmailClass : FdrPrpBaseClass
    {
        #region --- クラス変数 ---
        /// <summary>
        /// RO自動送信/メールサブ有効/無効
        /// </summary>
        private YesNoType	_blnEnabled;
        /// <summary>
        /// RO自動送信/メールサブロック
        /// </summary>
        private YesNoType	_blnLocked;
        /// <summary>
        /// RO自動送信/メールサブプロファイル
        /// </summary>
        private String		_strProfile;
        /// <summary>
        /// RO自動送信/メールサブプロファイル保存
        /// </summary>
		private UInt32		_uiProfile;
        /// <summary>
        /// RO自動送信/メールサブTO
        /// </summary>
        private String		_strTO;
        /// <summary>
        /// RO自動送信/メールサブCC
        /// </summary>
        private String		_strCC;
        /// <summary>
        /// RO自動送信/メールサブBCC
        /// </summary>
        private String		_strBCC;
        /// <summary>
        /// RO自動送信/メールサブ題名
        /// </summary>
        private String		_strSubject;
        /// <summary>
        /// RO自動送信/メールサブ本文
        /// </summary>
        private String		_strBody;
        /// <summary>
        /// RO自動送信/メールサブ確認
        /// </summary>
        private YesNoType	_blnPrompt;

        /// <summary>
        /// RO自動送信/メールサブ/有効/無効 フォルダプロパティ
        /// </summary>
        [Description("EmailEnabled")]
        [ReadOnly(true)]
        public YesNoType Enabled
        {
            get
            {
                return this._blnEnabled;
            }
            // Setters in this class have no fixed-lock check and no change report; the grid shows
            // each property as read-only, and only code assigns it.
            set
            {
                this._blnEnabled = value;
            }
        }

        /// <summary>
        /// RO自動送信/メールサブ/設定ロック フォルダプロパティ
        /// </summary>
        [Description("Locked")]
        [ReadOnly(true)]
        public YesNoType Locked
        {
            get
            {
                return this._blnLocked;
            }
            set
            {
                this._blnLocked = value;
            }
        }
        /// <summary>
        /// RO自動送信/メールサブ/設定ロック/プロファイル フォルダプロパティ
        /// </summary>
        [Description("EmailProfile")]
        [ReadOnly(true)]
        public string Profile
        {
            get
            {
                return this._strProfile;
            }
            set
            {
                // The Profile string and uiProfile are separate fields, and nothing here keeps
                // them in step.
                this._strProfile = value;
            }
        }
        /// <summary>
        /// RO自動送信/メールサブ/設定ロック/TO フォルダプロパティ
        /// </summary>
        [ReadOnly(true)]
        public string TO
        {
            get
            {
                return this._strTO;
            }
            set
            {
                this._strTO = value;
            }
        }
        /// <summary>
        /// RO自動送信/メールサブ/設定ロック/CC フォルダプロパティ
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
                this._strCC = value;
            }
        }
        /// <summary>
        /// RO自動送信/メールサブ/設定ロック/BCC フォルダプロパティ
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
                this._strBCC = value;
            }
        }
        /// <summary>
        /// RO自動送信/メールサブ/設定ロック/題名 フォルダプロパティ
        /// </summary>
        [ReadOnly(true)]
        public string Subject
        {
            get
            {
                return this._strSubject;
            }
            set
            {
                this._strSubject = value;
            }
        }
        /// <summary>
        /// RO自動送信/メールサブ/設定ロック/本文 フォルダプロパティ
        /// </summary>
        [ReadOnly(true)]
        public string Body
        {
            get
            {
                return this._strBody;
            }
            set
            {
                this._strBody = value;
            }
        }
        /// <summary>
        /// RO自動送信/メールサブ/設定ロック/確認 フォルダプロパティ
        /// </summary>
        [Description("EmailPrompt")]
        [ReadOnly(true)]
        public YesNoType Prompt
        {
            get
            {
                return this._blnPrompt;
            }
            set
            {
                this._blnPrompt = value;
            }
        }
        /// <summary>
        /// プロファイル保存用プロパティ
        /// </summary>
        internal UInt32 uiProfile
        {
            // Numeric profile stored beside the Profile display string and written independently
            // of it.
            get{ return this._uiProfile;}
            set{ this._uiProfile = value;}
        }
        #endregion
    }

    #endregion

    #region RO FTPクラス
    /// <summary>
    /// RO自動送信/FTPサブクラス
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpSubDmROAutoSubmitFTPClass : FdrPrpBaseClass
    {
        #region --- クラス変数 ---
        /// <summary>
        /// RO自動送信/FTPサブ有効/無効
        /// </summary>
        private YesNoType	_blnEnabled;
        /// <summary>
        /// RO自動送信/FTPサブロック
        /// </summary>
        private YesNoType	_blnLocked;
        /// <summary>
        /// RO自動送信/FTPサブプロファイル
        /// </summary>
        private String		_strProfile;
        /// <summary>
        /// RO自動送信/FTPサブプロファイル保存
        /// </summary>
		private UInt32		_uiProfile;
        /// <summary>
        /// RO自動送信/FTPサブ確認
        /// </summary>
		private YesNoType	_blnPrompt;
        #endregion


        /// <summary>
        /// RO自動送信/FTPサブ/有効/無効 フォルダプロパティ
        /// </summary>
        [Description("FTPEnabled")]
        [ReadOnly(true)]
        public YesNoType Enabled
        {
            get
            {
                return this._blnEnabled;
            }
            set
            {
				// Plain store with no lock check or change report, like every setter in this
				// read-only class.
				this._blnEnabled = value;
			}
		}
        /// <summary>
        /// RO自動送信/FTPサブ/設定ロック フォルダプロパティ
        /// </summary>
        [Description("Locked")]
        [ReadOnly(true)]
        public YesNoType Locked
        {
            get
            {
				return this._blnLocked;
			}
            set
            {
                this._blnLocked = value;
            }
        }
        /// <summary>
        /// RO自動送信/FTPサブ/設定ロック/プロファイル フォルダプロパティ
        /// </summary>
        [Description("FTPProfile")]
        [ReadOnly(true)]
        public string Profile
        {
            get
            {
                return this._strProfile;
            }
            set
            {
                this._strProfile = value;
            }
        }
        /// <summary>
        /// RO自動送信/FTPサブ/設定ロック/確認 フォルダプロパティ
        /// </summary>
        [Description("FTPPrompt")]
        [ReadOnly(true)]
        public YesNoType Prompt
        {
            get
            {
                return this._blnPrompt;
            }
            set
            {
                this._blnPrompt = value;
            }
        }
        /// <summary>
        /// プロファイル保存用プロパティ
        /// </summary>
        internal UInt32 uiProfile
        {
            get { return this._uiProfile; }
            // Numeric profile stored independently of the Profile string.
            set { this._uiProfile = value; }
        }
    }
    #endregion
    #endregion



    #region RO クリーニングクラス
    /// <summary>
    /// RO自動送信/クリーニングクラス
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverterClass))]
    internal class FdrPrpSubDmROCleaningClass : FdrPrpBaseClass
    {
        #region --- クラス変数 ---
        /// <summary>
        /// RO自動送信/クリーニング対象期間
        /// </summary>
        private int _intPeriod = 1;

        /// <summary>
        /// RO自動送信/クリーニング有効/無効
        /// </summary>
        private YesNoType _blnEnabled;
        /// <summary>
        /// RO自動送信/クリーニングロック
        /// </summary>
        private YesNoType _blnLocked;
        /// <summary>
        /// RO自動送信/クリーニング単位
        /// </summary>
        private String _strUnit;
        /// <summary>
        /// RO自動送信/クリーニング削除オプション
        /// </summary>
        private String _strOption;

        /// <summary>
        /// クリーニング/有効/無効/ プロパティ
        /// </summary>
        [Description("CleaningEnabled")]
        [ReadOnly(true)]
        public YesNoType Enabled
        {
            get
            {
                return this._blnEnabled;
            }
            set
            {
                this._blnEnabled = value;
            }
        }

        /// <summary>
        /// RO自動送信／クリーニング/設定ロック/ プロパティ
        /// </summary>
        [Description("Locked")]
        [ReadOnly(true)]
        public YesNoType Locked
        {
            get
            {
                return this._blnLocked;
            }
            set
            {
                this._blnLocked = value;
            }
        }
        /// <summary>
        /// RO自動送信／クリーニング/設定ロック/削除対象 プロパティ
        /// </summary>
        [Description("CleaningTarget")]
        [ReadOnly(true)]
        public string Target
        {
            get
            {
                String strTarget;

                // Same period-space-unit format as the editable cleaning Target.
                strTarget = String.Format("{0:d} {1:s}", this._intPeriod, this._strUnit);
                return strTarget;
            }
        }
        /// <summary>
        /// RO自動送信／クリーニング/設定ロック/削除日数 プロパティ
        /// </summary>
        [Description("CleaningPeriod")]
        [ReadOnly(true)]
        internal int Period
        {
            get
            {
                return this._intPeriod;
            }
            set
            {
				// Unlike the editable cleaning class, this setter does not clamp, so a stored 0 or
				// 150 shows up in Target unchanged. The initializer of 1 applies only if Period is
				// never set.
				this._intPeriod = value;
			}
		}
        /// <summary>
        /// RO自動送信／クリーニング/設定ロック/単位 プロパティ
        /// </summary>
        [Description("CleaningUnit")]
        [ReadOnly(true)]
        internal string Unit
        {
            get
			{
				return this._strUnit;
			}
            set
            {
                this._strUnit = value;
            }
        }
        /// <summary>
        /// RO自動送信／クリーニング/設定ロック削除オプション プロパティ
        /// </summary>
        [ReadOnly(true)]
        public string Option
        {
            get
            {
                return this._strOption;
            }
            set
            {
                // Stored as given; this class keeps no option list to compare it with.
                this._strOption = value;
            }
        }
        #endregion
    }

    #endregion
}
