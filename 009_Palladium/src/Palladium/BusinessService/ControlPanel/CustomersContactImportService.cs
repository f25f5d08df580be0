/*
 * Reads customer contacts and bulk imports them into the database. GetCustomerContactsData maps
 * the result of the CustomerContactsGet stored procedure onto CustomerContactsEntity objects. Both
 * ImportCustomerContacts overloads turn their contacts into a table-valued parameter of type
 * ContactsTableType through CreateSqlDataRecords. They pass it to the ImportCustomerContacts
 * procedure, which returns a single string as the import result.
 */
namespace Palladium.BusinessService.ControlPanel
{
    #region NameSpaces

    using Microsoft.SqlServer.Server;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Data.Entity;
    using System.Transactions;

    using Palladium.Entities;

    #endregion NameSpaces

    public class CustomersContactImportService : BaseService
    {
        #region Constructor
        public CustomersContactImportService()
            : base(false)
        {

        }
        #endregion


        #region ***Methods

        #region GetCustomerContactsData
        /// <summary>
        /// GetCustomerContactsData
        /// </summary>
        /// <returns>IEnumerable<CustomerContactsEntity/></returns>
        public IEnumerable<CustomerContactsEntity> GetCustomerContactsData()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Runs CustomerContactsGet with no parameters inside a default transaction
                    // scope and returns the mapped rows.
                    var results = _dBContext.ExecWithStoreProcedure<CustomerContactsEntity>("CustomerContactsGet");
                    _dBContext.Save();

                    scope.Complete();
                    return results;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region ImportCustomerContacts
        /// <summary>
        /// ImportCustomerContacts
        /// </summary>
        /// <returns>Import result</returns>
        public string ImportCustomerContacts(ObservableCollection<CustomerContactsEntity> customerContacts)
        {
            try
            {
                var _customerContacts = customerContacts.ToList<CustomerContactsEntity>();

                SqlParameter jungleParameter = new SqlParameter();
                // @tblData is sent as a structured parameter. Its TypeName must name the
                // ContactsTableType table type in the database, and its columns must match the
                // metadata built in CreateSqlDataRecords.
                jungleParameter.ParameterName = "@tblData";
                jungleParameter.SqlDbType = SqlDbType.Structured;
                jungleParameter.Value = CreateSqlDataRecords(_customerContacts);
                jungleParameter.TypeName = "ContactsTableType";

                // The procedure's first result value is returned as the import message; if it
                // yields no rows, FirstOrDefault gives null.
                string result = _dBContext.ExecWithStoreProcedure<string>("ImportCustomerContacts @tblData", jungleParameter).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ImportCustomerContacts
        /// </summary>
        /// <returns>Import result</returns>
        public string ImportCustomerContacts(CustomerContactsEntity customerContacts)
        {
            try
            {
                // Wraps the single contact in a one-element list so it travels the same
                // table-valued path as a batch import.
                IEnumerable<CustomerContactsEntity> _customerContacts = new List<CustomerContactsEntity>() { customerContacts };

                SqlParameter jungleParameter = new SqlParameter();
                jungleParameter.ParameterName = "@tblData";
                jungleParameter.SqlDbType = SqlDbType.Structured;
                jungleParameter.Value = CreateSqlDataRecords(_customerContacts);
                jungleParameter.TypeName = "ContactsTableType";

                string result = _dBContext.ExecWithStoreProcedure<string>("ImportCustomerContacts @tblData", jungleParameter).FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region HelperMethods

        /// <summary>
        /// Builds the rows of the table-valued parameter lazily: records are produced only when
        /// SqlClient enumerates the parameter value while executing the procedure. An empty input
        /// yields no records, and SqlClient rejects an empty record enumeration for a structured
        /// parameter, so at least one contact must be passed.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<CustomerContactsEntity> customerContactsEntities)
        {
            // Create an SqlMetaData object that describes our table type.
            SqlMetaData[] tableDefinition =
            {
                new SqlMetaData("Name", SqlDbType.NVarChar, 200),
                new SqlMetaData("VendCustName", SqlDbType.NVarChar, 50),
                new SqlMetaData("JobTitle", SqlDbType.NVarChar, 150),
                new SqlMetaData("Email", SqlDbType.NVarChar, 150),
                new SqlMetaData("Telephone", SqlDbType.NVarChar, 50),
                new SqlMetaData("Fax", SqlDbType.NVarChar, 50),
                new SqlMetaData("CellPhone", SqlDbType.NVarChar, 50),
                new SqlMetaData("Street1", SqlDbType.NVarChar, 100),
                new SqlMetaData("Street2", SqlDbType.NVarChar, 100),
                new SqlMetaData("City", SqlDbType.NVarChar, 50),
                new SqlMetaData("Province", SqlDbType.NVarChar, 50),
                new SqlMetaData("Postal", SqlDbType.NVarChar, 20),
                new SqlMetaData("Notes", SqlDbType.NVarChar, -1),
                new SqlMetaData("Facebook", SqlDbType.NVarChar, 50),
                new SqlMetaData("LinkedIn", SqlDbType.NVarChar, 50),
                new SqlMetaData("Skype", SqlDbType.NVarChar, 50),
            };

            // Create an SqlDataRecord object that uses the previous SqlMetaData object
            // to create an SqlDataRecord object.
            SqlDataRecord sqlRow = new SqlDataRecord(tableDefinition);
            // One SqlDataRecord is reused for every contact. Each pass overwrites all sixteen
            // columns and yields the same instance, which works because SqlClient reads each
            // record before asking for the next.
            foreach (var customerContact in customerContactsEntities)
            {
                // Ordinals 0 to 15 follow the metadata order above, so reordering either side
                // shifts values into the wrong columns. The VendCustName column is filled from
                // CustomerName, and a null property is sent as SQL NULL through the
                // string-to-SqlString conversion.
                sqlRow.SetSqlString(0, customerContact.Name);
                sqlRow.SetSqlString(1, customerContact.CustomerName);
                sqlRow.SetSqlString(2, customerContact.JobTitleName);
                sqlRow.SetSqlString(3, customerContact.Email);
                sqlRow.SetSqlString(4, customerContact.Telephone);
                sqlRow.SetSqlString(5, customerContact.Fax);
                sqlRow.SetSqlString(6, customerContact.CellPhone);
                sqlRow.SetSqlString(7, customerContact.Street1);
                sqlRow.SetSqlString(8, customerContact.Street2);
                sqlRow.SetSqlString(9, customerContact.City);
                sqlRow.SetSqlString(10, customerContact.Province);
                sqlRow.SetSqlString(11, customerContact.Postal);
                // Notes maps to the column declared with length -1, which is nvarchar(max); the
                // other columns have the fixed lengths listed in the metadata.
                sqlRow.SetSqlString(12, customerContact.Notes);
                sqlRow.SetSqlString(13, customerContact.Facebook);
                sqlRow.SetSqlString(14, customerContact.LinkedIn);
                sqlRow.SetSqlString(15, customerContact.Skype);

                yield return sqlRow;
            }
        }

        #endregion
        #endregion
    }
}
