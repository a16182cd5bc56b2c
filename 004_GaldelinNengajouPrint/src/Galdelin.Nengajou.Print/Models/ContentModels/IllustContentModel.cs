/*
 * Holds an illustration's position, size and file path as strings, with no parsing or validation
 * here.
 */
namespace Galdelin.Nengajou.Print.Models.ContentModels
{
    /// <summary>
    /// 印刷するイラストの情報です。
    /// </summary>
    public class IllustContentModel
    {
        public string X { get; set; }
        public string Y { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string Path { get; set; }
    }
}
