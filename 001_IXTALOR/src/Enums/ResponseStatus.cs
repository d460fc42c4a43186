/*
 * Call outcomes; OK is zero, which is the default for a new ResponseBase.
 */
namespace IXTALOR.Enums
{
    public enum ResponseStatus { OK, Failed, UserAlreadyExists }
}
