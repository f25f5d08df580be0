/*
 * Validates batches of warehouse documents received through the SOAP API (stock picks, inventory
 * adjustments and inventory transfers) and passes the valid ones to the matching posting service.
 * StockPick, InventoryAdjustments and InventoryTransfer each call their own Map method first. That
 * method turns every incoming document into a helper entity, or stores the exception that stopped
 * it alongside the helper in an invalid list, so one bad document does not abort the batch. The
 * entry point then posts each mapped helper in its own try/catch and builds a SoapDocumentResponse
 * with one result per document, a success count and a total. Shared helpers resolve default bins,
 * search bin rows, keep per-row bin issue quantities, format document numbers and detect
 * auto-build BOM items. Company options and system settings are loaded once in the constructor and
 * read by all three flows, and the stock pick mapper also writes the static
 * SystemVariables.PL_WHOverPicking that its own over-picking check reads.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.GeneralLedger;
using Palladium.BusinessService.Inventory;
using Palladium.BusinessService.Manufacturing;
using Palladium.BusinessService.PointOfSale;
using Palladium.BusinessService.Warehouse;
using Palladium.Common.Helpers;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.Entities.SoapAPI.WH;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EntitySoap = Palladium.Entities.SoapAPI;
using InvTransferDocDTEntity = Palladium.Entities.Inventory.InvTransferDocDTEntity;

namespace Palladium.BusinessService.SoapAPI
{
    /// <summary>
    /// Inherits _dBContext from BaseService, which GetBinIdStringForPartNumber uses to run a stored
    /// procedure. Every collaborating service is created in the constructor, so each instance of
    /// this class carries its own set of services and its own snapshot of company options.
    /// </summary>
    public class WHSoapAPIService : BaseService
    {
        private readonly CommonService _objCommonService;
        private readonly CompanyOptionsService _companyOptionsService;
        private readonly CurrencyService _objCurrencyService;
        private readonly AccountsService _accountsService;
        private readonly UserService _userService;
        private readonly StockPickService _stockPickService;
        private readonly SalesDocPickerService _objSalesDocPickerService;
        private readonly InvLocationsService _invLocationsService;
        private readonly InvItemService _objInvItemService;
        private readonly InvAdjustmentsService _objInvAdjustmentsService;
        private readonly InvTransferService _objInvTransferService;
        private readonly ManufacturePostWIPService _manufacturePostWIPService;
        /// <summary>
        /// First company options row loaded at construction, or null when there is none. It
        /// supplies AllowBin, WHOverPicking, GPCalcLPP and GPCalcInvLevel to the mapping code, so
        /// changes to company options made after construction are not seen by an existing instance.
        /// </summary>
        private readonly CoOptEntity companyOptions;
        /// <summary>
        /// Company settings holder. The mappers read the current year bounds from it for the pick
        /// ticket search and the GL helpers, and the session date from it for RequiredDate.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// Three transfer scopes. The bin lookup overload further down switches on plain integer
        /// type codes 0, 1 and 2 instead of this enum.
        /// </summary>
        public enum TransferType
        {
            All,
            FromBin,
            ToBin
        }

        /// <summary>
        /// Passes false to the base constructor, as the common and user services do with their own
        /// flag. The order of construction matters only for the last two statements, which need
        /// _companyOptionsService and _objCommonService already built.
        /// </summary>
        public WHSoapAPIService() : base(false)
        {
            _companyOptionsService = new CompanyOptionsService();
            _objCommonService = new CommonService("", false);
            _userService = new UserService("", false);
            _objCurrencyService = new CurrencyService();
            _accountsService = new AccountsService();
            _stockPickService = new StockPickService();
            _objSalesDocPickerService = new SalesDocPickerService();
            _invLocationsService = new InvLocationsService();
            _objInvItemService = new InvItemService();
            _objInvAdjustmentsService = new InvAdjustmentsService();
            _objInvTransferService = new InvTransferService();
            _manufacturePostWIPService = new ManufacturePostWIPService();
            // FirstOrDefault keeps the first row of the company options list and yields null when
            // the list is empty.
            companyOptions = _companyOptionsService.GetCompanyOptions().FirstOrDefault();
            // The field is still null when it is passed in here, and the value returned by
            // GetCompanySetttings replaces it.
            _mSysVariablesEntity = _objCommonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Entry point for pick ticket confirmations. Mapping happens first for the whole batch,
        /// then each valid helper is posted through StockPickService.ProcessDocument, which reports
        /// its outcome as a string rather than as an entity.
        /// </summary>
        public EntitySoap.SoapDocumentResponse StockPick(List<StockPickDocument> documents)
        {
            EntitySoap.SoapDocumentResponse response = new EntitySoap.SoapDocumentResponse();
            response.Documents = new List<EntitySoap.SoapDocumentResult>();

            try
            {
                List<SoapStockPickHelper> invalidDocumentList = null;
                // Splits the batch into helpers ready to post and helpers that failed validation.
                // The invalid helpers carry their exception in ExceptionData.
                var documentList = MapWarehouseDocuments(documents, out invalidDocumentList);
                var processMessage = string.Empty;
                int success = 0;
                // Each document is posted in its own try block, so an exception from one
                // ProcessDocument call marks only that document FAILED and the loop moves on to
                // the next.
                foreach (var document in documentList)
                {
                    EntitySoap.SoapDocumentResult soapLine = null;
                    try
                    {

                        // Hands over everything the mapper gathered for one pick ticket: the
                        // dates, the notes, the matched ticket lines with their serial data, the
                        // temporary GUID, the per-row bin issues and the kit component lists with
                        // their bin rows.
                        var result = _stockPickService.ProcessDocument(document.UserName, document.SystemDate, document.DocumentDate, document.DocumentNumber, document.PickTicketNotes, 
                            document.StockPickTicketsDTEntities, document.TempGuid, document.InvBinExtRowId, document.IsPickingAllow, document.IsAdjusting, document.CustomerName, 
                            document.SerialNumberAdjust, document.IsInvEntries, document.ListBOM, document.InvBinExtRowIdBOM);
                        // Only the exact string "Done" counts as success. Any other returned text
                        // becomes the ErrorMessage of a FAILED result, and a null result also
                        // gives FAILED, with a null message.
                        if (result != null && result == "Done")
                        {
                            success++;
                            soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = document.DocumentNumber, Status = "SUCCESS" };
                        }
                        else
                        {
                            soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = document.DocumentNumber, Status = "FAILED", ErrorMessage = result };
                        }
                    }                    
                    catch (Exception ex)
                    {
                        // The exception message is reported against the helper's DocumentNumber,
                        // which is the pick ticket number the mapper copied from the request.
                        soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = document.DocumentNumber, Status = "FAILED", ErrorMessage = ex.Message };
                    }
                    response.Documents.Add(soapLine);
                }

                // Invalid documents are appended after all posted ones, so the response is not in
                // request order. For example, for input A (invalid) then B (valid), the results
                // come out as B then A.
                foreach (var document in invalidDocumentList)
                {
                    EntitySoap.SoapDocumentResult soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = document.DocumentNumber, Status = "FAILED", ErrorMessage = document.ExceptionData.Message };
                    response.Documents.Add(soapLine);
                }
                // Success counts only documents that came back as "Done". Total is the valid count
                // plus the invalid count, which equals the number of documents the mapper
                // iterated.
                response.Success = success;
                response.Total = documentList.Count + invalidDocumentList.Count;
            }
            catch (Exception e)
            {
                throw e;
            }

            return response;
        }

        /// <summary>
        /// Builds one SoapStockPickHelper per request document. It validates the user and the pick
        /// ticket, loads the ticket's header, detail lines and any recorded serials, collects the
        /// bin rows each detail may draw from, and then matches every request line to a ticket
        /// detail, checks quantities and bin security, records the bin issues and expands kit
        /// components. Validation stops at the first exception for a document, and that document
        /// goes to invalidDocumentList.
        /// </summary>
        public List<SoapStockPickHelper> MapWarehouseDocuments(List<StockPickDocument> documents, out List<SoapStockPickHelper> invalidDocumentList)
        {
            List<CurrencyEntity> currencyList = _objCurrencyService.GetCurrenciesADO().ToList();
            var _currencyHomeCode = _objCommonService.GetHomeCurrency();
            bool autoAssignTransaction = false, IsManPromtRead = false, negativeInventory = false;
            int gpCalcLPP;
            int gpCalcInvLevel;
            // Company options are read again here through the stock pick service. When no row
            // comes back, the auto-assign and negative-inventory flags keep their false defaults
            // and the static over-picking setting is left unchanged.
            var _companyOptions = new ObservableCollection<CoOptEntity>(_stockPickService.GetStockPickDefaultNotes()).FirstOrDefault();
            if (_companyOptions != null)
            {
                autoAssignTransaction = _companyOptions.WHAutoAssignPT;
                negativeInventory = _companyOptions.NegInv;
                gpCalcLPP = _companyOptions.GPCalcLPP;
                gpCalcInvLevel = _companyOptions.GPCalcInvLevel;
                // Writes a static setting shared by all code that reads SystemVariables. The
                // over-picking check below compares this value with 2.
                SystemVariables.PL_WHOverPicking = _companyOptions.WHOverPicking;
            }

            List<SoapStockPickHelper> documentList = new List<SoapStockPickHelper>();
            List<SoapStockPickHelper> invalidList = new List<SoapStockPickHelper>();
            try
            {
                // Documents are mapped one after another, and a failure inside one document is
                // caught per document so that the rest are still mapped.
                foreach (var document in documents)
                {
                    SoapStockPickHelper stockPickHelper = null;
                    try
                    {
                        var helper = new SoapStockPickHelper();
                        helper.StockPickTicketsDTEntities = new List<PickTicketsDTEntity>();
                        helper.SerialNumberAdjust = new List<SerialNumberAdjustEntity>();
                        // The helper is assigned before any validation runs, so the catch block at
                        // the bottom can always attach the exception to a non-null helper, even
                        // for the first check.
                        stockPickHelper = helper;
                        // A fresh GUID per document, handed to ProcessDocument as TempGuid.
                        stockPickHelper.TempGuid = Guid.NewGuid().ToString();
                        stockPickHelper.IsAdjusting = false;
                        // invBinExt gathers every bin row the ticket's detail lines may draw from.
                        // invBinExtRowId records what each row actually issues from each bin, and
                        // it becomes InvBinExtRowId on the helper.
                        var invBinExt = new List<InvExtBinEntity>();
                        var invBinExtRowId = new List<InvExtBinEntity>();
                        if (string.IsNullOrEmpty(document.UserName))
                        {
                            throw new InvalidUserOperationException("Username required!");
                        }

                        // The user name must resolve to an existing user. It is also used below
                        // for the ticket search and for both bin security checks.
                        var user = _userService.GetUserDataByUserName(document.UserName);
                        if (user == null)
                        {
                            throw new InvalidUserOperationException("User not exists!");
                        }

                        stockPickHelper.UserName = document.UserName;

                        if (string.IsNullOrEmpty(document.DocNo))
                        {
                            throw new InvalidUserOperationException("Pick Ticket Number is required.");
                        }

                        // Searches sales documents for this DocNo, limited to the current fiscal
                        // year bounds from the company settings and to the requesting user. An
                        // empty or null result is reported as a ticket that does not exist or was
                        // already processed.
                        var docs = _objSalesDocPickerService.GetSalesDocumentList("%%", string.Empty, 6, 0, _mSysVariablesEntity.dteCurrentYearBegan, _mSysVariablesEntity.dteCurrentYearEnds, 0, false, false, false, "%%", 0, "%%", document.DocNo, true, false, stockPickHelper.UserName).ToList();

                        if (docs == null || docs.Count == 0)
                        {
                            throw new InvalidUserOperationException("Pick Ticket " + document.DocNo + " does not exist or has already been processed.");
                        }

                        stockPickHelper.DocumentNumber = document.DocNo;

                        //This should only be called once per pick ticket so that the part numbers are properly loaded through the process
                        var docGridItems = new ObservableCollection<PickTicketsEntity>(_stockPickService.LoadDocumentForConversion(stockPickHelper.DocumentNumber));

                        // Header values are taken from the first loaded row. Of these, only
                        // custName is used later, for the customer price list that kit component
                        // pricing receives.
                        var docID = docGridItems.FirstOrDefault().OrdDocID;
                        var reqDate = docGridItems.FirstOrDefault().Required;
                        var custName = docGridItems.FirstOrDefault().CustName;
                        var soldTo = docGridItems.FirstOrDefault().SoldTo;
                        var shipTo = docGridItems.FirstOrDefault().ShipTo;
                        var reference = docGridItems.FirstOrDefault().Reference;

                        // Detail lines of the pick ticket. The request lines are matched against
                        // these objects, which are then changed in place and added to the helper.
                        var pickTicketDetails = new ObservableCollection<PickTicketsDTEntity>(_stockPickService.LoadDocumentForConversionDetails(stockPickHelper.DocumentNumber, true));
                        var priceListCode = _stockPickService.GetCustomerPricelistData(custName);

                        // Serial and lot rows already recorded on the ticket. They are attached to
                        // a detail by matching LineNo.
                        var pickTicketSerials = new ObservableCollection<PickTicketsDTSerialEntity>(_stockPickService.GetPickTicketsDetailSerialData(stockPickHelper.DocumentNumber, false));
                        // First pass over the ticket details. It fills invBinExt with the bins
                        // each detail may use and pre-assigns serials or lots for serial-tracked
                        // lines before any request line is read.
                        foreach (var item in pickTicketDetails)
                        {
                            // Details of Type 5 skip the bin search altogether, but they still go
                            // through the serial and lot pre-assignment below.
                            if (item.Type != 5)
                            {
                                bool searchedByUser = false;
                                var invBinExtEntity = new InvExtBinEntity();
                                invBinExtEntity.IsAllowed = true;
                                invBinExtEntity.PartNumber = item.PartNumber;
                                invBinExtEntity.LocName = item.Location;
                                invBinExtEntity.RowId = item.RowId;
                                invBinExtEntity.DocId = stockPickHelper.DocumentNumber;
                                searchedByUser = true;
                                invBinExtEntity.UserName = stockPickHelper.UserName;
                                // The first bin search is filtered by the requesting user, so only
                                // bins that user may access are returned.
                                List<InvExtBinEntity> listEntity = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));
                                // When bins are enforced and the user-filtered search finds
                                // nothing, the search is repeated without the user. Rows found
                                // then mean the bins exist but are closed to this user, which
                                // raises BinSecurityEnforced. No rows at all raises
                                // BinPartNotSetup.
                                if (companyOptions.AllowBin && listEntity.Count == 0)
                                {
                                    if (searchedByUser)
                                    {
                                        invBinExtEntity.UserName = string.Empty;
                                        listEntity = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));
                                        if (listEntity.Count > 0)
                                        {
                                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.BinSecurityEnforced, item.PartNumber));
                                        }
                                        else
                                        {
                                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.BinPartNotSetup, item.PartNumber));
                                        }
                                    }
                                    else
                                    {
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.BinPartNotSetup, item.PartNumber));
                                    }
                                }

                                // Found bins are stamped with the detail's 1-based position in
                                // pickTicketDetails and with the ticket number. For example, bins
                                // for the third detail get RowId 3, so the lookups keyed on RowId
                                // and DocId further down match them.
                                foreach (var entity in listEntity)
                                {
                                    entity.RowId = pickTicketDetails.IndexOf(item) + 1;
                                    entity.DocId = stockPickHelper.DocumentNumber;
                                    invBinExt.Add(entity);
                                }
                            }
                            #region SerialLotType
                            // Pre-assignment of serial or lot numbers for serial-tracked details,
                            // done before the request lines are read. A request that supplies its
                            // own serial numbers for a bin replaces the UserData set here.
                            if (item.IsInventorySerialType)
                            {
                                var serialLotType = item.SerialLotType;
                                // Serials already recorded for this detail line. When any exist,
                                // they become the line's UserData and the line is marked Assigned.
                                var pickedSerials = pickTicketSerials.Where(x => x.LineNo == item.LineNo).ToList();
                                var userGridItems = new ObservableCollection<SerialNumberEntity>();
                                foreach (var i in pickedSerials)
                                {
                                    // Expiry dates are copied only for rows that carry one. The
                                    // two branches otherwise build the same entity.
                                    if (i.IsExpiryDate)
                                    {
                                        userGridItems.Add(new SerialNumberEntity() { SerialNumber = i.SerialNumber, Location = item.Location, Quantity = i.Quantity, Unit = i.Unit, IsExpiryDateExists = i.IsExpiryDate, ExpiryDate = i.ExpiryDate, SerialLotType = i.SerialLotType, IsDimensionExists = i.IsDimensionExists, Dimension = i.Dimension, BinId = Convert.ToInt64(i.BinId), Bin = Convert.ToString(i.Bin) });
                                    }
                                    else
                                    {
                                        userGridItems.Add(new SerialNumberEntity() { SerialNumber = i.SerialNumber, Location = item.Location, Quantity = i.Quantity, Unit = i.Unit, IsExpiryDateExists = i.IsExpiryDate, SerialLotType = i.SerialLotType, IsDimensionExists = i.IsDimensionExists, Dimension = i.Dimension, BinId = Convert.ToInt64(i.BinId), Bin = Convert.ToString(i.Bin) });
                                    }

                                }
                                if (userGridItems.Count() > 0)
                                {
                                    item.UserData = new List<SerialNumberEntity>();
                                    item.UserData.AddRange(userGridItems);
                                    item.PickStatus = "Assigned";
                                }
                                else if (item.IsInventorySerialType && !item.IsDimensionExist)
                                {
                                    var lotGridItems = new ObservableCollection<InvLotExtEntity>();
                                    var serialGridItems = new ObservableCollection<InvSerialExtEntity>();
                                    // autoAssignTransaction comes from WHAutoAssignPT in the
                                    // company options. Without it, the line is left Unassigned.
                                    if (autoAssignTransaction)
                                    {
                                        // qty starts at the line's stock quantity and is drawn
                                        // down as lot or serial rows are consumed.
                                        var qty = item.StockQty;
                                        if (serialLotType == 1)
                                        {
                                            // A serial/lot type of 1 draws from lot data for the
                                            // part, location and bin. Any other type draws from
                                            // serial data instead.
                                            lotGridItems = new ObservableCollection<InvLotExtEntity>(_stockPickService.GetInventoryLotExtData(item.PartNumber, item.Location, (long)item.BinId));
                                            if (lotGridItems != null)
                                            {
                                                // An empty lot list marks the line Unassigned before
                                                // the loop. If StockQty is itself 0, qty is already
                                                // 0, so the check after the loop then marks the line
                                                // Assigned with an empty UserData list.
                                                if (lotGridItems.Count == 0)
                                                {
                                                    item.PickStatus = "Unassigned";
                                                }
                                                // Lots are consumed in the order returned, taking
                                                // from each lot what is still needed. For example,
                                                // with qty 10 and lots of 4 and 8, the first lot
                                                // gives 4 (6 left) and the second gives 6, which
                                                // ends the loop with two entries.
                                                foreach (var lotRow in lotGridItems)
                                                {
                                                    decimal AssignedQty = 0;
                                                    if (serialLotType == 1)
                                                    {
                                                        if (qty <= Convert.ToDecimal(lotRow.Quantity))
                                                        {
                                                            AssignedQty = qty;
                                                            qty = 0;
                                                        }
                                                        else
                                                        {
                                                            AssignedQty = Convert.ToDecimal(lotRow.Quantity);
                                                            qty -= AssignedQty;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        AssignedQty = Convert.ToDecimal(lotRow.Quantity);
                                                        qty -= AssignedQty;
                                                    }
                                                    userGridItems.Add(new SerialNumberEntity() { SerialNumber = lotRow.LotNumber, Location = item.Location, Quantity = AssignedQty, Unit = item.Unit, IsExpiryDateExists = lotRow.IsExpiryDate, ExpiryDate = lotRow.ExpiryDate, SerialLotType = serialLotType, LineNumber = item.LineNo, OldSerialNumber = string.Empty, OldQuantity = 0, OldExpiryDate = DateTime.Now, Bin = item.Bin, BinId = item.BinId });
                                                    // The loop stops as soon as the requested quantity
                                                    // is covered, so later lots stay untouched.
                                                    if (qty == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                                // The collected entries are attached only when the
                                                // whole quantity was covered. With qty 10 and lots
                                                // of 4 and 3, 3 is still open, so the line stays
                                                // Unassigned and the partial entries are dropped.
                                                if (qty == 0)
                                                {
                                                    item.UserData = new List<SerialNumberEntity>();
                                                    item.UserData.AddRange(userGridItems);
                                                    item.PickStatus = "Assigned";
                                                }
                                                else
                                                {
                                                    item.PickStatus = "Unassigned";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Serial rows for the part, location and bin. The
                                            // serial/lot type is not 1 on this path, so each row
                                            // below contributes its whole quantity.
                                            serialGridItems = new ObservableCollection<InvSerialExtEntity>(_stockPickService.GetInventorySerialExtData(item.PartNumber, item.Location, (long)item.BinId));
                                            if (serialGridItems != null)
                                            {
                                                if (serialGridItems.Count == 0)
                                                {
                                                    item.PickStatus = "Unassigned";
                                                }
                                                // Every serial row is taken in full, so the line
                                                // becomes Assigned only if the running total lands
                                                // exactly on StockQty. For example, with qty 2 and
                                                // serial rows of quantity 1, two rows are taken and
                                                // qty reaches 0.
                                                foreach (var serialRow in serialGridItems)
                                                {
                                                    decimal AssignedQty = 0;
                                                    if (serialLotType == 1)
                                                    {
                                                        if (qty <= Convert.ToDecimal(serialRow.Quantity))
                                                        {
                                                            AssignedQty = qty;
                                                            qty = 0;
                                                        }
                                                        else
                                                        {
                                                            AssignedQty = Convert.ToDecimal(serialRow.Quantity);
                                                            qty -= AssignedQty;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        AssignedQty = Convert.ToDecimal(serialRow.Quantity);
                                                        qty -= AssignedQty;
                                                    }
                                                    // For serial rows, the expiry field is filled from
                                                    // the row's UpdatedDate.
                                                    userGridItems.Add(new SerialNumberEntity() { SerialNumber = serialRow.SerialNumber, Location = item.Location, Quantity = AssignedQty, Unit = item.Unit, IsExpiryDateExists = serialRow.IsExpiryDate, ExpiryDate = serialRow.UpdatedDate, SerialLotType = serialLotType, LineNumber = item.LineNo, OldSerialNumber = string.Empty, OldQuantity = 0, OldExpiryDate = DateTime.Now, Bin = item.Bin, BinId = item.BinId });
                                                    if (qty == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                                if (qty == 0)
                                                {
                                                    item.UserData = new List<SerialNumberEntity>();
                                                    item.UserData.AddRange(userGridItems);
                                                    item.PickStatus = "Assigned";
                                                }
                                                else
                                                {
                                                    item.PickStatus = "Unassigned";
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        item.PickStatus = "Unassigned";
                                    }
                                }
                            }
                            #endregion
                        }

                        //Set the invariants that are the same for all transactions.  
                        if (!DateTime.TryParse(Convert.ToString(document.DocDate), out DateTime invalidDate) || document.DocDate == DateTime.Parse("0001-01-01"))
                        {
                            throw new InvalidUserOperationException("Document Date is required.");
                        }

                        stockPickHelper.DocumentDate = invalidDate;
                        // The system date is the local date at mapping time, not the document
                        // date.
                        stockPickHelper.SystemDate = DateTime.Today;

                        // Notes may be null or empty. Only text longer than 4000 characters is
                        // rejected.
                        if (!string.IsNullOrEmpty(document.Notes) && document.Notes.Length > 4000)
                        {
                            throw new InvalidUserOperationException("The max length for notes is 4000.");
                        }

                        stockPickHelper.PickTicketNotes = document.Notes;

                        //Now add the individual lines
                        var newInvItemGridList = _stockPickService.GetAllInventoryData(null);
                        // Inventory master data and per-location extension data are loaded once
                        // per document and reused by the over-picking check for every line.
                        var invExt = _stockPickService.GetAllInventoryExtData();

                        // A document without lines fails here, after the ticket details, bin rows
                        // and serial pre-assignment have already been loaded.
                        if (document.Lines == null || document.Lines.Count == 0)
                        {
                            throw new InvalidUserOperationException("At least one line is required.");
                        }

                        // Second pass, over the request lines. Each line must name a detail of the
                        // loaded ticket, and that detail object is updated and added to
                        // StockPickTicketsDTEntities.
                        for (var row = 0; row < document.Lines.Count; row++)
                        {
                            var line = document.Lines[row];
                            var stockPickTicketsDTEntity = new PickTicketsDTEntity();
                            // LineNo 0 is treated as missing.
                            if (line.LineNo == 0)
                            {
                                throw new InvalidUserOperationException("Line Number is required.");
                            }

                            stockPickTicketsDTEntity.LineNo = line.LineNo;

                            if (string.IsNullOrEmpty(line.PartNumber))
                            {
                                throw new InvalidUserOperationException("Part Number is required.");
                            }

                            // Part numbers longer than 50 characters are rejected before any
                            // lookup is made.
                            if (line.PartNumber.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for part number is 50.");
                            }

                            // The part must exist in the item master, even though the line data
                            // that follows comes from the matched ticket detail.
                            var invItemGridList = _objInvItemService.GetInvItemEditData(line.PartNumber);

                            if (invItemGridList == null || invItemGridList.Count() <= 0)
                            {
                                throw new InvalidUserOperationException(string.Format("Item - {0} not found!", line.PartNumber));
                            }

                            var invItem = invItemGridList.FirstOrDefault();

                            if (invItemGridList != null)
                            {
                                stockPickTicketsDTEntity.InvField1 = invItem.Field1;
                                stockPickTicketsDTEntity.InvField2 = invItem.Field2;
                                stockPickTicketsDTEntity.InvField3 = invItem.Field3;
                                stockPickTicketsDTEntity.InvField4 = invItem.Field4;
                                stockPickTicketsDTEntity.InvField5 = invItem.Field5;
                                stockPickTicketsDTEntity.InvField6 = invItem.Field6;
                            }

                            // A request line is matched on both LineNo and PartNumber. The part
                            // number comparison is ordinal and case-sensitive.
                            var resultItem = pickTicketDetails.FirstOrDefault(x => x.LineNo == stockPickTicketsDTEntity.LineNo && x.PartNumber == line.PartNumber);

                            if (resultItem == null)
                            {
                                throw new InvalidUserOperationException(string.Format("Part Number - {0} with Line No - {1} not found in Pick Ticket {2}",
                                    line.PartNumber,
                                    line.LineNo,
                                    stockPickHelper.DocumentNumber));
                            }

                            // From here on, the entity is the ticket detail object itself, so the
                            // changes below also show in pickTicketDetails.
                            stockPickTicketsDTEntity = resultItem;
                            // RowId uses the same 1-based position in pickTicketDetails that the
                            // bin rows were stamped with in the first pass, which is what links a
                            // request line to its bins.
                            stockPickTicketsDTEntity.RowId = pickTicketDetails.IndexOf(resultItem) + 1;

                            // A picked quantity of 0 is rejected. Negative values are not rejected
                            // here.
                            if (line.Picked == 0)
                            {
                                throw new InvalidUserOperationException("Picked Quantity is required.");
                            }

                            stockPickTicketsDTEntity.QuantityPicked = line.Picked;
                            // The picked quantity is converted to stock units. For example, 3
                            // picked with SellFromStock 12 gives a StockQty of 36.
                            stockPickTicketsDTEntity.StockQty = line.Picked * resultItem.SellFromStock;
                            stockPickTicketsDTEntity.OldQty = resultItem.QuantityPicked;

                            // The over-picking check applies only when negative inventory is off,
                            // the line has a picked or ordered quantity, the part is not an
                            // auto-build BOM, WHOverPicking is non-zero and the item's master Type
                            // is 4.
                            if (!negativeInventory)
                            {
                                if (stockPickTicketsDTEntity.QuantityPicked > 0 || stockPickTicketsDTEntity.Quantity > 0)
                                {
                                    if (!CheckItemIsBOM(stockPickTicketsDTEntity.PartNumber))
                                    {
                                        if (companyOptions.WHOverPicking != 0)
                                        {
                                            if (Convert.ToByte(newInvItemGridList.Where(x => x.PartNumber == stockPickTicketsDTEntity.PartNumber).Select(x => x.Type).FirstOrDefault()) == 4)
                                            {
                                                decimal stockQty = 0, pickedQty = 0;
                                                // On-hand is read from the extension row for this
                                                // location and part, and a missing row leaves
                                                // stockQty at 0.
                                                if (invExt.Where(x => x.LocName == stockPickTicketsDTEntity.Location && x.PartNumber == stockPickTicketsDTEntity.PartNumber).Select(x => x.OnHand).FirstOrDefault() != 0)
                                                {
                                                    stockQty = invExt.Where(x => x.LocName == stockPickTicketsDTEntity.Location && x.PartNumber == stockPickTicketsDTEntity.PartNumber).Select(x => x.OnHand).FirstOrDefault();
                                                }
                                                // Only the PickedQty of the last row returned is
                                                // kept, not a sum. For example, rows of 2 and 5
                                                // leave pickedQty at 5.
                                                foreach (PickTicketsDTEntity OtherItemsRow in _stockPickService.GetFileRecordDataStockPicker(stockPickTicketsDTEntity.PartNumber, stockPickTicketsDTEntity.Location))
                                                {
                                                    pickedQty = OtherItemsRow.PickedQty;
                                                }
                                                // The error is raised only when the static setting
                                                // equals 2. For example, on-hand 10, picked 4 and
                                                // StockQty 8 give -2, which fails.
                                                if (stockQty - pickedQty - Convert.ToDecimal(stockPickTicketsDTEntity.StockQty) < 0 && SystemVariables.PL_WHOverPicking == 2)
                                                {
                                                    throw new InvalidUserOperationException(string.Format("Item Number: {0} On Hand: {1} Total Picked: {2}", stockPickTicketsDTEntity.PartNumber, stockQty, pickedQty));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Bin security is checked against the detail's current BinCode, before
                            // the bins named in the request are applied.
                            if (stockPickTicketsDTEntity.QuantityPicked > 0)
                            {
                                var locSecData = _stockPickService.GetLocationBinSecurityData();

                                // A location and bin pair that has any security rows but none for
                                // this user raises UserPrivilegeException. A pair with no security
                                // rows at all is open to everyone.
                                if (locSecData.Where(x => x.LocationName == stockPickTicketsDTEntity.Location && x.BinCode == stockPickTicketsDTEntity.BinCode).ToList().Count > 0 && (locSecData.Where(x => x.LocationName == stockPickTicketsDTEntity.Location && x.BinCode == stockPickTicketsDTEntity.BinCode && x.UserName == stockPickHelper.UserName).ToList().Count == 0))
                                {
                                    throw new UserPrivilegeException("Bin Location Security Enforced: Bin Location - " + Convert.ToString(stockPickTicketsDTEntity.BinCode));
                                }
                            }

                            #region BinGeneration
                            // Sums the quantities of bin issues newly recorded for this line.
                            // After the bin loop it must equal the picked quantity.
                            decimal qtyFromBin = 0;

                            for (var binRow = 0; binRow < line.BinIds.Count; binRow++)
                            {
                                var bin = line.BinIds[binRow];

                                InvExtBinEntity InvBinExt = new InvExtBinEntity();
                                InvBinExt.RowId = stockPickTicketsDTEntity.RowId;
                                InvBinExt.PartNumber = stockPickTicketsDTEntity.PartNumber;
                                InvBinExt.LocName = stockPickTicketsDTEntity.Location;
                                InvBinExt.DocId = stockPickHelper.DocumentNumber;

                                // Null entries in BinIds are skipped without error.
                                if (bin != null)
                                {
                                    // When no bin code is given, the default bin comes from the
                                    // stored procedure, and its code and location are then taken
                                    // from the matching row in invBinExt.
                                    if (string.IsNullOrEmpty(bin.BinCode))
                                    {
                                        string strbinIdString = GetBinIdStringForPartNumber(stockPickTicketsDTEntity.PartNumber, stockPickTicketsDTEntity.Location);

                                        if (string.IsNullOrEmpty(strbinIdString))
                                        {
                                            throw new InvalidUserOperationException("This location dosen't have default bin ");
                                        }

                                        // The stored procedure's string is treated as a numeric
                                        // id. A non-numeric value throws a FormatException here,
                                        // which marks the document invalid.
                                        long lngBinId = Convert.ToInt64(strbinIdString);
                                        stockPickTicketsDTEntity.BinId = strbinIdString;
                                        InvBinExt.BinId = Convert.ToInt64(strbinIdString);

                                        var currentRow = invBinExt.FirstOrDefault(x => x.PartNumber == stockPickTicketsDTEntity.PartNumber && x.BinId == lngBinId && x.LocName == stockPickTicketsDTEntity.Location);

                                        stockPickTicketsDTEntity.BinCode = currentRow.BinCode;
                                        stockPickTicketsDTEntity.Bin = currentRow.BinCode;
                                        InvBinExt.BinCode = currentRow.BinCode;
                                        InvBinExt.LocName = currentRow.LocName;
                                    }
                                    else
                                    {
                                        // An explicit bin code is turned into an id for this
                                        // location. A returned 0 means the location has no such
                                        // bin.
                                        long lngBinID = _invLocationsService.GetBinIdbyBinAndLocation(stockPickTicketsDTEntity.Location, bin.BinCode);

                                        if (lngBinID == 0)
                                        {
                                            throw new InvalidUserOperationException(stockPickTicketsDTEntity.Location + " location doesn't have " + bin.BinCode + " bin ");
                                        }

                                        stockPickTicketsDTEntity.BinId = lngBinID.ToString();
                                        stockPickTicketsDTEntity.BinCode = bin.BinCode;
                                        stockPickTicketsDTEntity.Bin = bin.BinCode;
                                        InvBinExt.BinId = lngBinID;
                                        InvBinExt.BinCode = bin.BinCode;
                                        InvBinExt.LocName = stockPickTicketsDTEntity.Location;
                                    }

                                    decimal qtybyBin = bin.Quantity;
                                    // The bin must be one of the rows collected for this detail in
                                    // the first pass. Location, code, RowId and DocId must match
                                    // exactly, while the part number is compared ignoring case.
                                    var binIdx = invBinExt.FindIndex(x => x.LocName.Equals(InvBinExt.LocName) && x.PartNumber.ToLower().Equals(InvBinExt.PartNumber.ToLower()) && x.BinCode.Equals(InvBinExt.BinCode) && x.RowId.Equals(InvBinExt.RowId) && x.DocId.Equals(InvBinExt.DocId));

                                    if (binIdx < 0)
                                    {
                                        throw new InvalidUserOperationException(string.Format("Location '{0}' or Bin '{1}' is not available for '{2}' (Line # {3})", InvBinExt.LocName, InvBinExt.BinCode, InvBinExt.PartNumber, InvBinExt.RowId));
                                    }

                                    // A bin quantity of 0 is allowed only when the line names a
                                    // single bin. In that case, the detail's Quantity stands in
                                    // for the bin quantity.
                                    if (qtybyBin == 0 && line.BinIds.Count > 1)
                                    {
                                        throw new InvalidUserOperationException(string.Format("Quantity is required for Bin '{0}'.", bin.BinCode));
                                    }

                                    if (qtybyBin == 0)
                                    {
                                        qtybyBin = stockPickTicketsDTEntity.Quantity;
                                    }

                                    if (binIdx > -1)
                                    {
                                        // Available quantity is lowered by the issue. If this row
                                        // already has an issue recorded for the same bin, the
                                        // previous amount is added back, the recorded IssueQty is
                                        // replaced and qtyFromBin is not increased.
                                        invBinExt[binIdx].Avail -= qtybyBin;

                                        int row_binIdx = invBinExtRowId.FindIndex(x => (x.RowId.Equals(InvBinExt.RowId) && x.LocName.Equals(InvBinExt.LocName) && x.PartNumber.ToLower().Equals(InvBinExt.PartNumber.ToLower()) && x.BinCode.Equals(InvBinExt.BinCode)));

                                        if (row_binIdx > -1)
                                        {
                                            invBinExt[binIdx].Avail += qtybyBin;
                                            invBinExt[binIdx].Avail += invBinExtRowId[row_binIdx].IssueQty;
                                            invBinExtRowId[row_binIdx].IssueQty = qtybyBin;
                                            invBinExtRowId[row_binIdx].Avail = invBinExt[binIdx].Avail;
                                        }
                                        else
                                        {
                                            // A first issue for this row and bin records the bin's
                                            // remaining Avail with it and adds the quantity to
                                            // qtyFromBin. For example, Avail 10 and an issue of 4
                                            // record Avail 6 and bring qtyFromBin to 4.
                                            InvBinExt.Avail = invBinExt[binIdx].Avail;
                                            InvBinExt.IssueQty = qtybyBin;
                                            invBinExtRowId.Add(InvBinExt);
                                            qtyFromBin += qtybyBin;
                                        }
                                    }

                                    // Load Serial data here based on Bin Location 
                                    var result = _stockPickService.GetInventorySerialTypeData(stockPickTicketsDTEntity.PartNumber);
                                    // The first serial type row for the part decides whether
                                    // serial or lot numbers from the request are applied to this
                                    // bin.
                                    var serialType = result?.FirstOrDefault(); ;

                                    if (serialType.IsInventorySerialType)
                                    {
                                        decimal totalIssueQty = 0;
                                        // Issued bin rows for this line. They are used only when
                                        // the detail's BinId holds several comma-separated ids.
                                        var invBinExtRow = invBinExtRowId.Where(x => x.RowId == InvBinExt.RowId).ToList();
                                        var userData = new List<SerialNumberEntity>();

                                        // Type 1 with a serial list takes each entry's own
                                        // quantity. Otherwise every entry must have quantity 1 and
                                        // counts as 1.
                                        if (serialType.Type == 1 && bin.SerialNumbers != null)
                                        {
                                            foreach (var serial in bin.SerialNumbers)
                                            {
                                                if (stockPickTicketsDTEntity.BinId != null)
                                                {
                                                    var newEntity = new SerialNumberEntity();
                                                    // A BinId without a comma is a single bin and is
                                                    // copied as it stands. With a comma, the loop ends
                                                    // with the last issued bin row for this line, since
                                                    // both of its branches assign the same fields.
                                                    if (!stockPickTicketsDTEntity.BinId.ToString().Contains(","))
                                                    {
                                                        newEntity.Bin = stockPickTicketsDTEntity.Bin;
                                                        newEntity.BinId = stockPickTicketsDTEntity.BinId;
                                                    }
                                                    else
                                                    {
                                                        for (int hh = 0; hh <= invBinExtRow.Count - 1; hh++)
                                                        {
                                                            if (hh == 0)
                                                            {
                                                                newEntity.Bin = invBinExtRow[hh].BinCode;
                                                                newEntity.BinId = invBinExtRow[hh].BinId;
                                                            }
                                                            else
                                                            {
                                                                newEntity.Bin = invBinExtRow[hh].BinCode;
                                                                newEntity.BinId = invBinExtRow[hh].BinId;
                                                            }
                                                        }
                                                    }
                                                    newEntity.Location = stockPickTicketsDTEntity.Location;
                                                    newEntity.SerialNumber = serial.Serial;
                                                    newEntity.Quantity = serial.Quantity;
                                                    newEntity.Unit = stockPickTicketsDTEntity.Unit;
                                                    newEntity.ExpiryDate = DateTime.Now;
                                                    newEntity.OldSerialLotType = 0;
                                                    newEntity.OldQuantity = 0;
                                                    newEntity.OldExpiryDate = DateTime.Now;
                                                    newEntity.SerialLotType = (int)serialType.Type;
                                                    newEntity.InvSerialType = serialType.InventorySerialType;
                                                    newEntity.LineNumber = stockPickTicketsDTEntity.LineNo;

                                                    userData.Add(newEntity);

                                                    totalIssueQty += serial.Quantity;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            foreach (var serial in bin.SerialNumbers)
                                            {
                                                if (serial.Quantity != 1)
                                                {
                                                    throw new InvalidUserOperationException("Quantity must be one for Serial Item - " + Convert.ToString(serial.Serial));
                                                }

                                                var newEntity = new SerialNumberEntity();
                                                newEntity.Location = stockPickTicketsDTEntity.Location;
                                                newEntity.Bin = string.Empty;
                                                newEntity.BinId = 0;

                                                if (stockPickTicketsDTEntity.BinId != null)
                                                {
                                                    if (!stockPickTicketsDTEntity.BinId.ToString().Contains(","))
                                                    {
                                                        newEntity.Bin = stockPickTicketsDTEntity.Bin;
                                                        newEntity.BinId = stockPickTicketsDTEntity.BinId;
                                                    }
                                                }
                                                newEntity.SerialNumber = serial.Serial;
                                                // Lines with dimension data store a quantity of 0
                                                // per serial, but the count below still adds 1 for
                                                // each serial.
                                                newEntity.Quantity = (stockPickTicketsDTEntity.IsDimensionExist ? 0 : 1);
                                                newEntity.Unit = stockPickTicketsDTEntity.Unit;
                                                newEntity.ExpiryDate = DateTime.Now;
                                                newEntity.OldSerialLotType = 0;
                                                newEntity.OldQuantity = 0;
                                                newEntity.OldExpiryDate = DateTime.Now;
                                                newEntity.SerialLotType = (int)serialType.Type;
                                                newEntity.LineNumber = stockPickTicketsDTEntity.LineNo;

                                                userData.Add(newEntity);

                                                totalIssueQty++;
                                            }
                                        }
                                        // The serial or lot total must equal the quantity issued
                                        // from this bin. For example, a bin quantity of 3 needs
                                        // three serials, or lot entries totalling 3.
                                        if (totalIssueQty != InvBinExt.IssueQty)
                                        {
                                            throw new InvalidUserOperationException("Serial/Lot quantity must be same as Bin quantity in Line #" + stockPickTicketsDTEntity.LineNo);
                                        }

                                        stockPickTicketsDTEntity.UserData = userData;
                                        stockPickTicketsDTEntity.IsInventorySerialType = serialType.IsInventorySerialType;
                                        stockPickTicketsDTEntity.PickStatus = "Assigned";
                                    }

                                    // A serial-tracked line must leave this step with serial data
                                    // and without the Unassigned status, whether that data came
                                    // from pre-assignment or from the request.
                                    if (stockPickTicketsDTEntity.IsInventorySerialType)
                                    {
                                        if (stockPickTicketsDTEntity.UserData == null || stockPickTicketsDTEntity.PickStatus == "Unassigned")
                                        {
                                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.AssignedSerialLotNumbersBlank, stockPickTicketsDTEntity.LineNo));
                                        }
                                    }
                                }
                            }
                            #endregion


                            // Checked after all bins of the line have been processed. For example,
                            // picked 5 with bins of 2 and 3 passes, while bins of 2 and 2 fail.
                            if (qtyFromBin != stockPickTicketsDTEntity.QuantityPicked)
                            {
                                throw new InvalidUserOperationException("Bin quantity must be same as Picked quantity");
                            }

                            // Snapshot of the line's values for the bin assignment below. Bin is
                            // whatever the bin loop last set.
                            var locationName = stockPickTicketsDTEntity.Location;
                            var partNumber = stockPickTicketsDTEntity.PartNumber;
                            decimal qty = stockPickTicketsDTEntity.QuantityPicked;
                            var oldQty = stockPickTicketsDTEntity.OldQty;
                            var binCode = stockPickTicketsDTEntity.Bin;
                            var rowId = stockPickTicketsDTEntity.RowId;
                            int idx = -1;
                            // For auto-build BOM items, the "|| isKitItem" in the searches below
                            // matches any row, so the first bin row in invBinExt is chosen.
                            bool isKitItem = CheckItemIsBOM(partNumber);
                            // Lines with InvSerialTypeID 1 get a bin chosen by availability and
                            // their issue recorded. All other lines only get their bin fields set,
                            // and nothing is recorded.
                            if (stockPickTicketsDTEntity.InvSerialTypeID == 1)
                            {
                                // An empty bin code here means the line named no usable bin, so
                                // one is chosen automatically.
                                if (string.IsNullOrEmpty(binCode))
                                {
                                    if (SystemVariables.PL_BinAllow)
                                    {
                                        // With bins enforced, the search order is a stocking bin
                                        // with enough Avail, then a default bin with enough Avail.
                                        // The default search is repeated only when exactly one bin
                                        // row for this RowId has enough.
                                        idx = invBinExt.FindIndex(x => (x.LocName == locationName && x.PartNumber == partNumber && x.StockingBin && x.Avail >= qty) || isKitItem);
                                        if (idx < 0)
                                        {
                                            idx = invBinExt.FindIndex(x => (x.LocName == locationName && x.PartNumber == partNumber && x.IsDefault && x.Avail >= qty) || isKitItem);
                                            if (idx < 0 && invBinExt.Count(s => (s.LocName.Equals(locationName) && s.PartNumber.Equals(partNumber) && s.RowId == (rowId) && s.Avail >= qty) || isKitItem) == 1)
                                            {
                                                idx = invBinExt.FindIndex(s => (s.LocName == locationName && s.PartNumber == partNumber && s.IsDefault && s.Avail >= qty) || isKitItem);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without bin enforcement, the stocking and default
                                        // searches ignore Avail. Avail is considered only by the
                                        // count test before the final default search.
                                        idx = invBinExt.FindIndex(x => x.LocName == locationName && x.PartNumber == partNumber && x.StockingBin);
                                        if (idx < 0)
                                        {
                                            idx = invBinExt.FindIndex(x => x.LocName == locationName && x.PartNumber == partNumber && x.IsDefault);
                                            if (idx < 0 && invBinExt.Count(s => s.LocName.Equals(locationName) && s.PartNumber.Equals(partNumber) && s.RowId == (rowId) && s.Avail >= qty) == 1)
                                            {
                                                idx = invBinExt.FindIndex(s => s.LocName == locationName && s.PartNumber == partNumber && s.IsDefault && s.Avail >= qty);
                                            }
                                        }
                                    }

                                    if (idx > -1)
                                    {
                                        stockPickTicketsDTEntity.Bin = invBinExt.ElementAt(idx).BinCode;
                                        stockPickTicketsDTEntity.BinCode = invBinExt.ElementAt(idx).BinCode;
                                        stockPickTicketsDTEntity.BinId = invBinExt.ElementAt(idx).BinId;
                                        // Records the chosen bin and the picked quantity for this
                                        // row in the same bookkeeping lists the request's bins
                                        // used.
                                        UpdateBinQtyAssignList(stockPickTicketsDTEntity.RowId, partNumber, invBinExt.ElementAt(idx).BinCode, qty, invBinExt.ElementAt(idx).BinId, stockPickTicketsDTEntity, invBinExt, invBinExtRowId);
                                    }
                                }
                                else if (!(string.IsNullOrEmpty(Convert.ToString(stockPickTicketsDTEntity.BinId)) ? "0" : Convert.ToString(stockPickTicketsDTEntity.BinId)).Contains(','))
                                {
                                    long binId = Convert.ToInt64(stockPickTicketsDTEntity.BinId);

                                    // This path runs only when exactly one issue is recorded for
                                    // this row, location, part and bin.
                                    if (invBinExtRowId.Where(x => x.RowId == rowId && x.LocName == locationName && x.PartNumber == partNumber && x.BinCode == binCode).ToList().Count == 1)
                                    {
                                        // With bins enforced, the bin must hold at least the
                                        // picked quantity once the previous pick is counted:
                                        // OnHand + oldQty >= qty. Auto-build BOM items match any
                                        // row.
                                        idx = SystemVariables.PL_BinAllow ? invBinExt.FindIndex(x => (x.LocName == locationName && x.PartNumber == partNumber && x.BinCode == binCode && x.OnHand + oldQty >= qty) || isKitItem) : invBinExt.FindIndex(x => x.LocName == locationName && x.PartNumber == partNumber && x.BinCode == binCode);

                                        if (idx > -1)
                                        {
                                            stockPickTicketsDTEntity.Bin = invBinExt.ElementAt(idx).BinCode;
                                            stockPickTicketsDTEntity.BinCode = invBinExt.ElementAt(idx).BinCode;
                                            stockPickTicketsDTEntity.BinId = invBinExt.ElementAt(idx).BinId;
                                            UpdateBinQtyAssignList(stockPickTicketsDTEntity.RowId, partNumber, binCode, qty, binId, stockPickTicketsDTEntity, invBinExt, invBinExtRowId);

                                            // A serial-tracked line whose picked quantity no
                                            // longer equals OldQty goes back to Unassigned.
                                            if (stockPickTicketsDTEntity.IsInventorySerialType)
                                            {
                                                if (stockPickTicketsDTEntity.PickedQty != stockPickTicketsDTEntity.OldQty)
                                                {
                                                    stockPickTicketsDTEntity.PickStatus = "Unassigned";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Lines outside serial type 1 take a stocking bin, then a default
                                // bin. If neither is found, the bin fields are cleared to empty
                                // and 0.
                                idx = invBinExt.FindIndex(x => x.LocName == locationName && x.PartNumber == partNumber && x.StockingBin);
                                if (idx < 0)
                                {
                                    idx = invBinExt.FindIndex(x => x.LocName == locationName && x.PartNumber == partNumber && x.IsDefault);
                                    if (idx < 0 && invBinExt.Count(s => s.LocName.Equals(locationName) && s.PartNumber.Equals(partNumber) && s.RowId == (rowId) && s.Avail >= qty) == 1)
                                    {
                                        idx = invBinExt.FindIndex(s => s.LocName == locationName && s.PartNumber == partNumber && s.IsDefault && s.Avail >= qty);
                                    }
                                }

                                if (idx > -1)
                                {
                                    stockPickTicketsDTEntity.Bin = invBinExt.ElementAt(idx).BinCode;
                                    stockPickTicketsDTEntity.BinCode = invBinExt.ElementAt(idx).BinCode;
                                    stockPickTicketsDTEntity.BinId = invBinExt.ElementAt(idx).BinId;
                                }
                                else
                                {
                                    stockPickTicketsDTEntity.Bin = string.Empty;
                                    stockPickTicketsDTEntity.BinCode = string.Empty;
                                    stockPickTicketsDTEntity.BinId = 0;
                                }
                            }

                            // OldQty is set to the quantity just processed, so later comparisons
                            // start from the current pick.
                            stockPickTicketsDTEntity.OldQty = qty;
                            stockPickHelper.StockPickTicketsDTEntities.Add(stockPickTicketsDTEntity);
                        }

                        //Kit Item BOM Here
                        if (true)
                        {
                            // Components of auto-build kits, and the bin rows they are issued
                            // from, for all accepted lines of this document. The block always
                            // runs.
                            List<InvBOMEntity> invBOMEntities = new List<InvBOMEntity>();
                            List<InvExtBinEntity> invBinRowIdBOM = new List<InvExtBinEntity>();

                            // Each accepted line asks GetItemBOM for its components. The document
                            // date, location, the company's GP calculation options and the
                            // customer price list are passed along.
                            for (int row = 0; row < stockPickHelper.StockPickTicketsDTEntities.Count; row++)
                            {
                                var StockPickTicketsDTEntities = stockPickHelper.StockPickTicketsDTEntities[row];
                                if ((row + 1) > stockPickHelper.StockPickTicketsDTEntities.Count)
                                    break;
                                // Component rows already stored under this line's RowId are
                                // removed first. Two request lines that match the same ticket
                                // detail share a RowId, so the later line's components replace the
                                // earlier ones.
                                if (invBOMEntities.FindIndex(x => x.MainLineNo == StockPickTicketsDTEntities.RowId) >= 0)
                                {
                                    _ = invBOMEntities.RemoveAll(x => x.MainLineNo == StockPickTicketsDTEntities.RowId);
                                }

                                if (invBinRowIdBOM.FindIndex(x => x.MainRowId == StockPickTicketsDTEntities.RowId) >= 0)
                                {
                                    _ = invBinRowIdBOM.RemoveAll(x => x.MainRowId == StockPickTicketsDTEntities.RowId);
                                }

                                if (invBOMEntities == null || invBOMEntities.Count <= 0)
                                {
                                    invBOMEntities = new List<InvBOMEntity>();
                                }

                                POSBOMService pOSBOMService = new POSBOMService();
                                var BOMGridEntity = new ObservableCollection<InvBOMEntity>();
                                var BOMGridEntities = new ObservableCollection<InvBOMEntity>(pOSBOMService.GetItemBOM(stockPickHelper.DocumentDate, StockPickTicketsDTEntities.PartNumber, StockPickTicketsDTEntities.Location, string.Empty, string.Empty, 0, companyOptions.GPCalcLPP, companyOptions.GPCalcInvLevel, priceListCode));
                                var lineno = 1;
                                foreach (var item in BOMGridEntities)
                                {
                                    // Component quantities are scaled by the kit's picked
                                    // quantity. For example, 2 per kit with 3 picked gives Qty 6.
                                    // UsedQty is BOMQty times the picked quantity.
                                    item.Qty = item.Qty * StockPickTicketsDTEntities.QuantityPicked;
                                    item.MainLineNo = StockPickTicketsDTEntities.RowId;
                                    item.LineNo = lineno;
                                    item.DocId = stockPickHelper.DocumentNumber;
                                    item.UsedQty = item.BOMQty * StockPickTicketsDTEntities.QuantityPicked;
                                    invBOMEntities.Add(item);
                                    // One bin issue row per component. MainRowId links it to the
                                    // kit line, and RowId is the component's 1-based number within
                                    // that kit.
                                    var mainBinGridItem = new InvExtBinEntity
                                    {
                                        IssueQty = Convert.ToDecimal(item.Qty),
                                        MainRowId = StockPickTicketsDTEntities.RowId,
                                        RowId = lineno,
                                        BinId = item.BinIdLong,
                                        BinCode = item.BinCode,
                                        LocName = item.LocName,
                                        PartNumber = item.PartItemNumber
                                    };

                                    invBinRowIdBOM.Add(mainBinGridItem);
                                    lineno++;
                                }
                            }

                            stockPickHelper.ListBOM = invBOMEntities;
                            stockPickHelper.InvBinExtRowIdBOM = invBinRowIdBOM;
                        }

                        stockPickHelper.InvBinExtRowId = invBinExtRowId;

                        documentList.Add(stockPickHelper);

                    }
                    catch (Exception ex)
                    {
                        // The exception, whatever its type, is kept on the helper. StockPick later
                        // reports its message against the helper's DocumentNumber, which is null
                        // if the failure came before the ticket number was copied.
                        stockPickHelper.ExceptionData = ex;
                        invalidList.Add(stockPickHelper);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The out list is assigned only after the loop finishes. If the method throws first,
            // the caller never receives it.
            invalidDocumentList = invalidList;
            return documentList;
        }

        /// <summary>
        /// Records that a row issues qty from a bin and adjusts that bin's Avail in _listInvBinExt.
        /// It keeps the same bookkeeping as the stock pick bin loop, but matches on location, part
        /// ignoring case, bin code and RowId only, without DocId, and a missing bin row leaves both
        /// lists unchanged.
        /// </summary>
        private void UpdateBinQtyAssignList(int row, string partNumber, string binCode, decimal qty, long binId, PickTicketsDTEntity pickticketsDTEntity, List<InvExtBinEntity> _listInvBinExt, List<InvExtBinEntity> _listInvBinExtRowId)
        {
            try
            {
                InvExtBinEntity InvBinExt = new InvExtBinEntity();
                InvBinExt.RowId = pickticketsDTEntity.RowId;
                InvBinExt.PartNumber = partNumber;
                InvBinExt.BinCode = binCode;
                InvBinExt.LocName = pickticketsDTEntity.Location;
                InvBinExt.IssueQty = qty;
                InvBinExt.BinId = binId;

                var binIdx = _listInvBinExt.FindIndex(x => (x.LocName.Equals(InvBinExt.LocName) && x.PartNumber.ToLower().Equals(InvBinExt.PartNumber.ToLower()) && x.BinCode.Equals(InvBinExt.BinCode) && x.RowId.Equals(InvBinExt.RowId)));

                if (binIdx > -1)
                {
                    // Avail is lowered first. When this row already has an issue for the same bin,
                    // the amount is added back along with the previous IssueQty, and the issue is
                    // replaced by qty.
                    _listInvBinExt[binIdx].Avail -= qty;

                    int row_binIdx = _listInvBinExtRowId.FindIndex(x => (x.RowId.Equals(InvBinExt.RowId) && x.LocName.Equals(InvBinExt.LocName) && x.PartNumber.ToLower().Equals(InvBinExt.PartNumber.ToLower()) && x.BinCode.Equals(InvBinExt.BinCode)));

                    if (row_binIdx > -1)
                    {
                        _listInvBinExt[binIdx].Avail += qty;
                        _listInvBinExt[binIdx].Avail += _listInvBinExtRowId[row_binIdx].IssueQty;
                        _listInvBinExtRowId[row_binIdx].IssueQty = qty;
                        _listInvBinExtRowId[row_binIdx].Avail = _listInvBinExt[binIdx].Avail;
                    }
                    else
                    {
                        // A first issue records the bin's remaining Avail with the new row.
                        InvBinExt.Avail = _listInvBinExt[binIdx].Avail;
                        _listInvBinExt[binIdx].Avail = InvBinExt.Avail;
                        _listInvBinExtRowId.Add(InvBinExt);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure is replaced by a plain Exception with this fixed message, so the
                // caller's catch reports only that text.
                throw new Exception("An error occured while assigning bin quantity.");
            }
        }

        /// <summary>
        /// Get Bin Id String by Part Number 
        /// </summary>
        public string GetBinIdStringForPartNumber(string partNumber, string location)
        {
            try
            {
                this._dBContext.ProcedureName = "GetBinIdStringForPartNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                this._dBContext.AddParameters("Location", location);

                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Entry point for inventory adjustments. It follows the same map, post and report pattern
        /// as StockPick, but the posting service returns an entity that may carry an exception
        /// instead of throwing.
        /// </summary>
        public EntitySoap.SoapDocumentResponse InventoryAdjustments(List<InventoryAdjustmentDocument> documents)
        {
            EntitySoap.SoapDocumentResponse response = new EntitySoap.SoapDocumentResponse();
            response.Documents = new List<EntitySoap.SoapDocumentResult>();
            try
            {
                List<InvAdjustmentsHelperEntity> invalidDocumentList = null;
                var documentList = MapInventoryAdjustments(documents, out invalidDocumentList);

                var processMessage = string.Empty;

                int success = 0;
                foreach (var document in documentList)
                {
                    EntitySoap.SoapDocumentResult soapLine = null;
                    try
                    {
                        // The returned entity may carry a failure in ExceptionData. It is rethrown
                        // so that the catch below reports it as FAILED.
                        var result = _objInvAdjustmentsService.FileRecordInvAdjAdjustments(document);

                        if (result != null)
                        {
                            if (result.ExceptionData != null)
                            {
                                throw result.ExceptionData;
                            }

                            success++;
                            // The success line uses the document number from the posting result
                            // rather than the number on the mapped helper.
                            soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = result.DocNumber, Status = "SUCCESS" };
                        }
                    }
                    catch (Exception ex)
                    {
                        soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = document.DocNumber, Status = "FAILED", ErrorMessage = ex.Message };
                    }
                    response.Documents.Add(soapLine);
                }

                foreach (var document in invalidDocumentList)
                {
                    // Invalid adjustments are reported after all posted ones, with the message of
                    // the exception stored on the helper.
                    EntitySoap.SoapDocumentResult soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = document.DocNumber, Status = "FAILED", ErrorMessage = document.ExceptionData.Message };
                    response.Documents.Add(soapLine);
                }
                response.Success = success;
                response.Total = documentList.Count + invalidDocumentList.Count;


            }
            catch (Exception e)
            {
                throw e;
            }

            return response;
        }

        /// <summary>
        /// Builds one InvAdjustmentsHelperEntity per request document. It validates the user,
        /// document number, date, location, account and department, builds the GL helper, then
        /// prices each line, resolves its bin and checks its serial or lot numbers. The first
        /// exception for a document moves that document to invalidDocumentList.
        /// </summary>
        public List<InvAdjustmentsHelperEntity> MapInventoryAdjustments(List<InventoryAdjustmentDocument> documents, out List<InvAdjustmentsHelperEntity> invalidDocumentList)
        {
            List<CurrencyEntity> currencyList = _objCurrencyService.GetCurrenciesADO().ToList();
            var _currencyHomeCode = _objCommonService.GetHomeCurrency();

            List<InvAdjustmentsHelperEntity> documentList = new List<InvAdjustmentsHelperEntity>();
            List<InvAdjustmentsHelperEntity> invalidList = new List<InvAdjustmentsHelperEntity>();
            try
            {
                foreach (var document in documents)
                {
                    InvAdjustmentsHelperEntity invAdjHelperEntity = null;
                    try
                    {
                        invAdjHelperEntity = new InvAdjustmentsHelperEntity();
                        var invBinExt = new List<InvExtBinEntity>();
                        var invBinExtRowId = new List<InvExtBinEntity>();
                        // Every adjustment built here is of the Normal document type. The same
                        // value is passed when item details are loaded for each line.
                        invAdjHelperEntity.AdjustmentDocType = mEnums.PL_AdjustmentDocType.Normal;

                        #region validations
                        if (string.IsNullOrEmpty(document.UserName))
                        {
                            throw new InvalidUserOperationException("Username required!");
                        }

                        var user = _userService.GetUserDataByUserName(document.UserName);
                        if (user == null)
                        {
                            throw new InvalidUserOperationException("User not exists!");
                        }

                        invAdjHelperEntity.UserName = document.UserName;

                        // Without a document number, the next number is fetched from the
                        // adjustments service with argument 1 and formatted with an IAJ- prefix.
                        // That numeric value also becomes NextDocNumber and AdjDocID.
                        if (string.IsNullOrEmpty(document.DocNumber))
                        {
                            long nextDocNumber = _objInvAdjustmentsService.GetNextDocNumberInvAdjustments(1);
                            string documentNumber = this.GetNextInvAdjustmentDocNumber(nextDocNumber);
                            if (string.IsNullOrEmpty(documentNumber))
                            {
                                throw new InvalidUserOperationException("Can't able to get next document number.");
                            }
                            invAdjHelperEntity.DocNumber = documentNumber;
                            invAdjHelperEntity.NextDocNumber = nextDocNumber;
                            invAdjHelperEntity.AdjDocID = nextDocNumber;
                        }
                        else
                        {
                            // A supplied number longer than 50 characters is rejected before it is
                            // parsed.
                            if (document.DocNumber.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for document number is 50.");
                            }

                            invAdjHelperEntity.DocNumber = document.DocNumber;
                            // The numeric part is everything after the first four characters. For
                            // example, "IAJ-000000123" gives 123. A non-numeric tail, or a number
                            // shorter than four characters, throws and marks the document invalid.
                            long documentNumber = Convert.ToInt64(document.DocNumber.Substring(4));
                            invAdjHelperEntity.NextDocNumber = documentNumber;
                            invAdjHelperEntity.AdjDocID = documentNumber;
                        }

                        // A JournalDate equal to 0001-01-01, the default DateTime, is treated as
                        // missing.
                        if (!DateTime.TryParse(Convert.ToString(document.JournalDate), out DateTime journalDate) || document.JournalDate == DateTime.Parse("0001-01-01"))
                        {
                            throw new InvalidUserOperationException("Document Date is required.");
                        }

                        invAdjHelperEntity.JournalDate = journalDate;
                        // The build date repeats the journal date, while RequiredDate comes from
                        // the session date in the company settings, not from the request.
                        invAdjHelperEntity.BuildDate = journalDate;
                        invAdjHelperEntity.SystemDate = DateTime.Today;
                        invAdjHelperEntity.RequiredDate = _mSysVariablesEntity.dteSessionDate;

                        if (string.IsNullOrEmpty(document.Location))
                        {
                            throw new InvalidUserOperationException("Location is required.");
                        }

                        // Only locations returned for this user are accepted, and names are
                        // compared case-sensitively.
                        var locationList = new List<InvLocEntity>(this._objInvAdjustmentsService.GetInvAdjustmentLocations(invAdjHelperEntity.UserName));
                        var location = locationList.FirstOrDefault(x => x.LocName == document.Location);

                        if (location == null)
                        {
                            throw new InvalidUserOperationException(string.Format("Location - {0} not exists.", document.Location));
                        }

                        invAdjHelperEntity.LocName = location.LocName;
                        // The list is non-empty here because a match was just found, so ToLocName
                        // is the first location the service returned. That value is also passed to
                        // GetInvAdjDetails for each line.
                        invAdjHelperEntity.ToLocName = locationList.Any() ? locationList[0].LocName : string.Empty;
                        invAdjHelperEntity.Location = location.LocName;

                        if (!string.IsNullOrEmpty(document.Comment) && document.Comment.Length > 200)
                        {
                            throw new InvalidUserOperationException("The max length for comment is 200.");
                        }

                        // Comments may be empty. Only text longer than 200 characters is rejected.
                        invAdjHelperEntity.Comment = document.Comment;

                        if (string.IsNullOrWhiteSpace(document.AccountNumber))
                        {
                            throw new InvalidUserOperationException("Account Number in required.");
                        }

                        var account = document.AccountNumber;
                        invAdjHelperEntity.Account = account.ToString();

                        // The account must resolve through the GL account lookup, otherwise the
                        // document is rejected.
                        var accountEntity = _accountsService.GetAccountDetailsForGLNumber(invAdjHelperEntity.Account);

                        if (accountEntity == null)
                        {
                            throw new InvalidUserOperationException(string.Format("Specified Account({0}) not found", invAdjHelperEntity.Account));
                        }

                        var tempDepartments = new List<string>(_objCommonService.GetAllDepartments());
                        var departmentList = new List<string>();

                        // The first four characters of each department entry are dropped and the
                        // rest is trimmed. For example, "ABCD Shipping " becomes "Shipping". An
                        // entry shorter than four characters would throw.
                        foreach (var department in tempDepartments)
                        {
                            departmentList.Add(department.Substring(4).Trim());
                        }

                        if (!string.IsNullOrEmpty(document.Department))
                        {
                            if (document.Department.Length > 20)
                            {
                                throw new InvalidUserOperationException("The max length for department is 20.");
                            }

                            // A requested department must equal one of the trimmed names exactly,
                            // including case.
                            if (!departmentList.Contains(document.Department))
                            {
                                throw new InvalidUserOperationException(string.Format("Department - {0} not exists.", document.Department));
                            }

                            invAdjHelperEntity.Department = document.Department;
                            // DepartmentIndex is the position of the matched name in the trimmed
                            // list.
                            invAdjHelperEntity.DepartmentIndex = departmentList.IndexOf(invAdjHelperEntity.Department);
                        }
                        else
                        {
                            invAdjHelperEntity.Department = string.Empty;
                        }
                        #endregion
                        #region GLHelper
                        LinkedAccountForSetUpGLService linkedService = null;

                        // Linked accounts are resolved twice: from the current year start date for
                        // the current-year earnings fields, and from the journal date for the
                        // transaction fields set below.
                        var linkedServiceCY_CurrentEarnings = new LinkedAccountForSetUpGLService(invAdjHelperEntity.JournalDate, "");
                        var linkedServiceCY_CurrentEarnings_CY = new LinkedAccountForSetUpGLService(this._mSysVariablesEntity.dteCurrentYearBegan, "");
                        var linkedServiceCY_ProfitTransfer = new LinkedAccountForSetUpGLService(invAdjHelperEntity.JournalDate, "");

                        GLEntryHelperEntity glHelper = new GLEntryHelperEntity
                        {
                            CurrencyCode = _currencyHomeCode,
                            InventoryFix = "Inventory Item",
                            CurrentUser = invAdjHelperEntity.UserName,
                            LinkedAcctCY_CurrentEarnings = linkedServiceCY_CurrentEarnings_CY.CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = linkedServiceCY_CurrentEarnings_CY.RetainedEarnings
                        };
                        linkedService = new LinkedAccountForSetUpGLService(invAdjHelperEntity.JournalDate, "");

                        if (glHelper != null && linkedService != null)
                        {
                            glHelper.LinkedAcctTrans_CurrencyExchange = linkedService.CurrencyExchange;
                            glHelper.LinkedAcctTrans_CurrentEarnings = linkedService.CurrentEarnings;
                            glHelper.LinkedAcctTrans_DeliveryAdvice = linkedService.DeliveryAdvice;
                        }

                        invAdjHelperEntity.GLHelper = glHelper;
                        #endregion

                        invAdjHelperEntity.EmpNumber = string.Empty;
                        invAdjHelperEntity.FileName = string.Empty;
                        // TempGuid reuses the document number instead of a new GUID.
                        invAdjHelperEntity.TempGuid = invAdjHelperEntity.DocNumber;

                        #region lines
                        if (document.Lines == null || document.Lines.Count == 0)
                        {
                            throw new InvalidUserOperationException("At least one line is required.");
                        }

                        // ListInvBinExtRowId is created before the lines are processed so that
                        // each line's bin issue can be added to it.
                        var invAdjDocEntities = new List<InvAdjustmentsDocEntity>();
                        invAdjHelperEntity.ListInvBinExtRowId = new List<InvExtBinEntity>();

                        for (var row = 0; row < document.Lines.Count; row++)
                        {
                            var line = document.Lines.ElementAt(row);
                            var invAdjustmentsDocEntity = new InvAdjustmentsDocEntity();

                            if (line.LineNo == 0)
                            {
                                throw new InvalidUserOperationException("Line Number is required.");
                            }

                            invAdjustmentsDocEntity.LineNo = line.LineNo;
                            // RowID is the 1-based position of the line in the request and does
                            // not depend on LineNo. The bin rows for the line are stamped with the
                            // same value.
                            invAdjustmentsDocEntity.RowID = row + 1;

                            if (string.IsNullOrWhiteSpace(line.PartNumber))
                            {
                                throw new InvalidUserOperationException("Part Number is required.");
                            }

                            if (line.PartNumber.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for part number is 50.");
                            }

                            var invItemGridList = this._objInvItemService.GetInvItemEditData(line.PartNumber);

                            if (invItemGridList == null || invItemGridList.Count() <= 0)
                            {
                                throw new InvalidUserOperationException(string.Format("Inventory item '{0}' not exists!", line.PartNumber));
                            }
                            #region Get Inv Adj Details
                            // Details are loaded for this part, moving from the document location
                            // to ToLocName, in the item's first listed unit.
                            var invAdjDetailsEntity = this._objInvAdjustmentsService.GetInvAdjDetails(line.PartNumber, line.PartNumber, invAdjHelperEntity.Location, invAdjHelperEntity.ToLocName, invItemGridList.FirstOrDefault().Unit, invAdjHelperEntity.EmpNumber, mEnums.PL_AdjustmentDocType.Normal);

                            if (invAdjDetailsEntity == null)
                            {
                                throw new InvalidUserOperationException(string.Format("Inventory item '{0}' not exists!", line.PartNumber));
                            }

                            invAdjustmentsDocEntity.Number = invAdjDetailsEntity.PartNumber;
                            invAdjustmentsDocEntity.Desc = invAdjDetailsEntity.Description;
                            invAdjustmentsDocEntity.Unit = invAdjDetailsEntity.StockUnit;
                            invAdjustmentsDocEntity.StockUnit = invAdjDetailsEntity.StockUnitDefault;
                            invAdjustmentsDocEntity.BuyToStock = invAdjDetailsEntity.ConversionFactorActual;
                            invAdjustmentsDocEntity.FactorType = invAdjustmentsDocEntity.ConversionType = invAdjDetailsEntity.ConversionType;
                            invAdjustmentsDocEntity.OnHandQty = invAdjDetailsEntity.OnHand;
                            invAdjustmentsDocEntity.OnHand = invAdjDetailsEntity.OnHand;
                            invAdjustmentsDocEntity.CurrentValue = invAdjDetailsEntity.Value;

                            // Current unit cost is value over on-hand. For example, 250 over 10
                            // gives 25. When either value is zero, the cost is 0 and no division
                            // takes place.
                            if (invAdjDetailsEntity.OnHand != 0 && invAdjDetailsEntity.Value != 0)
                            {
                                invAdjustmentsDocEntity.CurrentUnitCost = invAdjDetailsEntity.Value / invAdjDetailsEntity.OnHand;
                            }
                            else
                            {
                                invAdjustmentsDocEntity.CurrentUnitCost = 0;
                            }

                            invAdjustmentsDocEntity.NewUnitCost = 0;
                            invAdjustmentsDocEntity.NewValue = 0;
                            invAdjustmentsDocEntity.Amount = line.Amount;
                            // Bin rows for this part and location, stamped with this line's RowID
                            // and an empty DocId, so that the FindIndex below, which also uses an
                            // empty DocId, can match them.
                            var invItemBinEntity = GetAllBinItems(invAdjustmentsDocEntity.Number, invAdjHelperEntity.Location, (row + 1));
                            invAdjustmentsDocEntity.LocName = invAdjHelperEntity.Location;

                            #endregion

                            // Zero quantity is rejected, while negative quantities pass and reduce
                            // stock. The stored quantity is rounded to 4 decimals.
                            if (line.Quantity == 0)
                            {
                                throw new InvalidUserOperationException("Quantity is required.");
                            }

                            invAdjustmentsDocEntity.Qty = Math.Round(line.Quantity, 4);

                            if (line.UnitCost == 0)
                            {
                                throw new InvalidUserOperationException("Unit Cost is required.");
                            }

                            // Cost is rounded to 4 decimals and then made positive. For example,
                            // -5 becomes 5.
                            invAdjustmentsDocEntity.Cost = Math.Round(line.UnitCost, 4);

                            if (invAdjustmentsDocEntity.Cost <= 0)
                            {
                                invAdjustmentsDocEntity.Cost *= (-1);
                            }

                            decimal fQtyChange;
                            fQtyChange = 0;
                            fQtyChange = Convert.ToDecimal(invAdjustmentsDocEntity.Qty);
                            fQtyChange *= (-1);

                            // These two checks give Amount the same sign as Qty. For example, Qty
                            // -2 with Amount 30 gives Amount -30.
                            if (invAdjustmentsDocEntity.Qty < 0 && invAdjustmentsDocEntity.Amount > 0)
                            {
                                invAdjustmentsDocEntity.Amount *= (-1);
                            }

                            if (invAdjustmentsDocEntity.Qty > 0 && invAdjustmentsDocEntity.Amount < 0)
                            {
                                invAdjustmentsDocEntity.Amount *= (-1);
                            }

                            // The test uses the caller's original Amount. A positive amount sets
                            // Cost to Amount / Qty, for example 30 / 4 = 7.5. Otherwise Amount is
                            // recomputed as Qty × Cost rounded to 2 decimals, for example -2 × 7.5
                            // = -15. A quantity such as 0.00001 passes the zero check but rounds
                            // to 0, so the division throws and Cost falls back to 0.
                            if (line.Amount > 0)
                            {
                                try
                                {
                                    invAdjustmentsDocEntity.Cost = Math.Round((invAdjustmentsDocEntity.Amount / invAdjustmentsDocEntity.Qty), 4);
                                }
                                catch (Exception)
                                {
                                    invAdjustmentsDocEntity.Cost = 0;
                                }
                            }
                            else
                            {
                                //// if there's an amount entered; adjust cost
                                //// if not; adjust amount
                                invAdjustmentsDocEntity.Amount = Math.Round(invAdjustmentsDocEntity.Qty * invAdjustmentsDocEntity.Cost, 2);
                            }


                            #region Bin Generation

                            // Bin request for this line. IssueQty is the rounded quantity, and the
                            // empty DocId matches the stamping done by GetAllBinItems.
                            var invBinExtEntity = new InvExtBinEntity();
                            invBinExtEntity.RowId = invAdjustmentsDocEntity.RowID;
                            invBinExtEntity.PartNumber = invAdjustmentsDocEntity.Number;
                            invBinExtEntity.IssueQty = invAdjustmentsDocEntity.Qty;
                            invBinExtEntity.DocId = string.Empty;

                            // Without a bin code, the default bin id comes from the stored
                            // procedure and its code and location come from this line's bin rows.
                            if (string.IsNullOrEmpty(line.BinCode))
                            {
                                string strbinIdString = GetBinIdStringForPartNumber(invAdjustmentsDocEntity.Number, invAdjustmentsDocEntity.LocName);

                                if (string.IsNullOrEmpty(strbinIdString))
                                {
                                    throw new InvalidUserOperationException("This location dosen't have default bin ");
                                }

                                long lngBinId = Convert.ToInt64(strbinIdString);
                                invAdjustmentsDocEntity.BinId = strbinIdString;
                                invBinExtEntity.BinId = Convert.ToInt64(strbinIdString);

                                var currentRow = invItemBinEntity.FirstOrDefault(x => x.PartNumber == invAdjustmentsDocEntity.Number && x.BinId == lngBinId && x.LocName == invAdjustmentsDocEntity.LocName);

                                invAdjustmentsDocEntity.BinCode = currentRow.BinCode;
                                invBinExtEntity.BinCode = currentRow.BinCode;
                                invBinExtEntity.LocName = currentRow.LocName;
                            }
                            else
                            {
                                // An explicit bin code is turned into an id for the document
                                // location. A returned 0 means the bin does not exist there.
                                long lngBinID = _invLocationsService.GetBinIdbyBinAndLocation(invAdjustmentsDocEntity.LocName, line.BinCode);

                                if (lngBinID == 0)
                                {
                                    throw new InvalidUserOperationException(invAdjustmentsDocEntity.LocName + " location doesn't have " + line.BinCode + " bin ");
                                }

                                invAdjustmentsDocEntity.BinId = lngBinID.ToString();
                                invAdjustmentsDocEntity.BinCode = line.BinCode;
                                invBinExtEntity.BinId = lngBinID;
                                invBinExtEntity.BinCode = line.BinCode;
                                invBinExtEntity.LocName = invAdjustmentsDocEntity.LocName;
                            }

                            var qtybyBin = line.Quantity;
                            // The bin must be among this line's bin rows. Part numbers are
                            // compared ignoring case, the other keys exactly.
                            var binIdx = invItemBinEntity.FindIndex(x => x.LocName.Equals(invBinExtEntity.LocName) && x.PartNumber.ToLower().Equals(invBinExtEntity.PartNumber.ToLower()) && x.BinCode.Equals(invBinExtEntity.BinCode) && x.RowId.Equals(invBinExtEntity.RowId) && x.DocId.Equals(invBinExtEntity.DocId));

                            if (binIdx < 0)
                            {
                                throw new InvalidUserOperationException(string.Format("Location '{0}' or Bin '{1}' is not available for '{2}' (Line # {3})", invBinExtEntity.LocName, invBinExtEntity.BinCode, invBinExtEntity.PartNumber, invBinExtEntity.RowId));
                            }

                            if (binIdx > -1)
                            {
                                int row_binIdx = invAdjHelperEntity.ListInvBinExtRowId.FindIndex(x => (x.RowId.Equals(invBinExtEntity.RowId) && x.LocName.Equals(invBinExtEntity.LocName) && x.PartNumber.Equals(invBinExtEntity.PartNumber) && x.BinCode.Equals(invBinExtEntity.BinCode)));

                                if (row_binIdx > -1)
                                {
                                    invItemBinEntity[binIdx].Avail -= invAdjHelperEntity.ListInvBinExtRowId[row_binIdx].IssueQty;
                                    invAdjHelperEntity.ListInvBinExtRowId[row_binIdx].IssueQty = qtybyBin;
                                    invAdjHelperEntity.ListInvBinExtRowId[row_binIdx].Avail = invItemBinEntity[binIdx].Avail;
                                }
                                else
                                {
                                    // The bin's current Avail is recorded with the new issue row,
                                    // and Avail itself is not changed here.
                                    invBinExtEntity.Avail = invItemBinEntity[binIdx].Avail;
                                    invAdjHelperEntity.ListInvBinExtRowId.Add(invBinExtEntity);
                                }
                            }
                            #endregion

                            #region Serial  
                            // For serial-tracked items, the request must list serial or lot
                            // numbers whose total equals the line quantity.
                            if (invAdjDetailsEntity.IsInvSerialType)
                            {
                                decimal totalQtyByBin;
                                totalQtyByBin = 0;
                                var serialType = _objInvAdjustmentsService.GetInvAdjustmentsSerialTypeData(invAdjustmentsDocEntity.Number);
                                var invBinExtRow = invAdjHelperEntity.ListInvBinExtRowId.Where(x => x.RowId == invAdjustmentsDocEntity.RowID).ToList();
                                var userData = new List<SerialNumberEntity>();

                                // Type 1 with a list takes each entry's own quantity and uses the
                                // entry's expiry date only when the type tracks expiry. Otherwise
                                // every entry must have quantity 1.
                                if (serialType.Type == 1 && line.SerialLotNumbers != null)
                                {
                                    foreach (var serial in line.SerialLotNumbers)
                                    {
                                        if (invAdjustmentsDocEntity.BinId != null)
                                        {
                                            var newEntity = new SerialNumberEntity();

                                            if (!invAdjustmentsDocEntity.BinId.ToString().Contains(","))
                                            {
                                                newEntity.Bin = invAdjustmentsDocEntity.LocName;
                                                newEntity.BinId = invAdjustmentsDocEntity.BinId;
                                            }
                                            else
                                            {
                                                // With several comma-separated bin ids, the loop
                                                // leaves the last issued bin row for this line on
                                                // the entity, since both of its branches assign the
                                                // same fields.
                                                for (int hh = 0; hh <= invBinExtRow.Count - 1; hh++)
                                                {
                                                    if (hh == 0)
                                                    {
                                                        newEntity.Bin = invBinExtRow[hh].BinCode;
                                                        newEntity.BinId = invBinExtRow[hh].BinId;
                                                    }
                                                    else
                                                    {
                                                        newEntity.Bin = invBinExtRow[hh].BinCode;
                                                        newEntity.BinId = invBinExtRow[hh].BinId;
                                                    }
                                                }
                                            }
                                            newEntity.Location = invAdjustmentsDocEntity.LocName;
                                            newEntity.SerialNumber = serial.Serial;
                                            newEntity.Quantity = serial.Quantity;
                                            newEntity.Unit = invAdjustmentsDocEntity.Unit;
                                            newEntity.ExpiryDate = serialType.IsExpiryDate ? serial.ExpiryDate : DateTime.Now;
                                            newEntity.OldSerialLotType = 0;
                                            newEntity.OldQuantity = 0;
                                            newEntity.OldExpiryDate = DateTime.Now;
                                            newEntity.SerialLotType = (int)serialType.Type;
                                            newEntity.InvSerialType = serialType.InvSerialType;
                                            newEntity.LineNumber = invAdjustmentsDocEntity.LineNo;

                                            userData.Add(newEntity);

                                            totalQtyByBin += serial.Quantity;
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (var serial in line.SerialLotNumbers)
                                    {
                                        if (serial.Quantity != 1)
                                        {
                                            throw new InvalidUserOperationException("Quantity must be one for Serial Item - " + Convert.ToString(serial.Serial));
                                        }

                                        var newEntity = new SerialNumberEntity();
                                        newEntity.Location = invAdjustmentsDocEntity.LocName;
                                        newEntity.Bin = string.Empty;
                                        newEntity.BinId = 0;

                                        if (invAdjustmentsDocEntity.BinId != null)
                                        {
                                            if (!invAdjustmentsDocEntity.BinId.ToString().Contains(","))
                                            {
                                                newEntity.Bin = invAdjustmentsDocEntity.Bin;
                                                newEntity.BinId = invAdjustmentsDocEntity.BinId;
                                            }
                                        }
                                        newEntity.SerialNumber = serial.Serial;
                                        // Lines with dimension data store a quantity of 0 per
                                        // serial, but the count below still adds 1 for each
                                        // serial.
                                        newEntity.Quantity = (invAdjustmentsDocEntity.SerDimExist ? 0 : 1);
                                        newEntity.Unit = invAdjustmentsDocEntity.Unit;
                                        newEntity.ExpiryDate = DateTime.Now;
                                        newEntity.OldSerialLotType = 0;
                                        newEntity.OldQuantity = 0;
                                        newEntity.OldExpiryDate = DateTime.Now;
                                        newEntity.SerialLotType = (int)serialType.Type;
                                        newEntity.LineNumber = invAdjustmentsDocEntity.LineNo;
                                        newEntity.InvSerialType = serialType.InvSerialType;

                                        userData.Add(newEntity);

                                        totalQtyByBin++;
                                    }
                                }
                                // Compared with the rounded line quantity. For example, Qty 3
                                // needs three serials, or lot entries totalling 3.
                                if (totalQtyByBin != invBinExtEntity.IssueQty)
                                {
                                    throw new InvalidUserOperationException("Serial/Lot quantity must be same as Bin quantity in Line #" + invAdjustmentsDocEntity.LineNo);
                                }
                                // Marks the line as having its serial or lot numbers supplied,
                                // which the next check relies on.
                                invAdjustmentsDocEntity.UserData = userData;
                                invAdjustmentsDocEntity.InventorySerialNumber = true;
                                invAdjustmentsDocEntity.SerialLot = "Assigned";
                            }

                            // Lines flagged as serial-numbered must carry serial data and must not
                            // be Unassigned.
                            if (invAdjustmentsDocEntity.InventorySerialNumber)
                            {
                                if (invAdjustmentsDocEntity.UserData == null || invAdjustmentsDocEntity.SerialLot == "Unassigned")
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.AssignedSerialLotNumbersBlank, invAdjustmentsDocEntity.LineNo));
                                }
                            }

                            #endregion

                            invAdjDocEntities.Add(invAdjustmentsDocEntity);
                        }

                        // Lines are copied into an ObservableCollection in request order.
                        invAdjHelperEntity.InvAdjustmentsDocEntities = new ObservableCollection<InvAdjustmentsDocEntity>(invAdjDocEntities);

                        decimal total;
                        total = 0;

                        // The document total is the sum of Amount over lines with a part number
                        // and a non-zero Qty, so negative adjustments lower it.
                        foreach (InvAdjustmentsDocEntity invAdjustmentsDocEntity in invAdjDocEntities)
                        {
                            if (!string.IsNullOrEmpty(invAdjustmentsDocEntity.Number) && invAdjustmentsDocEntity.Qty != 0)
                            {
                                total += invAdjustmentsDocEntity.Amount;
                            }
                        }
                        invAdjHelperEntity.Total = total;
                        #endregion

                        documentList.Add(invAdjHelperEntity);

                    }
                    catch (Exception ex)
                    {
                        invAdjHelperEntity.ExceptionData = ex;
                        invalidList.Add(invAdjHelperEntity);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            invalidDocumentList = invalidList;
            return documentList;
        }

        /// <summary>
        /// Zero-pads the number to nine digits after an IAJ- prefix. For example, 42 gives
        /// "IAJ-000000042". A number with nine or more digits gets no padding. addIncrement is
        /// added before formatting.
        /// </summary>
        private string GetNextInvAdjustmentDocNumber(long _nextDocNumber, long addIncrement = 0)
        {
            var documentNumber = string.Empty;
            _nextDocNumber += addIncrement;

            var prefix = string.Empty;

            for (int i = 1; i <= 9 - _nextDocNumber.ToString().Length; i++)
            {
                prefix += "0";
            }

            return "IAJ-" + prefix + _nextDocNumber.ToString();
        }

        /// <summary>
        /// Get all Inv Ext Bin Data
        /// </summary>
        public List<InvExtBinEntity> GetAllBinItems(string partNumber, string location, int rowId, string docId = "")
        {
            try
            {
                var invBinExtEntities = new List<InvExtBinEntity>();
                var invBinExtEntity = new InvExtBinEntity();
                invBinExtEntity.IsAllowed = true;
                invBinExtEntity.PartNumber = partNumber;
                invBinExtEntity.LocName = location;
                invBinExtEntity.RowId = rowId;
                invBinExtEntity.DocId = docId;
                var listEntity = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));
                if (SystemVariables.PL_BinAllow && listEntity.Count == 0)
                {
                    throw new InvalidUserOperationException(string.Format(SystemVariables.BinLocNotSetup, partNumber));
                }

                foreach (var entity in listEntity)
                {
                    entity.RowId = rowId;
                    entity.DocId = docId;
                    invBinExtEntities.Add(entity);
                }

                return invBinExtEntities;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Picks or re-checks the bin for one adjustment row and moves that bin's Avail by the
        /// change in quantity. Bins with MaximumQty 0 have no capacity limit. The row's bin fields,
        /// the bin's Avail and the row's OldQty are all updated in place.
        /// </summary>
        public async void CheckQtyAvailableInBinForAdjustments(int row, string SelectedLocation, List<InvAdjustmentsDocEntity> InvAdjustmentsDocEntities, List<InvExtBinEntity> _listInvBinExt)
        {
            try
            {
                var locationName = SelectedLocation;
                var partNumber = InvAdjustmentsDocEntities.ElementAt(row).Number;
                var qty = InvAdjustmentsDocEntities.ElementAt(row).Qty;
                var oldQty = InvAdjustmentsDocEntities.ElementAt(row).OldQty;
                var binCode = InvAdjustmentsDocEntities.ElementAt(row).Bin;
                int idx = -1;
                bool areError = false;
                // Without a bin code, a bin is chosen. With bins enforced, the order is a stocking
                // bin with room, then a default bin with room, then the only row for this row
                // index that has room. For example, Max 100, Avail 90 and qty 15 give 105, which
                // has no room.
                if (string.IsNullOrEmpty(binCode))
                {
                    if (companyOptions.AllowBin)
                    {
                        idx = _listInvBinExt.FindIndex(x => x.PartNumber == partNumber && x.LocName == locationName && x.StockingBin && (x.MaximumQty == 0 || x.MaximumQty >= (x.Avail + qty)));
                        if (idx < 0)
                        {
                            idx = _listInvBinExt.FindIndex(x => x.PartNumber == partNumber && x.LocName == locationName && x.IsDefault && (x.MaximumQty == 0 || x.MaximumQty >= (x.Avail + qty)));
                            if (idx < 0 && _listInvBinExt.Count(s => s.LocName == locationName && s.PartNumber == partNumber && s.RowId == row && (s.MaximumQty == 0 || s.MaximumQty >= (s.Avail + qty))) == 1)
                            {
                                idx = _listInvBinExt.FindIndex(s => s.LocName == locationName && s.PartNumber == partNumber && s.RowId == row && (s.MaximumQty == 0 || s.MaximumQty >= (s.Avail + qty)));
                            }
                        }
                    }
                    else
                    {
                        // Without bin enforcement, the first search looks for the row whose
                        // BinCode equals the empty binCode, then for a default bin, then for the
                        // row's single bin.
                        idx = _listInvBinExt.FindIndex(x => x.PartNumber == partNumber && x.LocName == locationName && x.BinCode == binCode);
                        if (idx < 0)
                        {
                            idx = _listInvBinExt.FindIndex(x => x.PartNumber == partNumber && x.LocName == locationName && x.IsDefault);
                            if (idx < 0 && _listInvBinExt.Count(s => s.LocName == locationName && s.PartNumber == partNumber && s.RowId == row) == 1)
                            {
                                idx = _listInvBinExt.FindIndex(s => s.LocName == locationName && s.PartNumber == partNumber && s.RowId == row);
                            }
                        }
                    }
                    // any suitable bin available
                    if (idx > -1)
                    {
                        InvAdjustmentsDocEntities[row].Bin = _listInvBinExt[idx].BinCode;
                        InvAdjustmentsDocEntities[row].BinCode = _listInvBinExt[idx].BinCode;
                        InvAdjustmentsDocEntities[row].BinId = _listInvBinExt[idx].BinId;
                        // The adjustment quantity is added to the chosen bin's Avail.
                        _listInvBinExt[idx].Avail += qty;
                    }
                    else
                    {
                        areError = true;
                    }

                }
                else if (!(string.IsNullOrEmpty(Convert.ToString(InvAdjustmentsDocEntities.ElementAt(row).BinId))
                                        ? "0" : Convert.ToString(InvAdjustmentsDocEntities.ElementAt(row).BinId)).Contains(','))
                {
                    if (companyOptions.AllowBin)
                    {
                        idx = _listInvBinExt.FindIndex(x => (x.LocName.Equals(locationName) && x.PartNumber.ToLower().Equals(partNumber.ToLower()) && x.BinCode.Equals(binCode) && (x.MaximumQty == 0 || x.MaximumQty >= (x.Avail + qty - oldQty))));
                    }
                    else
                    {
                        idx = _listInvBinExt.FindIndex(x => (x.LocName.Equals(locationName) && x.PartNumber.ToLower().Equals(partNumber.ToLower()) && x.BinCode.Equals(binCode)));
                    }

                    // bin exist; 
                    if (idx > -1)
                    {
                        InvAdjustmentsDocEntities[row].Bin = _listInvBinExt[idx].BinCode;
                        InvAdjustmentsDocEntities.ElementAt(row).LocName = _listInvBinExt[idx].LocName;
                        InvAdjustmentsDocEntities.ElementAt(row).BinCode = _listInvBinExt[idx].BinCode;
                        InvAdjustmentsDocEntities.ElementAt(row).BinId = _listInvBinExt[idx].BinId.ToString();
                        // The previous quantity is replaced by the new one. For example, Avail 50,
                        // old 5 and new 8 give 53.
                        _listInvBinExt[idx].Avail -= oldQty;
                        _listInvBinExt[idx].Avail += qty;
                        // A serial-numbered row whose quantity changed goes back to Unassigned.
                        if (InvAdjustmentsDocEntities.ElementAt(row).InventorySerialNumber && (qty != oldQty))
                        {
                            InvAdjustmentsDocEntities.ElementAt(row).SerialLot = "Unassigned";
                        }
                    }
                    else
                    {
                        if (companyOptions.AllowBin)
                        {
                            areError = true;
                        }
                    }
                }
                else
                {
                    // For rows spread over several bins, any change to the quantity is refused.
                    if (InvAdjustmentsDocEntities.ElementAt(row).Qty != InvAdjustmentsDocEntities.ElementAt(row).OldQty)
                    {
                        areError = true;
                    }
                }

                if (areError)
                {
                    throw new InvalidUserOperationException("Issue occured while Checking Available Quantity in Bin for Adjustments.");
                }

                // Reached only without error, so OldQty tracks the last accepted quantity.
                InvAdjustmentsDocEntities.ElementAt(row).OldQty = qty;
            }
            catch (Exception ex)
            {
                // Rethrows with only the message kept, as an InvalidUserOperationException.
                throw new InvalidUserOperationException(ex.Message);
            }
        }

        /// <summary>
        /// Entry point for inventory transfers. It follows the same map, post and report pattern as
        /// the adjustments entry point.
        /// </summary>
        public EntitySoap.SoapDocumentResponse InventoryTransfer(List<InvTransferDocument> documents)
        {
            EntitySoap.SoapDocumentResponse response = new EntitySoap.SoapDocumentResponse();
            response.Documents = new List<EntitySoap.SoapDocumentResult>();
            try
            {
                List<SoapInvTransferHelper> invalidDocumentList = null;
                var documentList = MapInventoryTransfer(documents, out invalidDocumentList);

                var processMessage = string.Empty;

                int success = 0;
                foreach (var document in documentList)
                {
                    EntitySoap.SoapDocumentResult soapLine = null;
                    try
                    {
                        // The mapped helper is passed field by field. TransType, departments, GL
                        // helper, totals, header entity and TempGuid come from
                        // MapInventoryTransfer, while the other arguments keep whatever values the
                        // helper has without being set there.
                        var result = _objInvTransferService.RecordInvTransfer(
                            document.InvTransferDocDTEntity,
                            document.BuildDate,
                            document.InvTransferDocDTEntities,
                            document.SelectedFromLocation,
                            document.SelectedToLocation,
                            document.TransType,
                            document.BranchTransferReceipt,
                            document.BranchTransfer,
                            document.IsGoodsInTransitChecked,
                            document.DocNumber,
                            document.GLEntryHelper,
                            document.GoodsInTransit,
                            document.SelectedDepartment,
                            document.DepartmentList,
                            document.Comment,
                            document.PL_DepartmentsEnabled,
                            document.PL_NonIntegratedStock,
                            document.NextDocNumber,
                            document.Total,
                            document.RequiredDate,
                            document.IsFromBTOToBT,
                            document.DocToConvert,
                            document.TempGuid,
                            document.IsManPromtekRead,
                            document.CompCode
                            );
   
                        if (result != null)
                        {
                            if (result.ExceptionData != null)
                            {
                                // A failure reported inside the result is rethrown so that the
                                // catch marks the document FAILED.
                                throw result.ExceptionData;
                            }

                            success++;
                            soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = result.DocNumber, Status = "SUCCESS" };
                        }
                    }
                    catch (Exception ex)
                    {
                        soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = document.DocNumber, Status = "FAILED", ErrorMessage = ex.Message };
                    }
                    response.Documents.Add(soapLine);
                }

                foreach (var document in invalidDocumentList)
                {
                    EntitySoap.SoapDocumentResult soapLine = new EntitySoap.SoapDocumentResult { DocumentNumber = document.DocNumber, Status = "FAILED", ErrorMessage = document.ExceptionData.Message };
                    response.Documents.Add(soapLine);
                }
                response.Success = success;
                response.Total = documentList.Count + invalidDocumentList.Count;


            }
            catch (Exception e)
            {
                throw e;
            }

            return response;
        }

        /// <summary>
        /// Builds one SoapInvTransferHelper per request document. It validates the user, date,
        /// document number, both locations, the comment and the department, builds the GL helper,
        /// then resolves each line's item, cost, from-bin, serial or lot numbers and to-bin. The
        /// first exception for a document moves that document to invalidDocumentList.
        /// </summary>
        public List<SoapInvTransferHelper> MapInventoryTransfer(List<InvTransferDocument> documents, out List<SoapInvTransferHelper> invalidDocumentList)
        {
            List<CurrencyEntity> currencyList = _objCurrencyService.GetCurrenciesADO().ToList();
            var _currencyHomeCode = _objCommonService.GetHomeCurrency();

            List<SoapInvTransferHelper> documentList = new List<SoapInvTransferHelper>();
            List<SoapInvTransferHelper> invalidList = new List<SoapInvTransferHelper>();
            try
            {
                foreach (var document in documents)
                {
                    SoapInvTransferHelper invTransferHelper = null;
                    try
                    {
                        invTransferHelper = new SoapInvTransferHelper();
                        #region validations
                        if (string.IsNullOrEmpty(document.UserName))
                        {
                            throw new InvalidUserOperationException("Username required!");
                        }

                        var user = _userService.GetUserDataByUserName(document.UserName);
                        if (user == null)
                        {
                            throw new InvalidUserOperationException("User not exists!");
                        }

                        //Set the invariants that are the same for all transactions.                        
                        invTransferHelper.TransType = 3;

                        // A JournalDate equal to 0001-01-01, the default DateTime, is treated as
                        // missing.
                        if (!DateTime.TryParse(Convert.ToString(document.JournalDate), out DateTime journalDate) || document.JournalDate == DateTime.Parse("0001-01-01"))
                        {
                            throw new InvalidUserOperationException("Document Date is required.");
                        }

                        invTransferHelper.BuildDate = journalDate;
                        invTransferHelper.RequiredDate = _mSysVariablesEntity.dteSessionDate;

                        // Both locations must come from this list of locations available to the
                        // user.
                        var locationList = new List<InvLocEntity>(this._objInvTransferService.GetInvLocations(document.UserName));

                        // A next number is fetched here for every document, then overwritten in
                        // both branches below.
                        invTransferHelper.NextDocNumber = this._objInvTransferService.GetTransferID(invTransferHelper.TransType);
                        if (string.IsNullOrEmpty(document.DocNumber))
                        {
                            long nextDocNumber = this._objInvTransferService.GetTransferID(invTransferHelper.TransType);
                            string documentNumber = this.GetNextDocNumberIT(nextDocNumber, invTransferHelper.TransType);
                            if (string.IsNullOrEmpty(documentNumber))
                            {
                                throw new InvalidUserOperationException("Can't able to get next document number.");
                            }
                            invTransferHelper.DocNumber = documentNumber;
                            invTransferHelper.NextDocNumber = nextDocNumber;
                        }
                        else
                        {
                            if (document.DocNumber.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for document number is 50.");
                            }

                            invTransferHelper.DocNumber = document.DocNumber;
                            // The number after the first four characters becomes NextDocNumber.
                            // For example, "IBT-000000015" gives 15. A non-numeric tail throws and
                            // marks the document invalid.
                            long documentNumber = Convert.ToInt64(document.DocNumber.Substring(4));
                            invTransferHelper.NextDocNumber = documentNumber;
                        }


                        if (string.IsNullOrEmpty(document.FromLocation))
                        {
                            throw new InvalidUserOperationException("From Location is required.");
                        }

                        var fromLocation = locationList?.FirstOrDefault(x => x.LocName == document.FromLocation);

                        if (fromLocation == null)
                        {
                            throw new InvalidUserOperationException(string.Format("From Location - {0} not exists.", document.FromLocation));
                        }

                        invTransferHelper.SelectedFromLocation = fromLocation.LocName;

                        if (string.IsNullOrEmpty(document.ToLocation))
                        {
                            throw new InvalidUserOperationException("To Location is required.");
                        }

                        var toLocation = locationList?.FirstOrDefault(x => x.LocName == document.ToLocation);

                        if (toLocation == null)
                        {
                            throw new InvalidUserOperationException(string.Format("To Location - {0} not exists.", document.ToLocation));
                        }

                        invTransferHelper.SelectedToLocation = toLocation.LocName;

                        if (!string.IsNullOrEmpty(document.Comment) && document.Comment.Length > 200)
                        {
                            throw new InvalidUserOperationException("The max length for comment is 200.");
                        }

                        invTransferHelper.Comment = document.Comment;

                        var tempDepartments = new List<string>(_objCommonService.GetAllDepartments());
                        var departmentList = new List<string>();

                        // Department names are stripped of their first four characters and
                        // trimmed, the same as for adjustments.
                        foreach (var department in tempDepartments)
                        {
                            departmentList.Add(department.Substring(4).Trim());
                        }

                        if (!string.IsNullOrEmpty(document.Department))
                        {
                            if (document.Department.Length > 20)
                            {
                                throw new InvalidUserOperationException("The max length for department is 20.");
                            }

                            if (!departmentList.Contains(document.Department))
                            {
                                throw new InvalidUserOperationException(string.Format("Department - {0} not exists.", document.Department));
                            }

                            invTransferHelper.SelectedDepartment = document.Department;
                        }
                        else
                        {
                            invTransferHelper.SelectedDepartment = string.Empty;
                        }

                        // The trimmed department list is stored on the helper and passed on to
                        // RecordInvTransfer.
                        invTransferHelper.DepartmentList = new ObservableCollection<string>(departmentList);
                        #endregion
                        #region GLHelper                      
                        LinkedAccountForSetUpGLService linkedService = null;

                        // Current-year fields are resolved from the year start date, and
                        // transaction fields from the build date.
                        var linkedServiceCY_CurrentEarnings = new LinkedAccountForSetUpGLService(invTransferHelper.BuildDate, "");
                        var linkedServiceCY_CurrentEarnings_CY = new LinkedAccountForSetUpGLService(this._mSysVariablesEntity.dteCurrentYearBegan, "");
                        var linkedServiceCY_ProfitTransfer = new LinkedAccountForSetUpGLService(invTransferHelper.BuildDate, "");

                        GLEntryHelperEntity glHelper = new GLEntryHelperEntity
                        {
                            CurrencyCode = _currencyHomeCode,
                            InventoryFix = "Inventory Item",
                            CurrentUser = document.UserName,
                            LinkedAcctCY_CurrentEarnings = linkedServiceCY_CurrentEarnings_CY.CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = linkedServiceCY_CurrentEarnings_CY.RetainedEarnings
                        };
                        linkedService = new LinkedAccountForSetUpGLService(invTransferHelper.BuildDate, "");

                        if (glHelper != null && linkedService != null)
                        {
                            glHelper.LinkedAcctTrans_CurrencyExchange = linkedService.CurrencyExchange;
                            glHelper.LinkedAcctTrans_CurrentEarnings = linkedService.CurrentEarnings;
                            glHelper.LinkedAcctTrans_DeliveryAdvice = linkedService.DeliveryAdvice;
                        }

                        invTransferHelper.GLEntryHelper = glHelper;
                        #endregion
                        #region lines
                        if (document.Lines == null || document.Lines.Count == 0)
                        {
                            throw new InvalidUserOperationException("At least one line is required.");
                        }

                        var invTransferDocDTEntities = new List<InvTransferDocDTEntity>();

                        for (var row = 0; row < document.Lines.Count; row++)
                        {
                            var line = document.Lines.ElementAt(row);
                            var entity = new InvTransferDocDTEntity();

                            if (line.LineNo == 0)
                            {
                                throw new InvalidUserOperationException("Line Number is required.");
                            }

                            entity.LineNumber = line.LineNo;
                            // RowId is the 1-based request position. It keys this line's bin rows
                            // and serial lookups.
                            entity.RowId = row + 1;

                            if (string.IsNullOrWhiteSpace(line.PartNumber))
                            {
                                throw new InvalidUserOperationException("Part Number is required.");
                            }

                            if (line.PartNumber.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for part number is 50.");
                            }

                            var invItemGridList = this._objInvItemService.GetInvItemEditData(line.PartNumber);

                            if (invItemGridList == null || invItemGridList.Count() <= 0)
                            {
                                throw new InvalidUserOperationException(string.Format("Inventory item '{0}' not exists!", line.PartNumber));
                            }

                            var invData = new InventoryDataEntity();
                            invData.Part = line.PartNumber;
                            invData.LocNameFrom = invTransferHelper.SelectedFromLocation;
                            invData.LocNameTo = invTransferHelper.SelectedToLocation;
                            // Transfer data is requested in the item's stock unit for the chosen
                            // pair of locations.
                            invData.Unit = invItemGridList.FirstOrDefault().StockUnit;

                            var invItem = this._objInvTransferService.GetInventoryDataInvTransfer(invData);

                            if (invItem == null)
                            {
                                throw new InvalidUserOperationException(string.Format("Inventory item '{0}' not exists!", line.PartNumber));
                            }

                            // Inactive items cannot be transferred.
                            if (invItem.IsInactive)
                            {
                                throw new InvalidUserOperationException(string.Format("Inventory item '{0}' is inactive!", line.PartNumber));
                            }

                            entity.PartNumber = invItem.PartNumber;
                            entity.Description = invItem.Desc;
                            entity.StockUnit = invItem.StockUnit;
                            entity.Unit = invItem.StockUnit;

                            // The serial status starts as Unassigned only for items that are both
                            // serial-typed and have IsMethod set. Other items are flagged as not
                            // serial, although serial checks below follow the item's own
                            // IsSerialType.
                            if ((invItem.IsSerialType) && (invItem.IsMethod))
                            {
                                entity.SerialLotType = "Unassigned";
                                entity.IsSerialType = invItem.IsSerialType;
                            }
                            else
                            {
                                entity.IsSerialType = false;
                            }
                            entity.ConversionFactor = invItem.ConversionFactorActual;
                            entity.ConversionType = invItem.ConversionType;
                            entity.StockUnitDefault = invItem.StockUnitDefault;
                            entity.IsSerialDimension = invItem.IsSerialDimension;

                            // Fallback cost, used when the from-location holds no stock: last
                            // purchase unit price times the conversion factor. For example, 2.5 ×
                            // 12 gives 30.
                            decimal unitCost = Math.Round((invItem.LastPPUnit) * (invItem.ConversionFactor), 4);

                            // Type 0 searches both locations. Item2 holds the from-location bins,
                            // Item3 the to-location bins.
                            var binItems = this.GetAllBinItems(entity.PartNumber, invTransferHelper.SelectedFromLocation, invTransferHelper.SelectedToLocation, (row + 1), 0, document.UserName);

                            var binList = binItems.Item2;
                            var binList2 = binItems.Item3;

                            if (!string.IsNullOrEmpty(line.StockUnit))
                            {
                                entity.StockUnit = invItem.StockUnit;
                            }

                            entity.FromLoc = invTransferHelper.SelectedFromLocation;
                            entity.ToLoc = invTransferHelper.SelectedToLocation;

                            if (line.Quantity == 0)
                            {
                                throw new InvalidUserOperationException("Quantity is required.");
                            }

                            entity.Qty = Math.Round(line.Quantity, 4);

                            // Without a caller cost, the average cost at the from-location is
                            // used: value / on-hand × conversion factor. For example, 300 / 10 ×
                            // 12 gives 360. A non-positive on-hand uses the fallback, and no
                            // extension row leaves UnitCost at its default.
                            if (line.UnitCost == 0)
                            {
                                var invExt = _objInvTransferService.GetInventoryExtData(entity.PartNumber, invTransferHelper.SelectedFromLocation);

                                if (invExt != null)
                                {
                                    decimal quantity = invExt.OnHand;
                                    if (quantity <= 0)
                                    {
                                        entity.UnitCost = unitCost;
                                    }
                                    else
                                    {
                                        entity.UnitCost = Math.Round(invExt.Value / quantity * invItem.ConversionFactor, 4);
                                    }
                                }
                            }
                            else
                            {
                                // A supplied cost is rounded to 4 decimals and made positive.
                                entity.UnitCost = Math.Round(line.UnitCost, 4);

                                if (entity.UnitCost <= 0)
                                {
                                    entity.UnitCost *= (-1);
                                }
                            }

                            // Amount is made non-negative. For example, -40 becomes 40.
                            if (line.Amount <= 0)
                            {
                                entity.Amount = line.Amount * (-1);
                            }
                            else
                            {
                                entity.Amount = line.Amount;
                            }

                            // A positive amount sets UnitCost to Amount / Qty, for example 90 / 3
                            // = 30. Otherwise Amount becomes Qty × UnitCost rounded to 2 decimals.
                            // If the quantity rounds to 0, the division throws and UnitCost falls
                            // back to 0.
                            if (line.Amount > 0)
                            {
                                try
                                {
                                    entity.UnitCost = Math.Round(entity.Amount / entity.Qty, 4);
                                }
                                catch (Exception)
                                {
                                    entity.UnitCost = 0;
                                }
                            }
                            else
                            {
                                entity.Amount = Math.Round(entity.Qty * entity.UnitCost, 2);
                            }


                            #region Bin Generation
                            // From-bin request for this line. refreshBinList is new for each line,
                            // so it holds at most this line's issue.
                            var binIdx = 0;
                            var thisBin = new InvExtBinEntity();
                            List<InvExtBinEntity> refreshBinList = new List<InvExtBinEntity>();

                            thisBin.RowId = entity.RowId;
                            thisBin.PartNumber = entity.PartNumber;
                            thisBin.IssueQty = entity.Qty;
                            thisBin.DocId = string.Empty;

                            // The default from-bin comes from the stored procedure. Its code comes
                            // from the from-location rows, and the bin's MaximumQty is kept as
                            // BinMaxQty only on this path.
                            if (string.IsNullOrEmpty(line.FromBinCode))
                            {
                                string strbinIdString = GetBinIdStringForPartNumber(entity.PartNumber, entity.FromLoc);

                                if (string.IsNullOrEmpty(strbinIdString))
                                {
                                    throw new InvalidUserOperationException("This location dosen't have default bin ");
                                }

                                long lngBinId = Convert.ToInt64(strbinIdString);
                                entity.FromBin = strbinIdString;
                                thisBin.BinId = Convert.ToInt64(strbinIdString);

                                var currentRow = binList.FirstOrDefault(x => x.PartNumber == entity.PartNumber && x.BinId == lngBinId && x.LocName == entity.FromLoc);

                                thisBin.LocName = currentRow.LocName;
                                thisBin.BinCode = currentRow.BinCode;
                                entity.FromBinId = lngBinId;
                                entity.FromBinCode = currentRow.BinCode;
                                entity.FromBin = currentRow.BinCode;

                                entity.BinMaxQty = currentRow.MaximumQty;
                            }
                            else
                            {
                                long lngBinID = _invLocationsService.GetBinIdbyBinAndLocation(entity.FromLoc, line.FromBinCode);

                                if (lngBinID == 0)
                                {
                                    throw new InvalidUserOperationException(entity.FromLoc + " location doesn't have " + line.FromBinCode + " bin ");
                                }

                                thisBin.BinId = lngBinID;
                                thisBin.BinCode = line.FromBinCode;
                                thisBin.LocName = entity.FromLoc;
                                entity.FromBinId = lngBinID;
                                entity.FromBinCode = thisBin.BinCode;
                                entity.FromBin = thisBin.BinCode;
                            }

                            var qtyFromBin = line.Quantity;
                            // The from-bin must be one of the from-location rows stamped with this
                            // line's RowId and an empty DocId. Part numbers are compared ignoring
                            // case.
                            binIdx = binList.FindIndex(x => x.LocName.Equals(thisBin.LocName) && x.PartNumber.ToLower().Equals(thisBin.PartNumber.ToLower()) && x.BinCode.Equals(thisBin.BinCode) && x.RowId.Equals(thisBin.RowId) && x.DocId.Equals(thisBin.DocId));

                            if (binIdx < 0)
                            {
                                throw new InvalidUserOperationException(string.Format("Location '{0}' or Bin '{1}' is not available for '{2}' (Line # {3})", thisBin.LocName, thisBin.BinCode, thisBin.PartNumber, thisBin.RowId));
                            }

                            if (binIdx > -1)
                            {
                                int row_binIdx = refreshBinList.FindIndex(x => (x.RowId.Equals(thisBin.RowId) && x.LocName.Equals(thisBin.LocName) && x.PartNumber.Equals(thisBin.PartNumber) && x.BinCode.Equals(thisBin.BinCode)));

                                if (row_binIdx > -1)
                                {
                                    binList[binIdx].Avail -= refreshBinList[row_binIdx].IssueQty;
                                    refreshBinList[row_binIdx].IssueQty = qtyFromBin;
                                    refreshBinList[row_binIdx].Avail = binList[binIdx].Avail;
                                }
                                else
                                {
                                    // The bin's current Avail is stored with the issue row, and
                                    // binList itself is not reduced.
                                    thisBin.Avail = binList[binIdx].Avail;
                                    refreshBinList.Add(thisBin);
                                }
                            }
                            #endregion
                            #region Serial
                            // Serial or lot numbers are required for serial-typed items, and their
                            // type comes from the manufacturing WIP service.
                            if (invItem.IsSerialType)
                            {
                                decimal totalQtyAgainstBin;
                                totalQtyAgainstBin = 0;
                                var invSerialType = this._manufacturePostWIPService.GetInvSerialTypesDataByPartNumber(entity.PartNumber);
                                var invBinExtRow = binList.Where(x => x.RowId == entity.RowId).ToList(); ;
                                var userSerialData = new List<SerialNumberEntity>();

                                // Type 1 with a list takes each entry's quantity and puts every
                                // entry in the from-bin. Otherwise every entry must have quantity
                                // 1.
                                if (invSerialType.Type == 1 && line.SerialLotNumbers != null)
                                {
                                    foreach (var serial in line.SerialLotNumbers)
                                    {
                                        var newEntity = new SerialNumberEntity();
                                        newEntity.Location = entity.FromLoc;
                                        newEntity.Bin = (string)entity.FromBin;
                                        newEntity.BinId = entity.FromBinId;
                                        newEntity.SerialNumber = serial.Serial;
                                        newEntity.Quantity = serial.Quantity;
                                        newEntity.Unit = entity.Unit;
                                        newEntity.ExpiryDate = invSerialType.IsExpiryDate ? serial.ExpiryDate : DateTime.Now;
                                        newEntity.OldSerialLotType = 0;
                                        newEntity.OldQuantity = 0;
                                        newEntity.OldExpiryDate = DateTime.Now;
                                        newEntity.SerialLotType = (int)invSerialType.Type;
                                        newEntity.InvSerialType = invSerialType.InvSerialType;
                                        newEntity.LineNumber = entity.LineNumber;

                                        userSerialData.Add(newEntity);

                                        totalQtyAgainstBin += serial.Quantity;

                                    }
                                }
                                else
                                {
                                    foreach (var serial in line.SerialLotNumbers)
                                    {
                                        if (serial.Quantity != 1)
                                        {
                                            throw new InvalidUserOperationException("Quantity must be one for Serial Item - " + Convert.ToString(serial.Serial));
                                        }

                                        var newEntity = new SerialNumberEntity();
                                        newEntity.Location = entity.FromLoc;
                                        newEntity.Bin = string.Empty;
                                        newEntity.BinId = 0;
                                        if (!entity.FromBinId.ToString().Contains(","))
                                        {
                                            newEntity.Bin = (string)entity.FromBin;
                                            newEntity.BinId = entity.FromBinId;
                                        }
                                        newEntity.SerialNumber = serial.Serial;
                                        // Lines with dimension data store 0 per serial, but the
                                        // count still adds 1 for each serial.
                                        newEntity.Quantity = (entity.IsSerialDimension ? 0 : 1);
                                        newEntity.Unit = entity.Unit;
                                        newEntity.ExpiryDate = DateTime.Now;
                                        newEntity.OldSerialLotType = 0;
                                        newEntity.OldQuantity = 0;
                                        newEntity.OldExpiryDate = DateTime.Now;
                                        newEntity.SerialLotType = (int)invSerialType.Type;
                                        newEntity.LineNumber = entity.LineNumber;

                                        newEntity.InvSerialType = invSerialType.InvSerialType;
                                        userSerialData.Add(newEntity);

                                        totalQtyAgainstBin++;
                                    }
                                }
                                // The serial or lot total must equal the rounded line quantity.
                                if (totalQtyAgainstBin != thisBin.IssueQty)
                                {
                                    throw new InvalidUserOperationException("Serial/Lot quantity must be same as Bin quantity in Line #" + entity.LineNumber);
                                }

                                entity.UserSerialData = userSerialData;
                                entity.IsInventorySerialNumber = true;
                                entity.SerialLotType = "Assigned";
                            }

                            // Serial-numbered lines must carry serial data and must not be
                            // Unassigned.
                            if (entity.IsInventorySerialNumber)
                            {
                                if ((entity.UserSerialData == null) || entity.SerialLotType == "Unassigned")
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.AssignedSerialLotNumbersBlank, entity.LineNumber));
                                }
                            }

                            // The to-bin is resolved the same way as the from-bin, but it is not
                            // checked against the to-location's bin rows or their quantities.
                            var thisBin2 = new InvExtBinEntity();
                            thisBin2.RowId = entity.RowId;
                            thisBin2.PartNumber = entity.PartNumber;
                            thisBin2.IssueQty = entity.Qty;
                            thisBin2.DocId = string.Empty;

                            if (string.IsNullOrEmpty(line.ToBinCode))
                            {
                                string strbinIdString = GetBinIdStringForPartNumber(entity.PartNumber, entity.ToLoc);

                                if (string.IsNullOrEmpty(strbinIdString))
                                {
                                    throw new InvalidUserOperationException("This location dosen't have default bin ");
                                }

                                long lngBinId = Convert.ToInt64(strbinIdString);
                                entity.ToBin = strbinIdString;
                                thisBin2.BinId = Convert.ToInt64(strbinIdString);

                                // The default to-bin's code and location come from the to-location
                                // rows returned by the bin search.
                                var currentRow = binList2.FirstOrDefault(x => x.PartNumber == entity.PartNumber && x.BinId == lngBinId && x.LocName == entity.ToLoc);

                                thisBin2.LocName = currentRow.LocName;
                                thisBin2.BinCode = currentRow.BinCode;
                                entity.ToBinId = lngBinId;
                                entity.ToBinCode = currentRow.BinCode;
                                entity.ToBin = currentRow.BinCode;
                            }
                            else
                            {
                                long lngBinID = _invLocationsService.GetBinIdbyBinAndLocation(entity.ToLoc, line.ToBinCode);

                                if (lngBinID == 0)
                                {
                                    throw new InvalidUserOperationException(entity.ToLoc + " location doesn't have " + line.ToBinCode + " bin ");
                                }

                                thisBin2.BinId = lngBinID;
                                thisBin2.BinCode = line.ToBinCode;
                                thisBin2.LocName = entity.ToLoc;
                                entity.ToBinId = lngBinID;
                                entity.ToBinCode = thisBin2.BinCode;
                                entity.ToBin = thisBin2.BinCode;
                            }

                            #endregion

                            invTransferDocDTEntities.Add(entity);
                        }
                        invTransferHelper.InvTransferDocDTEntities = new ObservableCollection<InvTransferDocDTEntity>(invTransferDocDTEntities);

                        decimal Total;
                        decimal sumQty;
                        Total = 0;
                        sumQty = 0;
                        // The transfer total sums Amount over lines with a part number and a
                        // positive quantity.
                        foreach (InvTransferDocDTEntity invAdjustmentsDocEntity in invTransferHelper.InvTransferDocDTEntities)
                        {
                            if (!string.IsNullOrEmpty(invAdjustmentsDocEntity.PartNumber) && invAdjustmentsDocEntity.Qty > 0)
                            {
                                sumQty = sumQty + invAdjustmentsDocEntity.Qty;
                                Total = Total + invAdjustmentsDocEntity.Amount;
                            }
                        }
                        invTransferHelper.Total = Total;


                        // Header entity for the posting call. It carries the GL helper, the
                        // document number and the next number.
                        var docEntity = new InvTransferDocDTEntity();
                        docEntity.GLHelper = glHelper;
                        docEntity.DocNumber = invTransferHelper.DocNumber;
                        docEntity.lngNextTransNumber = invTransferHelper.NextDocNumber;

                        invTransferHelper.InvTransferDocDTEntity = docEntity;
                        // TempGuid reuses the document number.
                        invTransferHelper.TempGuid = invTransferHelper.DocNumber;

                        #endregion

                        documentList.Add(invTransferHelper);

                    }
                    catch (Exception ex)
                    {
                        invTransferHelper.ExceptionData = ex;
                        invalidList.Add(invTransferHelper);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            invalidDocumentList = invalidList;
            return documentList;
        }

        /// <summary>
        /// Get all Inv Ext Bin Data
        /// </summary>
        public (List<InvExtBinEntity>, List<InvExtBinEntity>, List<InvExtBinEntity>) GetAllBinItems(string partNumber, string fromLocation, string toLocation, int rowId, int type, string username, string docId = "")
        {
            try
            {
                var fromBinList = new List<InvExtBinEntity>();
                var binListEntity = new List<InvExtBinEntity>();
                var toBinList = new List<InvExtBinEntity>();
                var invBinExtEntity = new InvExtBinEntity();
                invBinExtEntity.IsAllowed = true;
                if (type == 0)
                {
                    var tempListEntity = new List<InvExtBinEntity>();
                    bool searchedByUser = false;
                    invBinExtEntity.PartNumber = partNumber;
                    invBinExtEntity.LocName = fromLocation;
                    invBinExtEntity.RowId = rowId;
                    invBinExtEntity.DocId = docId;
                    searchedByUser = true;
                    invBinExtEntity.UserName = username;
                    // In type 0, the from-location search is user-filtered, and an empty result is
                    // not checked.
                    fromBinList = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));

                    if (binListEntity != null)
                    {
                        _ = binListEntity.RemoveAll(x => x.RowId == rowId && x.DocId == docId);
                    }

                    foreach (var entity in fromBinList)
                    {
                        entity.RowId = rowId;
                        entity.DocId = docId;
                        binListEntity.Add(entity);
                    }

                    invBinExtEntity.LocName = toLocation;
                    searchedByUser = true;
                    invBinExtEntity.UserName = username;
                    fromBinList = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));

                    // If the user-filtered to-location search is empty while bins are enforced,
                    // the search is repeated without the user. Rows found then raise
                    // WHBinSecurityEnforced with the first bin code, and no rows raise
                    // BinPartNotSetup.
                    if (companyOptions.AllowBin && fromBinList.Count == 0)
                    {
                        if (searchedByUser)
                        {
                            invBinExtEntity.UserName = null;
                            tempListEntity = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));
                            if (tempListEntity.Count > 0)
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.WHBinSecurityEnforced, tempListEntity.FirstOrDefault().BinCode));
                            }
                            else if (type != 5)
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.BinPartNotSetup, partNumber));
                            }
                        }
                        else if (type != 5)
                        {
                            throw new InvalidUserOperationException(string.Format("Bin Locations not setup for the Part Number", partNumber));
                        }
                    }


                    if (toBinList != null)
                    {
                        _ = toBinList.RemoveAll(s => s.RowId == rowId);
                    }

                    foreach (var entity in fromBinList)
                    {
                        entity.RowId = rowId;
                        entity.DocId = docId;
                        toBinList.Add(entity);
                    }
                }
                else if (type == 1)
                {
                    bool searchedByUser = false;
                    invBinExtEntity.PartNumber = partNumber;
                    invBinExtEntity.LocName = fromLocation;
                    invBinExtEntity.RowId = rowId;
                    invBinExtEntity.DocId = docId;
                    searchedByUser = true;
                    invBinExtEntity.UserName = username;
                    fromBinList = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));

                    if (companyOptions.AllowBin && fromBinList.Count == 0)
                    {
                        if (searchedByUser)
                        {
                            invBinExtEntity.UserName = null;
                            binListEntity = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));
                            if (binListEntity.Count > 0)
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.WHBinSecurityEnforced, binListEntity.FirstOrDefault().BinCode));
                            }
                            else if (type != 5)
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.BinPartNotSetup, partNumber));
                            }
                        }
                        else if (type != 5)
                        {
                            throw new InvalidUserOperationException(string.Format("Bin Locations not setup for the Part Number", partNumber));
                        }
                    }

                    if (binListEntity != null)
                    {
                        _ = binListEntity.RemoveAll(s => s.RowId == rowId);
                    }

                    foreach (var entity in fromBinList)
                    {
                        entity.RowId = rowId;
                        entity.DocId = docId;
                        binListEntity.Add(entity);
                    }
                }
                else if (type == 2)
                {
                    bool searchedByUser = false;
                    invBinExtEntity.PartNumber = partNumber;
                    invBinExtEntity.LocName = toLocation;
                    invBinExtEntity.RowId = rowId;
                    invBinExtEntity.DocId = docId;
                    searchedByUser = true;
                    invBinExtEntity.UserName = username;
                    fromBinList = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));

                    if (SystemVariables.PL_BinAllow && fromBinList.Count == 0)
                    {
                        if (searchedByUser)
                        {
                            invBinExtEntity.UserName = null;
                            toBinList = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(invBinExtEntity));
                            if (toBinList.Count > 0)
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.WHBinSecurityEnforced, toBinList.FirstOrDefault().BinCode));
                            }
                            else if (type != 5)
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.BinPartNotSetup, partNumber));
                            }
                        }
                        else if (type != 5)
                        {
                            throw new InvalidUserOperationException(string.Format("Bin Locations not setup for the Part Number", partNumber));
                        }
                    }

                    if (toBinList != null)
                    {
                        _ = toBinList.RemoveAll(s => s.RowId == rowId);
                    }

                    foreach (var entity in fromBinList)
                    {
                        entity.RowId = rowId;
                        entity.DocId = docId;
                        toBinList.Add(entity);
                    }
                }
                return (fromBinList, binListEntity, toBinList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Zero-pads the number to nine digits and picks a prefix by transfer type: 1 gives ITR-, 3
        /// gives IBT-, 4 gives BRC- and any other value gives BTR-. For example, 7 with type 3
        /// gives "IBT-000000007". addincrement is added first.
        /// </summary>
        public string GetNextDocNumberIT(long _nextDocNumber, int transType, long addincrement = 0)
        {
            string documentNumber = string.Empty;
            _nextDocNumber += addincrement;
            string zeroPadding = string.Empty;

            for (int i = 1; i <= (9 - _nextDocNumber.ToString().Length); i++)
            {
                zeroPadding += "0";
            }

            switch (transType)
            {
                case 1:
                    documentNumber = "ITR-" + zeroPadding + _nextDocNumber.ToString();
                    break;
                case 3:
                    documentNumber = "IBT-" + zeroPadding + _nextDocNumber.ToString();
                    break;
                case 4:
                    documentNumber = "BRC-" + zeroPadding + _nextDocNumber.ToString();
                    break;
                default:
                    documentNumber = "BTR-" + zeroPadding + _nextDocNumber.ToString();
                    break;
            }

            return documentNumber;
        }

        /// <summary>
        /// Returns true only when the count query returns rows, the first row has AutoBuild set and
        /// partNumber is not null. In every other case it returns false. Exceptions from the query
        /// are rethrown unchanged.
        /// </summary>
        public bool CheckItemIsBOM(string partNumber)
        {
            bool result = false;
            try
            {
                var checkItemIsBOMResult = new ObservableCollection<CheckItemIsBOMEntity>(_objCommonService.CheckItemIsBOMGetCount(partNumber).ToList());
                if (checkItemIsBOMResult.Count == 0 || checkItemIsBOMResult == null)
                {
                    result = false;
                }
                else
                {
                    if (checkItemIsBOMResult[0].AutoBuild)
                    {
                        result = partNumber != null;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }


    }
}
