using System;
using System.Text;

namespace Dorvitec.Generic
{
    /// <summary>
    /// 通用方法
    /// </summary>
    public class GenericObject
    {
        /// <summary>
        /// A flag value of "1" or "true" (any case) counts as checked.
        /// </summary>
        public static bool IsCheck(object value)
        {
            string flag = ConvertToString(value).Trim();
            return flag == "1" || flag.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The longest leading part of text whose Encoding.Default byte count is at most
        /// maxBytes; a character is never split.
        /// </summary>
        public static string RealText(int maxBytes, string text)
        {
            int bytes = 0;
            int length = 0;
            while (length < text.Length)
            {
                int step = char.IsSurrogatePair(text, length) ? 2 : 1;
                bytes += Encoding.Default.GetByteCount(text.Substring(length, step));
                if (bytes > maxBytes)
                    break;
                length += step;
            }
            return text.Substring(0, length);
        }

        /// <summary>
        /// Null and DBNull give "".
        /// </summary>
        public static string ConvertToString(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            return value.ToString();
        }
    }
}
