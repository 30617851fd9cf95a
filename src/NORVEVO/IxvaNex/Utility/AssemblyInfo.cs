using System;
using System.Reflection;

namespace NORVEVO.IxvaNex.Utility
{
    /// <summary>
    /// Reads the name, company and version of this program from its assembly attributes.
    /// </summary>
    public static class AssemblyInfo
    {
        static Assembly assembly = typeof(AssemblyInfo).Assembly;

        /// <summary>
        /// "" when the assembly has no company attribute.
        /// </summary>
        public static string GetCompany()
        {
            return assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "";
        }

        /// <summary>
        /// "" when the assembly has no product attribute.
        /// </summary>
        public static string GetName()
        {
            return assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "";
        }

        public static string GetVersion()
        {
            return assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// A build made without a build number (x.y.0.z) is a development build.
        /// </summary>
        public static bool InvalidBuildNumber()
        {
            return assembly.GetName().Version.Build == 0;
        }

        /// <summary>
        /// Name and version, optionally led by the company and followed by the build date.
        /// </summary>
        public static string GetFullID(bool includeCompany, bool includeBuildDate)
        {
            string id = GetName() + " v" + GetVersion();
            if (includeCompany) id = GetCompany() + " " + id;
            if (includeBuildDate) id += " " + System.IO.File.GetLastWriteTime(assembly.Location).ToString("yyyy-MM-dd");
            return id;
        }

        public static string GetsuggestedMainHeaderA()
        {
            return GetFullID(true, false);
        }
    }
}
