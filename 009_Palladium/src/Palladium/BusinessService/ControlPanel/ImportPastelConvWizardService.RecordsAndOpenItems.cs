/*
 * Turns imported customer, vendor, category and customer-location rows held in DataTables into
 * streams of SqlDataRecord objects laid out for table-valued parameters. It also runs the stored
 * procedures that load converted GL transaction history, open items, inventory values, open orders
 * and customer invoice history into the database. Each record builder pairs a fixed SqlMetaData
 * column list with Set calls by ordinal, and uses CheckForDBNullValueForString so that text
 * columns never receive null. Procedure calls take three routes: SqlParameters passed straight to
 * _dBContext, a procedure name and parameters loaded onto _dBContext before the command is built,
 * or ADONetOperations with the context's connection string. Every public method except
 * GetAccountTypeList wraps its work in a try block that rethrows any exception.
 */
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;


namespace Palladium.BusinessService.ControlPanel
{
    public partial class ImportPastelConvWizardService : BaseService
    {

        /// <summary>
        /// Yields one SqlDataRecord per row of the customer table. Because this is an iterator, no
        /// row is read until the sequence is enumerated, and an empty table yields nothing. Every
        /// column name read below must exist in the DataTable, or the DataRow indexer throws when
        /// that row is reached.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityCustomersDT(DataTable utilityCustomersEntityCollection)
        {

            // The position of each of these 26 columns is the ordinal used by the Set calls below.
            // Adding or moving a column means renumbering every later Set call. Table-valued
            // parameters also match columns by position, so this order must stay in step with the
            // receiving table type.
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("[strCustName]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strCustDesc]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strTaxCode]",SqlDbType.NVarChar,15),
                new SqlMetaData("[strTerm]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strCurrency]",SqlDbType.NVarChar,3),
                new SqlMetaData("[strCustCategory]",SqlDbType.NVarChar,20),
                new SqlMetaData("[strStreet1]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strStreet2]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strCity]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strProvince]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strPostal]",SqlDbType.NVarChar,20),
                new SqlMetaData("[strPhone]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strCellPhone]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strFax]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strEmail]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strVAT]",SqlDbType.NVarChar,50),
                new SqlMetaData("[decCreditLimit]",SqlDbType.Money),
                new SqlMetaData("[bitInactive]",SqlDbType.Bit),
                new SqlMetaData("[strContact]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField1]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField2]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField3]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField4]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField5]",SqlDbType.NVarChar,100),
                new SqlMetaData("[dteUpdated]",SqlDbType.SmallDateTime),
                new SqlMetaData("[dteSince]",SqlDbType.DateTime),
            };

