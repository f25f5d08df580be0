/*
 * Saves a delivery advice's bill-of-materials lines through stored procedures. For serial or lot
 * tracked components, it turns the user's serial and lot entries into rows and into update and
 * insert lists, which it returns to the caller instead of writing them. The other methods are thin
 * wrappers that read or update delivery advice data, such as price lists by date, journal ids, bin
 * data and print or email flags. Every call goes through the shared _dBContext: the procedure name
 * and parameters are set on it and then it is executed, so these steps must stay together and in
 * this order. SaveSalesBOM also adds to daHelper.SerialNoData, which the caller reads afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Palladium.Model;
using Palladium.Entities;
using System.Data.Entity.Core.Objects;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.BusinessService;
using Palladium.Common;
using Palladium.Entities.CommonEntity;
using Palladium.Common.Enums;
namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class DeliveryAdviceService : BaseService
    {
        #region SaveSalesBOM
        /// <summary>
        /// Returns a pair: the serial and lot rows for the BOM lines, and the lists of lot and
        /// serial extension records to update or insert. Each BOM item is saved at once through
        /// POSBOMSave, while its serial and lot data is only collected. invSerialExtDataList and
        /// invLotExtDataList hold the existing extension records; they decide update versus insert
        /// and reject serial numbers that can't move, and when they are null every entry goes to
        /// the insert lists. daHelper is read and written for each entry with an empty LastDoc, so
        /// it must be supplied whenever such serial user data is present.
        /// </summary>
        public (List<OrderDocDADTBOMSerialEntity>, InvoiceSeialLotExtEntity) SaveSalesBOM(List<InvBOMEntity> listBOM, string strDocID, bool isAdjust, DAHelperEntity daHelper = null, ObservableCollection<InvSerialExtEntity> invSerialExtDataList = null, ObservableCollection<InvLotExtEntity> invLotExtDataList= null)
        {
            try
            {
                List<OrderDocDADTBOMSerialEntity> OrdDocInvBOMSeriallData = new List<OrderDocDADTBOMSerialEntity>();
                // All five lists are created up front, so the caller gets empty lists, not nulls,
                // when there are no BOM items or no serial data.
                InvoiceSeialLotExtEntity invSerLotEntity = new InvoiceSeialLotExtEntity();

                invSerLotEntity.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();
                invSerLotEntity.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
                invSerLotEntity.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
                invSerLotEntity.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
                invSerLotEntity.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();

                // On an adjustment, the document's existing BOM rows for transaction type DA are
                // removed first, so the loop below re-creates them instead of adding a second
                // copy.
                if (isAdjust)
                    DeleteSalesBOM(strDocID, "DA");

                if (listBOM != null)
                {
                    // Counts the BOM items processed. Serial rows take lineNo + 1, so every serial
                    // entry of the first BOM item gets LineNo 1 and those of the second get 2,
                    // whatever the item's own LineNo is.
                    var lineNo = 0;
                    int status;
                    List<SerialNumberEntity> serialUserData;

                    foreach (InvBOMEntity item in listBOM)
                    {
                        // Each BOM item is written and saved before its serial data is handled, so
                        // an exception thrown later for a serial number leaves the rows of earlier
                        // items already saved.
                        _dBContext.ProcedureName = "POSBOMSave";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvDocId", item.DocId);
                        _dBContext.AddParameters("LineNo", item.LineNo);
                        _dBContext.AddParameters("MainLineNo", item.MainLineNo);
                        _dBContext.AddParameters("PartNumber", item.PartItemNumber);
                        _dBContext.AddParameters("Location", item.LocName);
                        _dBContext.AddParameters("Qty", item.Qty);
                        _dBContext.AddParameters("BinId", item.BinIdLong);
                        _dBContext.AddParameters("TransactionType", ARSalesType.DeliveryAdvice);
                        _dBContext.AddParameters("BOMQty", item.BOMQty);
                        _dBContext.AddParameters("GLCalc", item.Selling);

                        // Runs POSBOMSave with the parameters just added, and Save commits
                        // straight after, once for each BOM item.
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        //SerialLotEntry

                        if (item.IsInventorySerial && item.UserData != null)
                        {
                            // Only items marked as serial-tracked that carry user entries get
                            // here; each entry in UserData yields one row in the returned list.
                            serialUserData = new List<SerialNumberEntity>();
                            serialUserData = item.UserData;

                            for (int i = 0; i < serialUserData.Count; i++)
                            {
                                // Every entry gets a returned row whether or not LastDoc is set.
                                // ExpiryDate is kept only when the entry says it has one, and the
                                // bin is stored as text.
                                OrdDocInvBOMSeriallData.Add(new OrderDocDADTBOMSerialEntity
                                {
                                    OrdDocDAID = item.DocId,
                                    LineNo = lineNo + 1,
                                    MainLineNo = item.MainLineNo,
                                    Qty = serialUserData[i].Quantity,
                                    Unit = serialUserData[i].Unit,
                                    SerialNumber = serialUserData[i].SerialNumber,
                                    IsExpiryDate = serialUserData[i].IsExpiryDateExists,
                                    ExpiryDate = serialUserData[i].IsExpiryDateExists ? serialUserData[i].ExpiryDate : (DateTime?)null,
                                    SerialLotType = serialUserData[i].SerialLotType,
                                    BinID = (serialUserData[i].BinId).ToString()
                                });

                                // Entries that already carry a LastDoc get only the row above.
                                // Entries without one (null or empty) are checked, tracked and
                                // queued for update or insert.
                                if (string.IsNullOrEmpty(serialUserData[i].LastDoc) || serialUserData[i].LastDoc.Length == 0)
                                {

                                    status = 0;
                                    // Status is 1 for a negative item quantity and 2 otherwise.
                                    // The same value is set again below and written to the serial
                                    // extension records.
                                    status = item.Qty < 0 ? 1 : 2;

                                    if (serialUserData[i].SerialLotType == (int)(SerialLotTypeEnum.SerialNumber))
                                    {
                                        if (invSerialExtDataList != null && invSerialExtDataList.Count > 0)
                                        {
                                            var invSerialExt = invSerialExtDataList.Where(x => x.PartNumber == item.PartItemNumber && x.SerialNumber == serialUserData[i].SerialNumber).FirstOrDefault();
                                            if (invSerialExt != null)
                                            {
                                                // A serial number is rejected when its existing
                                                // record already has the status this line would give
                                                // it, or when a non-negative line takes it from a
                                                // location other than the recorded one. For example,
                                                // a serial recorded with status 2 on a line with Qty
                                                // 3 gets status 2 again and throws.
                                                if ((status == invSerialExt.Status) || (string.Compare(item.LocName, invSerialExt.LocationName) != 0 && item.Qty >= 0))
                                                {
                                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, serialUserData[i].SerialNumber));
                                                }
                                            }
                                        }
                                    }

                                    // serialQty is the quantity stored on the extension records.
                                    // For a negative item quantity it is the entry's own quantity.
                                    // Otherwise it is the negated entry quantity for lot entries
                                    // (5 becomes -5) and 0 for serial numbers.
                                    decimal serialQty = 0;

                                    if (item.Qty < 0)
                                    {
                                        status = 1;
                                        serialQty = serialUserData[i].Quantity;
                                    }
                                    else
                                    {
                                        status = 2;
                                        //if lot type and quantity is other then in quantity must be (-1) multiply 
                                        serialQty = serialUserData[i].SerialLotType == (int)SerialLotTypeEnum.LotControl ? serialUserData[i].Quantity * (-1) : 0;
                                    }

                                    // The tracking record is built with the fields shared by every
                                    // entry; the block below fills the user, part, location,
                                    // status and the lot or dimension fields. LastDocLen holds
                                    // whether LastDoc is empty.
                                    var serialNoData = new SerialNoTrackingCustomEntity
                                    {
                                        DocID = daHelper.DocNumber,
                                        LineNumber = item.MainLineNo,
                                        SerialNumber = serialUserData[i].SerialNumber,
                                        Quantity = serialUserData[i].Quantity,
                                        Unit = serialUserData[i].Unit,
                                        IsExpiryDateExists = serialUserData[i].IsExpiryDateExists,
                                        ExpiryDate = serialUserData[i].IsExpiryDateExists ? serialUserData[i].ExpiryDate : (DateTime?)null,
                                        BinId = Convert.ToInt64(serialUserData[i].BinId),
                                        SerialLotType = serialUserData[i].SerialLotType,
                                        LastDocLen = string.IsNullOrEmpty(serialUserData[i].LastDoc),
                                    };

                                    // The enclosing check already requires an empty LastDoc, so
                                    // this block runs for every entry that reaches it.
                                    if (string.IsNullOrEmpty(serialUserData[i].LastDoc))
                                    {
                                        if (serialUserData[i].SerialLotType == (int)(SerialLotTypeEnum.SerialNumber) && invSerialExtDataList != null && invSerialExtDataList.Count > 0)
                                        {
                                            #region Serial InvSerialExt
                                            var serailStatus = new ObservableCollection<InvSerialExtEntity>(invSerialExtDataList.Where(x => x.PartNumber == item.PartItemNumber && x.SerialNumber == serialUserData[i].SerialNumber));
                                            if (serailStatus.Count > 0)
                                            {
                                                // This second check compares the recorded status as
                                                // text with the StatusOut value. It throws if the
                                                // serial is already out or is recorded at a
                                                // different location, whatever the sign of the item
                                                // quantity.
                                                if ((((int)SerialNumberStatusEnum.StatusOut).ToString()) == (serailStatus[0].Status.ToString()) || (string.Compare(item.LocName, serailStatus[0].LocationName) != 0))
                                                {
                                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, serialUserData[i].SerialNumber));
                                                }
                                            }
                                            #endregion
                                        }

                                        // sQty is the negated quantity for lot entries and null
                                        // otherwise. It is only read for lot entries, where it is
                                        // never null, so the cast below can't fail.
                                        decimal? sQty = 0;

                                        // Every tracked entry is stamped with today's date without
                                        // a time part, the delivery advice type and StatusOut,
                                        // whatever the sign of the item quantity. The extension
                                        // records instead use status 1 or 2.
                                        serialNoData.UserName = daHelper.UserName;
                                        serialNoData.UpdatedDate = DateTime.Today;
                                        serialNoData.Type = (int)SerialNumberTypesEnum.DeliveryAdvice;
                                        serialNoData.PartNumber = item.PartItemNumber;
                                        serialNoData.Location = item.LocName;
                                        serialNoData.Status = (int)SerialNumberStatusEnum.StatusOut;

                                        if (serialUserData[i].SerialLotType == (int)(SerialLotTypeEnum.LotControl))
                                        {
                                            sQty = serialUserData[i].Quantity * (-1);
                                        }
                                        else
                                        {
                                            sQty = (decimal?)null;
                                        }

                                        // Lot entries always get an empty dimension with
                                        // IsDimensionExists true and carry their negated quantity
                                        // in SerialLotQty. Serial entries keep the user's
                                        // dimension only when they say it exists.
                                        if (serialUserData[i].SerialLotType == (int)(SerialLotTypeEnum.LotControl))
                                        {
                                            serialNoData.SerialLotQty = (decimal)sQty;
                                            serialNoData.IsDimensionExists = true;
                                            serialNoData.Dimension = string.Empty;
                                        }
                                        else
                                        {
                                            if (serialUserData[i].IsDimensionExists)
                                            {
                                                serialNoData.IsDimensionExists = true;
                                                serialNoData.Dimension = serialUserData[i].Dimension;
                                            }
                                            else
                                            {
                                                serialNoData.IsDimensionExists = false;
                                                serialNoData.Dimension = string.Empty;
                                            }
                                        }

                                    }

                                    // Added to the caller's helper list, so the tracking records
                                    // outlive this call; one is added for each entry without a
                                    // LastDoc.
                                    daHelper.SerialNoData.Add(serialNoData);
                                    //Update or Insert Start
                                    if (serialUserData[i].SerialLotType == 1)  //it means it is lot
                                    {
                                        // An existing lot record matches only when part, lot
                                        // number, location and bin all agree. A match queues a
                                        // quantity update; otherwise a full insert with expiry
                                        // data is queued.
                                        if (invLotExtDataList != null && invLotExtDataList.Where(x => x.PartNumber == item.PartItemNumber && x.LotNumber == serialUserData[i].SerialNumber && x.LocationName == item.LocName && x.BinId == Convert.ToInt64(serialUserData[i].BinId)).Count() > 0)
                                        {
                                            invSerLotEntity.InvLotExtEntityForUpdate.Add(new InvLotExtEntity
                                            {
                                                Quantity = serialQty,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = item.PartItemNumber,
                                                LotNumber = serialUserData[i].SerialNumber,
                                                LocationName = item.LocName,
                                                BinId = Convert.ToInt64(serialUserData[i].BinId)

                                            });
                                        }
                                        else
                                        {
                                            invSerLotEntity.InvLotExtEntityForInsert.Add(new InvLotExtEntity
                                            {
                                                PartNumber = item.PartItemNumber,
                                                LotNumber = serialUserData[i].SerialNumber,
                                                LocationName = item.LocName,
                                                Quantity = serialQty,
                                                IsExpiryDate = serialUserData[i].IsExpiryDateExists,
                                                ExpiryDate = serialUserData[i].IsExpiryDateExists ? serialUserData[i].ExpiryDate : (DateTime?)null,
                                                UpdatedDate = DateTime.Now,
                                                BinId = Convert.ToInt64(serialUserData[i].BinId)
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // Serial records match on part and serial number alone,
                                        // ignoring location and bin. The update and the insert
                                        // carry the same fields, including the status worked out
                                        // above.
                                        if (invSerialExtDataList != null && invSerialExtDataList.Where(x => x.PartNumber == item.PartItemNumber && x.SerialNumber == serialUserData[i].SerialNumber).Count() > 0)
                                        {
                                            invSerLotEntity.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity
                                            {
                                                Quantity = serialQty,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = item.PartItemNumber,
                                                DocID = item.DocId,
                                                Status = status,
                                                SerialNumber = serialUserData[i].SerialNumber,
                                                LocationName = item.LocName,
                                                IsDimensionExist = serialUserData[i].IsDimensionExists,
                                                Dimension = serialUserData[i].IsDimensionExists ? serialUserData[i].Dimension : string.Empty,
                                                BinId = Convert.ToInt64(serialUserData[i].BinId)
                                            });
                                        }
                                        else
                                        {
                                            invSerLotEntity.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity
                                            {
                                                Quantity = serialQty,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = item.PartItemNumber,
                                                DocID = item.DocId,
                                                Status = status,
                                                SerialNumber = serialUserData[i].SerialNumber,
                                                LocationName = item.LocName,
                                                IsDimensionExist = serialUserData[i].IsDimensionExists,
                                                Dimension = serialUserData[i].IsDimensionExists ? serialUserData[i].Dimension : string.Empty,
                                                BinId = Convert.ToInt64(serialUserData[i].BinId)
                                            });
                                        }
                                    }
                                }
                            }
                        }


                        // Incremented for every BOM item, including items without serial data, so
                        // the numbering follows the item's position in listBOM.
                        lineNo++;
                    }
                }
                // The serial rows and extension lists are returned unsaved. Only the BOM rows and
                // the optional delete were written by this method.
                return (OrdDocInvBOMSeriallData, invSerLotEntity);
            }
            catch (Exception iae)
            {
                throw iae;
            }
        }
        #endregion 

        #region GetPriceListByDocDate
        /// <summary>
        /// Returns the price list rows that the GetPriceListByDate procedure yields for the part,
        /// price list and document date. Any filtering by date is done by the procedure.
        /// </summary>
        public IEnumerable<PriceListByStartEndDateEntity> GetPriceListByDocDate(string partNumber, string priceList, DateTime docDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListByDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PriceList", priceList);
                _dBContext.AddParameters("DocDate", docDate);
                return _dBContext.ExecWithStoreProcedure<PriceListByStartEndDateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion GetPriceListByDocDate

        #region DeleteSalesBOM
        /// <summary>
        /// Removes the BOM rows stored for a document and transaction type through
        /// prSalesBOM_Delete, and saves straight away. SaveSalesBOM calls it with "DA" before
        /// saving an adjusted document again.
        /// </summary>
        public void DeleteSalesBOM(string strDocID, string strTransactionType)
        {
            try
            {
                _dBContext.ProcedureName = "prSalesBOM_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrInvDocId", strDocID);
                _dBContext.AddParameters("SQstrTransactionType", strTransactionType);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion DeleteSalesBOM




        /// <summary>
        /// Get Journal Id
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public long GetJournalId(string docNumber)
        {
            try
            {
                // Takes the journal id of the first delivery advice whose document id matches.
                // When none matches, the default converts to 0, so an unknown number gives 0
                // rather than an exception.
                return Convert.ToInt64(_dBContext.Repository<tblOrderDocDA>().Table().Where(i => i.strOrdDADocID == docNumber).Select(x => x.lngJourID).FirstOrDefault());
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Get PickTickets Bin Data
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PickTicketsDTEntity> GetPickTicketsBinData(string docNumber, string lineNo, string partNumber, string location)
        {
            try
            {
                // lineNo arrives as text and goes through Convert.ToInt32, so a non-numeric value
                // throws FormatException and null becomes 0. The serial/lot type parameter is
                // always the lot control value.
                _dBContext.ProcedureName = "GetPickTicketsBinData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNo", Convert.ToInt32(lineNo));
                _dBContext.AddParameters("SerialLotType", Convert.ToInt32(SerialLotTypeEnum.LotControl));
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("location", location);
                return _dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get OrderDocDADT Bin Data
        /// </summary>
        /// <returns></returns>
        public IEnumerable<OrderDocDADTEntity> GetOrderDocDADTBin(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDADTBin";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // The rows are materialised with ToList, so the procedure runs and all rows are
                // read inside this method's try block.
                return _dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get InvTracking DT Bin Data
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvTrackingDTEntity> GetInvTrackingDTBinData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTrackingDTBinData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // Like the method above, the rows are read with ToList before returning, so any
                // error while reading is raised here.
                return _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update OrderDocDA Print
        /// </summary>
        /// <returns></returns>
        public string UpdateOrderDocDAPrint(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOrderDocDAPrint";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // Runs UpdateOrderDocDAPrint for the document. The constant "Done" is returned
                // whenever the procedure doesn't throw, so the result carries no status of its
                // own; failures surface as exceptions.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update OrderDocDA Email
        /// </summary>
        /// <returns></returns>
        public string UpdateOrderDocDAEmail(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOrderDocDAEmail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // Same pattern as the print update: the procedure runs for the document, and
                // "Done" comes back unless it throws.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Check For SO Open
        /// </summary>
        /// <returns></returns>
        public bool CheckForSOOpen(string soNumber)
        {
            // Only SONumber is set on a new helper before it is passed to CheckForSOOpenData.
            DAHelperEntity daHelper = new DAHelperEntity();
            daHelper.SONumber = soNumber;
            var result = new ObservableCollection<CheckSOCustomEntity>(CheckForSOOpenData(daHelper));
            // True only when at least one row comes back and the first row's Cleared is true. An
            // empty result gives false, and rows after the first are ignored.
            return result.Count > 0 && result[0].Cleared ? true : false;
        }

    }


    
}
