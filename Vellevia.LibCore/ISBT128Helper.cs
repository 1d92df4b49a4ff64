/*
 * Computes the ISBT 128 check character from the first 13 characters of a code. It rejects input
 * that is shorter or that holds characters outside the 37-symbol alphabet.
 */
using System;

public static class ISBT128Helper
{
    private static readonly string Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ*";

    /// <summary>
    /// 计算 ISBT-128 校验码（输入至少13位，取前13位计算）
    /// </summary>
    /// <param name="input">ISBT Code128 数据</param>
    /// <returns>校验码字符</returns>
    public static char CalculateChecksum(string input)
    {
        if (string.IsNullOrEmpty(input) || input.Length < 13)
            throw new ArgumentException("输入必须至少包含13个字符");

        // 取前 13 位
        string subInput = input.Substring(0, 13).ToUpperInvariant();

        // 从右向左，按 2 的幂加权求和
        int total = 0;
        for (int i = 0; i < 13; i++)
        {
            char ch = subInput[12 - i];
            int value = Alphabet.IndexOf(ch);
            if (value < 0)
                throw new ArgumentException($"非法字符 '{ch}' 不在 ISBT-128 字符集中");

            // The rightmost character gets weight 2, the next 4, and so on up to 8192.
            int weight = 1 << (i + 1); // 2^(i+1)
            total += value * weight;
        }

        int mod = total % 37;
        // Maps the remainder to the check value: a remainder of 1 gives 0, and a remainder of 0
        // gives 1.
        int checksumValue = (38 - mod) % 37;

        return Alphabet[checksumValue];
    }
}
