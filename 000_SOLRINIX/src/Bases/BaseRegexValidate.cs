using System.Text.RegularExpressions;

namespace SOLRINIX.Bases
{
    /// <summary>
    /// 正则验证
    /// </summary>
    public static class BaseRegexValidate
    {
        /// <summary>
        /// 是否为IPv4地址, 如 192.168.1.115
        /// </summary>
        public static bool IsIPv4(string input)
        {
            string octet = @"(25[0-5]|2[0-4]\d|1\d{2}|[1-9]?\d)";
            return input != null && Regex.IsMatch(input, "^" + octet + @"(\." + octet + "){3}$");
        }

        /// <summary>
        /// 是否为MAC地址, 如 5E-45-A2-6C-30-1E
        /// </summary>
        public static bool IsMac(string input)
        {
            return input != null && Regex.IsMatch(input, "^[0-9A-Fa-f]{2}(-[0-9A-Fa-f]{2}){5}$");
        }
    }
}
