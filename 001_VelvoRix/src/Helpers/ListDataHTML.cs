/*
 * Holds one parsed HTML element: its raw tag, tag kind, inner text and link URL.
 */
namespace VelvoRix.Helpers
{
    public class ListDataHTML
    {
        public string TagContent { get; set; }
        public TagType Tagtype { get; set; }
        public string Text { get; set; }
        public string URL { get; set; }
    }
}
