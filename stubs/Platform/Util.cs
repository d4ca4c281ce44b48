// Stand-in for the host ERP platform's utility types that the library uses.
using System;

namespace Kingdee.BOS.Util
{
    /// <summary>
    /// Marks a class that the platform may replace while it runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class HotUpdateAttribute : Attribute { }

    public static class ObjectUtils
    {
        /// <summary>
        /// True for null, and for a value whose text is empty or white space.
        /// </summary>
        public static bool IsNullOrEmptyOrWhiteSpace(object value)
        {
            return value == null || string.IsNullOrWhiteSpace(value.ToString());
        }
    }

    public static class StringUtils
    {
        public static bool EqualsIgnoreCase(string left, string right)
        {
            return string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
        }
    }
}
