/*
 * Gives the business layer its lookups and a few deletes, as one part of the partial
 * CommonService, and every call goes through the shared _dBContext. Two access styles appear. One
 * runs LINQ over Repository<T>().Table() and projects table rows into entity objects. The other
 * drives stored procedures by setting ProcedureName, calling CreateParameters, adding named
 * parameters and then executing. The procedure name and parameter list live on the shared context,
 * so each procedure call must run those steps in that order with no other call in between. Several
 * procedure calls run inside a TransactionScope and call Save and Complete before returning, so
 * the scope commits when it is disposed.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        /// <summary>
        /// Lists every value-based row, active and inactive alike, because no filter is applied;
        /// callers tell them apart by the Inactive flag.
        /// </summary>
        public IEnumerable<ValueBasedEntity> GetValueBasedData()
        {
            try
            {
                // OrderBy runs after the projection, so it sorts on the mapped ValueBased text. No
                // ToList follows, so the sequence is deferred and the query runs when the caller
                // enumerates it.
                return _dBContext.Repository<tblValueBased>().Table().Select(valueBasedList => new ValueBasedEntity()
                {
                    ValueBased = valueBasedList.strValueBased,
                    Inactive = valueBasedList.bitInactive
                }).OrderBy(j => j.ValueBased);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns one warehouse row for a part at a location, with its stock figures adjusted by
        /// the transfer order quantity. It returns null when the procedure gives no row.
        /// </summary>
        public InvLocationPickerEntity GetWarehouseDetails(string partNumber, string location)
        {
            try
            {
                // The procedure name and parameters are state on the shared context, so these four
                // steps must stay together and in this order before the execute call.
                _dBContext.ProcedureName = "GetWarehouseDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);

                // FirstOrDefault keeps only the first row when the procedure returns several.
                var warehouseDetails = _dBContext.ExecWithStoreProcedure<InvLocationPickerEntity>(
                                _dBContext.GetExecuteSqlCommand(),
                                 _dBContext.Parameters.ToArray<object>()).FirstOrDefault(); ;


                // The adjustments below apply only when a row came back; a null result is returned
                // as it is.
                if (warehouseDetails != null)
                {
                    // A negative transfer order is added to Alloc, so it lowers the allocated
                    // quantity: Alloc 20 with TransferOrder -5 becomes 15.
                    if (warehouseDetails.TransferOrder < 0)
                        warehouseDetails.Alloc = warehouseDetails.Alloc + warehouseDetails.TransferOrder;

                    // A positive transfer order is taken off OnOrder: OnOrder 10 with
                    // TransferOrder 3 becomes 7. A TransferOrder of exactly 0 skips both branches
                    // and leaves Alloc and OnOrder as read.
                    if (warehouseDetails.TransferOrder > 0)
                        warehouseDetails.OnOrder = warehouseDetails.OnOrder - warehouseDetails.TransferOrder;

                    // Negative goods in transit are clamped to 0, so -2 becomes 0, while zero and
                    // positive values pass through unchanged.
                    if (warehouseDetails.GoodsInTransit < 0)
                        warehouseDetails.GoodsInTransit = 0;
                }

                return warehouseDetails;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns every user who is not locked out, with each permission flag copied from tblUser
        /// onto a UserEntity.
        /// </summary>
        public IEnumerable<UserEntity> GetARUsers()
        {
            try
            {
                // Most properties copy the column of the same name without its prefix, but a few
                // are renamed. blnPOS feeds POSDrawers and blnARDAAdjustmentApproval feeds
                // ARDeliveryAdviceAdjustApproval. blnOverBudgetReq and blnNonBudgetReq feed
                // IROverBudgetReq and IRNonBudgetReq, and blnAPReturnAdjustmentApproval feeds
                // RetAprAdjust. The Password value is copied as stored. No ToList follows, so the
                // sequence is deferred.
                return _dBContext.Repository<tblUser>().Table().Where(u => u.blnIsLockedOut == false).Select(Users => new UserEntity
                {
                    UserName = Users.strUserName,
                    Password = Users.strPassword,
                    IsAdmin = Users.blnIsAdmin,
                    ARInvoiceAdjAllowed = Users.blnARInvoiceAdjAllowed,
                    ARCNAdjAllowed = Users.blnARCNAdjAllowed,
                    ARSOAdjAllowed = Users.blnARSOAdjAllowed,
                    ARCRAdjAllowed = Users.blnARCRAdjAllowed,
                    ARSQAdjAllowed = Users.blnARSQAdjAllowed,
                    ARVoucerReprint = Users.bitARVoucerReprint,
                    ARPriceChangeAllowed = Users.blnARPriceChangeAllowed,
                    APPriceChangeAllowed = Users.blnAPPriceChangeAllowed,
                    InvCatMarginApproval = Users.blnInvCatMarginApproval,
                    ARSalesPersonChangeApproval = Users.blnARSalesPersonChangeApproval,
                    ARCreditBlockSO = Users.blnARCreditBlockSO,
                    ARCNChangesAllowed = Users.blnARCNChangesAllowed,
                    ARCreditBlockSI = Users.blnARCreditBlockSI,
                    ARLBAdjAllowed = Users.blnARLBAdjAllowed,
                    ARCreditBlockLB = Users.blnARCreditBlockLB,
                    ARFHQAdjAllowed = Users.blnARFHQAdjAllowed,
                    WSQuoteAdjAllowed = Users.blnWSQuoteAdjAllowed,
                    WSProcessJobAdjAllowed = Users.blnWSProcessJobAdjAllowed,
                    WSInvoiceAdjAllowed = Users.blnWSInvoiceAdjAllowed,
                    WSCNAdjAllowed = Users.blnWSCNAdjAllowed,
                    WSCNChangesAllowed = Users.blnWSCNChangesAllowed,
                    WSCreditNote = Users.blnWSCreditNote,
                    WSCreditRequest = Users.blnWSCreditRequest,
                    WSCreditRequestsRemove = Users.blnWSCreditRequestsRemove,
                    WSCRAdjAllowed = Users.blnWSCRAdjAllowed,
                    WSAllowCreditNotesAndRequestItems = Users.blnWSAllowCreditNotesAndRequestItems,
                    WSReceipts = Users.blnWSReceipts,
                    WSReceiptsReversal = Users.blnWSReceiptsReversal,
                    WSCreditBlockIJB = Users.blnWSCreditBlockIJB,
                    WSCreditBlockPJB = Users.blnWSCreditBlockPJB,
                    ARDeliveryAdviceAdjustApproval = Users.blnARDAAdjustmentApproval,
                    POSDrawers = Users.blnPOS,
                    POSAuthPayByAccount = Users.blnPOSAuthPayByAccount,
                    POSAuthoriseRefunds = Users.blnPOSAuthoriseRefunds,
                    POSAuthoriseReturn = Users.blnPOSAuthoriseReturn,
                    POSPayouts = Users.blnPOSPayouts,
                    ARConfirmDeliveryAllowed = Users.blnARConfirmDeliveryAllowed,
                    POSFormsSetup = Users.blnPOSFormsSetup,
                    POSCreateCustomer = Users.blnPOSCreateCustomer,
                    POSSync = Users.blnPOSSync,
                    POSReinstallStoredProcedures = Users.blnPOSReinstallStoredProcedures,
                    POSRePrintLastInvoice = Users.blnPOSRePrintLastInvoice,
                    ESDSetupRegistration = Users.blnESDSetupRegistration,
                    POSOpenCashDrawer = Users.blnPOSOpenCashDrawer,
                    POSOpenPreviousReceipts = Users.blnPOSOpenPreviousReceipts,
                    POSReversePreviousReceipts = Users.blnPOSReversePreviousReceipts,
                    IROverBudgetReq = Users.blnOverBudgetReq,
                    IRNonBudgetReq = Users.blnNonBudgetReq,
                    RetAprAdjust = Users.blnAPReturnAdjustmentApproval,
                    APInvoiceAdjAllowed = Users.blnAPInvoiceAdjAllowed,
                    APPOAdjAllowed = Users.blnAPPOAdjAllowed,
                    APPRAdjAllowed = Users.blnAPPRAdjAllowed,
                    APGRVAdjustmentApproval = Users.blnAPGRVAdjustmentApproval,
                    IsDispensingCashOnCashGuard = Users.blnIsDispensingCashOnCashGuard,
                    POSDrawerGroups = Users.blnPOSDrawerGroups,
                    APDNChangesAllowed = Users.blnAPDNChangesAllowed,
                });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads the stock and pricing fields for one part from tblInv. It returns null when no row
        /// has that part number, and the first match when several do.
        /// </summary>
        public InvEntity GetHiddenColumns(string partNumber)
        {
            try
            {
                return _dBContext.Repository<tblInv>().Table().Where(p => p.strPartNumber == partNumber).Select(inventory => new InvEntity
                {
                    Type = inventory.intType,
                    AllowPriceChg = inventory.bitAllowPriceChg,
                    SellFromStock = inventory.decSellFromStock,
                    AutoBuild = inventory.bitAutoBuild,
                    BuyToStock = inventory.decBuyToStock,
                    LastPPUnit = inventory.decLastPPUnit,
                    CostOnPO = inventory.decCostOnPO,
                    UseLPPOnPO = inventory.bitUseLPPOnPO
                }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs GetSalesHiddenColumns for a part and unit and returns the first row, or null when
        /// none comes back.
        /// </summary>
        public InvEntity GetHiddenColumnsPOS(string partNumber, string unit)
        {
            try
            {
                // Save and Complete are both called before the return, so the scope commits when
                // the using block disposes it. An exception thrown before Complete leaves the
                // scope to roll back on dispose.
                using (TransactionScope ts = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetSalesHiddenColumns";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Part", partNumber);
                    _dBContext.AddParameters("Unit", unit);

                    InvEntity hiddenColumns = _dBContext.ExecWithStoreProcedure<InvEntity>(
                                _dBContext.GetExecuteSqlCommand(),
                                 _dBContext.Parameters.ToArray<object>()).FirstOrDefault();

                    _dBContext.Save();
                    ts.Complete();

                    return hiddenColumns;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Follows the same steps as GetHiddenColumnsPOS but runs the GetPurchaseHiddenColumns
        /// procedure.
        /// </summary>
        public InvEntity GetHiddenColumnsPurchases(string partNumber, string unit)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetPurchaseHiddenColumns";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Part", partNumber);
                    _dBContext.AddParameters("Unit", unit);

                    InvEntity hiddenColumns = _dBContext.ExecWithStoreProcedure<InvEntity>(
                                _dBContext.GetExecuteSqlCommand(),
                                 _dBContext.Parameters.ToArray<object>()).FirstOrDefault();

                    _dBContext.Save();
                    ts.Complete();

                    return hiddenColumns;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the intPriceListType of the named price list. FirstOrDefault on an int yields 0
        /// when no price list matches, so a missing price list and a stored type of 0 both return
        /// 0.
        /// </summary>
        public int GetPriceList(string priceList)
        {
            try
            {
                return _dBContext.Repository<tblPricelist>().Table().Where(p => p.strPricelist == priceList).Select(p => p.intPriceListType).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the customer contact rows whose lngID equals contactId and saves at once.
        /// Success is reported by the fixed string Done; failures come back as exceptions rather
        /// than as another return value.
        /// </summary>
        public string DeleteCustomerContacts(long contactId)
        {
            try
            {
                _dBContext.Repository<tblCustomerContact>().Delete(c => c.lngID == contactId);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Asks the GetKenyaeTIMSTaxCodeBasedOnPartNumber procedure for the tax category code of
        /// one part. FirstOrDefault on strings gives null when the procedure returns no row.
        /// </summary>
        public string GetKenyaeTIMSTaxCodeBasedOnPartNumber(string partnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetKenyaeTIMSTaxCodeBasedOnPartNumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partnumber);

                    string taxCategoryCode =    _dBContext.ExecWithStoreProcedure<string>(
                                                _dBContext.GetExecuteSqlCommand(),
                                                 _dBContext.Parameters.ToArray<object>()).FirstOrDefault(); ;


                return taxCategoryCode;

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Works like DeleteCustomerContacts on tblVendorContact: it deletes by lngID, saves, and
        /// returns Done.
        /// </summary>
        public string DeleteVendorContacts(long contactId)
        {
            try
            {
                _dBContext.Repository<tblVendorContact>().Delete(c => c.lngID == contactId);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the next customer transaction id to use, which is the highest lngCustTrID plus
        /// one.
        /// </summary>
        public long GetMaxCustomerTranID()
        {
            try
            {
                // Casting to long? makes Max return null on an empty table instead of throwing, so
                // the ?? can supply 0.
                long result = _dBContext.Repository<tblCustTran>().Table().Max(c => (long?)c.lngCustTrID) ?? 0;
                // The nullable Max gives null when the table has no rows, so result is 0
                // and the first number issued is 1. Math.Max also lifts a
                // negative stored maximum to 0. For example, a highest lngCustTrID of 41 returns
                // 42, and an empty table returns 1.
                return Math.Max(result, 0) + 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Works like GetMaxCustomerTranID for vendors, reading lngVendTrID from tblVendTran.
        /// </summary>
        public long GetMaxVendorTranID()
        {
            try
            {
                long result = _dBContext.Repository<tblVendTran>().Table().Max(c => (long?)c.lngVendTrID) ?? 0;
                // This uses the same rule as the customer numbers. An empty tblVendTran
                // leaves result at 0 and returns 1. Otherwise the result is the
                // highest lngVendTrID plus one, so a maximum of 7 gives 8.
                return Math.Max(result, 0) + 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads every invoice parcel row into memory. ToList runs the query here, so database
        /// errors are raised inside this method.
        /// </summary>
        public IEnumerable<InvoiceDocParcelsEntity> GetAllInvoiceDocParcelsID()
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocParcel>().Table().Select(invDocParcel => new InvoiceDocParcelsEntity
                {
                    InvDocID = invDocParcel.strInvDocID,
                    WaybillNo = invDocParcel.strWaybillNo,
                    ServiceType = invDocParcel.strServiceType,
                    NoOfParcel = invDocParcel.decNoOfParcel,
                    Mass = invDocParcel.decMass,
                    Height = invDocParcel.decHeight,
                    Length = invDocParcel.decLength,
                    Width = invDocParcel.decWidth,
                    ReceiverAddr1 = invDocParcel.strReceiverAddr1,
                    ReceiverAddr2 = invDocParcel.strReceiverAddr2,
                    ReceiverAddr3 = invDocParcel.strReceiverAddr3,
                    ReceiverAddr4 = invDocParcel.strReceiverAddr4,
                    ReceiverAddr5 = invDocParcel.strReceiverAddr5,
                }).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads tblOrderDocParcel into the same InvoiceDocParcelsEntity type and places
        /// strOrdDocID in InvDocID, so order and invoice parcels share one shape. As in the invoice
        /// version, ToList runs the query at once.
        /// </summary>
        public IEnumerable<InvoiceDocParcelsEntity> GetAllOrderDocParcelsID()
        {
            try
            {
                return _dBContext.Repository<tblOrderDocParcel>().Table().Select(invDocParcel => new InvoiceDocParcelsEntity
                {
                    InvDocID = invDocParcel.strOrdDocID,
                    WaybillNo = invDocParcel.strWaybillNo,
                    ServiceType = invDocParcel.strServiceType,
                    NoOfParcel = invDocParcel.decNoOfParcel,
                    Mass = invDocParcel.decMass,
                    Height = invDocParcel.decHeight,
                    Length = invDocParcel.decLength,
                    Width = invDocParcel.decWidth,
                    ReceiverAddr1 = invDocParcel.strReceiverAddr1,
                    ReceiverAddr2 = invDocParcel.strReceiverAddr2,
                    ReceiverAddr3 = invDocParcel.strReceiverAddr3,
                    ReceiverAddr4 = invDocParcel.strReceiverAddr4,
                    ReceiverAddr5 = invDocParcel.strReceiverAddr5,
                }).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the codes of active status types in ascending code order.
        /// </summary>
        public IEnumerable<string> GetStatusTypeCode()
        {
            try
            {
                // Filtering and ordering happen before the projection to the code string, and the
                // sequence stays deferred until it is enumerated.
                return _dBContext.Repository<tblStatusType>().Table().Where(a => a.bitInactive == false).OrderBy(a => a.strStatusTypeCode).Select(a => a.strStatusTypeCode);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Applies the same active filter and ordering as GetStatusTypeCode, but each item also
        /// carries its description.
        /// </summary>
        public IEnumerable<StatusTypesEntity> GetStatusTypeCodeDT()
        {
            try
            {
                return _dBContext.Repository<tblStatusType>().Table().Where(a => a.bitInactive == false).OrderBy(a => a.strStatusTypeCode).Select(statusType => new StatusTypesEntity
                {
                    StatusTypeCode = statusType.strStatusTypeCode,
                    StatusTypeDesc = statusType.strStatusTypeDesc,
                });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the sales name from the first tblCustomerSale row that matches the customer
        /// name, or null when none matches.
        /// </summary>
        public string GetSingleSalesName(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomerSale>().Table().Where(p => p.strCustName == customerName).Select(p => p.strSalesName).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns every date range stored for the price list, earliest start date first, with
        /// dteFinishDate mapped to EndDate.
        /// </summary>
        public IEnumerable<PriceListByStartEndDateEntity> GetPriceListDatewise(string priceList)
        {
            try
            {
                return _dBContext.Repository<tblPriceListsByDate>().Table().Where(p => p.strPricelist == priceList).
                     OrderBy(p => p.dteStartDate).Select(priceListDates => new PriceListByStartEndDateEntity
                     {
                         PriceBasedId = priceListDates.uidPriceBasedID,
                         StartDate = priceListDates.dteStartDate,
                         EndDate = priceListDates.dteFinishDate
                     });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs GetLocations for a part number and user name and returns all rows the procedure
        /// yields.
        /// </summary>
        public IEnumerable<DefaultLocationEntity> GetLocations(string item, string username)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetLocations";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNo", item);
                    _dBContext.AddParameters("UserName", username);

                    var defaultLocations = _dBContext.ExecWithStoreProcedure<DefaultLocationEntity>(
                 _dBContext.GetExecuteSqlCommand(),
                   _dBContext.Parameters.ToArray<object>());

                    _dBContext.Save();
                    ts.Complete();

                    return defaultLocations;
                }
            }

            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Passes the contact option and the sort flag straight to the GetContacts procedure, so
        /// any sorting by name happens there and not in this code.
        /// </summary>
        public IEnumerable<ContactEntity> GetContacts(int contactOption, bool IsSortByName)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetContacts";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ContactOption", contactOption);
                    _dBContext.AddParameters("IsSortByName", IsSortByName);

                    var contacts = _dBContext.ExecWithStoreProcedure<ContactEntity>(
                 _dBContext.GetExecuteSqlCommand(),
                   _dBContext.Parameters.ToArray<object>());

                    _dBContext.Save();
                    ts.Complete();

                    return contacts;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first currency row the procedure gives for the vendor, or null when there is
        /// none.
        /// </summary>
        public CurrencyEntity GetVendorCurrency(string vendname)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetVendorCurrency";
                    _dBContext.CreateParameters();
                    // A null vendor name is sent as an empty string rather than as a null
                    // parameter.
                    _dBContext.AddParameters("VendName", vendname ?? string.Empty);

                    var currency = _dBContext.ExecWithStoreProcedure<CurrencyEntity>(
                                _dBContext.GetExecuteSqlCommand(),
                                 _dBContext.Parameters.ToArray<object>()).FirstOrDefault();

                    _dBContext.Save();
                    ts.Complete();

                    return currency;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Looks up the rate for a currency as of the current moment. FirstOrDefault returns 0 when
        /// the procedure yields no row.
        /// </summary>
        public decimal GetVendorCurrencyRate(string currency)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetVendorCurrencyRate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Currency", currency);
                    // DateTime.Now gives the local machine time, so the rate chosen depends on the
                    // server's clock and time zone.
                    _dBContext.AddParameters("Transdate", DateTime.Now);

                    decimal currencyRate = _dBContext.ExecWithStoreProcedure<decimal>(
                                _dBContext.GetExecuteSqlCommand(),
                                 _dBContext.Parameters.ToArray<object>()).FirstOrDefault();

                    _dBContext.Save();
                    ts.Complete();

                    return currencyRate;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the row count for a serial number search. It takes the same Type and Search
        /// values as GetInvSerialNumbers and gives 0 when the procedure returns nothing.
        /// </summary>
        public int GetInvSerialNumbersDataCount(byte type, string searchText)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvSerialNumbersDataCount";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Type", type);
                    // A null searchText is passed as DBNull.Value, so the procedure receives SQL
                    // NULL.
                    _dBContext.AddParameters("Search", (object)searchText ?? DBNull.Value);

                    // ToList reads the result before FirstOrDefault picks the first value.
                    return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns one page of serial number rows for the given type. The page number, page size
        /// and optional search text are handed to the procedure.
        /// </summary>
        public IEnumerable<InvSerialNumberTypeEntity> GetInvSerialNumbers(byte type, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvSerialNumbers";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Type", type);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", (object)searchText ?? DBNull.Value);

                    IEnumerable<InvSerialNumberTypeEntity> invSerialNumbers = _dBContext.ExecWithStoreProcedure<InvSerialNumberTypeEntity>(
                                _dBContext.GetExecuteSqlCommand(),
                                 _dBContext.Parameters.ToArray<object>());

                    _dBContext.Save();
                    ts.Complete();

                    return invSerialNumbers;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the procedure's lot number result as a DataTable for a serial type. When no
        /// serial type is given but a part number is, the part's strInvSerialType is looked up
        /// first.
        /// </summary>
        public DataTable GetLatestNextLotNumber(string inventorySerialType, string partNumber = "")
        {
            try
            {
                // The lookup runs only when the type is blank or whitespace and the part number is
                // not. A supplied type is used as given, even when a part number is also passed.
                if (string.IsNullOrWhiteSpace(inventorySerialType) && !string.IsNullOrWhiteSpace(partNumber))
                {
                    try
                    {
                        inventorySerialType = _dBContext.Repository<tblInv>().Table().Where(p => p.strPartNumber == partNumber).Select(inventory => new InvEntity
                        {
                            SerialType = inventory.strInvSerialType,
                        }).FirstOrDefault().SerialType;
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }

                // When the caller omits partNumber, its empty-string default is passed to the
                // procedure unchanged.
                _dBContext.ProcedureName = "GetLatestNextLotNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvSerialType", inventorySerialType);
                _dBContext.AddParameters("PartNumber", partNumber);
                // This overload takes the procedure name and the parameter collection directly,
                // instead of the command text and object array used elsewhere. It returns a
                // DataTable rather than typed entities.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the revision rows for a document, found by number, module and revision number,
        /// as OrderDocDAEntity objects.
        /// </summary>
        public IEnumerable<OrderDocDAEntity> GetInvoiceDocREV(string docNumber, int module, int revisionNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocREV";
                _dBContext.CreateParameters();
                // A null docNumber becomes DBNull.Value, so the procedure sees SQL NULL.
                _dBContext.AddParameters("DocNumber", (object)docNumber ?? DBNull.Value);
                _dBContext.AddParameters("Module", (object)module ?? DBNull.Value);
                _dBContext.AddParameters("RevisionNumber", (object)revisionNumber ?? DBNull.Value);
                // ToList reads all rows before Save is called on the context.
                var REV = _dBContext.ExecWithStoreProcedure<OrderDocDAEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();

                return REV;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Follows the same steps as GetInvoiceDocREV but runs the sales procedure and maps rows to
        /// InvoiceDocREVEntity.
        /// </summary>
        public IEnumerable<InvoiceDocREVEntity> GetInvoiceDocREVSales(string docNumber, int module, int revisionNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocREVSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", (object)docNumber ?? DBNull.Value);
                _dBContext.AddParameters("Module", (object)module ?? DBNull.Value);
                _dBContext.AddParameters("RevisionNumber", (object)revisionNumber ?? DBNull.Value);
                var REV = _dBContext.ExecWithStoreProcedure<InvoiceDocREVEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();

                return REV;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Works like GetInvoiceDocREV without a module parameter, so only the document number and
        /// revision number reach the procedure.
        /// </summary>
        public IEnumerable<OrderDocDAEntity> GetInvoiceDocREVForUserEnter(string docNumber, int revisionNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocREVForUserEnter";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", (object)docNumber ?? DBNull.Value);
                _dBContext.AddParameters("RevisionNumber", (object)revisionNumber ?? DBNull.Value);
                var REV = _dBContext.ExecWithStoreProcedure<OrderDocDAEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();

                return REV;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
