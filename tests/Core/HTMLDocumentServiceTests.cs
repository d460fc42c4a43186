using IXTALOR.Core.Services;
using Xunit;

namespace IXTALOR.Tests.Core
{
    public class HTMLDocumentServiceTests
    {
        [Fact]
        public void ExtractContents_KeepsTrueIndexSkipsEmptyHeadings()
        {
            var contents = HTMLDocumentService.ExtractContents(
                "<p>x</p><h2 id=\"a\">Dose</h2><h2 id=\"b\"></h2><p>y</p><h2>Risks</h2>");
            Assert.Equal(2, contents.Count);
            Assert.Equal(("Dose", "a", 0), (contents[0].Title, contents[0].HtmlId, contents[0].Position));
            Assert.Equal(("Risks", "", 2), (contents[1].Title, contents[1].HtmlId, contents[1].Position));

            Assert.Empty(HTMLDocumentService.ExtractContents("<h1>Title</h1><p>No sections</p>"));
        }
    }
}
