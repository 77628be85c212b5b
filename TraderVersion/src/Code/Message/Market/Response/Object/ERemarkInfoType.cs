/*
 * Remark kinds in market responses: marginable, unmarginable, first board, secondary board.
 */
namespace TraderVersion.Code.Message.Market.Response.Object
{
    public enum ERemarkInfoType
    {
        REMARK_INFO_MARGINABLE_STOCK,
        REMARK_INFO_UNMARGINABLE_STOCK,
        REMARK_INFO_FIRST_BOARD,
        REMARK_INFO_SECONDARY_BOARD
    }
}
