/*
 * Turns serial, lot and BOM entity collections into streamed SqlDataRecord rows, and reads or
 * writes serial, pick-ticket, image and drawer-user data through stored procedures on the shared
 * _dBContext. Every stored-procedure call follows the same order: set ProcedureName, call
 * CreateParameters, add named parameters, then execute with GetExecuteSqlCommand and the
 * Parameters array. Each step reads state the earlier steps left on that shared context. Each
 * record builder reuses one SqlDataRecord and yields it once per row, so a consumer must use a row
 * before moving to the next. GetSerialLotTypes and GetAllInventoryBarcodeBreakdownEnabledRules
 * query the tblInvSerialType repository with LINQ instead of a procedure.
 */
#region References

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.SqlServer.Server;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Entities.PointOfSale;

#endregion

namespace Palladium.BusinessService.PointOfSale
{
    /// <summary>
    ///	Service class that handles logic for the pos dashboard
    /// </summary>
    public partial class POSDashboardService : BaseService
    {

        /// <summary>
        /// Creates the sql data records for invoice doc DT BOM serial records
        /// </summary>
        /// <param name="invoiceDocDTBOMSerialEntityList"></param>
        /// <returns>Collection of SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDTBOMSerial(
            IEnumerable<InvoiceDocDTBOMSerialEntity> invoiceDocDTBOMSerialEntityList)
        {
            // One record instance carries the ten-column row shape. The Set calls below address
            // columns by ordinal, so adding or reordering metadata here means shifting every
            // matching index in the loop.
            SqlDataRecord fileRow = new SqlDataRecord(
                                        new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("LineNo", SqlDbType.Int),
                                        new SqlMetaData("MainLineNo", SqlDbType.Int),
                                        new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                        new SqlMetaData("Qty", SqlDbType.Money),
                                        new SqlMetaData("Unit", SqlDbType.NVarChar, 15),
                                        new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                        new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                        new SqlMetaData("SerialLotType", SqlDbType.Int),
                                        new SqlMetaData("BinID", SqlDbType.BigInt));
            // The method is an iterator and does nothing until the result is enumerated. The same
            // fileRow object is refilled and yielded for each entity, so buffering the output, for
            // example with ToList, would give a list of one object holding only the last row's
            // values.
            foreach (InvoiceDocDTBOMSerialEntity fileData in invoiceDocDTBOMSerialEntityList)
            {
                // Rows with a zero quantity produce no record, while negative quantities pass
                // through. Given three entities with Qty 2, 0 and -1, two rows are yielded. If
                // every Qty is zero, the sequence is empty.
                if (fileData.Qty != 0.0000m)
                {
                    fileRow.SetSqlString(0, fileData.InvDocID);
                    fileRow.SetSqlInt32(1, fileData.LineNo);
                    fileRow.SetSqlInt32(2, fileData.MainLineNo);
                    fileRow.SetSqlString(3, fileData.SerialNumber);
                    fileRow.SetSqlMoney(4, fileData.Qty);
                    fileRow.SetSqlString(5, fileData.Unit);
                    fileRow.SetSqlBoolean(6, fileData.IsExpiryDate);
                    // A null ExpiryDate is sent as SQL NULL; otherwise the value is converted to
                    // DateTime. The column is SmallDateTime, which has a narrower range than
                    // DateTime and only minute precision, so out-of-range dates fail when the row
                    // is sent.
                    fileRow.SetSqlDateTime(7, (fileData.ExpiryDate == null)
                                                    ? SqlDateTime.Null
                                                    : Convert.ToDateTime(fileData.ExpiryDate));
                    fileRow.SetSqlInt32(8, fileData.SerialLotType);
                    // Convert.ToInt64 returns 0 for a null input, so a missing BinID reaches the
                    // database as 0, not NULL.
                    fileRow.SetSqlInt64(9, Convert.ToInt64(fileData.BinID));
                    // The same record object is yielded again on each pass, now holding this
                    // entity's values.
                    yield return fileRow;
                }
            }
        }

