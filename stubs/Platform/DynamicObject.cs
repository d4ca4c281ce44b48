// Stand-in for the host ERP platform's data entity: a row whose properties are read and written
// by name.
using System.Collections.Generic;

namespace Kingdee.BOS.Orm.DataEntity
{
    public class DynamicObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// The value of the named property; null where it was never set.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                values.TryGetValue(propertyName, out value);
                return value;
            }
            set
            {
                values[propertyName] = value;
            }
        }
    }
}
