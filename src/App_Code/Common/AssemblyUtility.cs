/*
 * Exposes the running assembly's title, or "LayoutIndicator" when it has no title attribute, and
 * its version as a dotted string.
 */
using System.Reflection;

namespace LayoutIndicator.App_Code.Common
{
    public static class AssemblyUtility
    {
        public static string AssemblyTitle =>
            Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? "LayoutIndicator";

        public static string AssemblyVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
