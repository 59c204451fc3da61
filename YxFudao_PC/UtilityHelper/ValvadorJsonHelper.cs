/*
 * Wraps Newtonsoft.Json for the client. DeserializeJsonObj and DeserializeToObject first screen
 * text with ValvadorUtility.IsValidJson; the other string helpers pass text straight to the
 * library. The file helpers share a date converter and null-skipping settings, so files written by
 * SerializeObjectToJsonFile read back through the file deserializers. HfsfdRtcApi uses
 * SerializeObject for request bodies, DeserializeToObject for the response envelope and
 * DeserializeJsonObj for its data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenvaTix.Core.CoreApi;

namespace YxFudao_PC.UtilityHelper
{
    public static class JsonHelper
    {
        /// <summary>
        /// Returns null for text that fails IsValidJson and for any exception, which is logged, so
        /// callers test for null instead of catching.
        /// </summary>
        public static T DeserializeJsonObj<T>(string jsonData) where T : class
        {
            T returnMessage;
            try
            {

                if (!ValvadorUtility.IsValidJson(jsonData))
                {
                    return null;
                }
                // The check scans the whole text, values included, so a negative number or a date
                // string also sends parsing through CustomJsonConverter. Only one replacement is
                // ever applied, and '-' is checked before '.'.
                if (jsonData.Contains("-"))
                {
                    return JsonConvert.DeserializeObject<T>(jsonData, new CustomJsonConverter { ProperyNameConverter = (y => y.Replace('-', '_')) });
                }
                if (jsonData.Contains("."))
                {
                    return JsonConvert.DeserializeObject<T>(jsonData, new CustomJsonConverter { ProperyNameConverter = (y => y.Replace('.', '_')) });
                }
                returnMessage = JsonConvert.DeserializeObject<T>(jsonData);
            }
            catch (Exception ex)
            {
                TalveLix.Log.YxLogger.Error(ex.Message.ToString());
                return default(T);
            }

            return returnMessage;
        }

        /// <summary>
        /// Returns default for text that fails IsValidJson, but exceptions raised while mapping
        /// valid JSON onto T propagate; GetHttpResonseResultFromJson catches them.
        /// </summary>
        public static T DeserializeToObject<T>(string jsonData)
        {
            if (ValvadorUtility.IsValidJson(jsonData) == false)
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(jsonData);
        }

        //object序列化
        public static string SerializeObject(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        //object序列化，序列化到文件
        public static bool SerializeObjectToJsonFile(object o, string filepath)
        {
            // Writes to a GUID-named temp file in the target's directory, then deletes the target
            // and moves the temp file into place. A failure while writing therefore leaves the
            // existing file as it was. Any exception is logged and gives false.
            string path = Path.Combine(Path.GetDirectoryName(filepath),
               Guid.NewGuid().ToString() + ".tmp");
            StreamWriter sw = new StreamWriter(path);
            try
            {
                JsonSerializer serializer = new JsonSerializer();
                // This converter writes dates as JavaScript Date constructors, which the file
                // readers below also expect. Ignoring nulls leaves null members out of the file.
                serializer.Converters.Add(new Newtonsoft.Json.Converters.JavaScriptDateTimeConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                JsonWriter writer = new JsonTextWriter(sw);
                serializer.Serialize(writer, o);
                writer.Close();                
                sw.Close();
                File.Delete(filepath);
                File.Move(path, filepath);
            }
            catch (Exception ex)
            {
                TalveLix.Log.YxLogger.Error(string.Format("【Error】SerializeObjectToJsonFile:{0}", ex.Message));
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                }
            }
            return true;
        }
        //object反序列化(file)
        public static T DeserializeJsonFileToObject<T>(string filepath) where T : class
        {
            // Uses the same converter and settings as the writer. Errors are rethrown to the
            // caller instead of giving null.
            using (StreamReader sr = new StreamReader(filepath))
            {
                try
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Converters.Add(new Newtonsoft.Json.Converters.JavaScriptDateTimeConverter());
                    serializer.NullValueHandling = NullValueHandling.Ignore;
                    JsonReader reader = new JsonTextReader(sr);
                    return serializer.Deserialize<T>(reader);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Same settings as the single-object reader; a root that is not an array throws.
        /// </summary>
        public static List<T> DeserializeJsonFileToList<T>(string filepath) where T : class
        {
            using (StreamReader sr = new StreamReader(filepath))
            {
                try
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Converters.Add(new Newtonsoft.Json.Converters.JavaScriptDateTimeConverter());
                    serializer.NullValueHandling = NullValueHandling.Ignore;
                    JsonReader reader = new JsonTextReader(sr);
                    object o = serializer.Deserialize(reader, typeof(List<T>));
                    return o as List<T>;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        //object反序列化(string)
        public static T DeserializeJsonToObject<T>(string json) where T : class
        {
            // Plain deserialization with no validation or date converter, so malformed text throws
            // instead of giving null; DeserializeJsonToList below behaves the same for lists.
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(T));
            return o as T;
        }

        //反序列化
        public static List<T> DeserializeJsonToList<T>(string json) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(List<T>));
            return o as List<T>;
        }

        //匿名反序列化
        public static T DeserializeAnonymousType<T>(string json, T anonymousTypeObject)
        {
            // The sample object supplies only the target type; its values are not used.
            return JsonConvert.DeserializeAnonymousType(json, anonymousTypeObject);
        }
    }
}
