/*
 * Defines the ResultCodes values and the IContentModel contract: a deep copy that returns a model,
 * and a check that yields a list of AbsoluteDataResult entries.
 */
using Galdelin.Framework.Utils;
using System.Collections.Generic;

namespace Galdelin.Framework.DataClient.Model
{
    public enum ResultCodes
    {
        IsAbsoluteData,
        IsIrregular,
    }

    public interface IContentModel
    {
        IContentModel DeepCopy();

        /// <summary>
        /// 単一選択項目なのでIList形式で返し、自身の選択項目のみを格納した要素を一つ入れて返します。
        /// 戻り値で複数の選択肢を判断できるようにしました。
        /// </summary>
        /// <returns></returns>
        List<AbsoluteDataResult> IsAbsoluteData();
    }
}
