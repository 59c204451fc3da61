/*
 * Wraps protobuf-net serialization between objects and byte arrays. Both directions catch every
 * exception, log it, and return an empty array or default(T) instead of throwing, so callers must
 * treat an empty or null result as failure.
 */
using System;
using System.IO;
using ProtoBuf;
using TalveLix.Log;

namespace FenvaTix.Core.Classroom
{
    class ProtobufHelper
    {
        public static byte[] objectToBytes<T>(T instance)
        {
            try
            {
                if (instance == null)
                {
                    return new byte[] { };
                }
                //Protobuf序列化
                MemoryStream memoryStream = new MemoryStream();
                ProtoBuf.Serializer.Serialize<object>(memoryStream, instance);
                byte[] buffer = memoryStream.ToArray();
                memoryStream.Dispose();
                //一次Protobuf序列化结束
                return buffer;
            }
            catch (Exception ex)
            { 
                YxLogger.Error(String.Format(@"protobuf序列化 objectToBytes异常:{0}" + ex.Message, ex));
                YxLogger.Debug(string.Format(@"protobuf序列化 objectToBytes异常:{0}" + ex.Message, ex));
                return new byte[] { };
            }
        }
        public static T bytesToObject<T>(byte[] bytesData)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream(bytesData);

                T instance = ProtoBuf.Serializer.Deserialize<T>(memoryStream);
                memoryStream.Dispose();
                return instance;
            }
            catch (Exception ex)
            {
                YxLogger.Error(String.Format(@"【Error】protobuf序列化 bytesToObject异常:{0}" + ex.Message, ex));
                // For reference types this is null, which the decoders pass straight on to
                // ObjectConvert.
                return default(T);
            }
        }
    }
}
