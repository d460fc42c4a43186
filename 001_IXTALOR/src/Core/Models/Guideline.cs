/*
 * A stored guideline record that carries its metadata, its full HTML body and its contents list
 * serialised as a string in ContentsJson, on top of the BaseModel fields.
 */
using System;
using SQLite;

namespace IXTALOR.Core.Models
{
    public class Guideline : BaseModel
    {

        public string Code { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public string LongTitle { get; set; }
        public string Type { get; set; }
        public string Author { get; set; }
        public string AuthorKey { get; set; }
        public string Html { get; set; }
        public string NavigationName { get; set; }
        public bool IsNurseGuideline { get; set; }
        public string ContentsJson { get; set; }
    }
}
