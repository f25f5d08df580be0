/*
 * Reads voucher code data and co-op details for display, links inventory part numbers to voucher
 * codes, and bulk-saves new voucher codes from a DataTable, all through the database context
 * inherited from the base service. Each stored procedure call uses the same order on that shared
 * context: set the procedure name, reset the parameters, add them, then execute. Both write
 * methods run inside a TransactionScope and call Save after each execution, and they complete the
 * scope only after every row has gone through.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.CustomControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using System.Transactions;
using System.Windows;
using System.Collections.ObjectModel;

namespace Palladium.BusinessService.Inventory
{
    public class InvVoucherCodesService : BaseService
    {
        public InvVoucherCodesService() : base(false)
        {
        }

        public IEnumerable<CoOptEntity> GetCoOptDetailsForVoucherCode()
        {
            try
            {
                _dBContext.ProcedureName = "GetCoOptDetailsForVoucherCode";
                _dBContext.CreateParameters();
                // The parameter list is reset but left empty, so the procedure runs with no
                // arguments.
                return _dBContext.ExecWithStoreProcedure<CoOptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<InventoryEntity> GetPartNumberListFromInv()
        {
            try
            {
                // Part numbers come from inventory rows with intType 4 whose bitOtherCmp flag is
                // false, sorted by part number. The query is deferred, so it runs when the caller
                // enumerates it, after this try block has returned.
                return _dBContext.Repository<tblInv>().Table().Where(x=>x.intType== 4 && x.bitOtherCmp== false).OrderBy(x=>x.strPartNumber)
                    .Select(invItems => new InventoryEntity { 
                        PartNumber = invItems.strPartNumber
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<InvVoucherCodesEntity> GetVoucherCodeList()
        {
            try
            {
                _dBContext.ProcedureName = "GetVoucherCodeList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvVoucherCodesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Sends SelectedVoucherCode as PartNumber and VoucherCode as the code for each row, with
        /// IsVoucherEnable always true. Any exception, including a null SelectedVoucherCode or
        /// VoucherCode, is shown in an error dialog and the method returns null, so callers must
        /// check for null as well as Done.
        /// </summary>
        public string UpdateInvVoucherCode(ObservableCollection<InvVoucherCodesEntity> voucherList)
        {
            try
            {
                using (TransactionScope TxScope = new TransactionScope())
                {
                    
                    for (int i = 0; i <= voucherList.Count - 1; i++)
                    {
                         // Rows whose selection is an empty string are skipped, and no call is
                         // ever made with IsVoucherEnable false.
                         if(voucherList.ElementAt(i).SelectedVoucherCode.ToString().Length > 0)
                        {
                            _dBContext.ProcedureName = "UpdateInvVoucherCode";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("IsVoucherEnable", true);
                            _dBContext.AddParameters("VoucherCode", voucherList.ElementAt(i).VoucherCode.ToString());
                            _dBContext.AddParameters("PartNumber", voucherList.ElementAt(i).SelectedVoucherCode.ToString());
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();

                        }
                       

                    }
                    // This line is reached only when every row succeeded; if any call throws, the
                    // scope is disposed without Complete and the ambient transaction rolls back.
                    TxScope.Complete();
                }

                return "Done";
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowDialog(ex, false);
                return null;

            }
        }

        /// <summary>
        /// The DataTable must have the columns strVoucherCode, strDescription, strWindow, strValue,
        /// decRetailValue and strVendorName. Exceptions are rethrown after the scope is disposed
        /// without being completed.
        /// </summary>
        public string SaveVoucherCodes(DataTable dtVoucher)
        {
            try
            {
                using (TransactionScope TxScope = new TransactionScope())
                {
                    // On SQL Server the whole table goes in one call as a table-valued parameter
                    // of type VoucherCodesTableType. Other providers make one procedure call per
                    // row with the same six values.
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        SqlParameter dtParameter = new SqlParameter();
                        dtParameter.ParameterName = "@tblVoucherCodes";
                        dtParameter.SqlDbType = SqlDbType.Structured;
                        // A null table is sent as a null parameter value here, while the per-row
                        // branch would throw on null when it reads Rows.
                        dtParameter.Value = dtVoucher != null ? CreateSqlDataRecords(dtVoucher) : null;
                        dtParameter.TypeName = "VoucherCodesTableType";
                        _dBContext.ExecuteWithStoreProcedure("SaveVoucherCodes @tblVoucherCodes", dtParameter);
                        _dBContext.Save();
                    }
                    else
                    {
                        foreach (DataRow dr in dtVoucher.Rows)
                        {
                            _dBContext.ProcedureName = "SaveVoucherCodes";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("VoucherCode", dr["strVoucherCode"]);
                            _dBContext.AddParameters("Description", dr["strDescription"]);
                            _dBContext.AddParameters("Window", dr["strWindow"]);
                            _dBContext.AddParameters("Value", dr["strValue"]);
                            _dBContext.AddParameters("RetailValue", dr["decRetailValue"]);
                            _dBContext.AddParameters("VendorName", dr["strVendorName"]);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    
                    TxScope.Complete();
                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Streams the table rows as records that fit the six-column table type. A single
        /// SqlDataRecord is reused and overwritten for every row, so each yielded record is valid
        /// only until the next one is requested.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecords(DataTable dtVoucher)
        {
            SqlMetaData[] metaData = new SqlMetaData[6];
            metaData[0] = new SqlMetaData("VoucherCode", SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("Description", SqlDbType.NVarChar, 100);
            metaData[2] = new SqlMetaData("Window", SqlDbType.NVarChar, 100);
            metaData[3] = new SqlMetaData("Value", SqlDbType.NVarChar, 50);
            metaData[4] = new SqlMetaData("RetailValue", SqlDbType.Decimal, 18, 4);
            metaData[5] = new SqlMetaData("VendorName", SqlDbType.NVarChar, 50);
            SqlDataRecord fileRow = new SqlDataRecord(metaData);
            foreach (DataRow dr in dtVoucher.Rows)
            {
                // ToString turns DBNull into an empty string, so missing text values arrive as
                // empty strings, not SQL NULL.
                fileRow.SetSqlString(0, dr["strVoucherCode"].ToString());
                fileRow.SetSqlString(1, dr["strDescription"].ToString());
                fileRow.SetSqlString(2, dr["strWindow"].ToString());
                fileRow.SetSqlString(3, dr["strValue"].ToString());
                // Convert.ToDecimal throws InvalidCastException for a DBNull retail value, so
                // every row needs a numeric decRetailValue.
                fileRow.SetSqlDecimal(4, (Convert.ToDecimal(dr["decRetailValue"])));
                fileRow.SetSqlString(5, dr["strVendorName"].ToString());
                yield return fileRow;

            }
        }
    }
}
