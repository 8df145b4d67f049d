/*
 * Round-trips objects through byte arrays with BinaryFormatter, reporting failure as null instead
 * of an exception.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Dorvinex
{
    public class ObjectByteArrayConverter
    {
        public static Byte[] ObjectToByteArray(Object obj)
        {
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, obj);
                return memoryStream.ToArray();
            }
            catch (SerializationException)
            {
                // Only serialization errors, such as a type not marked [Serializable], become
                // null. Other exceptions still propagate.
                return null;
            }
            finally
            {
                memoryStream.Close();
            }
        }

        public static Object ByteArrayToObject(Byte[] Buffer)
        {
            try
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                MemoryStream memoryStream = new MemoryStream(Buffer);
                return binaryFormatter.Deserialize(memoryStream);
            }
            catch
            {
                // Every exception here, whether from null or from malformed input, is turned into
                // null.
                return null;
            }
        }
    }
}
