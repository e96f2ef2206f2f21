/*
 * Holds one shared static setting, the template root path, empty until set.
 */
namespace CodeBarLabel
{
    public class XConst
    {
        /// <summary>
        /// 模版文件所在目录,相对路径的图片由此拼接
        /// </summary>
        public static string TemplateRootPath = string.Empty;
    }
}
