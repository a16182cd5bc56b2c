/*
 * Holds a printed label's font size, family and colour, its position and size, and its text. All
 * are kept as unparsed strings.
 */
namespace Galdelin.Nengajou.Print.Models.ContentModels
{
    /// <summary>
    /// 印刷するラベルの情報です。
    /// </summary>
    public class LabelContentModel
    {
        public string FontSize { get; set; }
        public string FontFamily { get; set; }
        public string FontColor { get; set; }
        public string X { get; set; }
        public string Y { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string Value { get; set; }
    }
}
