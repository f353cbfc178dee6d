/*
 * Base class for the option property classes. It holds shared references (a GlossaryLibrary.api, a
 * CacheOptionManager and a parent instance), an alphabetical-sort flag, and an event through which
 * a subclass can ask for a category change. Subclasses record changed property names in a private
 * Hashtable through SetChangeValue, which ignores calls while Flags.NowLoading is true. GetTable
 * and AddTable then pass those names out, and ResetApply clears them.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace OptionDialog
{
    /// <summary>
    /// プロパティクラスの基底クラス
    /// </summary>
    internal abstract class FdrPrpBaseClass
    {
        private bool _blnAlphaSort;
        private FdrPrpBaseClass _clsParent;

        #region インスタンス

        /// <summary>
        /// Single backing field behind both OlyDataKeepDl and VelvodorDataKeepDl.
        /// </summary>
        private GlossaryLibrary.api _objVelvodorDataKeepDl;
        /// <summary>
        /// 親の値を保持
        /// </summary>
        protected internal virtual GlossaryLibrary.api OlyDataKeepDl
        {
            get { return _objVelvodorDataKeepDl; }
            set { _objVelvodorDataKeepDl = value; }
        }
        /// <summary>
        /// Forwards to OlyDataKeepDl, so both names read and write the same field, and a subclass
        /// that overrides OlyDataKeepDl also changes what this property returns.
        /// </summary>
        protected internal virtual GlossaryLibrary.api VelvodorDataKeepDl
        {
            get { return OlyDataKeepDl; }
            set { OlyDataKeepDl = value; }
        }
        private OptionManagement.CacheOptionManager _objCacheOptionManager;
        /// <summary>
        /// 親の値を保持
        /// </summary>
        protected internal virtual OptionManagement.CacheOptionManager CacheOptionManager
        {
            get { return _objCacheOptionManager; }
            set { _objCacheOptionManager = value; }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// アルファベットフラグ
        /// </summary>
        protected internal bool AlphaSort
        {
            get
            {
                return _blnAlphaSort;
            }
            set
            {
                _blnAlphaSort = value;
            }
        }
        /// <summary>
        /// 親クラスを保持
        /// </summary>
        protected internal FdrPrpBaseClass Parent
        {
            get
            {
                return _clsParent;
            }
            set
            {
                _clsParent = value;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// カテゴリ変更通知
        /// </summary>
        public event CheckEventHandler ChangeCategoryRequested;
        #endregion

        #region メソッド

        /// <summary>
        /// Returns the handler's result, or false when nothing is subscribed. If several handlers
        /// are attached, the multicast call returns only the last handler's value.
        /// </summary>
        public bool ChangeCategory()
        {
            if (this.ChangeCategoryRequested != null)
            {
                return ChangeCategoryRequested();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 設定値を保持しているHashtableを空にする
        /// </summary>
        protected void ResetApply()
        {
            // Drops every recorded change, so a later GetTable returns an empty copy.
            _tbl.Clear();
        }

        /// <summary>
        /// Hashtableに変更されたプロパティを追加します。
        /// </summary>
        /// <param name="key">変更されたプロパティ名</param>
        /// <param name="value">変更された設定</param>
        protected void SetChangeValue(string key, bool value)
        {
            // While Flags.NowLoading is true the call does nothing, so values assigned during
            // loading are not recorded as changes.
            if (!Flags.NowLoading)
            {
                // A repeated key overwrites the earlier entry, so each name keeps only the last
                // value passed in.
                if (!_tbl.ContainsKey(key))
                {
                    _tbl.Add(key, value);
                }
                else
                {
                    _tbl[key] = value;
                }
            }
        }
        /// <summary>
        /// Hashtableに変更されたプロパティを追加します。
        /// </summary>
        /// <param name="key">変更されたプロパティ名</param>
        protected void SetChangeValue(string key)
        {
            // Adds true only when the key is absent, so an entry that the two-argument overload
            // set to false stays false.
            if (!Flags.NowLoading && !_tbl.ContainsKey(key))
            {
                _tbl.Add(key, true);
            }
        }
        #endregion

        /// <summary>
        /// Keys are property names and values are bools. The table is created once per instance and
        /// only emptied by ResetApply.
        /// </summary>
        private Hashtable _tbl = new Hashtable();

        #region メソッド

        /// <summary>
        /// オブジェクトを保持しているハッシュテーブルを取得します。
        /// </summary>
        /// <returns>コピーのオブジェクトを保持しているハッシュテーブル</returns>
        internal Hashtable GetTable()
        {
            // Clone makes a shallow copy, so callers can add or remove entries without touching
            // the recorded changes.
            return (Hashtable)this._tbl.Clone();
        }

        /// <summary>
        /// ハッシュテーブルの要素に項目名を適用して、外部オブジェクトのハッシュテーブルに高速に追加する。
        /// </summary>
        /// <param name="header">項目名</param>
        /// <param name="tbl">外部のハッシュテーブルのオブジェクト</param>
        internal void AddTable(string header, Hashtable tbl)
        {
            Hashtable wTbl = GetTable();
            string work;
            foreach (DictionaryEntry entry in wTbl)
            {
                work = entry.Key.ToString();
                // The stored value is dropped and true is always written. For example, header
                // "DV1" with key "Encryption" adds "DV1.Encryption" → true. Hashtable.Add throws
                // if tbl already contains that combined key.
                tbl.Add(header + "." + work, true);
            }
        }

        #endregion

    }
}
