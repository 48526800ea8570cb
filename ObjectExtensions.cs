using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ObdeVik
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// An independent copy made by serializing the object, so it must be serializable. Strings
        /// and value types are returned as they are.
        /// </summary>
        public static T DeepCopy<T>(this T o)
        {
            if (o == null || o is string || o.GetType().IsValueType) return o;

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, o);
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }
    }
}
