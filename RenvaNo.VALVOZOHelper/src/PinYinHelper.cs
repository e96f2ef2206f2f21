/*
 * Converts Chinese text to pinyin with ChineseChar from the Microsoft PinYinConverter library,
 * either as upper-case initials or as full readings. Both methods walk the trimmed text one
 * character at a time: a character that encodes to a single byte under Encoding.Default is kept
 * and upper-cased, any other goes through ChineseChar using its first listed reading, and a
 * character the converter rejects becomes '?'. An unexpected error is logged through
 * LogHelper.WriteLog and the text built so far is returned.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.International.Converters.PinYinConverter;

namespace RenvaNo.VALVOZOHelper
{
    public class PinYinHelper
    {
        public static string ChineseToPinYinFirster(string txt)
        {
            // txt must not be null, since Trim runs before the empty check; blank input returns an
            // empty string.
            txt = txt.Trim();
            if (string.IsNullOrEmpty(txt)) return string.Empty;

            byte[] bt = new byte[2];
            StringBuilder sb = new StringBuilder();

            try
            {
                char[] chars = txt.ToCharArray();
                foreach (char _cchar in chars)
                {
                    bt = System.Text.Encoding.Default.GetBytes(_cchar.ToString());
                    if (bt.Length == 1)
                    {
                        sb.Append(_cchar.ToString().ToUpper());
                    }
                    else
                    {
                        try
                        {
                            ChineseChar cc = new ChineseChar(_cchar);
                            // A character with several readings contributes only the first letter
                            // of its first reading.
                            sb.Append(cc.Pinyins[0].Substring(0, 1).ToUpper());
                        }
                        catch
                        {
                            sb.Append('?');
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(txt + "生成拼音简码失败：" + ex.Message);
            }
            return sb.ToString();
        }

        public static string ChineseToPinYin(string txt)
        {
            txt = txt.Trim();

            byte[] bt = new byte[2];
            StringBuilder sb = new StringBuilder();
            char[] chars = txt.ToCharArray();

            try
            {
                
                foreach (char _cchar in chars)
                {
                    bt = System.Text.Encoding.Default.GetBytes(_cchar.ToString());
                    if (bt.Length == 1)
                    {
                        sb.Append(_cchar.ToString().ToUpper());
                    }
                    else
                    {
                        // A character the converter rejects, such as full-width punctuation,
                        // gives '?' as in ChineseToPinYinFirster, and the rest still converts.
                        try
                        {
                            ChineseChar cc = new ChineseChar(_cchar);
                            // Drops the last character of the first reading, the tone digit, and
                            // upper-cases the rest.
                            sb.Append(cc.Pinyins[0].Substring(0, cc.Pinyins[0].Length - 1).ToUpper());
                            // Only converted characters are followed by a space, so "AB中" gives
                            // "AB ZHONG ".
                            sb.Append(" ");
                        }
                        catch
                        {
                            sb.Append('?');
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(txt + "生成拼音失败：" + ex.Message);
            }
            return sb.ToString();
        }
    }
}
