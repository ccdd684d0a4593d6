using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace ExprAn.WorkingClass
{
    public static class CollectionHelper
    {
        /// <summary>
        /// A table with a column per public property, so that a BindingSource can filter and sort
        /// the list. A property that cannot be read gives an empty cell.
        /// </summary>
        public static DataTable ConvertTo<T>(this IList<T> list)
        {
            DataTable table = new DataTable(typeof(T).Name);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            foreach (PropertyDescriptor p in properties)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            if (list == null)
                return table;
            foreach (T item in list)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor p in properties)
                {
                    try { row[p.Name] = p.GetValue(item) ?? DBNull.Value; }
                    catch { row[p.Name] = DBNull.Value; }
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
