/*
 * Spells a decimal amount in Chinese financial characters in three string passes: a custom numeric
 * format, a regex that removes zeros, and a per-character lookup.
 */
using System;
using System.Text.RegularExpressions;

namespace RenvaNo.VALVOZOHelper
{
    public class MoneyHelper
    {
        #region 金额20位  注意倒序 (将数字转换为中文大小写)

        /// <summary>
        /// 金额 倒序 (将数字转换为中文大小写)
        /// </summary>
        /// <param name="number">要转换的金额 可接受20位数字</param>
        /// <returns></returns>
        public static string ConvertToChinese(decimal number)
        {
            #region 先转换为倒序排列 无小数不显示分
            //先转换为倒序排列 无小数不显示分
            string s = number.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");
            //去零
            string d = Regex.Replace(s, @"((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\.]|$))))", "${b}${z}");
            #endregion
            #region 替换为壹贰叁……
            // Each character's offset from '-' indexes the lookup string, so every character the
            // earlier passes emit must fall within its range.
            return Regex.Replace(d, ".", m => "负元空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万亿兆京垓秭穰"[m.Value[0] - '-'].ToString());
            #endregion
        }

        #endregion
    }
}
