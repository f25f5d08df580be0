/*
 * Reads vendor contacts through a stored procedure and imports them in bulk by sending them as a
 * table-valued parameter to the ImportVendorContacts procedure. Both import overloads turn their
 * input into a list and pass it through CreateSqlDataRecords into a structured SqlParameter typed
 * as ContactsTableType. They then read the first string the procedure returns and call Save on the
 * _dBContext inherited from BaseService. The column order in CreateSqlDataRecords must match that
 * table type for the rows to land in the right columns.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class VendorsContactImportService : BaseService
    {
        #region Constructor
        public VendorsContactImportService() : base(false) { }
        #endregion

        #region Public Activities
        public IEnumerable<VendorContactsEntity> GetVendorContactsData()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // The procedure name and parameters are set on the shared context first,
                    // because GetExecuteSqlCommand and Parameters read them when the command is
                    // built.
                    _dBContext.ProcedureName = PallSpDefinition.VendorContactsGet.ToString();
                    _dBContext.CreateParameters();
                    // ToList materializes the results inside the using block, so every row has
                    // been read before the scope is disposed on return.
                    return _dBContext.ExecWithStoreProcedure<VendorContactsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                };
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        public string ImportVendorContacts(ObservableCollection<VendorContactsEntity> vendorContacts)
        {
            try
            {
                // Copies the collection into a list, so the rows sent are the ones present at this
                // moment even if the collection changes later.
                var rows = vendorContacts.ToList();

                // Structured with a TypeName sends the records as one table-valued parameter of
                // the server type ContactsTableType, so all contacts travel in a single call.
                var tvpParam = new SqlParameter
                {
                    ParameterName = "@tblData",
                    SqlDbType = SqlDbType.Structured,
                    Value = CreateSqlDataRecords(rows),
                    TypeName = "ContactsTableType"  // your user-defined type name
                };

                // FirstOrDefault gives the first string the procedure returns, or null when it
                // returns no rows.
                string result = _dBContext.ExecWithStoreProcedure<string>("ImportVendorContacts @tblData", tvpParam).FirstOrDefault();
                _dBContext.Save();

                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Lazy iterator: no record is built until the parameter value is enumerated while the
        /// command runs, so errors reading entity properties surface during that call. Field
        /// ordinals 0 to 15 follow the SqlMetaData order, and the entity property set at each
        /// ordinal decides which column it fills. For example, VendorName goes into VendCustName
        /// and JobTitleName into JobTitle. Length -1 on Notes declares nvarchar(max).
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<VendorContactsEntity> vendorContactsEntities)
        {
            // define the streaming record shape
            var sqlRow = new SqlDataRecord(
                new SqlMetaData("Name", SqlDbType.NVarChar, 200),                       // @Name
                new SqlMetaData("VendCustName", SqlDbType.NVarChar, 50),                // @VendCustName
                new SqlMetaData("JobTitle", SqlDbType.NVarChar, 150),                   // @JobTitle
                new SqlMetaData("Email", SqlDbType.NVarChar, 150),                      // @Email
                new SqlMetaData("Telephone", SqlDbType.NVarChar, 50),                   // @Telephone
                new SqlMetaData("Fax", SqlDbType.NVarChar, 50),                         // @Fax
                new SqlMetaData("CellPhone", SqlDbType.NVarChar, 50),                   // @CellPhone
                new SqlMetaData("Street1", SqlDbType.NVarChar, 100),                    // @Street1
                new SqlMetaData("Street2", SqlDbType.NVarChar, 100),                    // @Street2
                new SqlMetaData("City", SqlDbType.NVarChar, 50),                        // @City
                new SqlMetaData("Province", SqlDbType.NVarChar, 50),                    // @Province
                new SqlMetaData("Postal", SqlDbType.NVarChar, 20),                      // @Postal
                new SqlMetaData("Notes", SqlDbType.NVarChar, -1),                       // @Notes
                new SqlMetaData("Facebook", SqlDbType.NVarChar, 50),                    // @Facebook
                new SqlMetaData("LinkedIn", SqlDbType.NVarChar, 50),                    // @LinkedIn
                new SqlMetaData("Skype", SqlDbType.NVarChar, 50));                      // @Skype

            // A single SqlDataRecord is reused, and every field is overwritten for each entity.
            foreach (var vendorContactsEntity in vendorContactsEntities)
            {
                sqlRow.SetSqlString(0, vendorContactsEntity.Name);
                sqlRow.SetSqlString(1, vendorContactsEntity.VendorName);
                sqlRow.SetSqlString(2, vendorContactsEntity.JobTitleName);
                sqlRow.SetSqlString(3, vendorContactsEntity.Email);
                sqlRow.SetSqlString(4, vendorContactsEntity.Telephone);
                sqlRow.SetSqlString(5, vendorContactsEntity.Fax);
                sqlRow.SetSqlString(6, vendorContactsEntity.CellPhone);
                sqlRow.SetSqlString(7, vendorContactsEntity.Street1);
                sqlRow.SetSqlString(8, vendorContactsEntity.Street2);
                sqlRow.SetSqlString(9, vendorContactsEntity.City);
                sqlRow.SetSqlString(10, vendorContactsEntity.Province);
                sqlRow.SetSqlString(11, vendorContactsEntity.Postal);
                sqlRow.SetSqlString(12, vendorContactsEntity.Notes);
                sqlRow.SetSqlString(13, vendorContactsEntity.Facebook);
                sqlRow.SetSqlString(14, vendorContactsEntity.LinkedIn);
                sqlRow.SetSqlString(15, vendorContactsEntity.Skype);

                // The same record instance is yielded each time, which works only because the
                // consumer reads each row before moving to the next one.
                yield return sqlRow; // stream each row as it's read
            }
        }

        /// <summary>
        /// Imports one contact by wrapping it in a one-element list and sending it through the same
        /// table-valued path as the collection overload.
        /// </summary>
        public string ImportVendorContacts(VendorContactsEntity vendorContacts)
        {
            try
            {
                var rows = new List<VendorContactsEntity>() { vendorContacts };
                
                var tvpParam = new SqlParameter
                {
                    ParameterName = "@tblData",
                    SqlDbType = SqlDbType.Structured,
                    Value = CreateSqlDataRecords(rows),
                    TypeName = "ContactsTableType"  // your user-defined type name
                };

                string result = _dBContext.ExecWithStoreProcedure<string>("ImportVendorContacts @tblData", tvpParam).FirstOrDefault();
                _dBContext.Save();

                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion
    }
}
