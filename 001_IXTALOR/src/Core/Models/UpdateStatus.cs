/*
 * Version numbers and file names read from the update server, with the BaseModel fields so the
 * record can be stored.
 */
namespace IXTALOR.Core.Models
{
    public class UpdateStatus : BaseModel
    {
        public int ContentVersion { get; set; }
        public int HtmlVersion { get; set; }
        public string HtmlFileName { get; set; }
        public string UpdateFileName { get; set; }
    }
}
