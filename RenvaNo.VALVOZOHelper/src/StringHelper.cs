/*
 * Static text helpers grouped by task: substring and array joining, punctuation filtering and
 * regex matching, phone and number checks, and Chinese renderings of dates and money. YearCN,
 * MonthCN and DayCN all index the shared CNNumber table, and FormateDate dispatches to them by
 * keyword. Money is handled three ways: TranslateCNMoney spells out a full amount with units,
 * FormatJECut and FormatJECutCN pick the single digit at one place value, and Money2CNNumChar and
 * Money2NumChar print each digit of a rounded amount through FilterNotNumberChar and
 * ReplaceWithCNNumber. The only static state is CNNumber and the compiled mobile-phone pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 文本操作帮助类
    /// </summary>
    public class StringHelper
    {

        #region 常见判断方法
        /// <summary>
        /// 左截取字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string Left(string str, int length)
        {
            // No bounds check: a negative length or one beyond the string makes Substring throw,
            // unlike Right.
            return str.Substring(0, length);
        }

        /// <summary>
        /// 右截取字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string Right(string str, int length)
        {
            // Out-of-range lengths return an empty string; Right("abcdef", 2) takes Substring(4,
            // 2), giving "ef".
            if (!(length <= str.Length && length > 0) || str.Length == 0) return string.Empty;
            return str.Substring(str.Length - length, length);
        }

        /// <summary>
        /// 过滤脏字符
        /// </summary>
        /// <param name="sSouce"></param>
        /// <param name="sDirtyPattern"></param>
        /// <returns></returns>
        public static string FilterDirtyChar(string sSouce, string sDirtyPattern = "")
        {
            // The default class removes spaces and common ASCII and full-width punctuation; a
            // supplied sDirtyPattern is used as a regular expression, not as a list of characters.
            if (sDirtyPattern == "")
                return System.Text.RegularExpressions.Regex.Replace(sSouce, @"[ \[ \] \^ \-_*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,.;" + "\"‘’“”-]", "");

            return System.Text.RegularExpressions.Regex.Replace(sSouce, sDirtyPattern, "");
        }

        /// <summary>
        /// 判断源文字里面是否包含文字
        /// </summary>
        /// <param name="sSource"></param>
        /// <returns></returns>
        public static bool ContainChineseChar(string sSource)
        {
            try
            {
                // Matches any character from U+4E00 to U+9FA5, the basic CJK ideograph block; a
                // null source makes IsMatch throw, and the catch turns that into false.
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[\u4e00-\u9fa5]+");
                return reg.IsMatch(sSource);
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 将字符串数组转为字符串
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static string Array2String(string[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return "";
            }
            // Joins with commas and no trailing comma: {"a","b"} gives "a,b"; null or empty gives
            // "".
            string result = columns[0];
            for (int i = 1; i < columns.Length; i++)
            {
                result = result + "," + columns[i];
            }
            return result;
        }

        public static string Array2StringChar(string[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return "";
            }
            string result = columns[0];
            for (int i = 1; i < columns.Length; i++)
            {
                result = result + "','" + columns[i];
            }
            // {"a","b"} gives "'a','b'"; a lone empty element leaves result empty, so "" is
            // returned rather than "''".
            return result.Length > 0 ? string.Format("'{0}'", result) : result;
        }

        public static string Array2StringCharSkipEmpty(string[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return "";
            }
            string result = string.Empty;
            for (int i = 0; i < columns.Length; i++)
            {
                // Elements must be non-null since Trim is called on each; whitespace-only entries
                // are skipped but kept entries are not trimmed, so {"a"," ","b"} gives "'a','b'".
                if (string.IsNullOrEmpty(columns[i].Trim())) continue;
                result = result.Length == 0 ? columns[i] : result + "','" + columns[i];
            }
            return result.Length > 0 ? string.Format("'{0}'", result) : result;
        }

        /// <summary>
        /// 键值对转字符串
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static string Dictionary2String(Dictionary<string, string> dict)
        {
            string result = string.Empty;
            if (dict == null || dict.Keys.Count == 0) return result;
            foreach (string column in dict.Keys)
            {
                // Every pair ends with a comma, the last one included: "k1=v1,k2=v2,", in the
                // dictionary's enumeration order.
                result += string.Format("{0}={1},", column, dict[column]);
            }
            return result;
        }

        /// <summary>
        /// 判断是否是手机号
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static bool IsMobilePhone(string phone)
        {
            // Strings under six characters fail before any prefix handling.
            if (phone == null || 6 > phone.Length) return false;
            if (phone.StartsWith("86") || phone.StartsWith("+86"))
            {
                // IndexOf("86") is 0 for "86..." and 1 for "+86...", so both skip past the code:
                // "+8613912345678" leaves "13912345678".
                phone = phone.Substring(phone.IndexOf("86") + 2);
            }
            return rxMobilePhone.IsMatch(phone);
        }

        /// <summary>
        /// 正则表达式过滤
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <param name="ruleStr"></param>
        /// <returns></returns>
        public static List<string> RegexMatch(string sourceStr, string ruleStr)
        {
            List<string> listRet = new List<string>();

            // The pattern is compiled on every call; an invalid ruleStr throws ArgumentException.
            System.Text.RegularExpressions.Regex regularExpressionObj=new System.Text.RegularExpressions.Regex(ruleStr);

            System.Text.RegularExpressions.MatchCollection mc = regularExpressionObj.Matches(sourceStr);

            foreach (var m in mc)
            {
                listRet.Add(m.ToString());
            }

            return listRet;
        }

        /// <summary>
        /// 判断是否为数字
        /// </summary>
        /// <param name="sTemp"></param>
        /// <returns></returns>
        public static bool isNumeric(String sTemp)
        {
            if (string.IsNullOrEmpty(sTemp)) return false;
            try
            {
                float fTemp;
                // Uses float.TryParse with the current culture, so exponents such as "1e5" count
                // as numeric and decimal or group separators follow that culture.
                return float.TryParse(sTemp, out fTemp);

            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 格式化字段
        #region 数字转中国字符

        /// <summary>
        /// An optional leading 0, then 1, a digit 3 to 9 and nine more digits: eleven digits, or
        /// twelve with the 0.
        /// </summary>
        private static System.Text.RegularExpressions.Regex rxMobilePhone = new System.Text.RegularExpressions.Regex(@"^0{0,1}1{1}[3-9]{1}[0-9]{9}$");

        /// <summary>
        /// Indices 0 to 9 are the formal digits, so a digit's value indexes its character directly;
        /// 10 to 13 are the units 拾, 佰, 仟 and 万.
        /// </summary>
        public static readonly string[] CNNumber = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖", "拾", "佰", "仟", "万" };

        /// <summary>
        /// 年转中文
        /// </summary>
        /// <param name="year">若2012</param>
        /// <returns>贰零壹贰</returns>
        public static string YearCN(int year)
        {
            string strYear = year.ToString();
            // Subtracting '0' from each digit character gives its CNNumber index; a year whose
            // text is not four characters long returns an empty string.
            if(strYear.Length==4) return CNNumber[strYear[0] - '0']+CNNumber[strYear[1] - '0']+CNNumber[strYear[2] - '0']+CNNumber[strYear[3] - '0'];
            return string.Empty;
        }

        /// <summary>
        /// 月转中文
        /// </summary>
        /// <param name="month">若8</param>
        /// <returns>零捌</returns>
        public static string MonthCN(int month)
        {
            if (month < 1 || month > 12) return string.Empty;
            string strMonth = month.ToString();
            // Single-digit months get a leading 零, so 8 gives 零捌.
            if (strMonth.Length == 1)
            {
                return CNNumber[0] + CNNumber[month];
            }
            // Two-digit months use 拾: 10 gives 零壹拾, 11 gives 壹拾壹, 12 gives 壹拾贰.
            if (strMonth.Length == 2)
            {
                //若10
                if (month == 10) return CNNumber[0] + CNNumber[1] + CNNumber[10];
                //若11 或 12
                else if(month==11 || month==12) return CNNumber[1]+CNNumber[10]+CNNumber[month % 10];
                else return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// 日转中文
        /// </summary>
        /// <param name="day">若8</param>
        /// <returns>零捌</returns>
        public static string DayCN(int day)
        {

            if (day < 1 || day > 31) return string.Empty;
            string strDay = day.ToString();
            if (strDay.Length == 1)
            {
                return CNNumber[0] + CNNumber[day];
            }
            else
            {
                // Whole tens keep a leading 零: 20 gives 零贰拾, 30 gives 零叁拾; other days use tens, 拾
                // and units, so 25 gives 贰拾伍.
                if (day % 10 == 0) return CNNumber[0] + CNNumber[day / 10] + CNNumber[10];

                return CNNumber[day / 10] + CNNumber[10] + CNNumber[day % 10];
            }

        }
        #endregion

        #region 中文数字转换

        /// <summary>
        /// 数字转大写人民币
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string TranslateCNMoney(double value)
        {
            // The custom numeric format interleaves literal unit letters with digit places: A and
            // B are 分 and 角, C to E are 拾, 佰 and 仟, F to L the group units from 万 upward, and the
            // point stands for 元.
            String str = value.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");
            // Removes leading zero places and collapses zero runs together with their unit
            // letters, keeping a single 0 before a following nonzero digit and keeping a group
            // letter F to L where needed.
            String ret = System.Text.RegularExpressions.Regex.Replace(str, "((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\\.]|$))))", "${b}${z}");
            // Each character's code minus '-' indexes the lookup string: '-' is 负, '.' is 元, '0'
            // to '9' are 零 to 玖 and 'A' to 'L' are 分 through 穰.
            str = System.Text.RegularExpressions.Regex.Replace(ret, ".", m => "负元空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万亿兆京垓秭穰"[m.Value[0] - '-'].ToString());
            // An amount ending in 元 or 角 has no 分 part and gets 整 appended.
            return (str.EndsWith("元") || str.EndsWith("角")) ? str + "整" : str;
        }

        /// <summary>
        /// KeyOrVal for Translate ToCN Or EngName
        /// </summary>
        /// <param name="keyOrVal"></param>
        /// <returns></returns>
        public static string TranslateMoneyType(string keyOrVal)
        {
            // Built on every call; each name maps to a code and each code back to a name, so "中国元"
            // gives "CNY" while "CNY" gives "人民币", and an unknown input is returned unchanged.
            Dictionary<string, string> dictMoneyType = new Dictionary<string, string>();
            dictMoneyType.Add("人民币", "￥");
            dictMoneyType.Add("中国元", "CNY");
            dictMoneyType.Add("港元", "HKD");
            dictMoneyType.Add("美元", "USD");
            dictMoneyType.Add("美刀", "$");
            dictMoneyType.Add("欧元", "EUR");
            dictMoneyType.Add("英镑", "GBP");
            dictMoneyType.Add("日元", "JPY");

            dictMoneyType.Add("￥", "人民币");
            dictMoneyType.Add("CNY", "人民币");
            dictMoneyType.Add("HKD", "港元");
            dictMoneyType.Add("$", "美元");
            dictMoneyType.Add("USD", "美元");
            dictMoneyType.Add("EUR", "欧元");
            dictMoneyType.Add("GBP", "英镑");
            dictMoneyType.Add("JPY", "日元");

            if (dictMoneyType.Keys.Contains(keyOrVal))
            {
                return dictMoneyType[keyOrVal];
            }
            else if (dictMoneyType.Values.Contains(keyOrVal))
            {
                foreach (var m_keyValue in dictMoneyType)
                {
                    if (m_keyValue.Value == keyOrVal) return m_keyValue.Key;
                }
            }
            return keyOrVal;
        }
        #endregion

        #region 拆分金额

        /// <summary>
        /// 拆分金额BuyerMOney，格式化为字母表示大写 万千百十元角分(厘)，若逗号分隔
        /// </summary>
        /// <param name="je"></param>
        /// <param name="unitName">万千百十</param>
        /// <returns></returns>
        public static string FormatJECutCN(string je, string unitName, string headChar = "×")
        {
            string sCut = FormatJECut(je, unitName, headChar);

            // A place left of the head symbol, or an unknown unit, gives an empty cut, kept empty.
            if (sCut != headChar && sCut.Length > 0)
            {
                // The cut is a single digit here, or "0" for a zero amount, so it indexes CNNumber
                // directly: "5" gives 伍.
                int iCnIndex = int.Parse(sCut);
                return CNNumber[iCnIndex];
            }
            else
            {
                return sCut;
            }

        }

        /// <summary>
        /// 拆分金额BuyerMOney，格式化为字母表示大写 万千百十元角分(厘)，若逗号分隔
        /// </summary>
        /// <param name="je"></param>
        /// <param name="unitName">万千百十</param>
        /// <returns></returns>
        public static string FormatJECut(string je, string unitName, string headChar = "￥")
        {
            // je must parse as a double, otherwise FormatException is thrown; a zero amount
            // returns "0" for every unit.
            double dMoney = double.Parse(je);
            if (dMoney == 0) return "0";
            // Sixteen places from 万亿 down to 厘, aligned one-to-one with the digits of numFormat
            // below.
            List<string> listUnit = new List<string>() { "万亿", "千亿", "百亿", "十亿", "亿", "千万", "百万", "十万", "万", "千", "百", "十", "元", "角", "分", "厘" };

            int unitIndex = -1;//单位符号对应的位置
            int numIndex = 0;//数字第一个对应的位置
            for (int i = 0; i < listUnit.Count; i++)
            {
                if (listUnit[i] == unitName)
                {
                    unitIndex = i;
                    break;
                }
            }
            // An unknown unit name returns an empty string.
            if (unitIndex < 0) return string.Empty;

            // Thirteen integer and three decimal digits; removing the point leaves a 16-digit
            // string indexed like listUnit, e.g. 1234.5 becomes "0000000001234500", whose first
            // nonzero digit is at index 9.
            string numFormat = dMoney.ToString("0000000000000.000");

            numFormat = numFormat.Remove(numFormat.IndexOf('.'), 1);

            for (int i = 0; i < numFormat.Length; i++)
            {
                if (numFormat[i] != '0')
                {
                    numIndex = i;
                    break;
                }
            }
            //若单位标识对应的位置 不小于数字第一个对应的位置 则取该位置处数字
            if (unitIndex >= numIndex)
            {
                // For 1234.5, 百 is index 10, at or after 9, so '2' is returned.
                return numFormat[unitIndex].ToString();
            }
            //若单位标识对应的位置 等于数字第一个对应的位置减1 则返回前导符号
            else if (unitIndex == numIndex - 1 && unitIndex > 0)
            {
                // For 1234.5, 万 at index 8 returns the head symbol and 十万 at index 7 falls through
                // to the empty string; index 0 never gets the symbol.
                return headChar;
            }
            else
            {
                return string.Empty;
            }

        }
        #endregion

        #region 格式化时间
        /// <summary>
        /// 格式化数字
        /// </summary>
        /// <param name="sNumber"></param>
        /// <param name="sFormat"></param>
        /// <returns></returns>
        public static string FormatNumber(string sNumber, string sFormat)
        {
            try
            {
                // The default becomes the composite item "{0:0.00}", so "3.14159" formats as
                // "3.14"; a supplied sFormat must likewise include the argument index and colon.
                if (string.IsNullOrEmpty(sFormat)) sFormat = "0:0.00";
                Console.WriteLine(string.Format("FormatNumber(num={0},format={1})", sNumber, sFormat));
                // Blank input is returned unchanged, and any parse or format error is printed to
                // the console and also returns the input.
                if (sNumber.Trim().Length == 0) return sNumber;
                return string.Format(string.Format("{{{0}}}", sFormat), float.Parse(sNumber));
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("FormatNumber Error(num={0},format={1}):{2}", sNumber, sFormat, ex.Message));
                return sNumber;
            }
        }

        public static string FormateDate(string sourceDateStr, string paramFormat)
        {
            if (string.IsNullOrEmpty(sourceDateStr)) return string.Empty;
            // Parsed with the current culture; a non-empty string that does not parse throws
            // FormatException.
            DateTime dtSource = DateTime.Parse(sourceDateStr);

            // Four keywords select Chinese output, e.g. month 8 and day 25 give 零捌 and 贰拾伍; any
            // other paramFormat is passed to DateTime.ToString.
            switch (paramFormat)
            {
                case "CN_Year":
                    return YearCN(dtSource.Year);
                case "CN_Month":
                    return MonthCN(dtSource.Month);
                case "CN_Day":
                    return DayCN(dtSource.Day);
                case "CN_YearMonthDay":
                    return YearCN(dtSource.Year) + MonthCN(dtSource.Month) + DayCN(dtSource.Day);
            }
            return dtSource.ToString(paramFormat);
        }

        #endregion


        /// <summary>
        /// 钱转中文 圆角分格式数字
        /// </summary>
        /// <param name="sourceNumber"></param>
        /// <param name="dotNum"></param>
        /// <returns></returns>
        public static string Money2CNNumChar(string sourceNumber, int dotNum)
        {
            sourceNumber = FilterNotNumberChar(sourceNumber);
            // Only digits and points remain, so an empty or zero amount yields ""; text with two
            // points, such as "1.2.3", reaches double.Parse and throws.
            if (sourceNumber.Length == 0 || sourceNumber == "." || double.Parse(sourceNumber) == 0.0) return "";
            double dMoney = double.Parse(sourceNumber);
            // Rounds to dotNum places and prints exactly that many, e.g. "￥1,234.567" with 2
            // becomes "1234.57" and then 壹贰叁肆伍柒, one character per digit without units.
            sourceNumber = Math.Round(dMoney, dotNum).ToString(string.Format("f{0}", dotNum));

            sourceNumber = ReplaceWithCNNumber(sourceNumber);
            return sourceNumber;
        }

        /// <summary>
        /// 钱转数字 圆角分格式数字
        /// </summary>
        /// <param name="sourceNumber"></param>
        /// <param name="dotNum"></param>
        /// <returns></returns>
        public static string Money2NumChar(string sourceNumber, int dotNum)
        {
            // Unlike Money2CNNumChar, a null input throws here because Trim runs first.
            sourceNumber = FilterNotNumberChar(sourceNumber.Trim());
            if (sourceNumber.Length == 0 || sourceNumber == "." || double.Parse(sourceNumber) == 0.0) return "";
            double dMoney = double.Parse(sourceNumber);
            sourceNumber = Math.Round(dMoney, dotNum).ToString(string.Format("f{0}", dotNum));
            // The point is dropped, so "12.3" with 2 gives "1230".
            return sourceNumber.Replace(".", "");
        }

        /// <summary>
        /// 替换为中国数字
        /// </summary>
        /// <param name="sourceNumber"></param>
        /// <returns></returns>
        private static string ReplaceWithCNNumber(string sourceNumber)
        {
            if (string.IsNullOrEmpty(sourceNumber)) return string.Empty;
            // Callers pass formatted non-negative numbers, so once the point is removed each
            // character is a digit indexing CNNumber.
            sourceNumber = sourceNumber.Replace(".", "");
            string strRet = string.Empty;

            for (int i = 0; i < sourceNumber.Length; i++)
            {
                int i_Tmp = int.Parse(sourceNumber[i].ToString());
                strRet += CNNumber[i_Tmp];
            }

            return strRet;
        }
        /// <summary>
        /// 过滤无效数字字符
        /// </summary>
        /// <param name="sourceNumber"></param>
        /// <returns></returns>
        private static string FilterNotNumberChar(string sourceNumber)
        {
            if (string.IsNullOrEmpty(sourceNumber)) return string.Empty;
            // Walks backwards so that removing a character never shifts one not yet visited;
            // signs, commas and currency symbols go, so "-1,234.5" becomes "1234.5".
            for (int i = sourceNumber.Length - 1; i >= 0; i--)
            {
                switch (sourceNumber[i].ToString())
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case ".":
                        break;
                    default:
                        sourceNumber = sourceNumber.Remove(i, 1);
                        break;
                }
            }
            return sourceNumber;
        }


        #endregion




    }
}
