/*
 * Shared values: the name of the install-folder environment variable and a character-length limit.
 */
namespace CommonLib
{
    public static class CommonConstants
    {
        public static string InstallDirSysEnVar = "PILSS_V_2_3_0";
        public static int MaxCharLength = 4096;
    }
}
