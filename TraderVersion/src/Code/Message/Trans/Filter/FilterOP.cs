/*
 * Two operators, OR and AND, for combining filter conditions.
 */
namespace TraderVersion.Code.Message.Trans.Filter
{
    public enum FilterOP
    {
        OR, AND
    }
}
