namespace Palladium.Model.DBContext
{
	using System.Data;
	using System.Data.SqlClient;
	
	/// <summary>
	/// Creates database commands and parameters for a given data provider.
	/// The class cannot be instantiated; all members are static.
	/// </summary>
	public sealed class DBManagerFactory
	{
		/// <summary>
		/// The private constructor blocks instances, so callers use the static members only.
		/// </summary>
		private DBManagerFactory()
		{
		}
	
		/// <summary>
		/// Select the corrospanding data base command based on the provider type
		/// </summary>
		/// <param name="providerType">DB Provider. Sql Server, MySql or OleDb data provider</param>
		/// <returns>A database command based on the provider type</returns>
		public static IDbCommand GetCommand(DataProvider providerType)
		{
			// Only SqlServer gets a command; every other provider returns null, so callers must
			// check.
			if(providerType == DataProvider.SqlServer)
			{
				return new SqlCommand();
			}
			else
			{
				return null;
			}
		}
	
		/// <summary>
		/// Returns a database parameter based on the provider type.
		/// </summary>
		/// <param name="providerType">Type of the provider.</param>
		/// <returns>Database Parameter</returns>
		public static IDataParameter GetParameter(DataProvider providerType)
		{
			// Stays null for any provider other than SqlServer.
			IDataParameter parameter = null;
			if(providerType == DataProvider.SqlServer)
			{
				parameter = new SqlParameter();
			}
			return parameter;
		}
	
		/// <summary>
		/// Returns database parameter based of the specified provider type and parameters count
		/// </summary>
		/// <param name="providerType">Database provider type</param>
		/// <param name="paramsCount">Number of parameters to return</param>
		/// <returns>Array of database parameters</returns>
		public static IDbDataParameter[] GetParameters(DataProvider providerType, int paramsCount)
		{
			// A negative count throws here; zero gives an empty array.
			IDbDataParameter[] parameters = new IDbDataParameter[paramsCount];
			switch(providerType)
			{
				case DataProvider.SqlServer:
					for(int i = 0; i < paramsCount; i++)
					{
						parameters[i] = new SqlParameter();
					}
					break;
				// For these providers the array comes back with the requested length but every
				// element null.
				case DataProvider.OleDb:
					for(int i = 0; i < paramsCount; i++)
					{
					}
					break;
				case DataProvider.Odbc:
					for(int i = 0; i < paramsCount; i++)
					{
					}
					break;
				case DataProvider.Oracle:
					for(int i = 0; i < paramsCount; i++)
					{
					}
					break;
				case DataProvider.MySql:
					for(int i = 0; i < paramsCount; i++)
					{
					}
					break;
				default:
					// For an unlisted provider the whole array is replaced with null.
					parameters = null;
					break;
			}
			return parameters;
		}
	
		/// <summary>
		/// Overload for constructing a SqlParameter based on parameter name and value.
		/// SqlDbType will be defered from the type of the parameter value
		/// </summary>
		/// <param name="providerType">Database provider type</param>
		/// <param name="paramName">Parameter name</param>
		/// <param name="objValue">Parameter value</param>
		/// <returns>SqlParameter instance</returns>
		public static IDbDataParameter AddParameters(DataProvider providerType, string paramName, object objValue)
		{
			// The provider argument is ignored and a SqlParameter is always built; its type is
			// inferred from the value.
			return new SqlParameter(paramName, objValue);
		}
	
		/// <summary>
		/// Overload for constructing a SqlParameter based on parameter name, value and db type.
		/// For a binary db type, a DBNull or empty string value results in an Image parameter holding DBNull.
		/// </summary>
		/// <param name="providerType">Database provider type</param>
		/// <param name="paramName">Parameter name</param>
		/// <param name="objValue">Parameter value</param>
		/// <param name="dbType">Parameter db type</param>
		/// <returns>SqlParameter instance</returns>
		public static IDbDataParameter AddParameters(DataProvider providerType, string paramName, object objValue, DbType dbType)
		{
			if(dbType == DbType.Binary)
			{
				// Reference comparison: only the DBNull singleton or the interned empty string
				// matches.
				if(objValue == System.DBNull.Value || objValue == (object)string.Empty)
				{
					return new SqlParameter{SqlDbType = SqlDbType.Image, ParameterName = paramName, Value = System.DBNull.Value};
				}
			}
			// The DbType is assigned to the parameter's DbType property, which maps it to the
			// matching SqlDbType.
			return new SqlParameter{ParameterName = paramName, DbType = dbType, Value = objValue};
		}
	}
}