            // The rows are walked in DataTable order, so records come out in the same order as the
            // source rows.
            foreach (DataRow utilityCustomer in utilityCustomersEntityCollection.Rows)
            {
                // A new record is built for every row, so each yielded record keeps its own values
                // after the loop moves on.
                SqlDataRecord rec = new SqlDataRecord(metaData);
                // Text columns go through CheckForDBNullValueForString, so a DBNull or null cell
                // is sent as an empty string rather than as SQL NULL; for example, a blank second
                // street line arrives as ''.
                rec.SetSqlString(0, CheckForDBNullValueForString(utilityCustomer["strCustName"]));
                rec.SetSqlString(1, CheckForDBNullValueForString(utilityCustomer["strCustDesc"]));
                rec.SetSqlString(2, CheckForDBNullValueForString(utilityCustomer["strTaxCode"]));
                rec.SetSqlString(3, CheckForDBNullValueForString(utilityCustomer["strTerm"]));
                rec.SetSqlString(4, CheckForDBNullValueForString(utilityCustomer["strCurrency"]));
                rec.SetSqlString(5, CheckForDBNullValueForString(utilityCustomer["strCustCategory"]));
                rec.SetSqlString(6, CheckForDBNullValueForString(utilityCustomer["strStreet1"]));
                rec.SetSqlString(7, CheckForDBNullValueForString(utilityCustomer["strStreet2"]));
                rec.SetSqlString(8, CheckForDBNullValueForString(utilityCustomer["strCity"]));
                rec.SetSqlString(9, CheckForDBNullValueForString(utilityCustomer["strProvince"]));
                rec.SetSqlString(10, CheckForDBNullValueForString(utilityCustomer["strPostal"]));
                rec.SetSqlString(11, CheckForDBNullValueForString(utilityCustomer["strPhone"]));
                rec.SetSqlString(12, CheckForDBNullValueForString(utilityCustomer["strCellPhone"]));
                rec.SetSqlString(13, CheckForDBNullValueForString(utilityCustomer["strFax"]));
                rec.SetSqlString(14, CheckForDBNullValueForString(utilityCustomer["strEmail"]));
                rec.SetSqlString(15, CheckForDBNullValueForString(utilityCustomer["strVAT"]));
                // Unlike the text columns, the credit limit, the inactive flag and both dates are
                // converted directly. Convert on a DBNull cell throws InvalidCastException, so
                // these four columns need a value in every row.
                rec.SetDecimal(16, Convert.ToDecimal(utilityCustomer["decCreditLimit"]));
                rec.SetBoolean(17, Convert.ToBoolean(utilityCustomer["bitInactive"]));
                rec.SetSqlString(18, CheckForDBNullValueForString(utilityCustomer["strContact"]));
                rec.SetSqlString(19, CheckForDBNullValueForString(utilityCustomer["strField1"]));
                rec.SetSqlString(20, CheckForDBNullValueForString(utilityCustomer["strField2"]));
                rec.SetSqlString(21, CheckForDBNullValueForString(utilityCustomer["strField3"]));
                rec.SetSqlString(22, CheckForDBNullValueForString(utilityCustomer["strField4"]));
                rec.SetSqlString(23, CheckForDBNullValueForString(utilityCustomer["strField5"]));
                rec.SetDateTime(24, Convert.ToDateTime(utilityCustomer["dteUpdated"]));
                rec.SetDateTime(25, Convert.ToDateTime(utilityCustomer["dteSince"]));
                // The record is handed out before the next row is read. Any conversion error above
                // therefore surfaces during enumeration, when the consumer reaches that row, not
                // when this method is called.
                yield return rec;
            }
        }

        /// <summary>
        /// Follows the customer builder's pattern for vendor rows, using vendor name and category
        /// and leaving out the credit-limit column. From bitInactive onward, each ordinal is
        /// therefore one lower than in the customer layout.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityVendorsDT(DataTable utilityVendorsEntityCollection)
        {

            // Ordinals 0 to 24 in the Set calls below follow the position of each column in this
            // 25-entry array.
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("[strVendName]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strVendDesc]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strTaxCode]",SqlDbType.NVarChar,15),
                new SqlMetaData("[strTerm]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strCurrency]",SqlDbType.NVarChar,3),
                new SqlMetaData("[strVendCategory]",SqlDbType.NVarChar,20),
                new SqlMetaData("[strStreet1]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strStreet2]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strCity]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strProvince]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strPostal]",SqlDbType.NVarChar,20),
                new SqlMetaData("[strPhone]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strCellPhone]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strFax]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strEmail]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strVAT]",SqlDbType.NVarChar,50),
                new SqlMetaData("[bitInactive]",SqlDbType.Bit),
                new SqlMetaData("[strContact]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField1]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField2]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField3]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField4]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strField5]",SqlDbType.NVarChar,100),
                new SqlMetaData("[dteUpdated]",SqlDbType.SmallDateTime),
                new SqlMetaData("[dteSince]",SqlDbType.DateTime),
            };

