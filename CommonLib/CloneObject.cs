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
        /// Copies each public, settable, non-indexed property that T has, also from a subclass of T.
        /// </summary>
        public static T Clone<T>(T toClone)where T : new()
        {
            var result = new T();
            //get all pubic property info
            PropertyInfo[] propertyInfos = typeof(T).GetProperties();
            foreach(PropertyInfo pInfo in propertyInfos)
            {
                //skip indexers and get-only properties such as Error and HasErrors
                if (pInfo.GetSetMethod() == null || pInfo.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                //get corresponding property info from new instance
                PropertyInfo resultPropInfo = result.GetType().GetProperty(pInfo.Name);
                // Copies references only, so collections and nested objects are shared with the
                // source.
                resultPropInfo.SetValue(result, pInfo.GetValue(toClone, null), null);
            }
            return result;
        }
    }
}
