/*
 * Searches purchase-side documents to copy from, then attaches serial and lot numbers to the
 * priced lines it found. The search runs one of two stored procedures, chosen by IsBookmark, and
 * both take their values from the same PurchasesCopySOSearchSetEntity. The result is read into a
 * list, and each line with a positive PriceEaInc then triggers a further procedure call on the
 * same _dBContext. The two CopySO_AfterEdit methods are single procedure lookups: one by document
 * and part number, the other by part number alone.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    public class PurchasesCopySOService : BaseService
    {
        public PurchasesCopySOService() : base(false) { }

        /// <summary>
        /// The bookmarked path passes BookmarkIndex and six bookmark types. The other path passes
        /// FilterIndex, three bookmark types, InvDocID and the order flags. Both paths send
        /// ViewType, Search, Name and the date range.
        /// </summary>
        public IEnumerable<PurchasesCopySOSearchGetEntity> GetPurchasesCopySOSearch(PurchasesCopySOSearchSetEntity purchasesCopySOSearchSetEntity)
        {
            try
            {
                if (purchasesCopySOSearchSetEntity.IsBookmark)
                {
                    _dBContext.ProcedureName = "PurchasesCopySOBookmarkedData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("BookmarkIndex", purchasesCopySOSearchSetEntity.BookmarkIndex);
                    _dBContext.AddParameters("BookmarkType1", purchasesCopySOSearchSetEntity.BookmarkType1);
                    _dBContext.AddParameters("BookmarkType2", purchasesCopySOSearchSetEntity.BookmarkType2);
                    _dBContext.AddParameters("BookmarkType3", purchasesCopySOSearchSetEntity.BookmarkType3);
                    _dBContext.AddParameters("BookmarkType4", purchasesCopySOSearchSetEntity.BookmarkType4);
                    _dBContext.AddParameters("BookmarkType5", purchasesCopySOSearchSetEntity.BookmarkType5);
                    _dBContext.AddParameters("BookmarkType6", purchasesCopySOSearchSetEntity.BookmarkType6);
                    _dBContext.AddParameters("ViewType", purchasesCopySOSearchSetEntity.ViewType);
                    // A null or empty Search or Name is sent as DBNull.Value, so the procedure
                    // sees NULL rather than an empty string.
                    _dBContext.AddParameters("Search", (!String.IsNullOrEmpty(purchasesCopySOSearchSetEntity.Search) ? purchasesCopySOSearchSetEntity.Search : (object)DBNull.Value));
                    _dBContext.AddParameters("Name", (!String.IsNullOrEmpty(purchasesCopySOSearchSetEntity.Name) ? purchasesCopySOSearchSetEntity.Name : (object)DBNull.Value));
                        _dBContext.AddParameters("StartDate", purchasesCopySOSearchSetEntity.StartDate);
                        _dBContext.AddParameters("EndDate", purchasesCopySOSearchSetEntity.EndDate);
                }
                else
                {
                    _dBContext.ProcedureName = "PurchasesCopySONonBookmarkedData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ViewType", purchasesCopySOSearchSetEntity.ViewType);
                    _dBContext.AddParameters("FilterIndex", purchasesCopySOSearchSetEntity.FilterIndex);                    
                    _dBContext.AddParameters("BookmarkType1", purchasesCopySOSearchSetEntity.BookmarkType1);
                    _dBContext.AddParameters("BookmarkType2", purchasesCopySOSearchSetEntity.BookmarkType2);
                    _dBContext.AddParameters("BookmarkType3", purchasesCopySOSearchSetEntity.BookmarkType3);
                    _dBContext.AddParameters("Search", (!String.IsNullOrEmpty(purchasesCopySOSearchSetEntity.Search) ? purchasesCopySOSearchSetEntity.Search : (object)DBNull.Value));
                    _dBContext.AddParameters("Name", (!String.IsNullOrEmpty(purchasesCopySOSearchSetEntity.Name) ? purchasesCopySOSearchSetEntity.Name : (object)DBNull.Value));
                    // InvDocID is handled differently from Search and Name: a null or empty value
                    // becomes an empty string, not NULL.
                    _dBContext.AddParameters("InvDocID", (String.IsNullOrEmpty(purchasesCopySOSearchSetEntity.InvDocID) ? "" : purchasesCopySOSearchSetEntity.InvDocID));
                    _dBContext.AddParameters("IsARFHQCreatePurchaseOrder", purchasesCopySOSearchSetEntity.IsARFHQCreatePurchaseOrder);
                    _dBContext.AddParameters("IsWorkOrder", purchasesCopySOSearchSetEntity.IsWorkOrder);
                    _dBContext.AddParameters("IsInventoryOnly", purchasesCopySOSearchSetEntity.IsInventoryOnly);
                    _dBContext.AddParameters("StartDate", purchasesCopySOSearchSetEntity.StartDate);
                    _dBContext.AddParameters("EndDate", purchasesCopySOSearchSetEntity.EndDate);
                }

                List<PurchasesCopySOSearchGetEntity> purchasesDocuments;
                // ToList reads the whole search result first, because the loop below changes
                // ProcedureName and the parameters on the same _dBContext for each line.
                purchasesDocuments = _dBContext.ExecWithStoreProcedure<PurchasesCopySOSearchGetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                //get Serial\Lot numbers for searched purchase document entries
                if (purchasesDocuments.Count() > 0)
                {
                    foreach (var item in purchasesDocuments)
                    {
                        // Only lines whose PriceEaInc is above 0 are looked up, and a zero or
                        // negative price leaves the line as the search returned it. Each looked-up
                        // line costs one more procedure call, so a search returning 50 priced
                        // lines makes 51 calls in total.
                        if (item.PriceEaInc > 0)
                        {
                            //get serial numbers
                            var serialLotNumbers = new List<SerialNumberEntity>();
                            _dBContext.ProcedureName = "PurchaseCopySoSerialNumber";
                            _dBContext.CreateParameters();
                            // Serial and lot rows are fetched per line, keyed by the line's
                            // document ID and line number.
                            _dBContext.AddParameters("DocNumber", item.InvOrdDocID);
                            _dBContext.AddParameters("LineNumber", item.LineNo);

                            var lotData = _dBContext.ExecWithStoreProcedure<PurchaseCopySoSerialNumberGetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                            foreach (var data in lotData)
                            {
                                SerialNumberEntity snEntity = new SerialNumberEntity();
                                snEntity.SerialNumber = data.SerialNumber;
                                snEntity.Quantity = data.Qty;
                                snEntity.Unit = data.Unit;
                                snEntity.IsExpiryDateExists = data.IsExpiryDate;
                                // ExpiryDate is copied only when the row says it has one.
                                // Otherwise the entity keeps its default value.
                                if (data.IsExpiryDate)
                                {
                                    snEntity.ExpiryDate = data.ExpiryDate;
                                }
                                snEntity.SerialLotType = data.SerialLotType;
                                serialLotNumbers.Add(snEntity);
                            }
                            // UserData is assigned only when at least one serial or lot row came
                            // back, so a line with none keeps whatever the search returned.
                            if (serialLotNumbers.Count > 0)
                            {
                                item.UserData = serialLotNumbers;
                            }
                        }
                    }
                }

                // Returns the same list instances the search produced, now carrying any attached
                // serial and lot data.
                return purchasesDocuments;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the procedure with the order document ID and part number and returns its rows
        /// without further processing.
        /// </summary>
        public IEnumerable<PurchasesCopySOSearchGetEntity> CopySO_AfterEdit(string SQstrOrdPDocID, string SQstrPartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CopySO_AfterEdit";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrOrdPDocID", SQstrOrdPDocID);
                _dBContext.AddParameters("SQstrPartNumber", SQstrPartNumber);
                return _dBContext.ExecWithStoreProcedure<PurchasesCopySOSearchGetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like CopySO_AfterEdit but filters by part number only.
        /// </summary>
        public IEnumerable<PurchasesCopySOSearchGetEntity> CopySO_AfterEdit_1(string SQstrPartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CopySO_AfterEdit_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", SQstrPartNumber);
                return _dBContext.ExecWithStoreProcedure<PurchasesCopySOSearchGetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
