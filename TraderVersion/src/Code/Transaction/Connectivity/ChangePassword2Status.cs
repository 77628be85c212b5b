/*
 * Same outcome set as ChangePassword1Status, as a separate type for the second-password change.
 */
namespace TraderVersion.Code.Transaction.Connectivity
{
    public enum ChangePassword2Status
    {
        ACCEPTED, 
        INVALID_OLD_PASSWORD,
        NOT_STANDARD_NEW_PASSWORD, 
        PASSWORD_CAN_NOT_BE_USED,
        INVALID_SESSION, 
        UNKNOWN
    }
}
