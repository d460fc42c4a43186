/*
 * The signed-in user's details with the BaseModel fields; LoginAsync fills most properties from
 * the service's PartyDetails, but never sets Email or ContentType.
 */
namespace IXTALOR.Core.Models
{
    public class User : BaseModel
    {
        public string Username { get; set; }

        public string Email { get; set; }        

        public string CompanyName { get; set; }       
        
        public string FirstName { get; set; }
        
        public string Surname { get; set; }
        
        public string JobTitle { get; set; }
        
        public string Telephone { get; set; }
        
        public string UserRegistrationId { get; set; }
        
        public string PartyId { get; set; }
        
        public string PartyType { get; set; }
        
        public string CompanyPartyId { get; set; }
        
        /// <summary>
        /// Kept as the text the service returns, not parsed into a date.
        /// </summary>
        public string RegistrationDate { get; set; }
        
        public string ContentType { get; set; }
    }
}
