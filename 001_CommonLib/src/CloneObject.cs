using System.Linq;
using System.Reflection;

namespace CommonLib
{
    /// <summary>
    /// Summary description for CloneObject
    /// </summary>
    public class CloneObject
    {
        /// <summary>
        /// Reads properties from the runtime type of toClone, which may be a subclass of T.
        /// </summary>
        public static T Clone<T>(T toClone)where T : new()
        {
            var result = new T();
            //get all pubic property info
            PropertyInfo[] propertyInfos = toClone.GetType().GetProperties();
            foreach(PropertyInfo pInfo in propertyInfos)
            {
                //get corresponding property info from new instance
                PropertyInfo addinPropInfo = result.GetType().GetProperty(pInfo.Name);
                // Copies references only, so collections and nested objects are shared with the
                // source. The target's runtime type must also have a public setter for each
                // readable property.
                addinPropInfo.SetValue(result, pInfo.GetValue(toClone, null), null);
            }
            return result;
        }
    }
}
