using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// One object a row, in table order: each column goes to the writable public property of
        /// the same name, ignoring case. Columns with no such property, and DBNull values, are
        /// skipped, so those properties keep their defaults.
        /// </summary>
        public static List<T> ToListof<T>(this DataTable table) where T : new()
        {
            var result = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                foreach (DataColumn column in table.Columns)
                {
                    PropertyInfo property = typeof(T).GetProperty(column.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                    object value = row[column];
                    if (property == null || !property.CanWrite || value is DBNull)
                    {
                        continue;
                    }

                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, type.IsInstanceOfType(value) ? value : type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type), null);
                }

                result.Add(item);
            }

            return result;
        }
    }
}