        /// <summary>
        /// Creates the sql data records for serial number tracking.
        /// </summary>
        /// <param name="serialNumberTrackingEntity">The serial number tracking entity.</param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(
            IEnumerable<SerialNumberTrackingEntity> serialNumberTrackingEntity)
        {
            // The sixteen-column tracking row; the ordinals 0 to 15 in the loop follow this
            // metadata order exactly.
            SqlDataRecord lineRow = new SqlDataRecord(
                                        new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                        new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                                        new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                                        new SqlMetaData("SerialLotQty", SqlDbType.Money),
                                        new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("LineNo", SqlDbType.Int),
                                        new SqlMetaData("Qty", SqlDbType.Money),
                                        new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                                        new SqlMetaData("Status", SqlDbType.TinyInt),
                                        new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                        new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                        new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                                        new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                                        new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                                        new SqlMetaData("BinID", SqlDbType.BigInt));
            // No rows are filtered here, unlike the BOM builder: each tracking entity yields
            // exactly one row, in input order, through the reused lineRow.
            foreach (SerialNumberTrackingEntity serialNumberTrackingDT in serialNumberTrackingEntity)
            {
                lineRow.SetSqlString(0, serialNumberTrackingDT.PartNumber);
                lineRow.SetSqlString(1, serialNumberTrackingDT.SerialNumber);
                lineRow.SetSqlString(2, serialNumberTrackingDT.UserName);
                // The entity's Type value fills the SerialLotType column, which is declared
                // TinyInt, so it is written with SetSqlByte.
                lineRow.SetSqlByte(3, serialNumberTrackingDT.Type);
                // SerialLotQty is NULL on every row; only the Qty column at ordinal 7 carries the
                // entity's quantity.
                lineRow.SetSqlMoney(4, SqlMoney.Null);
                lineRow.SetSqlString(5, serialNumberTrackingDT.DocID);
                lineRow.SetSqlInt32(6, serialNumberTrackingDT.LineNo);
                lineRow.SetSqlMoney(7, serialNumberTrackingDT.Qty);
                lineRow.SetSqlString(8, serialNumberTrackingDT.Location);
                lineRow.SetSqlByte(9, serialNumberTrackingDT.Status);
                // The entity's Isexpired flag fills the column named IsExpiryDate.
                lineRow.SetSqlBoolean(10, serialNumberTrackingDT.Isexpired);
                lineRow.SetSqlDateTime(11, (serialNumberTrackingDT.ExpiryDate == null)
                                                    ? SqlDateTime.Null
                                                    : Convert.ToDateTime(serialNumberTrackingDT.ExpiryDate));
                // The dimension columns are constant: IsDimensionExist is always false and
                // DimensionDate always NULL, whatever the entity holds.
                lineRow.SetSqlBoolean(12, false);
                lineRow.SetSqlDateTime(13, SqlDateTime.Null);
                // UpdatedDate is written without a null check and into a SmallDateTime column, so
                // it must be a value within that type's range.
                lineRow.SetSqlDateTime(14, serialNumberTrackingDT.UpdatedDate);
                // As with the other builders, a null BinId becomes 0 through Convert.ToInt64.
                lineRow.SetSqlInt64(15, Convert.ToInt64(serialNumberTrackingDT.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Creates the SQL data records for inv lot ext update.
        /// </summary>
        /// <param name="invLotExtEntityForUpdate">The inv lot ext entity for update.</param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtUpdate(
            IEnumerable<InvLotExtEntity> invLotExtEntityForUpdate)
        {
            // The eight-column lot row. UpdatedDate is declared DateTime here, unlike the
            // SmallDateTime used by the tracking and serial rows.
            SqlDataRecord lineRow = new SqlDataRecord(
                                        new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
                                        new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                                        new SqlMetaData("Qty", SqlDbType.Money),
                                        new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                        new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                        new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                                        new SqlMetaData("BinID", SqlDbType.BigInt));
            // Each lot entity yields one row through the reused lineRow, with no filtering, so an
            // empty input yields an empty sequence.
            foreach (InvLotExtEntity invLotExtDT in invLotExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, invLotExtDT.PartNumber);
                lineRow.SetSqlString(1, invLotExtDT.LotNumber);
                lineRow.SetSqlString(2, invLotExtDT.LocationName);
                lineRow.SetSqlMoney(3, invLotExtDT.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtDT.IsExpiryDate);
                // A null ExpiryDate becomes SQL NULL; otherwise it is converted to DateTime for
                // the SmallDateTime column.
                lineRow.SetSqlDateTime(5, (invLotExtDT.ExpiryDate == null)
                                                ? SqlDateTime.Null
                                                : Convert.ToDateTime(invLotExtDT.ExpiryDate));
                lineRow.SetSqlDateTime(6, invLotExtDT.UpdatedDate);
                // A null BinId is sent as 0, because Convert.ToInt64 returns 0 for null.
                lineRow.SetSqlInt64(7, Convert.ToInt64(invLotExtDT.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Creates the SQL data records for inv lot ext insert.
        /// </summary>
        /// <param name="invLotExtEntityForInsert">The inv lot ext entity for insert.</param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtInsert(
            IEnumerable<InvLotExtEntity> invLotExtEntityForInsert)
        {
            // The row shape and mapping match CreateSqlDataRecordsForInvLotExtUpdate column for
            // column. Only the input collection differs, so a schema change must be made in both
            // methods.
            SqlDataRecord lineRow = new SqlDataRecord(
                                        new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
                                        new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                                        new SqlMetaData("Qty", SqlDbType.Money),
                                        new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                        new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                        new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                                        new SqlMetaData("BinID", SqlDbType.BigInt));

            // Iterates lazily like the other builders, refilling and yielding the one lineRow per
            // entity.
            foreach (InvLotExtEntity invLotExtDT in invLotExtEntityForInsert)
            {
                lineRow.SetSqlString(0, invLotExtDT.PartNumber);
                lineRow.SetSqlString(1, invLotExtDT.LotNumber);
                lineRow.SetSqlString(2, invLotExtDT.LocationName);
                lineRow.SetSqlMoney(3, invLotExtDT.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtDT.IsExpiryDate);
                // Null expiry dates map to SQL NULL, the same as in the update builder.
                lineRow.SetSqlDateTime(5, (invLotExtDT.ExpiryDate == null)
                                                ? SqlDateTime.Null
                                                : Convert.ToDateTime(invLotExtDT.ExpiryDate));
                lineRow.SetSqlDateTime(6, invLotExtDT.UpdatedDate);
                lineRow.SetSqlInt64(7, Convert.ToInt64(invLotExtDT.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Creates the SQL data records for inv serial ext update.
        /// </summary>
        /// <param name="invSerialExtEntityForUpdate">The inv serial ext entity for update.</param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtUpdate(
            IEnumerable<InvSerialExtEntity> invSerialExtEntityForUpdate)
        {
            // The ten-column serial row. Dimension is declared with length -1, which SqlMetaData
            // treats as nvarchar(max), so that text has no fixed length limit.
            SqlDataRecord lineRow = new SqlDataRecord(
                                        new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                        new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                                        new SqlMetaData("Qty", SqlDbType.Money),
                                        new SqlMetaData("Status", SqlDbType.Int),
                                        new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                                        new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                                        new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                                        new SqlMetaData("BinID", SqlDbType.BigInt));
            // One row per serial entity, unfiltered, yielded through the shared lineRow instance.
            foreach (InvSerialExtEntity invSerialExtDT in invSerialExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, invSerialExtDT.PartNumber);
                lineRow.SetSqlString(1, invSerialExtDT.SerialNumber);
                lineRow.SetSqlString(2, invSerialExtDT.LocationName);
                lineRow.SetSqlMoney(3, invSerialExtDT.Quantity);
                lineRow.SetSqlInt32(4, invSerialExtDT.Status);
                lineRow.SetSqlString(5, invSerialExtDT.DocID);
                // UpdatedDate goes into a SmallDateTime column with no null handling.
                lineRow.SetSqlDateTime(6, invSerialExtDT.UpdatedDate);
                lineRow.SetSqlBoolean(7, invSerialExtDT.IsDimensionExist);
                // Dimension is passed as-is, next to the IsDimensionExist flag at ordinal 7.
                // Nothing here keeps the two consistent.
                lineRow.SetSqlString(8, invSerialExtDT.Dimension);
                // A null BinId is sent as 0.
                lineRow.SetSqlInt64(9, Convert.ToInt64(invSerialExtDT.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Creates the SQL data records for inv serial ext insert.
        /// </summary>
        /// <param name="invSerialExtEntityForInsert">The inv serial ext entity for insert.</param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtInsert(
            IEnumerable<InvSerialExtEntity> invSerialExtEntityForInsert)
        {
            // The row shape matches CreateSqlDataRecordsForInvSerialExtUpdate exactly; keep the
            // metadata and ordinals of both methods aligned.
            SqlDataRecord lineRow = new SqlDataRecord(
                                        new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                        new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                                        new SqlMetaData("Qty", SqlDbType.Money),
                                        new SqlMetaData("Status", SqlDbType.Int),
                                        new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                                        new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                                        new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                                        new SqlMetaData("BinID", SqlDbType.BigInt));
            // Yields one reused row per entity, in input order.
            foreach (InvSerialExtEntity invSerialExtDT in invSerialExtEntityForInsert)
            {
                lineRow.SetSqlString(0, invSerialExtDT.PartNumber);
                lineRow.SetSqlString(1, invSerialExtDT.SerialNumber);
                lineRow.SetSqlString(2, invSerialExtDT.LocationName);
                lineRow.SetSqlMoney(3, invSerialExtDT.Quantity);
                lineRow.SetSqlInt32(4, invSerialExtDT.Status);
                lineRow.SetSqlString(5, invSerialExtDT.DocID);
                lineRow.SetSqlDateTime(6, invSerialExtDT.UpdatedDate);
                lineRow.SetSqlBoolean(7, invSerialExtDT.IsDimensionExist);
                lineRow.SetSqlString(8, invSerialExtDT.Dimension);
                lineRow.SetSqlInt64(9, Convert.ToInt64(invSerialExtDT.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Gets the order doc DT for conversion.
        /// </summary>
        /// <param name="documentNumber">The document number.</param>
        /// <param name="docLineNumber">The document line number.</param>
        /// <returns></returns>
        public IEnumerable<OrderDocDTSerialEntity> GetOrderDocDTForConversion(string documentNumber,
            int docLineNumber)
        {
            try
            {
                // Setting ProcedureName first selects the command that GetExecuteSqlCommand builds
                // below.
                _dBContext.ProcedureName = "GetOrderDocDTForConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", documentNumber);
                _dBContext.AddParameters("DocLineNumber", docLineNumber);

                // Whatever sequence ExecWithStoreProcedure returns is handed back unchanged, with
                // no materialisation here, unlike the methods that wrap the result in a List.
                return _dBContext.ExecWithStoreProcedure<OrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // The exception is rethrown to the caller with nothing logged or wrapped.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inv serial type data.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="quantity">The quantity.</param>
        /// <param name="isdimension">if set to <c>true</c> [isdimension].</param>
        /// <returns></returns>
        public InvSerialTypeEntity GetInvSerialTypeData(string partNumber, decimal quantity, bool isdimension)
        {
            try
            {
                // The part number, quantity and dimension flag are passed as three named
                // parameters.
                _dBContext.ProcedureName = "GetInvSerialTypeData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Quantity", quantity);
                _dBContext.AddParameters("IsDimension", isdimension);

                // Only the first row is kept. When the procedure returns no rows, the result is
                // the type's default.
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the serial lot types.
        /// </summary>
        /// <param name="transactionType">Type of the transaction.</param>
        /// <returns></returns>
        public int GetSerialLotTypes(ARSalesType transactionType)
        {
            try
            {
                // The result is a count of serial types, not the list itself.
                switch (transactionType)
                {
                    // Invoice, SalesOrder and Quote count only types whose bitDimensionExist is
                    // true. For example, with five types of which two have dimensions, these three
                    // return 2 and any other transaction type returns 5.
                    case ARSalesType.Invoice:
                    case ARSalesType.SalesOrder:
                    case ARSalesType.Quote:
                        return _dBContext.Repository<tblInvSerialType>().Table()
                            .Where(a => a.bitDimensionExist == true).Select(a => a.strInvSerialType).Count();
                    default:
                        // Every other transaction type counts all rows in the table. The Select
                        // before Count does not change the count.
                        return _dBContext.Repository<tblInvSerialType>().Table().Select(a => a.strInvSerialType).Count();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the invoice doc DT serial data by part number.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <param name="partNumber">The part number.</param>
        /// <returns></returns>
        public IEnumerable<InvoiceOrderDocDTSerialEntity> GetInvoiceDocDTSerialDataByPartNumber(string docNumber,
            string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocDTSerialDataByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("PartNumber", partNumber);

                // The procedure's rows are copied into a new List, so the results are fully read
                // before the method returns.
                return new List<InvoiceOrderDocDTSerialEntity>(_dBContext.ExecWithStoreProcedure<InvoiceOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the invoice doc DT BOM serial data.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="mainLineNumber">The main line number.</param>
        /// <returns></returns>
        public IEnumerable<InvoiceDocDTBOMSerialEntity> GetInvoiceDocDTBOMSerialData(string docNumber, int lineNumber,
            int mainLineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocDTBOMSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNumber", lineNumber);
                _dBContext.AddParameters("MainLineNumber", mainLineNumber);

                // Materialised into a List, so the caller receives complete rows for the given
                // document, line and main line.
                return new List<InvoiceDocDTBOMSerialEntity>(_dBContext.ExecWithStoreProcedure<InvoiceDocDTBOMSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets all inventory barcode breakdown enabled rules.
        /// </summary>
        /// <returns></returns>
        public List<InvSerialTypeEntity> GetAllInventoryBarcodeBreakdownEnabledRules()
        {
            // Only serial types with barcode breakdown enabled are returned, so IsBCBreakdown is
            // true in every result. Each rule carries up to five barcode segments, each with an
            // enabled flag, a type and start and end positions, plus a flag and a format switch.
            // Entity properties not assigned here keep their defaults.
            return _dBContext.Repository<tblInvSerialType>().Table()
                                    .Where(x => x.bitBCBreakdown == true)
                                    .Select(invSerialTypeEntity => new InvSerialTypeEntity
                                    {
                                        IsBCBreakdown = invSerialTypeEntity.bitBCBreakdown,
                                        BCFlag = invSerialTypeEntity.strBCFlag,
                                        IsBC1Enabled = invSerialTypeEntity.bitBC1Enabled,
                                        BC1Type = invSerialTypeEntity.strBC1Type,
                                        BC1StartPos = invSerialTypeEntity.intBC1StartPos,
                                        BC1EndPos = invSerialTypeEntity.intBC1EndPos,
                                        IsBC2Enabled = invSerialTypeEntity.bitBC2Enabled,
                                        BC2Type = invSerialTypeEntity.strBC2Type,
                                        BC2StartPos = invSerialTypeEntity.intBC2StartPos,
                                        BC2EndPos = invSerialTypeEntity.intBC2EndPos,
                                        IsBC3Enabled = invSerialTypeEntity.bitBC3Enabled,
                                        BC3Type = invSerialTypeEntity.strBC3Type,
                                        BC3StartPos = invSerialTypeEntity.intBC3StartPos,
                                        BC3EndPos = invSerialTypeEntity.intBC3EndPos,
                                        IsBC4Enabled = invSerialTypeEntity.bitBC4Enabled,
                                        BC4Type = invSerialTypeEntity.strBC4Type,
                                        BC4StartPos = invSerialTypeEntity.intBC4StartPos,
                                        BC4EndPos = invSerialTypeEntity.intBC4EndPos,
                                        IsBC5Enabled = invSerialTypeEntity.bitBC5Enabled,
                                        BC5Type = invSerialTypeEntity.strBC5Type,
                                        BC5StartPos = invSerialTypeEntity.intBC5StartPos,
                                        BC5EndPos = invSerialTypeEntity.intBC5EndPos,
                                        IsBCFormat = invSerialTypeEntity.bitBCFormat
                                    })
                                    .ToList();
        }

        /// <summary>
        /// Prepares the bin for adjust stock pick.
        /// </summary>
        /// <param name="PkTkDocID">The pk tk document identifier.</param>
        /// <param name="lineNo">The line no.</param>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        public IEnumerable<SerialNumberEntity> PrepareBinForAdjustStockPick(string PkTkDocID, int lineNo, string location)
        {
            try
            {
                // This call reads bin data for one pick-ticket line at one location.
                _dBContext.ProcedureName = "PrepareBinForAdjustStockPick";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PkTkDocID", PkTkDocID);
                _dBContext.AddParameters("LineNo", lineNo);
                _dBContext.AddParameters("Location", location);

                // ToList reads all rows before returning.
                return _dBContext.ExecWithStoreProcedure<SerialNumberEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the pick tickets DT serial for document conversion.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <param name="partNumber">The part number.</param>
        /// <param name="location">The location.</param>
        /// <param name="lineNo">The line no.</param>
        /// <returns></returns>
        public IEnumerable<PickTicketsDTSerialEntity> GetPickTicketsDTSerialForDocConversion(string docNumber,
            string partNumber, string location, string lineNo)
        {
            try
            {
                _dBContext.ProcedureName = "GetPickTicketsDTSerialForDocConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                // lineNo is a string in this method and is passed as a string, unlike the int line
                // numbers used by the other procedures here.
                _dBContext.AddParameters("LineNo", lineNo);

                // The result sequence is returned without being copied.
                return _dBContext.ExecWithStoreProcedure<PickTicketsDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the default inv images.
        /// </summary>
        /// <param name="syncDate">The synchronization date.</param>
        /// <returns></returns>
        public IEnumerable<InvImgEntity> GetDefaultInvImages(DateTime? syncDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetDefaultInvImages";
                // CreateParameters runs even if no parameter is added, as every procedure call
                // here does.
                _dBContext.CreateParameters();

                // SyncDate is added only when it holds a real value. When it is null or
                // DateTime.MinValue, the procedure receives no SyncDate parameter at all.
                if (syncDate != null && syncDate != DateTime.MinValue)
                    _dBContext.AddParameters("SyncDate", syncDate);

                return _dBContext.ExecWithStoreProcedure<InvImgEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the pos drawer user change user and change userID.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="uidSessionID">The uid session identifier.</param>
        /// <returns></returns>
        public string UpdatePOSDrawerUserName(string userName, string uidSessionID)
        {
            try
            {
                _dBContext.ProcedureName = "UpdatePOSDrawerUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ChangeUser", userName);
                // Guid.Parse throws before the procedure runs if uidSessionID is null or not a
                // valid GUID string.
                _dBContext.AddParameters("Session", Guid.Parse(uidSessionID));
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // The fixed string "Done" signals success; any failure surfaces as an exception
                // instead.
                return "Done";
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }


        /// <summary>
        /// Check if the part has an active bin location
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public bool IsInActiveLocation(string partNumber, string location)
        {
            // This method has no try block, so exceptions from the procedure reach the caller
            // directly.
            _dBContext.ProcedureName = "IsInActiveLocation";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", partNumber);
            _dBContext.AddParameters("InvLocation", location);
            // The procedure's single value is read as a bool. If no row is returned,
            // FirstOrDefault yields false.
            bool isActive = _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            // Save is called on the shared context after the value is read and before it is
            // returned.
            _dBContext.Save();
            return isActive;
        }

        /// <summary>
        /// Saves the offline change user data and change userID offline.
        /// </summary>
        /// <param name="changeUserDT">The change user data.</param>
        /// <returns></returns>
        public string SaveOfflineChangeUserData(string changeUserDT)
        {
            // The procedure name differs from the method name. The whole payload is passed as one
            // string parameter.
            _dBContext.ProcedureName = "InsertOfflineChangeUserData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("ChangeUserData", changeUserDT);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            // "Done" is returned after the procedure completes. Errors propagate uncaught because
            // there is no try block.
            return "Done";
        }

        /// <summary>
        /// Gets the offline change user data
        /// </summary>
        /// <returns></returns>
        public OfflineChangeUserEntity GetOfflineChangeData()
        {
            try
            {
                // A procedure with no parameters; CreateParameters is still called, keeping the
                // usual call order.
                _dBContext.ProcedureName = "GetOfflineChangeUserDT";
                _dBContext.CreateParameters();
                // Only the first row is returned; with no rows the result is the type's default.
                return _dBContext.ExecWithStoreProcedure<OfflineChangeUserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
