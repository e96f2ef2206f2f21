/*
 * Builds one SQL WHERE fragment from a field list, a value, a field type and an operator, and
 * joins it onto an existing condition string. A caller can map a Chinese operator label to
 * SQLOperator with TransOperator, construct an instance, then call JoinCondition, feeding each
 * returned string back in as otherConditions to chain several filters. JoinCondition first turns
 * sqlOperator into a SQL symbol, then formats the fragment by fieldType: numbers unquoted after a
 * parse check, strings quoted with LIKE wildcards and or/and across several columns, dates wrapped
 * in a per-database conversion. Instances are plain mutable holders with no shared state.
 */
using System;
using System.Globalization;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 查询条件参数类
    /// </summary>
    public class FilterParam
    {
        /// <summary>
        /// Backing field for andOr; the constructors set it without normalising, so whatever string
        /// is passed as sAndOr is later inserted between string-column fragments as given.
        /// </summary>
        string _andOr;
        /// <summary>
        /// Private, so an instance always comes from one of the public constructors with names,
        /// value, type and operator set.
        /// </summary>
        FilterParam()
        { }
        #region 函数
        /// <summary>
        /// ChinaOp To SQLOperator With Type String
        /// </summary>
        /// <param name="opCN"></param>
        /// <returns></returns>
        public static SQLOperator TransOperator(string opCN)
        {

            // Any label not listed, including null or the empty string, falls to OEqual; no label
            // yields ONotEqual, so a caller needing <> must pass the enum directly.
            SQLOperator sqlOp;
            switch (opCN)
            {
                case "等于":
                    sqlOp = SQLOperator.OEqual;
                    break;
                case "大于等于":
                    sqlOp = SQLOperator.OUpAndEqual;
                    break;
                case "小于等于":
                    sqlOp = SQLOperator.OLowAndEqual;
                    break;
                case "小于":
                    sqlOp = SQLOperator.OLower;
                    break;
                case "大于":
                    sqlOp = SQLOperator.OUpper;
                    break;
                case "包含有":
                    sqlOp = SQLOperator.OLike;
                    break;
                case "开头于":
                    sqlOp = SQLOperator.OLikeLeft;
                    break;
                case "结尾于":
                    sqlOp = SQLOperator.OLikeRight;
                    break;
                default:
                    sqlOp = SQLOperator.OEqual;
                    break;
            }
            return sqlOp;
        }
        #endregion


        /// <summary>
        /// 初始化过滤条件参数
        /// </summary>
        /// <param name="sFieldName">字段名</param>
        /// <param name="sFieldValue">查询值</param>
        /// <param name="myFieldType">字段类型</param>
        /// <param name="vOperator">判断符号</param>
        /// <param name="sAndOr"></param>
        public FilterParam(string sFieldName, string sFieldValue, FieldType myFieldType, SQLOperator vOperator, string sAndOr = "or")
        {
            // A single name is wrapped in a one-element array so JoinCondition handles both
            // constructors through fieldNames alone.
            this.fieldNames = new string[] { sFieldName };
            this.fieldType = myFieldType;
            this.sqlOperator = vOperator;
            this.fieldValue = sFieldValue;
            this._andOr = sAndOr;
        }

        public FilterParam(string[] sFieldNames, string sFieldValue, FieldType myFieldType, SQLOperator vOperator, string sAndOr = "or")
        {
            this.fieldNames = sFieldNames;
            this.fieldType = myFieldType;
            this.sqlOperator = vOperator;
            this.fieldValue = sFieldValue;
            this._andOr = sAndOr;
        }
        #region 成员
        /// <summary>
        /// 查询项名称列表
        /// </summary>
        public string[] fieldNames { get; set; }
        /// <summary>
        /// 查询内容
        /// </summary>
        public string fieldValue { get; set; }

        /// <summary>
        /// 字段类型
        /// </summary>
        public FieldType fieldType { get; set; }

        /// <summary>
        /// 判断符号 
        /// </summary>
        public SQLOperator sqlOperator { get; set; }

        /// <summary>
        /// 查询条件类型
        /// </summary>
        public string andOr
        {
            get { return _andOr; }
            // The comparison is exact and case-sensitive: "or" stays, anything else, such as "OR"
            // or null, becomes "and".
            set { _andOr = (value == "or" ? "or" : "and"); }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 拼接两个查询条件 默认 and group or
        /// </summary>
        /// <param name="otherConditions"></param>
        /// <returns></returns>
        public string JoinCondition(string otherConditions, string dbType = "sqlserver")
        {
            return JoinCondition(otherConditions, "and", dbType);
        }

        /// <summary>
        /// 拼接两个查询条件
        /// </summary>
        /// <param name="otherConditions"></param>
        /// <param name="sGroupAndOr"></param>
        /// <returns></returns>
        public string JoinCondition(string otherConditions, string sGroupAndOr,string dbType="sqlserver")
        {
            string sql = string.Empty;

            // Opposite default to the andOr setter: only an exact "and" is kept, and every other
            // value, "AND" included, becomes "or".
            sGroupAndOr = (sGroupAndOr == "and" ? sGroupAndOr : "or");

            string strOp;
            switch (sqlOperator)
            {
                case SQLOperator.OEqual:
                    strOp = "=";
                    break;
                case SQLOperator.ONotEqual:
                    strOp = "<>";
                    break;
                case SQLOperator.OUpper:
                    strOp = ">";
                    break;
                case SQLOperator.OLower:
                    strOp = "<";
                    break;
                case SQLOperator.OUpAndEqual:
                    strOp = ">=";
                    break;
                case SQLOperator.OLowAndEqual:
                    strOp = "<=";
                    break;
                case SQLOperator.OLike:
                    strOp = "like";
                    break;
                case SQLOperator.OLikeLeft:
                    strOp = "like";
                    break;
                case SQLOperator.OLikeRight:
                    strOp = "like";
                    break;
                default:
                    strOp = "";
                    break;
            }
            // strOp is empty only for a sqlOperator value outside the enum's named members; an
            // empty name array also fails here, before fieldNames[0] is read below.
            if (strOp == "" || fieldNames.Length == 0)
            {
                throw new Exception("Build SQL Param Error" + ToString());
            }

            //引号内的查询值转义单引号
            string sqlValue = fieldValue == null ? null : fieldValue.Replace("'", "''");

            if (fieldType == FieldType.FNumber)
            {
                // Numbers have no LIKE form, so the three LIKE operators compare with = here.
                if (strOp == "like") strOp = "=";
                decimal numValue;
                // The value is checked with invariant-culture Float parsing (sign, decimal point,
                // exponent and surrounding spaces allowed), but the trimmed original text, not
                // numValue, goes into the SQL, so "1.5e3" is emitted as written.
                if (fieldValue == null || !decimal.TryParse(fieldValue, NumberStyles.Float, CultureInfo.InvariantCulture, out numValue))
                {
                    Console.WriteLine(this.ToString());
                    throw new FormatException("SQL Param Error!");
                }
                // Only the first name is used for numbers; extra names are ignored, as they are
                // for dates and other types.
                sql = string.Format(" {0}{1}{2} ", fieldNames[0], strOp, fieldValue.Trim());
            }
            else if (fieldType == FieldType.FString)
            {
                string strValue = string.Empty;
                int fieldNameCount = 0;//组合字段不为空的计数
                foreach (var col in fieldNames)
                {
                    // Null or blank names are skipped and are not counted.
                    if (col == null || col.Trim() == "") continue;

                    if (sqlOperator == FilterParam.SQLOperator.OLike)
                    {
                        sql = string.Format(" {0} like '%{1}%' ", col, sqlValue);
                    }
                    else if (sqlOperator == FilterParam.SQLOperator.OLikeLeft)
                    {
                        sql = string.Format(" {0} like '{1}%' ", col, sqlValue);
                    }
                    else if (sqlOperator == FilterParam.SQLOperator.OLikeRight)
                    {
                        sql = string.Format(" {0} like '%{1}' ", col, sqlValue);
                    }
                    else
                    {
                        sql = string.Format(" {0}='{1}' ", col, sqlValue);
                    }
                    // Each fragment starts and ends with a space, so joining with andOr needs no
                    // padding: names a and b, value x'y, OLike and "or" give " a like '%x''y%' or
                    // b like '%x''y%' ".
                    strValue = (strValue.Length == 0 ? sql : string.Format("{0}{1}{2}", strValue, andOr, sql));
                    // strValue is non-empty after any appended fragment, so this counts every
                    // column actually used.
                    if (strValue.Length > 0) fieldNameCount++;
                }
                // Two or more used columns get parentheses so the inner or/and binds before
                // sGroupAndOr; a single column leaves sql as its one fragment.
                if (fieldNameCount > 1) sql = "(" + strValue + ")";
            }
            else if (fieldType == FieldType.FDate)
            {
                // dbType is compared in lower case: SQL Server gets convert(datetime,...), MySQL a
                // plain quoted literal, OLE DB and Access cdate(...).
                if (dbType.ToLower() == "sqlserver") sql = string.Format(" {0}{1} convert(datetime,'{2}') ", fieldNames[0], strOp, sqlValue);
                else if (dbType.ToLower() == "mysql") sql = string.Format(" {0}{1}'{2}' ", fieldNames[0], strOp, sqlValue);
                else if (dbType.ToLower() == "oledb" || dbType.ToLower() == "access") sql = string.Format(" {0}{1} cdate('{2}') ", fieldNames[0], strOp, sqlValue);
                // Any other dbType leaves sql empty after the three tests and falls back to the
                // SQL Server form.
                if (sql.Length == 0) sql = string.Format(" {0}{1} convert(datetime,'{2}') ", fieldNames[0], strOp, sqlValue);
            }
            else
            {
                // Reached only by a fieldType outside the three named members; it quotes the
                // escaped value against the first name.
                sql = string.Format(" {0}{1}'{2}' ", fieldNames[0], strOp, sqlValue);
            }
            // A blank otherConditions returns the fragment alone; otherwise the earlier conditions
            // are parenthesised first, e.g. "c=1" with "and" gives "(c=1) and ( a like ... )".
            if (otherConditions.Trim() != "")
                sql = string.Format("({0}) {1} {2}", otherConditions, sGroupAndOr, sql);
            // sql is still empty only when every string column was blank and otherConditions was
            // blank too, in which case this prints ToString to the console and throws.
            if (sql != "")
            {
                return sql;
            }
            else
            {
                Console.WriteLine(this.ToString());
                throw new FormatException("SQL Param Error!");
            }
        }
        #endregion


        /// <summary>
        /// 字段类型
        /// </summary>
        public enum FieldType
        {
            /// <summary>
            /// 文本
            /// </summary>
            FString,
            /// <summary>
            /// 数字
            /// </summary>
            FNumber,
            /// <summary>
            /// 日期
            /// </summary>
            FDate
        }

        /// <summary>
        /// 比较符号
        /// </summary>
        public enum SQLOperator
        {
            /// <summary>
            /// 等于 =
            /// </summary>
            OEqual,
            /// <summary>
            /// 不等于 &lt;&gt;
            /// </summary>
            ONotEqual,
            /// <summary>
            /// 大于 &gt;
            /// </summary>
            OUpper,
            /// <summary>
            /// 大于等于 &gt;=
            /// </summary>
            OUpAndEqual,
            /// <summary>
            /// 小于 &lt;
            /// </summary>
            OLower,
            /// <summary>
            /// 小于等于 &lt;=
            /// </summary>
            OLowAndEqual,
            /// <summary>
            /// 模糊查询 like '%{value}%'
            /// </summary>
            OLike,
            /// <summary>
            /// 模糊查询 like '{value}%'
            /// </summary>
            OLikeLeft,
            /// <summary>
            /// 模糊查询 like '%{value}' 
            /// </summary>
            OLikeRight,
        }
    }
}
