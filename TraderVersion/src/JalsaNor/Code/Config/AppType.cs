/*
 * Stores one process-wide ApplicationTypeVersion value in a static property that every caller
 * shares.
 */
namespace JalsaNor.Code.Config
{
    public class AppType
    {
        public static ApplicationTypeVersion AppTypeVersion { get; set; }
    }
}
