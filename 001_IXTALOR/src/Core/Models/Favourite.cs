/*
 * A favourited guideline, linked by its guideline code and keyed by a string Id.
 */
namespace IXTALOR.Core.Models
{
    public class Favourite
    {
        [SQLite.PrimaryKey]
        public string Id { get; set; }
        public string GuidelineCode { get; set; }
    }
}
