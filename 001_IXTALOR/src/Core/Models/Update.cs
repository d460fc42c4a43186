/*
 * Groups navigation entries and guidelines; the constructor starts both lists empty rather than
 * null, so items can be added at once.
 */
using System.Collections.Generic;

namespace IXTALOR.Core.Models
{
    public class Update
    {
        public Update()
        {
            this.Navigations = new List<Navigation>();
            this.Guidelines = new List<Guideline>();
        }
        public List<Navigation> Navigations { get; set; }
        public List<Guideline> Guidelines { get; set; }
    }
}
