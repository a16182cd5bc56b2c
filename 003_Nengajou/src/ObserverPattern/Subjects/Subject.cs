/*
 * Holds two string-keyed dictionaries, one of content models and one of view models, as read/write
 * properties over fields that start out as empty dictionaries. It derives from ASubject, but its
 * doMyRole override throws, so it serves only as a shared container for these collections.
 */
using System;
using System.Collections.Generic;

using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;

using Galdelin.Framework.ObserverPattern.Subjects;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    /// <summary>
    /// Subject
    /// </summary>
    public class Subject : ASubject
    {
        #region プロパティ

        /// <summary>
        /// Modelリスト
        /// </summary>
        public Dictionary<string, IContentModel> models
        {
            get
            {
                return this.modelList_;
            }
            set
            {
                // Assigning replaces the stored dictionary reference outright, discarding the
                // initial empty one; null is stored without any check.
                this.modelList_ = value;
            }
        }

        /// <summary>
        /// ViewModelリスト
        /// </summary>
        public Dictionary<string, AViewModel> viewModels
        {
            get
            {
                return this.viewModelList_;
            }
            set
            {
                // As with models, the new dictionary replaces the old reference with no null
                // check.
                this.viewModelList_ = value;
            }
        }

        #endregion ////////////////////

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Subject()
        {
        }

        #region ベースガイド

        public override void doMyRole()
        {
            // Any call to doMyRole on this type ends in an Exception.
            throw new Exception("doMyRole in subject !");
        }

        #endregion 以上、ベースガイド ///

        #endregion ////////////////////

        #region 変数

        /// Modelリスト
        private Dictionary<string, IContentModel> modelList_ = new Dictionary<string, IContentModel>();

        /// ViewModelリスト
        private Dictionary<string, AViewModel> viewModelList_ = new Dictionary<string, AViewModel>();

        #endregion ////////////////////
    }
}
