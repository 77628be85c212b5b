/*
 * Control-type string constants: FORM, MENU and GENERAL.
 */
namespace TraderVersion.Code.Utility.Access
{
    public static class UAControlType
    {
        public const string TYPE_FORM = "FORM";
        public const string TYPE_MENU = "MENU";
        public const string TYPE_GENERAL = "GENERAL";
    }
}
