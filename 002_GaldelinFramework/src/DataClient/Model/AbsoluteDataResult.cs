/*
 * Holds one result entry as plain read-write properties over private fields: a result code, an id,
 * a name, a content string and an arbitrary object. A new instance starts with its code set to
 * IsAbsoluteData, and nothing in this class changes it afterwards. Callers may overwrite any field
 * through the setters.
 */
namespace Galdelin.Framework.DataClient.Model
{
    public class AbsoluteDataResult : IAbsoluteDataResult
    {
        private ResultCodes result_;
        private string id_;
        private string name_;
        private string content_;
        private object org_;

        /// <summary>
        /// Only the code is initialised here; id, name, Content and org stay null until they are
        /// set.
        /// </summary>
        public AbsoluteDataResult()
        {
            this.Result = ResultCodes.IsAbsoluteData;
        }

        public ResultCodes Result
        {
            get
            {
                return result_;
            }
            set
            {
                result_ = value;
            }
        }

        public string id {
            get
            {
                return id_;
            } 
            set
            {
                id_ = value;
            }
        }

        public string name {
            get
            {
                return name_;
            }
            set
            {
                name_ = value;
            }
        }
        public string Content {
            get
            {
                return content_;
            }
            set
            {
                content_ = value;
            }
        }
        public object org {
            get
            {
                return org_;
            }
            set
            {
                org_ = value;
            }
        }
    }
}
