using System.Collections.Generic;

namespace Galdelin.Nengajou.Models.Contents
{
    /// <summary>
    /// Because this is both a List and an IContentModel, a list of models can be passed wherever a
    /// single content model is expected.
    /// </summary>
    public class ContentModelList : List<IContentModel>, IContentModel
    {
        /**
         * 【外部I/F】
         *   IContentModel contentModel ・・・登録するコンテンツのモデル。
         * 【概要】
         *   指定のコンテンツモデルを登録する。
         * 【補足】
         * なし
         */
        public void addContentModel(IContentModel contentModel)
        {
            Add(contentModel);
        }

        /**
         * 【外部I/F】
         *   int index ・・・取得するコンテンツのモデルのインデックス。
         * 【概要】
         *   指定のインデックスのコンテンツモデルを取得する。
         * 【補足】
         * なし
         */
        public IContentModel getContentModel(int index)
        {
            // An empty list gives null instead of throwing. A non-empty list with an out-of-range
            // index still throws from the indexer.
            if (this.Count == 0)
            {
                return null;
            }
            else
            {
                return this[index];
            }
        }
    }
}