            // As with customers, an empty table yields no records and each row is read only when
            // the consumer asks for the next record.
            foreach (DataRow utilityVendors in utilityVendorsEntityCollection.Rows)
            {
                SqlDataRecord rec = new SqlDataRecord(metaData);
                rec.SetSqlString(0, CheckForDBNullValueForString(utilityVendors["strVendName"]));
                // The description is cut to at most 50 characters, the declared NVarChar width. A
                // 70-character description is sent as its first 50 characters, while a
                // 30-character one passes whole because Math.Min(50, 30) is 30. The helper never
                // returns null, so the ?. never short-circuits and reading Length in the second
                // call cannot fail.
                rec.SetSqlString(1, CheckForDBNullValueForString(utilityVendors["strVendDesc"])?.Substring(0, Math.Min(50, CheckForDBNullValueForString(utilityVendors["strVendDesc"]).Length)));
                rec.SetSqlString(2, CheckForDBNullValueForString(utilityVendors["strTaxCode"]));
                rec.SetSqlString(3, CheckForDBNullValueForString(utilityVendors["strTerm"]));
                rec.SetSqlString(4, CheckForDBNullValueForString(utilityVendors["strCurrency"]));
                rec.SetSqlString(5, CheckForDBNullValueForString(utilityVendors["strVendCategory"]));
                rec.SetSqlString(6, CheckForDBNullValueForString(utilityVendors["strStreet1"]));
                rec.SetSqlString(7, CheckForDBNullValueForString(utilityVendors["strStreet2"]));
                rec.SetSqlString(8, CheckForDBNullValueForString(utilityVendors["strCity"]));
                rec.SetSqlString(9, CheckForDBNullValueForString(utilityVendors["strProvince"]));
                rec.SetSqlString(10, CheckForDBNullValueForString(utilityVendors["strPostal"]));
                rec.SetSqlString(11, CheckForDBNullValueForString(utilityVendors["strPhone"]));
                rec.SetSqlString(12, CheckForDBNullValueForString(utilityVendors["strCellPhone"]));
                rec.SetSqlString(13, CheckForDBNullValueForString(utilityVendors["strFax"]));
                // The email is cut to 50 characters in the same way. The other text columns here,
                // and the customer builder's description and email, are passed without cutting.
                rec.SetSqlString(14, CheckForDBNullValueForString(utilityVendors["strEmail"])?.Substring(0, Math.Min(50, CheckForDBNullValueForString(utilityVendors["strEmail"]).Length)));
                rec.SetSqlString(15, CheckForDBNullValueForString(utilityVendors["strVAT"]));
                // As in the customer builder, bitInactive and the two dates are converted directly
                // and throw on a DBNull cell.
                rec.SetBoolean(16, Convert.ToBoolean(utilityVendors["bitInactive"]));
                rec.SetSqlString(17, CheckForDBNullValueForString(utilityVendors["strContact"]));
                rec.SetSqlString(18, CheckForDBNullValueForString(utilityVendors["strField1"]));
                rec.SetSqlString(19, CheckForDBNullValueForString(utilityVendors["strField2"]));
                rec.SetSqlString(20, CheckForDBNullValueForString(utilityVendors["strField3"]));
                rec.SetSqlString(21, CheckForDBNullValueForString(utilityVendors["strField4"]));
                rec.SetSqlString(22, CheckForDBNullValueForString(utilityVendors["strField5"]));
                rec.SetDateTime(23, Convert.ToDateTime(utilityVendors["dteUpdated"]));
                rec.SetDateTime(24, Convert.ToDateTime(utilityVendors["dteSince"]));
                yield return rec;
            }
        }



        /// <summary>
        /// Builds two-column records, a vendor category code and its description, one for each row
        /// of the table.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityVendCatDT(DataTable utilityVendCatEntityCollection)
        {

            // Ordinal 0 is the code and ordinal 1 the description, matching the two Set calls in
            // the loop.
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("[strVendCategory]",SqlDbType.NVarChar,20),
                new SqlMetaData("[strDesc]",SqlDbType.NVarChar,100),
            };

            foreach (DataRow utilityVendCat in utilityVendCatEntityCollection.Rows)
            {
                SqlDataRecord rec = new SqlDataRecord(metaData);
                // The category code is trimmed of leading and trailing whitespace, so "RETAIL  "
                // is sent as "RETAIL". The description is passed as read.
                rec.SetSqlString(0, CheckForDBNullValueForString(utilityVendCat["strVendCategory"])?.Trim());
                rec.SetSqlString(1, CheckForDBNullValueForString(utilityVendCat["strDesc"]));
                yield return rec;
            }
        }
        

        

        /// <summary>
        /// Builds customer-location records of eight text columns. Every value passes through
        /// CheckForDBNullValueForString, so no column here can throw on a DBNull cell.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityCustLocDT(DataTable utilityCustLocEntityCollection)
        {

            // All eight columns are NVarChar, and ordinals 0 to 7 in the loop follow this order.
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("[strCustName]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strLocName]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strStreet1]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strStreet2]",SqlDbType.NVarChar,100),
                new SqlMetaData("[strCity]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strProvince]",SqlDbType.NVarChar,50),
                new SqlMetaData("[strPostal]",SqlDbType.NVarChar,20),
                new SqlMetaData("[strSalesmanCode]",SqlDbType.NVarChar,5),
            };

            foreach (DataRow utilityCustLoc in utilityCustLocEntityCollection.Rows)
            {
                SqlDataRecord rec = new SqlDataRecord(metaData);
                rec.SetSqlString(0, CheckForDBNullValueForString(utilityCustLoc["strCustName"]));
                rec.SetSqlString(1, CheckForDBNullValueForString(utilityCustLoc["strLocName"]));
                rec.SetSqlString(2, CheckForDBNullValueForString(utilityCustLoc["strStreet1"]));
                rec.SetSqlString(3, CheckForDBNullValueForString(utilityCustLoc["strStreet2"]));
                rec.SetSqlString(4, CheckForDBNullValueForString(utilityCustLoc["strCity"]));
                rec.SetSqlString(5, CheckForDBNullValueForString(utilityCustLoc["strProvince"]));
                rec.SetSqlString(6, CheckForDBNullValueForString(utilityCustLoc["strPostal"]));
                rec.SetSqlString(7, CheckForDBNullValueForString(utilityCustLoc["strSalesmanCode"]));
                yield return rec;
            }
        }

        /// <summary>
        /// Mirrors the vendor category builder for customer categories: the code at ordinal 0 is
        /// trimmed and the description at ordinal 1 is passed as read.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityCustCatDT(DataTable utilityCustCatEntityCollection)
        {

            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("[strCustCategory]",SqlDbType.NVarChar,20),
                new SqlMetaData("[strDesc]",SqlDbType.NVarChar,100),
            };

            // Each row yields its own record; an empty table yields none.
            foreach (DataRow utilityCustCat in utilityCustCatEntityCollection.Rows)
            {
                SqlDataRecord rec = new SqlDataRecord(metaData);
                rec.SetSqlString(0, CheckForDBNullValueForString(utilityCustCat["strCustCategory"])?.Trim());
                rec.SetSqlString(1, CheckForDBNullValueForString(utilityCustCat["strDesc"]));
                yield return rec;
            }
        }

        /// <summary>
        /// Turns a DataRow cell into a non-null string. DBNull.Value and null both give
        /// string.Empty, and any other value gives its ToString result. The record builders rely on
        /// the non-null result, for instance when they read Length for truncation.
        /// </summary>
        private string CheckForDBNullValueForString(object obj)
        {
            return obj == DBNull.Value ? string.Empty : obj?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Runs the ImportGLTransHistory stored procedure inside a TransactionScope. It passes the
        /// GL type, the date range, the AP and AR control accounts, the user name, two table-valued
        /// parameters built from the entity's account and currency-map collections, and the home
        /// currency code. On the SqlServer provider the work is saved and the scope completed; on
        /// any other provider nothing is executed and the method still returns "Done".
        /// </summary>
        public string ImportGLTransHistory(ImportGLTransHistoryEntity importGLTransHistoryEntity)
        {
            try
            {
                // Disposing a scope that was not completed rolls back the work enlisted in its
                // ambient transaction. If anything throws before scope.Complete, the import is not
                // committed.
                using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        // These new instances are handed to CreateSqlTableTypePara together with
                        // the matching collection and the table-valued parameter name.
                        UtilityAccountEntity oUtilityAccReport = new UtilityAccountEntity();
                        MapCurrencyCodeEntity oMapCurrencyCode = new MapCurrencyCodeEntity();
                        _dBContext.CreateParameters();
                        // Each @name in the command text must match a SqlParameter name given
                        // here. Note that the entity's LastDate feeds @EndDate.
                        _dBContext.ExecuteWithStoreProcedure("ImportGLTransHistory  @GLType, @StartDate,@EndDate, @APControlAcc, @ARControlAcc, @UserName, @tblImportGLAccounts, @tblMapCurrencyCode, @PLHomeCurrencyCode",
                            new SqlParameter("GLType", SqlDbType.Int) { Value = importGLTransHistoryEntity.GLType },
                            new SqlParameter("StartDate", SqlDbType.DateTime) { Value = importGLTransHistoryEntity.StartDate },
                            new SqlParameter("EndDate", SqlDbType.DateTime) { Value = importGLTransHistoryEntity.LastDate },
                            new SqlParameter("APControlAcc", SqlDbType.NVarChar, 50) { Value = importGLTransHistoryEntity.APControlAcc },
                            new SqlParameter("ARControlAcc", SqlDbType.NVarChar, 50) { Value = importGLTransHistoryEntity.ARControlAcc },
                            new SqlParameter("UserName", SqlDbType.NVarChar, 50) { Value = importGLTransHistoryEntity.UserName },
                            CommonGeneric<UtilityAccountEntity>.CreateSqlTableTypePara(importGLTransHistoryEntity.UtilityAccountEntitiesParam, oUtilityAccReport, "@tblImportGLAccounts"),
                            CommonGeneric<MapCurrencyCodeEntity>.CreateSqlTableTypePara(importGLTransHistoryEntity.MapCurrencyCodeEntitiesParam, oMapCurrencyCode, "@tblMapCurrencyCode"),
                            new SqlParameter("PLHomeCurrencyCode", SqlDbType.NVarChar, 50) { Value = importGLTransHistoryEntity.PLHomeCurrencyCode }
                            );

                        // Save runs before Complete. Complete only marks the scope to commit when
                        // it is disposed, so an exception from Save leaves the transaction
                        // uncommitted.
                        _dBContext.Save();
                        scope.Complete();
                    }
                    // The string is returned from inside the using block. The scope is therefore
                    // disposed, and its transaction committed or rolled back, as control leaves
                    // the method.
                    return "Done";
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Returns the strings produced by the GetAccountTypeListOfString procedure, which is
        /// called with no parameters.
        /// </summary>
        public IEnumerable<string> GetAccountTypeList()
        {
            return _dBContext.ExecWithStoreProcedure<string>("GetAccountTypeListOfString");
        }

        /// <summary>
        /// Reads the GL segment format setup into a GLSegmentEntity.
        /// </summary>
        public GLSegmentEntity GetGLAccountSegment()
        {
            try
            {
                // Copies the account segment text and the length and format of each of the ten
                // segments. FirstOrDefault takes the first row the query yields, with no ordering
                // applied, or returns null when tblGLSegmentFormatSetup is empty, so callers must
                // handle null.
                return _dBContext.Repository<tblGLSegmentFormatSetup>().Table().Select(GLSegmentEntity => new GLSegmentEntity
                {
                    strGLAccountSegment = GLSegmentEntity.strGLAccountSegment,
                    intSeg1Length = GLSegmentEntity.intSeg1Length,
                    intSeg2Length = GLSegmentEntity.intSeg2Length,
                    intSeg3Length = GLSegmentEntity.intSeg3Length,
                    intSeg4Length = GLSegmentEntity.intSeg4Length,
                    intSeg5Length = GLSegmentEntity.intSeg5Length,
                    intSeg6Length = GLSegmentEntity.intSeg6Length,
                    intSeg7Length = GLSegmentEntity.intSeg7Length,
                    intSeg8Length = GLSegmentEntity.intSeg8Length,
                    intSeg9Length = GLSegmentEntity.intSeg9Length,
                    intSeg10Length = GLSegmentEntity.intSeg10Length,
                    intSeg1Format = GLSegmentEntity.intSeg1Format,
                    intSeg2Format = GLSegmentEntity.intSeg2Format,
                    intSeg3Format = GLSegmentEntity.intSeg3Format,
                    intSeg4Format = GLSegmentEntity.intSeg4Format,
                    intSeg5Format = GLSegmentEntity.intSeg5Format,
                    intSeg6Format = GLSegmentEntity.intSeg6Format,
                    intSeg7Format = GLSegmentEntity.intSeg7Format,
                    intSeg8Format = GLSegmentEntity.intSeg8Format,
                    intSeg9Format = GLSegmentEntity.intSeg9Format,
                    intSeg10Format = GLSegmentEntity.intSeg10Format,

                }).FirstOrDefault();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Runs prConv_OpenItemCustomers_Insert with the Evo flag, the user name and the header and
        /// detail transaction types, and returns the rows it yields as
        /// OpenItemCustomersInsertEntity objects.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> OpenItemCustomers_Insert(bool Evo, string UserName, int TransTypeHDR, int TransTypeDTL)
        {
            try
            {

                // The procedure name and parameters are stored on _dBContext and read back in the
                // return line through GetExecuteSqlCommand and Parameters. They must therefore be
                // set first, and CreateParameters comes before the AddParameters calls that fill
                // the collection.
                _dBContext.ProcedureName = "prConv_OpenItemCustomers_Insert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Evo", Evo);
                _dBContext.AddParameters("UserName", UserName);
                _dBContext.AddParameters("TransTypeHDR", TransTypeHDR);
                _dBContext.AddParameters("TransTypeDTL", TransTypeDTL);


                // Parameters.ToArray passes the four values added above, in the order they were
                // added.
                return _dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Takes the same steps as OpenItemCustomers_Insert but runs prConv_OpenItemVendors_Insert.
        /// Its results are still read as OpenItemCustomersInsertEntity.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> OpenItemCustomers_Insert1(bool Evo, string UserName, int TransTypeHDR, int TransTypeDTL)
        {
            try
            {

                // The procedure name is replaced on _dBContext before the parameters are rebuilt,
                // as in the other wrappers.
                _dBContext.ProcedureName = "prConv_OpenItemVendors_Insert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Evo", Evo);
                _dBContext.AddParameters("UserName", UserName);
                _dBContext.AddParameters("TransTypeHDR", TransTypeHDR);
                _dBContext.AddParameters("TransTypeDTL", TransTypeDTL);


                return _dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Runs prConv_InventoryValues_Insert with only the Evo flag and returns its rows as
        /// OpenItemCustomersInsertEntity.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> OpenItemCustomers_Insert2(bool Evo)
        {
            try
            {

                // Only one parameter is added here, so the command is built with Evo alone.
                _dBContext.ProcedureName = "prConv_InventoryValues_Insert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Evo", Evo);



                return _dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Runs prConv_OpenSalesOrders_Insert with Evo, a document type and the user name.
        /// OpenItemCustomers_Insert4 takes the same three arguments for purchase orders.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> OpenItemCustomers_Insert3(bool Evo, int DocType, string UserName)
        {
            try
            {

                // Parameters are added in the order Evo, DocType, UserName, the same order used by
                // OpenItemCustomers_Insert4.
                _dBContext.ProcedureName = "prConv_OpenSalesOrders_Insert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Evo", Evo);
                _dBContext.AddParameters("DocType", DocType);
                _dBContext.AddParameters("UserName", UserName);


                return _dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Runs prConv_OpenPurchaseOrders_Insert, following the same steps and parameter order as
        /// OpenItemCustomers_Insert3.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> OpenItemCustomers_Insert4(bool Evo, int DocType, string UserName)
        {
            try
            {

                _dBContext.ProcedureName = "prConv_OpenPurchaseOrders_Insert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Evo", Evo);
                _dBContext.AddParameters("DocType", DocType);
                _dBContext.AddParameters("UserName", UserName);


                return _dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Runs prConv_CustomerInvoiceHistory_Insert through ADONetOperations, using the connection
        /// string from _dBContext rather than the context's own procedure and parameter state. The
        /// returned DataTable is then converted into OpenItemCustomersInsertEntity objects.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> CustomerInvoiceHistory_Insert(bool Evo, string UserName)
        {
            try
            {

                // These parameters set no SqlDbType, so ADO.NET infers each type from its Value: a
                // bool gives Bit and a string gives NVarChar.
                List<SqlParameter> parameters = new List<SqlParameter>()
                {

                    new SqlParameter(){ParameterName = "Evo", Value = Evo },
                    new SqlParameter(){ParameterName = "UserName", Value = UserName }

                };

                // GetDataInDataTable runs the procedure and returns its result as a DataTable,
                // which ConvertToList turns into the typed list returned to the caller.
                return ADONetOperations.ConvertToList<OpenItemCustomersInsertEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "prConv_CustomerInvoiceHistory_Insert", parameters));



            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


    }
}
