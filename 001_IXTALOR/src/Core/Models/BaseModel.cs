/*
 * Base for records stored with SQLite-net: an integer Id key, a Deleted flag, and audit fields
 * that the constructor stamps in UTC with a fixed creator name.
 */
using System;
using SQLite;

namespace IXTALOR.Core.Models
{
    public abstract class BaseModel
    {
        public BaseModel()
        {
            DateCreated = DateTime.UtcNow;
            DateModified = DateTime.UtcNow;
            ModifiedBy = "Sys Admin";
            CreatedBy = "Sys Admin";
        }
        /// <summary>
        /// There is no AutoIncrement, so SQLite-net inserts whatever Id value the object holds.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        public bool Deleted { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
        public string ModifiedBy { get; set; }
        public string CreatedBy { get; set; }


    }
}
