/*
 * Abstract base for content models that keeps two string properties, Id and Enable, and reports
 * every assignment to a subclass hook with the previous and new stored values. Getters return the
 * stored value upper-cased, or null when unset, so reads never differ by case even though the raw
 * value is what is stored. Subclasses also supply the deep copy and the result-list check.
 */
using Galdelin.Framework.Utils;
using System.Collections.Generic;

namespace Galdelin.Framework.DataClient.Model
{
    public abstract class BaseContentModel : IContentModel
    {
        /// <summary>
        /// N:該当レコードにナンバリングされます。
        /// </summary>
        public string Id
        {
            get
            {
                return id_?.ToUpper();
            }
            set
            {
                var old = id_;
                id_ = value;
                // The hook receives raw, not upper-cased, values, under the literal name "ID".
                onBasePropertyChanged("ID", old, id_);
            }
        }
        private string id_; 

        /// <summary>
        /// N:有効である場合は"true"としてください。無効の場合は"false"です。
        /// </summary>
        public string Enable
        {
            get
            {
                return enable_?.ToUpper();
            }
            set
            {
                var old = enable_;
                enable_ = value;
                onBasePropertyChanged("Enable", old, enable_);
            }
        }
        private string enable_; 

        protected BaseContentModel()
        {           
        }


        protected abstract void onBasePropertyChanged(string propertyName, object oldValue, object newValue);
        public abstract List<AbsoluteDataResult> IsAbsoluteData();
        public abstract IContentModel DeepCopy();

    }
}
