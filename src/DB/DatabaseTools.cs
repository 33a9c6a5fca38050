/*
 * Helpers that copy values out of server hashtables into typed fields.
 */
using System;
using System.Collections;

namespace DB
{
    public static class DatabaseTools
    {
        public static bool CheckAndParseOrgData(object orgData, out Hashtable data)
        {
            data = orgData as Hashtable;
            return data != null;
        }

        // True when the value changed.
        public static bool UpdateData<T>(Hashtable data, string key, ref T value)
        {
            // A missing key leaves the field as it was and reports no change.
            if (!data.ContainsKey(key))
            {
                return false;
            }
            // ChangeType converts the boxed value, e.g. an int 1 into a long field. A null for a
            // value-type field, or a value that cannot be converted, throws.
            T newValue = (T)Convert.ChangeType(data[key], typeof(T));
            // The boxed values are compared, so a value that arrives unchanged reports false.
            if (Equals(newValue, value))
            {
                return false;
            }
            value = newValue;
            return true;
        }
    }
}
