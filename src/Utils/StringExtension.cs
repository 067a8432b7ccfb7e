using System.Linq;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 字符串帮助方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 不为 null 也不为空
        /// </summary>
        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 为 null 或空
        /// </summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 是否身份证号：15 位旧号码全为数字；18 位号码前 17 位为数字，
        /// 最后一位是 ISO 7064 MOD 11-2 校验码（0-9 或 X）
        /// </summary>
        public static bool IsIDCard(this string value)
        {
            if (value == null) return false;
            if (value.Length == 15) return value.All(char.IsAsciiDigit);
            if (value.Length != 18 || !value.Take(17).All(char.IsAsciiDigit)) return false;
            var sum = 0;
            for (var i = 0; i < 17; i++)
            {
                // 第 i 位的权重是 2^(17-i) mod 11
                sum += (value[i] - '0') * ((1 << (17 - i)) % 11);
            }
            return value[17] == "10X98765432"[sum % 11];
        }
    }
}
