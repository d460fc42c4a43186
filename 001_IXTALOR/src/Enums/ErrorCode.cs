/*
 * Error categories for ErrorResponse; HttpError is the default value.
 */
namespace IXTALOR.Enums
{
    public enum ErrorCode
    {
        HttpError,
        Unspecified,
        UserAlreadyExists
    }
}
