/*
 * Runs stored procedures or plain queries against SQL Server, opening a new SqlConnection on each
 * call, and maps the resulting rows onto objects. GetDataInDataTable and GetScalarValue fill a
 * DataTable through a SqlDataAdapter, which opens and closes the connection by itself, while
 * ADOExecuteNonQuery opens the connection explicitly. ConvertToList passes each row to
 * ConvertToEntity, which copies column values into matching public properties by reflection. Every
 * query method attaches the caller's SqlParameter objects directly to its command, and any caught
 * exception is thrown again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace Palladium.BusinessService.HelperService
{
    public static class ADONetOperations
    {
        /// <summary>
        /// Runs sql as a stored procedure name with a 900-second timeout and returns the first
        /// result set. A null or empty parameter list sends no parameters.
        /// </summary>
        public static DataTable GetDataInDataTable(string connstring, string sql, List<SqlParameter> param = null)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connstring))
                {
                    SqlCommand sqlCmd = new SqlCommand(sql, conn);
                    sqlCmd.CommandTimeout = 900;
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.CommandText = sql;
                    DataTable dt;
                    if (param != null)
                    {
                        if (param.Count > 0)
                        {
                            foreach (SqlParameter p in param)
                            {
                                // The caller's SqlParameter instances are attached to this
                                // command's collection. A SqlParameter can belong to only one
                                // collection at a time.
                                sqlCmd.Parameters.Add(p);
                            }
                        }
                    }
                    var adp = new SqlDataAdapter(sqlCmd);
                    dt = new DataTable();
                    // Fill opens the closed connection, reads the rows and closes the connection
                    // again. The using block then disposes it.
                    adp.Fill(dt);
                    return dt;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when no row comes back. The mode
        /// depends on param: null runs sql as plain command text, while any list, even an empty
        /// one, runs it as a stored procedure with a 900-second timeout.
        /// </summary>
        public static object GetScalarValue(string connstring, string sql, List<SqlParameter> param = null)
        {
            try
            {
                DataTable dt = new DataTable();
                
                if (param == null)
                {
                    // This adapter overload builds its own connection from connstring and uses the
                    // default text command type.
                    SqlDataAdapter adp = new SqlDataAdapter(sql, connstring);
                    adp.Fill(dt);
                }
                else
                {
                    using (SqlConnection conn = new SqlConnection(connstring))
                    {
                        SqlCommand sqlCmd = new SqlCommand(sql, conn);
                        sqlCmd.CommandTimeout = 900;
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        sqlCmd.CommandText = sql;
                        if (param != null)
                        {
                            if (param.Count > 0)
                            {
                                foreach (SqlParameter p in param)
                                {
                                    sqlCmd.Parameters.Add(p);
                                }
                            }
                        }
                        var adp = new SqlDataAdapter(sqlCmd);
                        adp.Fill(dt);
                    }
                }
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    // A NULL in that cell comes back as DBNull.Value rather than null, so callers
                    // must check for both.
                    return dt.Rows[0][0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Executes a stored procedure and returns the affected-row count from ExecuteNonQuery.
        /// </summary>
        public static int ADOExecuteNonQuery(string connstring, string sql, List<SqlParameter> param = null, int CommandTimeout = 0)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connstring))
                {
                    conn.Open();
                    SqlCommand sqlCmd = new SqlCommand(sql, conn);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.CommandText = sql;
                    // A timeout of zero or less keeps the SqlCommand default of 30 seconds. Unlike
                    // the other helpers, this method has no 900-second default.
                    if (CommandTimeout > 0)
                    {
                        sqlCmd.CommandTimeout = CommandTimeout;
                    }
                    if (param != null)
                    {
                        if (param.Count > 0)
                        {
                            foreach (SqlParameter p in param)
                            {
                                sqlCmd.Parameters.Add(p);
                            }
                        }
                    }
                    int result = sqlCmd.ExecuteNonQuery();
                    conn.Close();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static List<T> ConvertToList<T>(this DataTable table) where T : new()
        {
            List<T> result = new List<T>();

            foreach (var row in table.Rows)
            {
                var item = ConvertToEntity<T>((DataRow)row);
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Creates a new T and, for each column, looks up a public instance property with the
        /// column's name, ignoring case. For example, column ORDERID fills property OrderId.
        /// Columns without such a property are skipped.
        /// </summary>
        public static T ConvertToEntity<T>(this DataRow tableRow) where T : new()
        {
            Type type = typeof(T);
            T obj = new T();
            
            foreach (DataColumn column in tableRow.Table.Columns)
            {
                string fieldName = column.ColumnName;

                PropertyInfo propertyModel = type.GetProperty(fieldName.ToLower(),
                BindingFlags.IgnoreCase |
                BindingFlags.Public |
                BindingFlags.Instance);

                if (propertyModel != null)
                {
                    object value = tableRow[fieldName];
                    // For a Nullable<> property, DBNull becomes null and any other value is
                    // converted to the underlying type, so an int column can fill an int?
                    // property.
                    if (Nullable.GetUnderlyingType(propertyModel.PropertyType) != null)
                    {
                        if (value is DBNull)
                        {
                            value = null;
                        }
                        else
                        {
                            value = Convert.ChangeType(value, Nullable.GetUnderlyingType(propertyModel.PropertyType));
                        }
                    }
                    else
                    {
                        // Non-nullable targets go straight through Convert.ChangeType, so a value
                        // that cannot convert to the property type throws here and stops the
                        // mapping.
                        value = Convert.ChangeType(value, propertyModel.PropertyType);
                    }

                    propertyModel.SetValue(obj, value, null);
                }
            }
          
            return obj;
        }
    }
}
