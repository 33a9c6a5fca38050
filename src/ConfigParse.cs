/*
 * Turns a config table of rows, keyed by id, into typed objects. Each row fills the public fields
 * marked with ConfigAttribute on a new T by reflection. Each item is then indexed by the value of
 * its id column and by a 1-based internal id that follows the sorted key order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public class ConfigParse
{
    // Rows in the order of their keys; a CustomParse column is left to its owner.
    public void Parse<T, K>(Hashtable table, string idColumn, out Dictionary<K, T> byId, out Dictionary<int, T> byInternalId) where T : new()
    {
        byId = new Dictionary<K, T>();
        byInternalId = new Dictionary<int, T>();
        // A null table still yields two empty dictionaries, never null.
        if (table == null)
            return;
        ArrayList keys = new ArrayList(table.Keys);
        // Sorting makes the internal ids stable: keys "10", "2" and "1" are visited as 1, 2, 10,
        // not as strings would order them.
        keys.Sort(Comparer<object>.Create(CompareKeys));
        FieldInfo internalId = typeof(T).GetField("Internal_ID");
        foreach (object key in keys)
        {
            Hashtable row = (Hashtable)table[key];
            T item = new T();
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                ConfigAttribute config = field.GetCustomAttribute<ConfigAttribute>();
                // A field whose column is absent from the row keeps the value T's constructor gave
                // it.
                if (config != null && !config.CustomParse && row.ContainsKey(config.Name))
                    field.SetValue(item, Convert.ChangeType(row[config.Name], field.FieldType));
            }
            // Internal ids count up from 1 in visiting order, so the third row visited gets 3; T
            // receives it only if it has a public field named Internal_ID.
            int internalIdValue = byInternalId.Count + 1;
            if (internalId != null)
                internalId.SetValue(item, internalIdValue);
            byInternalId[internalIdValue] = item;
            // Two rows with the same id column value leave the later row in byId, while
            // byInternalId keeps both.
            byId[(K)Convert.ChangeType(row[idColumn], typeof(K))] = item;
        }
    }

    // Numeric keys by their number, the others in the default order.
    static int CompareKeys(object a, object b)
    {
        long x, y;
        // Only when both keys read as whole numbers are they compared as numbers; a number beside
        // a non-number falls to the default comparer.
        if (long.TryParse(a.ToString(), out x) && long.TryParse(b.ToString(), out y))
            return x.CompareTo(y);
        return Comparer.Default.Compare(a, b);
    }
}
