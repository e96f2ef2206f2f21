using System.Web;

namespace RenvaNo
{
    /// <summary>
    /// 短信内容及发送结果
    /// </summary>
    public class VALVOZOMessageTest
    {
        /// <summary>
        /// 接收手机号,多个用逗号分隔
        /// </summary>
        public string PhoneNumbers { get; set; }

        /// <summary>
        /// 短信正文
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 发送结果 1成功 0失败
        /// </summary>
        public int SendResult { get; set; }

        /// <summary>
        /// 发送平台
        /// </summary>
        public string SendPlat { get; set; }

        /// <summary>
        /// 平台返回信息
        /// </summary>
        public string SendRet { get; set; }

        /// <summary>
        /// The form body is posted as given, so the text is URL-encoded here.
        /// </summary>
        public string BuildContent()
        {
            return HttpUtility.UrlEncode(Content ?? string.Empty);
        }
    }
}
