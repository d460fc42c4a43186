/*
 * Builds a table of contents from guideline HTML by taking every h2 element in document order and
 * recording its text, its id attribute (or an empty string when it has none) and its index.
 */
using System.Collections.Generic;
using HtmlAgilityPack;
using IXTALOR.Core.Models;

namespace IXTALOR.Core.Services
{
    public static class HTMLDocumentService
    {
        public static List<GuidelineContent> ExtractContents(string htmlContent)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(htmlContent);

            List<GuidelineContent> contents = new List<GuidelineContent>();
            // SelectNodes returns null rather than an empty collection when nothing matches, which
            // is why the null check is needed; in that case the result is an empty list.
            var headerTags = doc.DocumentNode.SelectNodes("//h2");
            var position = 0;
            if(headerTags != null)
            {
                foreach (var tag in headerTags)
                {
                    var id = tag.Attributes["id"] != null ? tag.Attributes["id"].Value : "";
                    var title = tag.InnerText;
                    if (!string.IsNullOrEmpty(title))
                    {
                        contents.Add(new GuidelineContent
                        {
                            Title = title,
                            HtmlId = id,
                            Position = position
                        });
                    }
                    // Position counts every h2, including headings skipped for empty text, so it
                    // keeps the element's true index; headings with text, then no text, then text
                    // get positions 0 and 2.
                    position++;
                }
            }
            return contents;
        }
    }
}
