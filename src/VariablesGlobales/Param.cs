/*
 * Shares mutable static strings, each starting empty, and a flag starting true across the whole
 * process.
 */
namespace VariablesGlobales
{
    public static class Param
    {
        public static string CptM1 = "";
        public static string CptM2 = "";
        public static string BudM1 = "";
        public static string BudM2 = "";
        public static bool ValideExit = true;

    }
}
