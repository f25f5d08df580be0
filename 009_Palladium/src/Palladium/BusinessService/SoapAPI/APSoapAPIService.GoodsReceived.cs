/*
 * Handles goods-received documents that arrive through the SOAP API for accounts payable, along
 * with helpers for part numbers, inventory locations and bin quantities. GoodsReceived is the
 * entry point. MapGRV splits the documents into valid and invalid warehouse-receiving entries, and
 * each valid entry goes through WHReceivingProcessGRV. Each outcome is recorded as a SUCCESS or
 * FAILED result. When a document fails, the vendor code recorded against its document number
 * during mapping is deleted. The bin helpers find bins for a part and location through the common
 * service or a stored procedure, and keep running available quantities in two caller-owned lists
 * in step.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using Palladium.Entities.AccountsPayable;
using System.Linq;
using System.Data.SqlTypes;
using Palladium.Common.Helpers;
using Palladium.Entities.Inventory;
using Palladium.Common.Shared;
using System.Threading.Tasks;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.AccountPayable;
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.BusinessService.AccountsReceivable;
using static Palladium.Common.Constants;
using System.Linq.Expressions;
using System.Data.Entity;
using Palladium.Entities.SoapAPI.AP;
using Palladium.Entities.SoapAPI;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        /// <summary>
        /// Builds the linked-account setup from the start of the current year, then asks the sales
        /// service for the part numbers tied to its PurchaseDiscount account. Both branches leave
        /// the loop on the first pass, so the service is called once. A null or empty string gives
        /// a null result instead of a tuple.
        /// </summary>
        private async Task<Tuple<LinkedAccountForSetUpGLService, string>> GetPartNumber()
        {
            bool isValidPartNumber = false;
            LinkedAccountForSetUpGLService linkedAccountForSetUpGLService;
            string partnumberString;

            do
            {
                linkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
                partnumberString = _objSalesService.GetPartnumbers(linkedAccountForSetUpGLService.PurchaseDiscount);
                if (string.IsNullOrEmpty(partnumberString))
                {
                    return null;
                }
                else
                {
                    isValidPartNumber = true;
                }
            } while (!isValidPartNumber);

            return new Tuple<LinkedAccountForSetUpGLService, string>(linkedAccountForSetUpGLService, partnumberString);
        }
        /// <summary>
        /// Resolves the inventory location for a part from a location name. With isOverride the
        /// given locationName is used; otherwise it is the named user's LocName, or an empty name
        /// when no user is found. Any exception is swallowed and the empty initial location is
        /// returned, so callers cannot tell a failure from no location.
        /// </summary>
        public string FetchInvLocation(string userName, string partNumber, bool isOverride = false, string locationName = "")
        {
            string location = string.Empty;
            string userLocName = string.Empty;

            try
            {
                if (isOverride)
                {
                    userLocName = locationName;
                }
                else
                {
                    UserEntity userData = _userService.GetUserDataByUserName(userName);
                    if (userData != null)
                    {
                        userLocName = userData.LocName;
                    }
                }
                location = _objSalesService.FetchInvLocation(partNumber, userLocName, true);
            }
            catch (Exception)
            {
            }

            return Convert.ToString(location);
        }
        /// <summary>
        /// Returns the bins set up for a part at a location, each stamped with the caller's rowId
        /// and docId. Type 5 accepts an empty search and returns an empty list. Any other type with
        /// no bins throws a user-facing error.
        /// </summary>
        public List<InvExtBinEntity> GetAllBinItems(string partNumber, string location, int rowId, int type, string username, string docId = "")
        {
            try
            {
                List<InvExtBinEntity> result = new List<InvExtBinEntity>();
                List<InvExtBinEntity> binDetails = new List<InvExtBinEntity>();
                bool isBinUserSecurityEnforced = false;

                InvExtBinEntity binSearchCondition = new InvExtBinEntity
                {
                    IsAllowed = true,
                    PartNumber = partNumber,
                    LocName = location,
                    RowId = rowId,
                    DocId = docId
                };
                if (result != null)
                {
                    result.RemoveAll(x => (x.RowId == rowId && (docId == "" && string.IsNullOrWhiteSpace(x.DocId) || x.DocId == docId)));
                }
                // A non-empty username limits the search to bins that user may use. An empty one
                // searches without user security.
                if (!string.IsNullOrEmpty(username))
                {
                    isBinUserSecurityEnforced = true;
                    binSearchCondition.UserName = username;
                }
                List<InvExtBinEntity> invBIN = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(binSearchCondition, string.Empty));
                if (invBIN.Count == 0)
                {
                    // With user security on, a second search without the user separates two cases.
                    // If bins exist but are barred for this user, the error names the first such
                    // bin's code. If no bins exist at all, the part is reported as not set up.
                    if (isBinUserSecurityEnforced)
                    {
                        //remove user for searching
                        binSearchCondition.UserName = null;
                        binDetails = new List<InvExtBinEntity>(_objCommonService.BinExt_Search(binSearchCondition, string.Empty));
                        if (binDetails.Count > 0)
                        {
                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.WHBinSecurityEnforced, binDetails.FirstOrDefault().BinCode));
                        }
                        if (type != 5)
                        {
                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.BinPartNotSetup, partNumber));
                        }
                    }
                    else if (type != 5)
                    {
                        // Without a user filter, an empty search means the part has no bin at this
                        // location, unless type is 5.
                        throw new InvalidUserOperationException(string.Format(SystemVariables.BinLocNotSetup, partNumber));
                    }
                }
                // Overwrites RowId and DocId on each found bin with the caller's values before
                // collecting it.
                foreach (var bin in invBIN)
                {
                    bin.RowId = rowId;
                    bin.DocId = docId;
                    result.Add(bin);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the stored procedure named after this method with PartNumber and Location
        /// parameters. Returns its first string value, or null when no rows come back.
        /// </summary>
        public string GetBinIdStringForPartNumber(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = nameof(GetBinIdStringForPartNumber);
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Applies a received quantity for one purchase line to a bin and keeps two lists in step.
        /// _listInvBinExt holds the running Avail per location, part, bin and row.
        /// _listInvBinExtRowId holds the quantity already assigned to that line. Part numbers match
        /// case-insensitively; location and bin code match exactly. Nothing changes when the first
        /// list has no matching entry.
        /// </summary>
        private void UpdateBinQtyAssignList(int row, string partNumber, string binCode, decimal qty, Int64 binId, PurchasesEntity purchaseEntity, List<InvExtBinEntity> _listInvBinExt, List<InvExtBinEntity> _listInvBinExtRowId)
        {
            try
            {
                InvExtBinEntity invBinExt = new InvExtBinEntity()
                {
                    RowId = purchaseEntity.RowId,
                    PartNumber = partNumber,
                    BinCode = binCode,
                    LocName = purchaseEntity.Location,
                    IssueQty = qty,
                    BinId = binId
                };
                int index = _listInvBinExt.FindIndex(x => (x.LocName.Equals(invBinExt.LocName) && x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode) && x.RowId.Equals(invBinExt.RowId)));
                if (index > -1)
                {
                    int indexDoc = _listInvBinExtRowId.FindIndex(x => (x.RowId.Equals(invBinExt.RowId) && (x.LocName.Equals(invBinExt.LocName) && x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode))));
                    // Reassigning a bin already on this line swaps the old quantity for the new
                    // one. With Avail 10, an earlier IssueQty of 3 and qty 5, Avail becomes 10 + 5
                    // - 3 = 12 and IssueQty becomes 5.
                    if (indexDoc > -1)
                    {
                        _listInvBinExt[index].Avail += qty;
                        _listInvBinExt[index].Avail -= _listInvBinExtRowId[indexDoc].IssueQty;
                        _listInvBinExtRowId[indexDoc].IssueQty = qty;
                        _listInvBinExtRowId[indexDoc].Avail = _listInvBinExt[index].Avail;
                    }
                    else
                    {
                        // A first assignment adds qty to the bin's Avail, less the bin entry's own
                        // IssueQty. For example, Avail 10, IssueQty 0 and qty 4 gives 14, stored
                        // on both the bin and the new line entry.
                        invBinExt.Avail = _listInvBinExt[index].Avail;
                        invBinExt.Avail += qty;
                        invBinExt.Avail -= _listInvBinExt[index].IssueQty;
                        _listInvBinExt[index].Avail = invBinExt.Avail;
                        _listInvBinExtRowId.Add(invBinExt);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a null location, part or bin code during matching,
                // surfaces as this generic message, and the original exception is dropped.
                throw new Exception("An error occured while assigning bin quantity.");
            }
        }
        /// <summary>
        /// Handles each valid document in its own try block, so one failure does not stop the rest.
        /// Total counts valid plus invalid documents, while Success counts only those processed
        /// without error.
        /// </summary>
        public SoapDocumentResponse GoodsReceived(List<Document> documents)
        {
            SoapDocumentResponse soapDocumentResponse = new SoapDocumentResponse();
            soapDocumentResponse.Documents = new List<SoapDocumentResult>();
            try
            {
                Dictionary<string, string> docToCodeMapper = new Dictionary<string, string>();
                List<WHReceivingHelperEntity> invalidWHReceivingList = null;
                // MapGRV also fills the invalid list and the document-to-vendor-code map as
                // outputs; both are read after the loop.
                List<WHReceivingHelperEntity> validWHReceivingList = MapGRV(documents, out invalidWHReceivingList, docToCodeMapper);
                int successCount = 0;
                foreach (var grv in validWHReceivingList)
                {
                    SoapDocumentResult aliasDocumentResult = null;
                    try
                    {
                        var result = _wHReceivingService.WHReceivingProcessGRV(grv);
                        if (result != null)
                        {
                            // A result that carries ExceptionData counts as a failure: rethrowing
                            // it sends control to the catch below.
                            if (result.ExceptionData != null)
                                throw result.ExceptionData;
                            successCount++;
                            aliasDocumentResult = new SoapDocumentResult()
                            {
                                DocumentNumber = result.DocumentNumber,
                                Status = "SUCCESS"
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        string vendorCode = string.Empty;
                        // A failed document's mapped vendor code is deleted through the vendor
                        // service. Documents with no entry in the map leave vendors untouched.
                        if (docToCodeMapper.TryGetValue(grv.DocumentNumber, out vendorCode))
                            _objVendorService.DeleteVendor(vendorCode);

                        aliasDocumentResult = new SoapDocumentResult()
                        {
                            DocumentNumber = grv.DocumentNumber,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };

                    }
                    soapDocumentResponse.Documents.Add(aliasDocumentResult);
                }
                // Invalid documents are reported after all valid ones, using the message of the
                // ExceptionData that MapGRV attached to each.
                foreach (var invalidDocument in invalidWHReceivingList)
                {
                    string vendorCode = string.Empty;
                    if (docToCodeMapper.TryGetValue(invalidDocument.DocumentNumber, out vendorCode))
                        _objVendorService.DeleteVendor(vendorCode);

                    SoapDocumentResult aliasDocumentResult = new SoapDocumentResult()
                    {
                        DocumentNumber = invalidDocument.DocumentNumber,
                        Status = "FAILED",
                        ErrorMessage = invalidDocument.ExceptionData.Message
                    };
                    soapDocumentResponse.Documents.Add(aliasDocumentResult);
                }

                soapDocumentResponse.Success = successCount;
                // For example, 3 valid and 2 invalid documents give a Total of 5, while Success is
                // 2 if one valid document then fails in processing.
                soapDocumentResponse.Total = (validWHReceivingList.Count + invalidWHReceivingList.Count);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return soapDocumentResponse;
        }
    }
}
