/*
 * One heading entry in a guideline's contents list, as HTMLDocumentService builds them.
 */
namespace IXTALOR.Core.Models
{
    public class GuidelineContent
    {
        public string Title { get; set; }
        public string HtmlId { get; set; }
        public int Position { get; set; }
    }
}
