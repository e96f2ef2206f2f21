/*
 * Converts between objects and JSON text with DataContractJsonSerializer, passing UTF-8 bytes
 * through a MemoryStream, and hand-builds a flat JSON object from a string dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

namespace RenvaNo.VALVOZOHelper
{
    public class JsonHelper
    {
        /// <summary>
        /// 将一个对象序列化成JSON格式字符串
        /// </summary>
        /// <param name="obj">序列化对象</param>
        /// <returns>JSON格式的字符串</returns>
        public static string ObjectToJson(object obj)
        {
            // The serializer is built from obj's runtime type, so obj must not be null.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType() );
            //把对象序列化成json字符串
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, obj);
            //把json字符串转为字符数组
            byte[] buff = new byte[stream.Length];
            // The stream is rewound before reading, because writing left its position at the end.
            stream.Position = 0;
            stream.Read(buff, 0, (int)stream.Length);
            return Encoding.UTF8.GetString(buff);            
        }

        /// <summary>
        /// 将JSON字符串转为对象
        /// 使用固定格式进行反序列化否则会出现异常
        /// </summary>
        /// <param name="jsonString"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static object JsonToObject(string jsonString, object obj) {
            // obj only supplies the target type; a new object is returned and obj itself is not
            // filled in. The JSON must match that type's data contract, or ReadObject throws.
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(obj.GetType() );
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));
            return deserializer.ReadObject(ms);
        }
        /// <summary>
        /// 将JSON字符串转为指定类型的对象
        /// </summary>
        public static T JsonToObject<T>(string jsonString, T obj)
        {
            // Casting the sample to object selects the non-generic overload; its result is cast
            // back to T.
            return (T)JsonToObject(jsonString, (object)obj);
        }
        /// <summary>
        /// 串转成键值对格式
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static string Dict2JsonPair(Dictionary<string,string> dic)
        {
            string jsonVal = "{";
            string sKeyVal;

            foreach (string sKey in dic.Keys) {
                sKeyVal = dic[sKey];
                // Values longer than 20 characters are cut to their first 20, and nothing is
                // escaped; e.g. key "id" with value "42" gives {"id":"42"}, and an empty
                // dictionary gives {}.
                if (sKeyVal.Length > 20) sKeyVal = sKeyVal.Substring(0, 20);
                jsonVal += string.Format("\"{0}\":\"{1}\",", sKey, sKeyVal);
            }
            // Only the trailing comma after the last pair is removed, not a ",}" inside a value.
            jsonVal = jsonVal.TrimEnd(',') + "}";
            //返回文本
            return jsonVal;
        }
    }

}
