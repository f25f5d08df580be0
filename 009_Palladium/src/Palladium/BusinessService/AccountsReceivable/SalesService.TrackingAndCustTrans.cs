/*
 * Turns invoice voucher, serial and lot tracking entities into streamed SqlDataRecord rows for
 * table-valued parameters. It also runs single stored-procedure or table calls to queue an SMS,
 * look up a delivery method, fetch parcels, update a document and insert a customer transaction.
 * Every stored-procedure method sets ProcedureName on the shared _dBContext, calls
 * CreateParameters, adds named parameters and executes through GetExecuteSqlCommand with the
 * parameter array; the writing methods then call Save. WriteToTblCustTrans works out the invoice's
 * home and foreign amounts, settled flag, settlement discount and expiry, and due date before it
 * inserts one row. Because _dBContext holds the procedure name and parameters across these steps,
 * one call's setup must finish before another begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Microsoft.SqlServer.Server;
using System.Data;
using Palladium.Model.DBContext;
using System.Data.SqlTypes;
using SystemVariables = Palladium.Common.Shared.SystemVariables;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {



        /// <summary>
        /// Lazily builds rows for a table-valued parameter of voucher lines. Nothing runs until the
        /// sequence is enumerated, so a null list fails during enumeration rather than at this
        /// call.
        /// </summary>
        private static IEnumerable<SqlDataRecord>
            CreateSqlDataRecordsForInvoiceDocDTVouchers(
            IEnumerable<InvoiceDocDTVouchersEntity> invoiceDocDTVouchersEntityList)
        {
            // One record is created and then reused. Each yield hands back the same object with
            // new values, so a consumer must read each row before moving on; buffering the
            // sequence with ToList would leave every entry showing the last item's values. The
            // column order here fixes the ordinals used by the Set calls below and must match the
            // server table type.
            var fileRow = new SqlDataRecord(
              new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),
              new SqlMetaData("LineNo", SqlDbType.Int),
              new SqlMetaData("PinNumber", SqlDbType.NVarChar, 100),
              new SqlMetaData("ExpiryDate", SqlDbType.DateTime),
              new SqlMetaData("OrderNumber", SqlDbType.NVarChar, 50),
              new SqlMetaData("Serial1", SqlDbType.NVarChar, 50),
              new SqlMetaData("Serial2", SqlDbType.NVarChar, 50),
              new SqlMetaData("Serial3", SqlDbType.NVarChar, 50),
              new SqlMetaData("IsPrinted", SqlDbType.Bit));
            foreach (var invoiceDocDTVouchersEntity in invoiceDocDTVouchersEntityList)
            {
                // Ordinals 0 to 8 follow the metadata order above, so adding or reordering a
                // column means shifting every index after it.
                fileRow.SetSqlString(0, invoiceDocDTVouchersEntity.InvDocID);
                fileRow.SetSqlInt32(1, invoiceDocDTVouchersEntity.LineNo);
                fileRow.SetSqlString(2, invoiceDocDTVouchersEntity.PinNumber);
                fileRow.SetSqlDateTime(3, invoiceDocDTVouchersEntity.ExpiryDate);
                fileRow.SetSqlString(4, invoiceDocDTVouchersEntity.OrderNumber);
                fileRow.SetSqlString(5, invoiceDocDTVouchersEntity.Serial1);
                fileRow.SetSqlString(6, invoiceDocDTVouchersEntity.Serial2);
                fileRow.SetSqlString(7, invoiceDocDTVouchersEntity.Serial3);
                fileRow.SetSqlBoolean(8, invoiceDocDTVouchersEntity.IsPrinted);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Uses the same streaming pattern as the voucher rows, for serial-number tracking lines,
        /// with one record reused for every item.
        /// </summary>
        private static IEnumerable<SqlDataRecord>
            CreateSqlDataRecordsForSerialNumberTracking(
            IEnumerable<SerialNumberTrackingEntity> serialNumberTrackingEntity)
        {
            var lineRow = new SqlDataRecord(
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
            foreach (var serialNumberTracking in serialNumberTrackingEntity)
            {
                lineRow.SetSqlString(0, serialNumberTracking.PartNumber);
                lineRow.SetSqlString(1, serialNumberTracking.SerialNumber);
                lineRow.SetSqlString(2, serialNumberTracking.UserName);
                lineRow.SetSqlByte(3, serialNumberTracking.Type);
                // SerialLotQty is always sent as null; the quantity travels in the Qty column at
                // ordinal 7.
                lineRow.SetSqlMoney(4, SqlMoney.Null);
                lineRow.SetSqlString(5, serialNumberTracking.DocID);
                lineRow.SetSqlInt32(6, serialNumberTracking.LineNo);
                lineRow.SetSqlMoney(7, serialNumberTracking.Qty);
                lineRow.SetSqlString(8, serialNumberTracking.Location);
                lineRow.SetSqlByte(9, serialNumberTracking.Status);
                // The IsExpiryDate column is filled from the entity's Isexpired flag.
                lineRow.SetSqlBoolean(10, serialNumberTracking.Isexpired);
                // A null ExpiryDate becomes SqlDateTime.Null; any other value is converted to
                // DateTime and sent into a smalldatetime column, whose range is narrower than
                // DateTime and which keeps only whole minutes.
                lineRow.SetSqlDateTime(11, serialNumberTracking.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(serialNumberTracking.ExpiryDate));
                // Dimension columns carry nothing for tracking rows: IsDimensionExist is always
                // false and DimensionDate is always null.
                lineRow.SetSqlBoolean(12, false);
                lineRow.SetSqlDateTime(13, SqlDateTime.Null);
                // UpdatedDate also goes into a smalldatetime column, so its seconds are not kept.
                lineRow.SetSqlDateTime(14, serialNumberTracking.UpdatedDate);
                // BinId is converted to Int64 to fit the bigint BinID column.
                lineRow.SetSqlInt64(15, Convert.ToInt64(serialNumberTracking.BinId));

                yield return lineRow;
            }
        }

        /// <summary>
        /// Streams lot-extension rows for the update table type through one reused record. It has
        /// the same eight columns and mapping as the insert builder below.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtUpdate(IEnumerable<InvLotExtEntity> invLotExtEntityForUpdate)
        {
            var lineRow = new SqlDataRecord(
              new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
              new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
              new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
              new SqlMetaData("Qty", SqlDbType.Money),
              new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
              new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
              new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
              new SqlMetaData("BinID", SqlDbType.BigInt));
            foreach (var invLotExtEntity in invLotExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, invLotExtEntity.PartNumber);
                lineRow.SetSqlString(1, invLotExtEntity.LotNumber);
                lineRow.SetSqlString(2, invLotExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invLotExtEntity.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtEntity.IsExpiryDate);
                // A null ExpiryDate maps to SqlDateTime.Null. IsExpiryDate at ordinal 4 is sent as
                // given and is not derived from whether a date is present.
                lineRow.SetSqlDateTime(5, invLotExtEntity.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(invLotExtEntity.ExpiryDate));
                // UpdatedDate uses a datetime column here, unlike the smalldatetime ExpiryDate
                // beside it, so its seconds survive.
                lineRow.SetSqlDateTime(6, invLotExtEntity.UpdatedDate);
                lineRow.SetSqlInt64(7, Convert.ToInt64(invLotExtEntity.BinId));

                yield return lineRow;
            }
        }

        /// <summary>
        /// Has the same layout and mapping as the lot update builder but feeds a separate
        /// table-valued parameter. Changing one builder without the other makes their row shapes
        /// differ.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtInsert(IEnumerable<InvLotExtEntity> invLotExtEntityForInsert)
        {
            var lineRow = new SqlDataRecord(
              new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
              new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
              new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
              new SqlMetaData("Qty", SqlDbType.Money),
              new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
              new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
              new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
              new SqlMetaData("BinID", SqlDbType.BigInt));
            foreach (var invLotExtEntity in invLotExtEntityForInsert)
            {
                lineRow.SetSqlString(0, invLotExtEntity.PartNumber);
                lineRow.SetSqlString(1, invLotExtEntity.LotNumber);
                lineRow.SetSqlString(2, invLotExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invLotExtEntity.Quantity);
                lineRow.SetSqlBoolean(4, invLotExtEntity.IsExpiryDate);
                lineRow.SetSqlDateTime(5, invLotExtEntity.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(invLotExtEntity.ExpiryDate));
                lineRow.SetSqlDateTime(6, invLotExtEntity.UpdatedDate);                
                lineRow.SetSqlInt64(7, Convert.ToInt64(invLotExtEntity.BinId));

                yield return lineRow;
            }
        }

        /// <summary>
        /// Streams serial-extension rows for update. Dimension is an nvarchar(max) column and
        /// carries text of any length, and Status is an int here rather than the tinyint used by
        /// tracking rows.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtUpdate(
            IEnumerable<InvSerialExtEntity> invSerialExtEntityForUpdate)
        {
            var lineRow = new SqlDataRecord(
                  new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                  new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                  new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                  new SqlMetaData("Qty", SqlDbType.Money),
                  new SqlMetaData("Status", SqlDbType.Int),
                  new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                  new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                  new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                  new SqlMetaData("Dimension", SqlDbType.NVarChar, SqlMetaData.Max),
                  new SqlMetaData("BinID", SqlDbType.BigInt));
            foreach (var invSerialExtEntity in invSerialExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, invSerialExtEntity.PartNumber);
                lineRow.SetSqlString(1, invSerialExtEntity.SerialNumber);
                lineRow.SetSqlString(2, invSerialExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invSerialExtEntity.Quantity);
                lineRow.SetSqlInt32(4, invSerialExtEntity.Status);
                lineRow.SetSqlString(5, invSerialExtEntity.DocID);
                lineRow.SetSqlDateTime(6, invSerialExtEntity.UpdatedDate);
                // IsDimensionExist and Dimension come from the entity, unlike the tracking rows,
                // which always send false and null.
                lineRow.SetSqlBoolean(7, invSerialExtEntity.IsDimensionExist);                
                lineRow.SetSqlString(8, invSerialExtEntity.Dimension);
                lineRow.SetSqlInt64(9, Convert.ToInt64(invSerialExtEntity.BinId));
                
                yield return lineRow;
            }
        }

        /// <summary>
        /// Has the same ten-column layout and mapping as the serial update builder, so keep both in
        /// step when the table type changes.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtInsert(
            IEnumerable<InvSerialExtEntity> invSerialExtEntityForInsert)
        {
            var lineRow = new SqlDataRecord(
                  new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                  new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                  new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                  new SqlMetaData("Qty", SqlDbType.Money),
                  new SqlMetaData("Status", SqlDbType.Int),
                  new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                  new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                  new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                  new SqlMetaData("Dimension", SqlDbType.NVarChar, SqlMetaData.Max),
                  new SqlMetaData("BinID", SqlDbType.BigInt));
            foreach (var invSerialExtEntity in invSerialExtEntityForInsert)
            {
                lineRow.SetSqlString(0, invSerialExtEntity.PartNumber);
                lineRow.SetSqlString(1, invSerialExtEntity.SerialNumber);
                lineRow.SetSqlString(2, invSerialExtEntity.LocationName);
                lineRow.SetSqlMoney(3, invSerialExtEntity.Quantity);
                lineRow.SetSqlInt32(4, invSerialExtEntity.Status);
                lineRow.SetSqlString(5, invSerialExtEntity.DocID);
                lineRow.SetSqlDateTime(6, invSerialExtEntity.UpdatedDate);
                lineRow.SetSqlBoolean(7, invSerialExtEntity.IsDimensionExist);
                lineRow.SetSqlString(8, invSerialExtEntity.Dimension);
                lineRow.SetSqlInt64(9, Convert.ToInt64(invSerialExtEntity.BinId));

                yield return lineRow;
            }
        }


        /// <summary>
        /// Queues one SMS by inserting a row through a stored procedure and returns the literal
        /// "Done". Any failure propagates, so callers never receive another string.
        /// </summary>
        public string SMSMessageInsert(string cellNumber, string message, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "SMSMessageInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CellNumber", cellNumber);
                _dBContext.AddParameters("Message", message);
                _dBContext.AddParameters("SentBy", userName);
                // The message is stored as unsent: Sent is null, IsProcessed and IsReply are
                // false, and ServerID is empty.
                _dBContext.AddParameters("Sent", DBNull.Value);
                _dBContext.AddParameters("ServerID", string.Empty);
                _dBContext.AddParameters("IsProcessed", false);
                _dBContext.AddParameters("IsReply", false);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Looks up one delivery method by code and copies its courier settings into a
        /// DeliveryMethodsEntity. It returns null when no code matches.
        /// </summary>
        public DeliveryMethodsEntity GetDeliveryData(string seletedDelivery)
        {
            try
            {
                // No ordering is applied, so when several rows share a code, the data source
                // decides which one FirstOrDefault returns. Only the listed fields are mapped;
                // every other property of the result keeps its default.
                return _dBContext.Repository<tblDeliveryMethod>().Table()
                    .Where(d => d.strDelMethodCode == seletedDelivery)
                    .Select(item => new DeliveryMethodsEntity
                    {

                        IsEnableEnvironment = item.bitEnableEnviron,
                        IsMethod = item.bitMethod,
                        CourierOption = item.strCourierOpt,

                        #region `    Sender Information    `

                        CourierSenderAccNo = item.strCourierSenderAccNo,
                        CourierSenderContactPerson = item.strCourierSenderContactPerson,
                        CourierSenderCompany = item.strCourierSenderCompany,
                        CourierSenderAdd1 = item.strCourierSenderAdd1,
                        CourierSenderAdd4 = item.strCourierSenderAdd4,
                        CourierSenderAdd5 = item.strCourierSenderAdd5,
                        CourierSenderWebsite = item.strCourierSenderWebsite,
                        CourierSenderWorkTel = item.strCourierSenderWorkTel,

                        CourierServiceType = item.strCourierServiceType,
                        CourierStoreCode = item.strCourierStoreCode,
                        CourierPrefix = item.strCourierPrefix,
                        #endregion
                    }).FirstOrDefault();

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// Passes docNumber and isInvoice unchanged to the parcel procedure and returns a single
        /// parcel entity.
        /// </summary>
        public InvoiceDocParcelsEntity GetInvoiceOrderDocParcels(string docNumber ,bool isInvoice)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceOrderDocParcels";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsInvoice", isInvoice);

                // Result rows are mapped to InvoiceDocParcelsEntity. Only the first row is kept,
                // and null comes back for an empty result.
                var invoiceDocParcelsEntity=_dBContext.ExecWithStoreProcedure<InvoiceDocParcelsEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return invoiceDocParcelsEntity;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Runs the document-update procedure with the IsOrder flag, saves, and returns "Done".
        /// Exceptions are rethrown to the caller.
        /// </summary>
        public string OrderInvoiceDocUpdate(string docNumber, bool isOrder)
        {
            try
            {
                _dBContext.ProcedureName = "OrderInvoiceDocUpdate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsOrder", isOrder);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// Inserts one invoice transaction for a customer. Amounts, the settled flag, the
        /// settlement discount and the due date are derived from salesHelperEntity and the terms
        /// arguments before a single stored-procedure call. The home-versus-foreign choice reads
        /// salesHelperEntity.IsForeign.
        /// </summary>
        public void WriteToTblCustTrans(SalesHelperEntity salesHelperEntity,long custTrans,
            bool isForeign, TermsCalNetCalculatedByEnum calNetCalcBy, 
            decimal settleDiscPct, int netDue,int settleDays, TermsNetCalculatedFromEnum netCalcBy, 
            TermsSettleCalculatedFromEnum settleCalcBy, TermsStatementDateIsEnum statementCalcBy, 
            TermTypeEnum termType)
        {
            try
            {
                _dBContext.ProcedureName = "CustomerTransInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustTrID", custTrans);
                // CustID is filled from CustName. SystemDate is the current day, while JournalDate
                // comes from the entity and drives every date derived below.
                _dBContext.AddParameters("CustID", salesHelperEntity.CustName);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", salesHelperEntity.JournalDate);
                _dBContext.AddParameters("UserName", salesHelperEntity.UserName);
                _dBContext.AddParameters("InvDocID", salesHelperEntity.DocumentNumber);
                _dBContext.AddParameters("InvDepartment", salesHelperEntity.Reference);
                // SoNumber is chosen in priority order. A quote converted to an invoice sends the
                // quote number; otherwise a sales order converted to an invoice sends that order
                // number. Failing both, SoNumberInv is sent when IsSoNumberInv is set, and an
                // empty string when it is not.
                if (salesHelperEntity.IsQuoteToInvoice)
                {
                    _dBContext.AddParameters("SoNumber", salesHelperEntity.ExistingQuoteNumber);
                }
                else if (salesHelperEntity.IsSoToInvoice)
                {
                    _dBContext.AddParameters("SoNumber", salesHelperEntity.ExistingSoNumber);
                }
                else
                {
                    _dBContext.AddParameters("SoNumber",
                        salesHelperEntity.IsSoNumberInv ? salesHelperEntity.SoNumberInv : string.Empty);
                }
                
                // TransType is always Invoice for rows written here.
                _dBContext.AddParameters("TransType", CustTransTypeEnum.Invoice);

                // Home-currency invoices carry the total in InvAmount, a zero foreign amount and
                // an exchange rate of 1.
                if (!salesHelperEntity.IsForeign)
                {
                    _dBContext.AddParameters("InvAmount", salesHelperEntity.Total);
                    _dBContext.AddParameters("InvAmountF", 0);
                    _dBContext.AddParameters("Currency", salesHelperEntity.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", false);
                    _dBContext.AddParameters("Exchange", 1);
                }
                else
                {
                    // Foreign invoices keep the customer-currency Total in InvAmountF. The home
                    // InvAmount is built from subtotal, discount and VAT, each multiplied by
                    // ExchangeValue and rounded to two decimals before summing. Example: SubTotal
                    // 100, DiscountAmount 0, VAT 15 and rate 1.333 give 133.30 + 0 + 19.995, which
                    // rounds to 20.00, for a total of 153.30.
                    var subTotal = Math.Round(salesHelperEntity.SubTotal * salesHelperEntity.ExchangeValue, 2);
                    var discount = Math.Round(salesHelperEntity.DiscountAmount * salesHelperEntity.ExchangeValue, 2);
                    var gst = Math.Round(salesHelperEntity.VAT * salesHelperEntity.ExchangeValue, 2);
                    var total = subTotal + discount + gst;

                    _dBContext.AddParameters("InvAmount", total);
                    _dBContext.AddParameters("InvAmountF", salesHelperEntity.Total);
                    _dBContext.AddParameters("Currency", salesHelperEntity.CustomerCurrencyCode);
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("Exchange", salesHelperEntity.ExchangeValue);

                }

                // Re-rating fields start empty: not re-rated, no re-rate date and a cumulative
                // value of zero.
                _dBContext.AddParameters("IsDocReRated", false);
                _dBContext.AddParameters("ReRated", DBNull.Value);
                _dBContext.AddParameters("ReRateCumltveValue", 0);
                // An on-account sale that is neither a split payment nor an IS term is unsettled.
                // For a split payment, any amount on account leaves the sale unsettled; without
                // one, it is settled once the non-account split total reaches Total. For example,
                // Total 100 with 100 paid is settled, and with 60 paid it is not. An IS term is
                // settled when its non-account deposit covers Total, and every other case is
                // settled.
                if (!salesHelperEntity.IsOnAccount || salesHelperEntity.SelectedPayment == SystemVariables.SplitPayment ||
                    salesHelperEntity.IsISTerm)
                {
                    if (salesHelperEntity.IsSplitPmtUsed)
                    {
                        if (salesHelperEntity.PaymentAccount != decimal.Zero)
                        {
                            _dBContext.AddParameters("IsSettled", false);
                        }
                        else
                        {
                            _dBContext.AddParameters("IsSettled",
                                salesHelperEntity.OrderTotalNonAccountPaymentSplitPmt >= salesHelperEntity.Total);
                        }
                    }
                    else if (salesHelperEntity.IsISTerm)
                    {
                        _dBContext.AddParameters("IsSettled",
                            salesHelperEntity.OrderTotalNonAccountPaymentPlanDeposit >= salesHelperEntity.Total);
                    }
                    else
                    {
                        _dBContext.AddParameters("IsSettled", true);
                    }
                }
                else
                {
                    _dBContext.AddParameters("IsSettled", false);
                }

                // The settlement discount is Total times settleDiscPct, so the rate must be a
                // fraction: 0.025 on 1234.56 gives 30.864, which rounds to 30.86. Math.Round on
                // decimal rounds exact midpoints to the even digit.
                var discountAvailability = Math.Round(salesHelperEntity.Total * settleDiscPct, 2);

                if (!salesHelperEntity.IsForeign)
                {
                    _dBContext.AddParameters("DiscAvail", discountAvailability);
                    _dBContext.AddParameters("DiscAvailF", 0);
                }
                else
                {
                    // For foreign invoices, the discount computed above is in customer currency
                    // and goes to DiscAvailF. DiscAvail is that value converted with ExchangeValue
                    // and rounded again.
                    var discAvail = Math.Round(discountAvailability * salesHelperEntity.ExchangeValue, 2);
                    _dBContext.AddParameters("DiscAvail", discAvail);
                    _dBContext.AddParameters("DiscAvailF", discountAvailability);
                }
                // The discount expires settleDays after the journal date. When settlement is not
                // counted from the invoice date, it expires settleDays after the statement date
                // that CommonFunctions.GetStatementDate derives from the journal date and
                // statementCalcBy.
                if (settleCalcBy == TermsSettleCalculatedFromEnum.InvoiceDate)
                {
                    DateTime discExp = salesHelperEntity.JournalDate.AddDays(settleDays);
                    _dBContext.AddParameters("DiscExpires", discExp);
                }
                else
                {
                    var statementDate = CommonFunctions.GetStatementDate(salesHelperEntity.JournalDate, statementCalcBy);
                    statementDate = statementDate.AddDays(settleDays);
                    _dBContext.AddParameters("DiscExpires", statementDate);
                }


                // DueDate is chosen in priority order. An IS term uses the entity's own DueDate,
                // and an overdue-interest document is due on its journal date. Standard terms add
                // netDue days to the journal or statement date, and any other term type uses the
                // calendar rules in the switch.
                if (salesHelperEntity.IsISTerm)
                {
                    _dBContext.AddParameters("DueDate", salesHelperEntity.DueDate);
                }
                else if (salesHelperEntity.AdditionalInfo == SystemVariables.PL_HPAddInfoOverdueInterest)
                {
                    // AddDays(0) leaves the journal date unchanged, so the document is due
                    // immediately.
                    _dBContext.AddParameters("DueDate", salesHelperEntity.JournalDate.AddDays(0));
                }
                else if (termType == TermTypeEnum.Standard)
                {
                    if (netCalcBy == TermsNetCalculatedFromEnum.InvoiceDate)
                    {
                        DateTime dueDate = salesHelperEntity.JournalDate.AddDays(netDue);
                        _dBContext.AddParameters("DueDate", dueDate);
                    }
                    else
                    {
                        var statementDate = CommonFunctions.GetStatementDate(salesHelperEntity.JournalDate, statementCalcBy);
                        statementDate = statementDate.AddDays(netDue);
                        _dBContext.AddParameters("DueDate", statementDate);
                    }
                }
                else
                {
                    // A calNetCalcBy value outside the three cases adds no DueDate parameter.
                    switch (calNetCalcBy)
                    {
                        case TermsCalNetCalculatedByEnum.CurrentMonth:
                            // CurrentMonth makes the document due on the last day of the journal
                            // month. Building the date from DaysInMonth gives the right day for
                            // February and for 30-day months.
                            var lastDayOfMonth = new DateTime(salesHelperEntity.JournalDate.Year, salesHelperEntity.JournalDate.Month, DateTime.DaysInMonth(salesHelperEntity.JournalDate.Year, salesHelperEntity.JournalDate.Month));
                            _dBContext.AddParameters("DueDate", lastDayOfMonth);
                            break;
                        case TermsCalNetCalculatedByEnum.MonthNextMonth:

                            // AddMonths clamps the day to the target month's length, and the date
                            // is then rebuilt as that month's last day. A journal date on the 31st
                            // therefore still lands on the last day of a shorter next month.
                            var nextMonthDate = salesHelperEntity.JournalDate.AddMonths(1);

                            lastDayOfMonth = new DateTime(nextMonthDate.Year, nextMonthDate.Month,
                                DateTime.DaysInMonth(nextMonthDate.Year, nextMonthDate.Month));
                            _dBContext.AddParameters("DueDate", lastDayOfMonth);
                            break;
                        case TermsCalNetCalculatedByEnum.NextMonthNextMonth:

                            // Works like the case above but two months ahead; a journal date in
                            // the last months of a year rolls into the next year through
                            // AddMonths.
                            var twoMonthsAddedDate = salesHelperEntity.JournalDate.AddMonths(2);

                            lastDayOfMonth = new DateTime(twoMonthsAddedDate.Year, twoMonthsAddedDate.Month,
                                DateTime.DaysInMonth(twoMonthsAddedDate.Year, twoMonthsAddedDate.Month));
                            _dBContext.AddParameters("DueDate", lastDayOfMonth);
                            break;
                    }
                }

                // JEDocID and OrdDocID are always sent as null for the invoice transactions
                // written here.
                _dBContext.AddParameters("JEDocID", DBNull.Value);
                _dBContext.AddParameters("OrdDocID", DBNull.Value);

                // Every branch above has to add its parameters before this point, because the
                // whole list is sent as one array here and Save is called afterwards.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
          


    }

}
