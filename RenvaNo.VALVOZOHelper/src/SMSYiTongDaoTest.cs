/*
 * Sends one text message through an HTTP SMS service and records the outcome on the message
 * object. SendMessage posts the account fields plus the recipients and the built content as a
 * form, lowercases the reply, and takes returnstatus, message and remainpoint from its XML; only a
 * status of "success" counts. Errors inside the send come back through the return value, sError
 * and SendRet instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// http://yitd.cn/APIHelp/chmfile/e_chm.rar
    /// </summary> 
    public class SMSYiTongDaoTest
    {
        /// <summary>
        /// Service endpoint and account fields, sent unchanged with every request.
        /// </summary>
        static private string domain = "http://open.yitd.cn/sms/sendUTF8" ;
        static private string userId = "YOUR_USER_ID";
        static private string userAcct = "YOUR_ACCOUNT";
        static private string userPwd = "YOUR_PASSWORD";

        #region SMS管理

        /// <summary>
        /// Returns 0 without contacting the service.
        /// </summary>
        static internal int SearchRemainPoint()
        {
            return 0;
        }

        static public bool SendMessage(VALVOZOMessageTest msgInfo, out string sError)
        {
            sError = string.Empty;
            // Marked as failed up front, so every path except success leaves SendResult at 0;
            // SendPlat records which platform handled the message.
            msgInfo.SendResult = 0;
            msgInfo.SendPlat = "YITongDao";

            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("action", "send");
                parameters.Add("userid", userId);
                parameters.Add("account", userAcct);
                parameters.Add("password", userPwd);
                parameters.Add("mobile", msgInfo.PhoneNumbers);
                parameters.Add("content", msgInfo.BuildContent() );

                try
                {
                
                     String sRet1 = HttpHelper.GetResponseString(HttpHelper.DoPost(domain, parameters));
                     // Lowercasing the whole reply makes the tag lookups and the comparison with
                     // "success" case-insensitive, and also lowercases the message stored in
                     // SendRet.
                     sRet1 = sRet1.ToLower();

                     string returnstatus = string.Empty;
                     string message = string.Empty;
                     string remainpoint = string.Empty;
                     // The tag must appear past index 1, as it does when an XML declaration or
                     // root element comes before it; otherwise the reply is treated as a failure.
                     if (sRet1.IndexOf("<returnstatus>") > 1 )
                     {
                         XmlDocument doc = new XmlDocument();
                         doc.XmlResolver = null;
                         doc.LoadXml(sRet1);
                         // The root element must be returnsms; otherwise returnsmsNode is null,
                         // the loop throws, and the inner catch returns false.
                         XmlNode returnsmsNode = doc.SelectSingleNode("returnsms");
                         foreach (XmlNode node in returnsmsNode.ChildNodes)
                         {
                             //returnstatus  | message | remainpoint 
                             if (node.Name == "returnstatus") returnstatus = node.InnerText.Trim();
                             else if (node.Name == "message") message = node.InnerText.Trim();
                             else if (node.Name == "remainpoint") remainpoint = node.InnerText.Trim();

                         }
                     }
                     else { 
                         // returnstatus stays empty here, so the failure branch below is taken
                         // with this message.
                         message = "请求云雀发送任务失败!";
                     }

                     if (returnstatus == "success" )
                     {
                         sError = string.Format("发送成功[{0}]", remainpoint);
                         Console.WriteLine(sError + "-" + message);

                         msgInfo.SendResult = 1;
                         msgInfo.SendRet = message;
                         return true;
                     }
                     else {
                         sError = string.Format("发送失败[{0}]:{1}", remainpoint, message);
                         Console.WriteLine(sError );
                         msgInfo.SendResult = 0;
                         return false;
                     }
                
                }
                catch (Exception e)
                {
                    // Network, HTTP and XML parsing errors end here.
                    sError= "Exception:" + e.Message;
                    msgInfo.SendRet = e.Message;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Reached by errors while building the request, such as an exception from
                // msgInfo.BuildContent.
                sError = "发送失败,短信平台初始化错误:" + ex.Message;
                msgInfo.SendRet = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 短信发送的 模版名称到这里
        /// </summary>
        /// <param name="sSMSType"></param>
        /// <returns></returns>
        static private string TransTemplateCode(string sSMSType)
        {
            // Maps a message type name to the service's template code; any other name throws.
            if (sSMSType == "ARRIVEDSIMPLE" || sSMSType == "NArrivedMSG")
            {
                return "SMS_139240892";
            }
            else if (sSMSType == "NArrivedMSGCode")
            {
                return "SMS_151060336";
            }
            else if (sSMSType == "NPreSendMSG")
            {
                return "SMS_151060341";
            }
            else if (sSMSType == "NPreSendMSG2")
            {
                return "SMS_151070293";
            }
            else if (sSMSType == "ConfirmCode")
            { 
                return "SMS_139410127";
            }
            else
            {
                throw new Exception("未知的短信模版类型!");
            }
        }
        #endregion 
    }
}
