/*
 * Converts between objects and JSON with two serializers: DataContractJsonSerializer in
 * DecodeJsons and EncodeJsons, Json.NET in the other methods. Both encoders pass their output
 * through Parse, which strips members whose value is null and unquotes embedded JSON objects.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using BelviFen.Global.Core;
using Newtonsoft.Json;
using BelviFen.Log;

namespace Utils
{
    public class JsonHelper
    {
        //json串转实体类
        public static Object DecodeJsons<T>(String data)
        {
            Object res = null;
            // Null or whitespace-only text returns null, and so does text the serializer rejects,
            // since the catch swallows the error; callers cast the object result to T.
            if(string.IsNullOrEmpty(data) || data.Trim().Length == 0)
            {
                return res;
            }
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(data)))
            {
                DataContractJsonSerializer json = null;
                json = new DataContractJsonSerializer(typeof(T));
                try
                {
                    res = (T)json.ReadObject(ms);
                }
                catch
                {

                }
            }
            return res;
        }

        //实体转json串
        public static String EncodeJsons(object p, Type type)
        {
            DataContractJsonSerializer json = new DataContractJsonSerializer(type);
            String res = null;
            using (MemoryStream msp = new MemoryStream())
            {
                json.WriteObject(msp, p);
                res = Encoding.UTF8.GetString(msp.ToArray());
            }
            return Parse(res);
        }

        private static String Parse(String _source)
        {
            if (_source == null)
            {
                return "";
            }
            // Each pass cuts out the member name before the first ":null" and the ":null" itself,
            // then merges the doubled comma. Example: {"a":1,"b":null,"c":2} becomes
            // {"a":1,,"c":2} and then {"a":1,"c":2}.
            while (_source.Contains(":null"))
            {
                String fir=_source.Substring(0, _source.IndexOf(":null"));
                fir = fir.TrimEnd('\"');//去除最后的"
                fir = fir.Substring(0, fir.LastIndexOf('"'));//从最后一位开始读取，直到读取到"时退出

                _source = fir+_source.Substring(_source.IndexOf(":null"));

                _source = _source.Remove(_source.IndexOf(":null"), 5);
                _source = _source.Replace(",,", ",");
            }
            // Commas left next to brackets are dropped, escaped quotes are unescaped and quotes
            // around { or } are removed. A string member holding serialized JSON thus becomes a
            // nested object, and ordinary string values containing these patterns change as well.
            _source = _source.Replace(",]", "]");
            _source = _source.Replace(",}", "}");
            _source = _source.Replace("{,", "{");
            _source = _source.Replace("[,", "[");
            _source = _source.Replace("\\\"", "\"");
            _source = _source.Replace("\"{", "{");
            _source = _source.Replace("}\"", "}");
            return _source;
        }
        /// <summary>
        /// 序列化对象
        /// </summary>
        public static string SerializeObject(object o)
        {
            return Parse(JsonConvert.SerializeObject(o));
        }

        /// <summary>
        /// 将json 转换成对象
        /// </summary>
        public static T DeserializeJsonToObject<T>(string json) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            Object o = serializer.Deserialize(new JsonTextReader(sr), typeof(T));
            // as gives null instead of throwing when the result is not a T.
            T t = o as T;
            return t;
        }

        public static List<T> DeserializeJsonToList<T>(string json) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(List<T>));
            List<T> list = o as List<T>;
            return list;
        }

        public static T DeserializeAnonymousType<T>(string json, T anonymousTypeObject)
        {
            // anonymousTypeObject only supplies the type T to deserialize into; its values are not
            // used.
            T t = JsonConvert.DeserializeAnonymousType(json, anonymousTypeObject);
            return t;
        }
    }

}
