/*
 * Reads and advances lot-number counters, and sends invoice detail lines with their serial and lot
 * records to SQL Server in a single stored procedure call. UpdateNextLotNumber takes the last
 * user-entered serial and fetches the stored counter for its serial type through
 * GetLatestNextLotNumber. It derives a number from that serial with
 * GetNumberPartFromCreatedLotNumber and writes it back through UpdateInvSerialTypes when it is
 * larger. InsertInvoiceDetailsLines builds eight table-valued parameters from the static record
 * builders below and passes them, with a bit flag, to one procedure. Every database call goes
 * through the shared _dBContext, and each call sets ProcedureName and calls CreateParameters
 * before adding its own parameters.
 */
namespace Palladium.BusinessService.AccountPayable
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using Microsoft.SqlServer.Server;
    using Palladium.Entities;
    using Palladium.Entities.AccountsPayable;
    using Palladium.Entities.Inventory;
    using Palladium.Model.DBContext;

    /// <summary>
    /// Purchases Service
    /// </summary>
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        /// Get latest next lot number.
        /// </summary>
        /// <param name="invSerialType">The InvSerial type.</param>
        /// <param name="PartNumber">The part number</param>
        /// <returns>return latest next lot number entity</returns>
        public LatestNextLotNumberEntity GetLatestNextLotNumber(string invSerialType, string PartNumber = "")
        {
            try
            {
                    // The procedure name is set first, then CreateParameters runs before any
                    // AddParameters call, so the parameters added next belong to this call and not
                    // to an earlier one on the same context.
                    this._dBContext.ProcedureName = "GetLatestNextLotNumber";
                    this._dBContext.CreateParameters();
                    // A null serial type is sent as an empty string. PartNumber is passed as given
                    // and defaults to an empty string, which is how UpdateNextLotNumber calls it.
                    this._dBContext.AddParameters("InvSerialType", invSerialType ?? string.Empty);
                    this._dBContext.AddParameters("PartNumber", PartNumber);
                    // FirstOrDefault returns null when the procedure yields no rows, so callers
                    // must null-check the result, as UpdateNextLotNumber does. Any further rows
                    // are ignored.
                    return this._dBContext.ExecWithStoreProcedure<LatestNextLotNumberEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Turns a created serial or lot string into an int according to the format code: codes 0
        /// to 2 parse one part and add 1, and any other code parses the whole string without adding
        /// anything. A segment that is not an integer throws FormatException, and a value beyond
        /// the int range throws OverflowException.
        /// </summary>
        public int GetNumberPartFromCreatedLotNumber(string serialLotNumber, int format) 
        {
            switch (format) 
            {
                case 0:
                    {
                        // Format 0 parses the whole string, so "41" gives 42. A null string passed
                        // to Convert.ToInt32 gives 0, so the result is 1.
                        return Convert.ToInt32(serialLotNumber) + 1;
                    }
                case 1:
                    {
                        // Format 1 parses the second hyphen-separated segment, so "LOT-41" gives
                        // 42 and "A-41-B" also gives 42. A string with no hyphen throws
                        // IndexOutOfRangeException.
                        return Convert.ToInt32(serialLotNumber.Split('-')[1]) + 1;
                    }
                case 2:
                    {
                        // Format 2 parses the first segment, so "41-LOT" gives 42. A string with
                        // no hyphen is parsed whole, so "41" also gives 42.
                        return Convert.ToInt32(serialLotNumber.Split('-')[0]) + 1;
                    }
                default:
                    {
                        // Any other format code parses the whole string and returns it unchanged,
                        // so "41" gives 41 here, with no increment.
                        return Convert.ToInt32(serialLotNumber);
                    }
            }
        }
       

        /// <summary>
        /// Update Next Lot Number
        /// </summary>
        /// <param name="oSerialUserData">The serial numbers entered by the user.</param>
        /// <returns>done</returns>
        public string UpdateNextLotNumber(List<SerialNumberEntity> oSerialUserData)
        {
            // Only the last entry of the list is used, for both the serial type and the serial
            // number. An empty list makes the index -1, and the List indexer throws
            // ArgumentOutOfRangeException.
            LatestNextLotNumberEntity oLotNumEntity = GetLatestNextLotNumber(oSerialUserData[oSerialUserData.Count - 1].InvSerialType, "");

            // The counter is touched only when a row came back, its Type is 1 and auto-creation is
            // on. In every other case the method returns without writing anything.
            if (oLotNumEntity != null && oLotNumEntity.Type == 1 && oLotNumEntity.IsAutoCreateLotNumber) 
            {
                // The derived value is the last serial's numeric part plus one for formats 0 to 2.
                // For example, with Format 1 and last serial "LOT-0041", nextLotNumber is 42.
                int nextLotNumber = GetNumberPartFromCreatedLotNumber(oSerialUserData[oSerialUserData.Count - 1].SerialNumber, oLotNumEntity.Format);

                // This check only moves the counter forward. A stored NextLotNumber of 50 with a
                // derived 42 writes nothing, while a stored 40 is raised to 42. Equal values are
                // left as they are.
                if (oLotNumEntity.NextLotNumber < nextLotNumber)
                {
                    this.UpdateInvSerialTypes(nextLotNumber, oSerialUserData[oSerialUserData.Count - 1].InvSerialType);
                }
            }

            // The same string is returned whether or not the counter changed, so callers cannot
            // tell from the result whether an update happened.
            return "Done";
        }

        /// <summary>
        /// Updates the inventory serial types.
        /// </summary>
        /// <param name="nextLotNumber">The next lot number.</param>
        /// <param name="invSerialType">The InvSerial type.</param>
        /// <returns>success</returns>
        public string UpdateInvSerialTypes(int nextLotNumber, string invSerialType)
        {
            try
            {
                // Uses the same reset-then-add order as GetLatestNextLotNumber. The stored value
                // is replaced by nextLotNumber for the given serial type, and the forward-only
                // check lives in the caller.
                this._dBContext.ProcedureName = "UpdateInvSerialTypes";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("InvSerialType", invSerialType);
                this._dBContext.AddParameters("NextLotNumber", nextLotNumber);
                // Any result from the execute call is discarded. The method reports "success"
                // whenever no exception escapes, whatever the number of rows affected.
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return "success";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Insert invoice details lines
        /// </summary>
        /// <param name="invoiceDocPDTEntity">invoice document purchase detail table entity</param>
        /// <param name="invoiceDocPDTPrjEntity">Invoice document purchase detail project entity</param>
        /// <param name="invoiceDocPDTSerialEntity">Invoice document purchase detail serial entity</param>
        /// <param name="invoiceSerialLotExtEntity">Invoice serial lot extension entity</param>
        /// <param name="isInvoiceConvert">is invoice convert</param>
        private void InsertInvoiceDetailsLines(List<InvoiceDocPDTEntity> invoiceDocPDTEntity, List<InvOrderDocPDTPrjEntity> invoiceDocPDTPrjEntity, List<InvoiceOrderDocPDTSerialEntity> invoiceDocPDTSerialEntity, InvoiceSeialLotExtEntity invoiceSerialLotExtEntity, bool isInvoiceConvert)
        {
            try
            {
                // Work happens only for the SQL Server provider. For any other ProviderType the
                // method returns without sending lines or calling Save.
                if (this._dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // Create User Defined Type for InvoiceDocPDT
                    SqlParameter tvpInvoiceDocPDT = new SqlParameter();
                    // Each table-valued parameter below follows the same pattern: a name that
                    // matches the placeholder in the command text, Structured type, a row source,
                    // and the database table type name.
                    tvpInvoiceDocPDT.ParameterName = "@InvoiceDocPDTData";
                    tvpInvoiceDocPDT.SqlDbType = System.Data.SqlDbType.Structured;
                    // A null or empty list leaves Value null rather than passing an empty record
                    // sequence. SqlClient throws when a structured parameter's SqlDataRecord
                    // enumeration contains no rows, so this check is needed.
                    tvpInvoiceDocPDT.Value = invoiceDocPDTEntity != null && invoiceDocPDTEntity.Count > 0 ? CreateSqlDataRecordsForInvoiceDocPDT(invoiceDocPDTEntity) : null;
                    // The table type's columns must match, in order and type, the SqlMetaData
                    // built by the record builder that feeds this parameter.
                    tvpInvoiceDocPDT.TypeName = "InvoiceDocPDTTableType";

                    // Create User Defined Type for InvoiceDocPDTPrj
                    SqlParameter tvpInvoiceDocPDTPrj = new SqlParameter();
                    tvpInvoiceDocPDTPrj.ParameterName = "@InvoiceDocPDTPrjData";
                    tvpInvoiceDocPDTPrj.SqlDbType = System.Data.SqlDbType.Structured;
                    // Project rows use CreateSqlDataRecords below, whose five columns must line up
                    // with InvOrderDocPDTPrjTableType.
                    tvpInvoiceDocPDTPrj.Value = invoiceDocPDTPrjEntity != null && invoiceDocPDTPrjEntity.Count > 0 ? CreateSqlDataRecords(invoiceDocPDTPrjEntity) : null;
                    tvpInvoiceDocPDTPrj.TypeName = "InvOrderDocPDTPrjTableType";

                    // Create User Defined Type for InvoiceDocPDTSerial
                    SqlParameter tvpInvoiceDocPDTSerial = new SqlParameter();
                    tvpInvoiceDocPDTSerial.ParameterName = "@InvoiceDocPDTSerialData";
                    tvpInvoiceDocPDTSerial.SqlDbType = System.Data.SqlDbType.Structured;
                    // This test uses Any(Qty != 0) instead of Count, which matches the builder's
                    // filter on zero quantities. For example, quantities 0 and 0 give null instead
                    // of an empty enumeration that would fail, while 0 and 2 send one record.
                    tvpInvoiceDocPDTSerial.Value = invoiceDocPDTSerialEntity != null && invoiceDocPDTSerialEntity.Any(s => s.Qty != 0) ? CreateSqlDataRecordsForInvoiceDocPDTSerial(invoiceDocPDTSerialEntity) : null;
                    tvpInvoiceDocPDTSerial.TypeName = "InvoiceDocPDTSerialTableType";

                    // Create User Defined Type for SerialNumberTracking
                    SqlParameter tvpInvoiceDocSerialNumberTrackingData = new SqlParameter();
                    tvpInvoiceDocSerialNumberTrackingData.ParameterName = "@SerialNumberTrackingData";
                    tvpInvoiceDocSerialNumberTrackingData.SqlDbType = System.Data.SqlDbType.Structured;
                    // invoiceSerialLotExtEntity is dereferenced here and in the next three
                    // parameters without a null check, so the caller must always pass an instance,
                    // even when all of its lists are empty.
                    tvpInvoiceDocSerialNumberTrackingData.Value = invoiceSerialLotExtEntity.SerialNumberTrackingEntity != null && invoiceSerialLotExtEntity.SerialNumberTrackingEntity.Count > 0 ? CreateSqlDataRecordsForSerialNumberTracking(invoiceSerialLotExtEntity.SerialNumberTrackingEntity) : null;
                    tvpInvoiceDocSerialNumberTrackingData.TypeName = "SerialNumberTrackingTableType";

                    // Create User Defined Type for InvLotExt
                    SqlParameter tvpInvLotExtEntityForUpdate = new SqlParameter();
                    tvpInvLotExtEntityForUpdate.ParameterName = "@InvLotExtUpdateData";
                    tvpInvLotExtEntityForUpdate.SqlDbType = System.Data.SqlDbType.Structured;
                    tvpInvLotExtEntityForUpdate.Value = invoiceSerialLotExtEntity.InvLotExtEntityForUpdate != null && invoiceSerialLotExtEntity.InvLotExtEntityForUpdate.Count > 0 ? CreateSqlDataRecordsForInvLotExtUpdate(invoiceSerialLotExtEntity.InvLotExtEntityForUpdate) : null;
                    // The update and insert lot lists share InvLotExtTableType and the same column
                    // layout. The procedure tells them apart only by the parameter they arrive in.
                    tvpInvLotExtEntityForUpdate.TypeName = "InvLotExtTableType";

                    // Create User Defined Type for InvLotExt
                    SqlParameter tvpInvLotExtEntityForInsert = new SqlParameter();
                    tvpInvLotExtEntityForInsert.ParameterName = "@InvLotExtInsertData";
                    tvpInvLotExtEntityForInsert.SqlDbType = System.Data.SqlDbType.Structured;
                    tvpInvLotExtEntityForInsert.Value = invoiceSerialLotExtEntity.InvLotExtEntityForInsert != null && invoiceSerialLotExtEntity.InvLotExtEntityForInsert.Count > 0 ? CreateSqlDataRecordsForInvLotExtInsert(invoiceSerialLotExtEntity.InvLotExtEntityForInsert) : null;
                    tvpInvLotExtEntityForInsert.TypeName = "InvLotExtTableType";

                    // Create User Defined Type for InvSerialExt
                    SqlParameter tvpInvSerialExtEntityForUpdate = new SqlParameter();
                    tvpInvSerialExtEntityForUpdate.ParameterName = "@InvSerialExtUpdateData";
                    tvpInvSerialExtEntityForUpdate.SqlDbType = System.Data.SqlDbType.Structured;
                    tvpInvSerialExtEntityForUpdate.Value = invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate != null && invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate.Count > 0 ? CreateSqlDataRecordsForInvSerialExtUpdate(invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate) : null;
                    // The serial update and insert lists likewise share InvSerialExtTableType, so
                    // the two serial builders below must keep identical metadata.
                    tvpInvSerialExtEntityForUpdate.TypeName = "InvSerialExtTableType";

                    // Create User Defined Type for InvSerialExt
                    SqlParameter tvpInvSerialExtEntityForInsert = new SqlParameter();
                    tvpInvSerialExtEntityForInsert.ParameterName = "@InvSerialExtInsertData";
                    tvpInvSerialExtEntityForInsert.SqlDbType = System.Data.SqlDbType.Structured;
                    tvpInvSerialExtEntityForInsert.Value = invoiceSerialLotExtEntity.InvSerialExtEntityForInsert != null && invoiceSerialLotExtEntity.InvSerialExtEntityForInsert.Count > 0 ? CreateSqlDataRecordsForInvSerialExtInsert(invoiceSerialLotExtEntity.InvSerialExtEntityForInsert) : null;
                    tvpInvSerialExtEntityForInsert.TypeName = "InvSerialExtTableType";

                    // Placeholders are positional, so their order must match the procedure's
                    // parameter order, with IsInvoiceConvert ninth as a bit. The record sequences
                    // are lazy, so entity values are read while this command runs, not when the
                    // parameters are built.
                    this._dBContext.ExecuteWithStoreProcedure("PurchasesInsertInvoiceDetails @InvoiceDocPDTData,@InvoiceDocPDTPrjData,@InvoiceDocPDTSerialData,@SerialNumberTrackingData,@InvLotExtUpdateData,@InvLotExtInsertData,@InvSerialExtUpdateData,@InvSerialExtInsertData,@IsInvoiceConvert", tvpInvoiceDocPDT, tvpInvoiceDocPDTPrj, tvpInvoiceDocPDTSerial, tvpInvoiceDocSerialNumberTrackingData, tvpInvLotExtEntityForUpdate, tvpInvLotExtEntityForInsert, tvpInvSerialExtEntityForUpdate, tvpInvSerialExtEntityForInsert, new System.Data.SqlClient.SqlParameter("IsInvoiceConvert", System.Data.SqlDbType.Bit) { Value = isInvoiceConvert });

                    // If the procedure call throws, Save is skipped and the exception reaches the
                    // caller unchanged.
                    this._dBContext.Save();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Create SqlDataRecords for InvLotExtUpdate
        /// </summary>
        /// <param name="invLotExtEntityForUpdate">Inv lot ext entity list for update</param>
        /// <returns>rows of the list</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtUpdate(IEnumerable<InvLotExtEntity> invLotExtEntityForUpdate)
        {
            // The eight columns are sent in array order, so indexes here must agree with the Set
            // calls below and with InvLotExtTableType. Qty is money, ExpiryDate smalldatetime and
            // BinID bigint.
            SqlMetaData[] metaData = new SqlMetaData[8];
            metaData[0] = new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("LotNumber", System.Data.SqlDbType.NVarChar, 100);
            metaData[2] = new SqlMetaData("LocName", System.Data.SqlDbType.NVarChar, 10);
            metaData[3] = new SqlMetaData("Qty", System.Data.SqlDbType.Money);
            metaData[4] = new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit);
            metaData[5] = new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime);
            metaData[6] = new SqlMetaData("UpdatedDate", System.Data.SqlDbType.DateTime);
            metaData[7] = new SqlMetaData("BinID", System.Data.SqlDbType.BigInt);

            // One SqlDataRecord is reused for every row, and each yield hands back the same object
            // with new values. It must be consumed row by row as the send does, because collecting
            // it with ToList would give repeated references showing only the last row.
            SqlDataRecord lineRow = new SqlDataRecord(metaData);

            foreach (InvLotExtEntity row in invLotExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, row.PartNumber);
                lineRow.SetSqlString(1, row.LotNumber);
                lineRow.SetSqlString(2, row.LocationName);
                lineRow.SetSqlMoney(3, row.Quantity);
                lineRow.SetSqlBoolean(4, row.IsExpiryDate);
                // A null expiry is sent as SQL NULL. Any other value goes through
                // Convert.ToDateTime and must fit the smalldatetime range, and it is stored to the
                // minute.
                lineRow.SetSqlDateTime(5, row.ExpiryDate ==  null ?  System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(row.ExpiryDate));
                lineRow.SetSqlDateTime(6, row.UpdatedDate);
                // If BinId is held as a null object, Convert.ToInt64 gives 0, so the column
                // receives 0 rather than SQL NULL.
                lineRow.SetSqlInt64(7, Convert.ToInt64(row.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create SqlDataRecords for InvLotExtInsert
        /// </summary>
        /// <param name="invLotExtEntityForInsert">Inv lot ext entity list for insert</param>
        /// <returns>rows of the list</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtInsert(IEnumerable<InvLotExtEntity> invLotExtEntityForInsert)
        {
            // Same layout as the update builder, since both feed InvLotExtTableType. A column
            // change here must be made in both builders and in the table type.
            SqlMetaData[] metaData = new SqlMetaData[8];
            metaData[0] = new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("LotNumber", System.Data.SqlDbType.NVarChar, 100);
            metaData[2] = new SqlMetaData("LocName", System.Data.SqlDbType.NVarChar, 10);
            metaData[3] = new SqlMetaData("Qty", System.Data.SqlDbType.Money);
            metaData[4] = new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit);
            metaData[5] = new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime);
            metaData[6] = new SqlMetaData("UpdatedDate", System.Data.SqlDbType.DateTime);
            metaData[7] = new SqlMetaData("BinID", System.Data.SqlDbType.BigInt);

            // The record is reused across yields in the same way as in the update builder, so the
            // same row-by-row consumption rule applies.
            SqlDataRecord lineRow = new SqlDataRecord(metaData);

            foreach (InvLotExtEntity row in invLotExtEntityForInsert)
            {
                lineRow.SetSqlString(0, row.PartNumber);
                lineRow.SetSqlString(1, row.LotNumber);
                lineRow.SetSqlString(2, row.LocationName);
                lineRow.SetSqlMoney(3, row.Quantity);
                lineRow.SetSqlBoolean(4, row.IsExpiryDate);
                lineRow.SetSqlDateTime(5, row.ExpiryDate == null ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(row.ExpiryDate));
                lineRow.SetSqlDateTime(6, row.UpdatedDate);
                lineRow.SetSqlInt64(7, Convert.ToInt64(row.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create SqlDataRecords for InvSerialExtUpdate
        /// </summary>
        /// <param name="invSerialExtEntityForUpdate">Inv serial ext entity list for update</param>
        /// <returns>rows of the list</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtUpdate(IEnumerable<InvSerialExtEntity> invSerialExtEntityForUpdate)
        {
            // Ten columns for serial rows. Dimension is declared with length -1, which SqlMetaData
            // treats as nvarchar(max), and UpdatedDate is smalldatetime here while the lot
            // builders use datetime.
            SqlMetaData[] metaData = new SqlMetaData[10];
            metaData[0] = new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100);
            metaData[2] = new SqlMetaData("LocName", System.Data.SqlDbType.NVarChar, 10);
            metaData[3] = new SqlMetaData("Qty", System.Data.SqlDbType.Money);
            metaData[4] = new SqlMetaData("Status", System.Data.SqlDbType.Int);
            metaData[5] = new SqlMetaData("DocID", System.Data.SqlDbType.NVarChar, 50);
            metaData[6] = new SqlMetaData("UpdatedDate", System.Data.SqlDbType.SmallDateTime);
            metaData[7] = new SqlMetaData("IsDimensionExist", System.Data.SqlDbType.Bit);
            metaData[8] = new SqlMetaData("Dimension", System.Data.SqlDbType.NVarChar, -1);
            metaData[9] = new SqlMetaData("BinID", System.Data.SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(metaData);

            foreach (InvSerialExtEntity row in invSerialExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, row.PartNumber);
                lineRow.SetSqlString(1, row.SerialNumber);
                lineRow.SetSqlString(2, row.LocationName);
                lineRow.SetSqlMoney(3, row.Quantity);
                lineRow.SetSqlInt32(4, row.Status);
                lineRow.SetSqlString(5, row.DocID);
                // UpdatedDate goes into a smalldatetime column, so seconds are rounded to the
                // nearest minute on the server side.
                lineRow.SetSqlDateTime(6, row.UpdatedDate);
                lineRow.SetSqlBoolean(7, row.IsDimensionExist);
                lineRow.SetSqlString(8, row.Dimension);
                // BinId is converted to a 64-bit value as in the lot builders, so a null object
                // becomes 0.
                lineRow.SetSqlInt64(9, Convert.ToInt64(row.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create SqlDataRecords for InvSerialExtInsert
        /// </summary>
        /// <param name="invSerialExtEntityForInsert">Inv serial ext entity list for insert</param>
        /// <returns>rows of the list</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtInsert(IEnumerable<InvSerialExtEntity> invSerialExtEntityForInsert)
        {
            // Must stay column-for-column identical to the serial update builder, because both are
            // sent as InvSerialExtTableType.
            SqlMetaData[] metaData = new SqlMetaData[10];
            metaData[0] = new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100);
            metaData[2] = new SqlMetaData("LocName", System.Data.SqlDbType.NVarChar, 10);
            metaData[3] = new SqlMetaData("Qty", System.Data.SqlDbType.Money);
            metaData[4] = new SqlMetaData("Status", System.Data.SqlDbType.Int);
            metaData[5] = new SqlMetaData("DocID", System.Data.SqlDbType.NVarChar, 50);
            metaData[6] = new SqlMetaData("UpdatedDate", System.Data.SqlDbType.SmallDateTime);
            metaData[7] = new SqlMetaData("IsDimensionExist", System.Data.SqlDbType.Bit);
            metaData[8] = new SqlMetaData("Dimension", System.Data.SqlDbType.NVarChar, -1);
            metaData[9] = new SqlMetaData("BinID", System.Data.SqlDbType.BigInt);

            SqlDataRecord lineRow = new SqlDataRecord(metaData);

            foreach (InvSerialExtEntity row in invSerialExtEntityForInsert)
            {
                lineRow.SetSqlString(0, row.PartNumber);
                lineRow.SetSqlString(1, row.SerialNumber);
                lineRow.SetSqlString(2, row.LocationName);
                lineRow.SetSqlMoney(3, row.Quantity);
                lineRow.SetSqlInt32(4, row.Status);
                lineRow.SetSqlString(5, row.DocID);
                lineRow.SetSqlDateTime(6, row.UpdatedDate);
                lineRow.SetSqlBoolean(7, row.IsDimensionExist);
                lineRow.SetSqlString(8, row.Dimension);
                lineRow.SetSqlInt64(9, Convert.ToInt64(row.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create sql data records for invoice doc serial.
        /// </summary>
        /// <param name="invoiceDocPDTSerialEntityList">The invoice doc PDT serial entity list.</param>
        /// <returns>Return invoice serial data records</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocPDTSerial(IEnumerable<InvoiceOrderDocPDTSerialEntity> invoiceDocPDTSerialEntityList)
        {
            // Ten columns per invoice serial line, keyed by InvPDocID and LineNo. SerialLotType is
            // sent as an int alongside the serial number, quantity and unit.
            SqlMetaData[] metaData = new SqlMetaData[10];
            metaData[0] = new SqlMetaData("InvPDocID", System.Data.SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("LineNo", System.Data.SqlDbType.Int);
            metaData[2] = new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100);
            metaData[3] = new SqlMetaData("Qty", System.Data.SqlDbType.Money);
            metaData[4] = new SqlMetaData("Unit", System.Data.SqlDbType.NVarChar, 15);
            metaData[5] = new SqlMetaData("ID", System.Data.SqlDbType.BigInt);
            metaData[6] = new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit);
            metaData[7] = new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime);
            metaData[8] = new SqlMetaData("SerialLotType", System.Data.SqlDbType.Int);
            metaData[9] = new SqlMetaData("BinID", System.Data.SqlDbType.BigInt);

            SqlDataRecord fileRow = new SqlDataRecord(metaData);

            // The caller checks Any(Qty != 0) before using this builder. That guarantees at least
            // one row passes the filter below, so the enumeration is never empty when it is sent.
            foreach (InvoiceOrderDocPDTSerialEntity row in invoiceDocPDTSerialEntityList)
            {
                // Only rows with a non-zero quantity are set and yielded.
                if (row.Qty != 0)
                {
                    fileRow.SetSqlString(0, row.InvPDocID);
                    fileRow.SetSqlInt32(1, row.LineNo);
                    fileRow.SetSqlString(2, row.SerialNumber);
                    fileRow.SetSqlMoney(3, row.Qty);
                    fileRow.SetSqlString(4, row.Unit);
                    fileRow.SetSqlInt64(5, row.ID);
                    fileRow.SetSqlBoolean(6, row.IsExpiryDate);
                    // A null ExpiryDate becomes SQL NULL, and other values are converted as in the
                    // lot builders.
                    fileRow.SetSqlDateTime(7, row.ExpiryDate == null ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(row.ExpiryDate));
                    fileRow.SetSqlInt32(8, row.SerialLotType);
                    // The property here is BinID and not BinId, and it is converted to Int64 in
                    // the same way.
                    fileRow.SetSqlInt64(9, Convert.ToInt64(row.BinID));
                    yield return fileRow;
                }
            }
        }

        /// <summary>
        /// Create sql data records.
        /// </summary>
        /// <param name="orderDocPDTPrjList">The order doc PDT project list.</param>
        /// <returns>Return rows of the list</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<InvOrderDocPDTPrjEntity> orderDocPDTPrjList)
        {
            // Five columns for project rows. The first column is named InvOrdPDocID in the table
            // type but is filled from the entity's InvPDocID.
            SqlMetaData[] metaData = new SqlMetaData[5];
            metaData[0] = new SqlMetaData("InvOrdPDocID", System.Data.SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("LineNo", System.Data.SqlDbType.Int);
            metaData[2] = new SqlMetaData("ProjNumber", System.Data.SqlDbType.NVarChar, 50);
            metaData[3] = new SqlMetaData("ID", System.Data.SqlDbType.BigInt);
            metaData[4] = new SqlMetaData("Stage", System.Data.SqlDbType.NVarChar, 50);

            SqlDataRecord fileRow = new SqlDataRecord(metaData);

            foreach (InvOrderDocPDTPrjEntity row in orderDocPDTPrjList)
            {
                fileRow.SetSqlString(0, row.InvPDocID);
                fileRow.SetSqlInt32(1, row.LineNo);
                fileRow.SetSqlString(2, row.ProjNumber);
                fileRow.SetSqlInt64(3, row.ID);
                // A null Stage is sent as an empty string, so the Stage column receives an empty
                // value instead of SQL NULL. ProjNumber is passed as it stands.
                fileRow.SetSqlString(4, row.Stage ?? "");
                yield return fileRow;
            }
        }
    }
}
