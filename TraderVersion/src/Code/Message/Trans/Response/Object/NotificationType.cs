/*
 * String codes that identify margin-call and forced-sell notifications in transaction responses.
 */
namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public static class NotificationType
    {
        public const string NotificationTypeMarginCall = "mc";
        public const string NotificationTypeForcedSell = "fs";
    }
}
