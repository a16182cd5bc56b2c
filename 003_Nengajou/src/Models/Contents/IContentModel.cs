namespace Galdelin.Nengajou.Models.Contents
{
    /// <summary>
    /// コンテンツモデルを表すマーカーインターフェースです。
    /// </summary>
    public interface IContentModel
    {
    }
}
