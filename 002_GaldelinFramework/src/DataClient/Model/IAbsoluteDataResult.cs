/*
 * Contract for a result entry with a code, id, name, content string and untyped object, each
 * readable and writable; AbsoluteDataResult implements it.
 */
namespace Galdelin.Framework.DataClient.Model
{
    public interface IAbsoluteDataResult
    {
        ResultCodes Result
        {
            get;
            set;
        }

        string id
        {
            get;
            set;
        }

        string name
        {
            get;
            set;
        }

        string Content
        {
            get;
            set;
        }

        object org
        {
            get;
            set;
        }

    }

}
