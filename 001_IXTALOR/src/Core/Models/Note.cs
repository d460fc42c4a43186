/*
 * The text of one note on a guideline, keyed by a string Id.
 */
using SQLite;

namespace IXTALOR.Core.Models
{
    public class Note
    {
        [PrimaryKey]
        public string Id { get; set; }
        public string GuidelineCode { get; set; }
        public string NoteText { get; set; }
    }
}
