/*
 * Extends ResponseBase with a typed payload, which the services shown set only on success.
 */
namespace IXTALOR.Models
{
	public class ResponseData<T> : ResponseBase
	{
        public T Content { get; set; }

        public ResponseData()
        {
            ;
        }

    }

}
