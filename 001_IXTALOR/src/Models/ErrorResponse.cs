/*
 * One error entry; the services shown fill only Message and ErrorDescription, so Code stays
 * HttpError, its zero value.
 */
using IXTALOR.Enums;

namespace IXTALOR.Models
{
    public class ErrorResponse
    {
        public ErrorResponse()
        {
            ;
        }
        public ErrorCode Code { get; set; }
        
        public string Message { get; set; }

        public string SessionId { get; set; }
   
        public string ErrorDescription { get; set; }
    }
}
