/*
 * A navigation entry keyed by Name, so no two stored entries can share a name.
 */
using System;
namespace IXTALOR.Core.Models
{
    public class Navigation
    {
        public string Code { get; set; }
        [SQLite.PrimaryKey]
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
