/*
 * Names categories of regular expressions; no patterns are defined here.
 */
namespace LogFactory
{
    /// <summary>
    /// 正则表达式枚举
    /// </summary>
    public enum MyRegex
    {
        中文,
        纯字母,
        数字,
        中英文,
        字母数字,
        中英文数字下划线,
        中英文数字下划线空格,
        IPv4地址,
        IPv6地址_基本格式,
    }

}
