/*
 * Writes the line-level detail of a workshop document to the database, one stored-procedure call
 * per line, and records revision entries for the document. InsertSerialAndSplitPaymentDetails
 * first loads every inventory serial row and lot row into memory as a lookup. It then walks the
 * document lines and, for each kept line with a part number, builds serial detail rows, serial
 * tracking rows, project rows and inventory serial/lot insert or update rows.
 * InsertInvoiceDetailsRecord turns those lists into table-valued parameters and runs
 * InsertInvoiceDetails, so every list must be rebuilt per line before that call.
 * AddOriginalDocumentToRevisionTable computes the next revision id and number and calls a separate
 * procedure when the helper's module is 3.
 */
using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {

        /// <summary>
        /// For each non-deleted line, the serial and lot lookups below decide whether an inventory
        /// row is queued for update or insert, and the lists built here are handed to
        /// InsertInvoiceDetailsRecord. Lines in the reverse workshop flow (IsPJBToIJB with
        /// requisition data) may first update serial rows through a separate procedure.
        /// </summary>
        private void InsertSerialAndSplitPaymentDetails(WorkshopHelperEntity workshopHelperEntity, InvEntry invEntries)
        {
            // Get Inventory Serial and Lot  Entries Data to Compare whether record is added or updated
            GetInventoryEntriesData();
            // Every row of the serial table is read once, before the loop, into an in-memory list.
            // Rows written by the procedure calls inside the loop are therefore not seen by the
            // existence checks for later lines.
            ObservableCollection<InvSerialExtEntity> existingInventorySerialNo = new ObservableCollection<InvSerialExtEntity>
                (_dBContext.Repository<tblInvSerialExt>().Table()
                    .Select(x => new InvSerialExtEntity()
                    {
                        PartNumber = x.strPartNumber,
                        SerialNumber = x.strSerialNumber,
                        Status = x.intStatus,
                        LocationName = x.strLocName,
                        Quantity = x.decQty
                    }).ToList());
            // Only the four columns compared by the lot existence check below are loaded: part,
            // lot number, location and bin.
            ObservableCollection<InvLotExtEntity> existingInventoryLotNo = new ObservableCollection<InvLotExtEntity>
                (_dBContext.Repository<tblInvLotExt>().Table()
                    .Select(x => new InvLotExtEntity()
                    {
                        PartNumber = x.strPartNumber,
                        LotNumber = x.strLotNumber,
                        LocationName = x.strLocName,
                        BinId = x.lngBinID
                    }).ToList());
            List<InvoiceOrderDocDTSerialEntity> invoiceDocDTSerialEntity = new List<InvoiceOrderDocDTSerialEntity>();
            // One instance serves all lines, but its five lists are replaced with new ones at the
            // start of each kept line, so each call to InsertInvoiceDetailsRecord receives only
            // that line's rows.
            InvoiceSeialLotExtEntity invoiceSerialLotExtEntity = new InvoiceSeialLotExtEntity();
            List<InvOrderDocDTPrjEntity> invoiceDocDTPrjEntity;
            // Builds a comma-separated list of part numbers from the kept lines, e.g. lines with
            // parts A and B give "A,B," before the trailing comma is cut.
            var GetPartNumber = string.Empty;
            //Get PartNumbers
            foreach (ProcessDocDTEntity i in workshopHelperEntity.ProcessDocDTEntity)
            {
                if (!i.IsDeletedRow && !string.IsNullOrEmpty(i.PartNumber) && i.PartNumber.Length > 0)
                    GetPartNumber = GetPartNumber + i.PartNumber + ",";
            }
            // With no qualifying line the string stays empty and is passed on as is; otherwise the
            // final comma is removed, so "A,B," becomes "A,B".
            if (GetPartNumber.Length > 0)
                GetPartNumber = GetPartNumber.Substring(0, GetPartNumber.Length - 1);
            List<InvEntity> invData = GeInvData(GetPartNumber).ToList();
            // The loop runs over the full list, deleted rows included, and uses ind + 1 as LineNo.
            // Deleted rows therefore still use up a number: if the second of three lines is
            // deleted, the third keeps LineNo 3.
            for (var ind = 0; ind < workshopHelperEntity.ProcessDocDTEntity.Count; ind++)
            {
                if (!workshopHelperEntity.ProcessDocDTEntity[ind].IsDeletedRow)
                {
                    // A fresh detail list per line keeps one line's serial rows from being sent
                    // again with the next line.
                    invoiceDocDTSerialEntity = new List<InvoiceOrderDocDTSerialEntity>();

                    invoiceSerialLotExtEntity.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();
                    invoiceSerialLotExtEntity.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
                    invoiceSerialLotExtEntity.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
                    invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
                    invoiceSerialLotExtEntity.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();
                    invoiceDocDTPrjEntity = new List<InvOrderDocDTPrjEntity>();

                    // A project row is queued only when the line carries a project number, keyed
                    // by document id and the same 1-based LineNo.
                    if (!string.IsNullOrEmpty(workshopHelperEntity.ProcessDocDTEntity[ind].ProjNumber))
                        invoiceDocDTPrjEntity.Add(new
                        InvOrderDocDTPrjEntity()
                        {
                            InvOrdDocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID,
                            LineNo = ind + 1,
                            ProjNumber = workshopHelperEntity.ProcessDocDTEntity[ind].ProjNumber
                        });

                    // Only lines with a part number reach the InsertInvoiceDetailsRecord call at
                    // the end of this block, so a project row built above is written only for such
                    // lines.
                    if (!string.IsNullOrEmpty(workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber))
                    {
                        // Serial and lot handling runs only for serial-type lines that carry user
                        // data; other part lines still reach the insert call, with empty lists
                        // that become null parameters.
                        if (workshopHelperEntity.ProcessDocDTEntity[ind].IsInvSerialType && workshopHelperEntity.ProcessDocDTEntity[ind].UserData != null)
                        {
                            List<SerialNumberEntity> serialUserData = new List<SerialNumberEntity>();
                            serialUserData = workshopHelperEntity.ProcessDocDTEntity[ind].UserData;
                            #region WS To WS
                            // This is for WS to WS - If user Changes the quantity
                            if (workshopHelperEntity.IsPJBToIJB && workshopHelperEntity.ProcessDocDTEntity[ind].UserDataFromRequisition != null)
                            {
                                List<InvSerialExtEntity> invSerialExtEntityFromWR = new List<InvSerialExtEntity>();
                                List<SerialNumberEntity> serialUserFromRequisitionData = new List<SerialNumberEntity>();
                                serialUserFromRequisitionData = workshopHelperEntity.ProcessDocDTEntity[ind].UserDataFromRequisition;
                                // The block runs when at least one requisition entry has
                                // SerialLotType 0, yet the loop below converts every requisition
                                // entry, whatever its type.
                                if (serialUserFromRequisitionData.Where(x => x.SerialLotType == 0).Count() > 0)
                                {
                                    for (int i = 0; i < serialUserFromRequisitionData.Count(); i++)
                                    {

                                        InvSerialExtEntity invSerial1 = new InvSerialExtEntity();
                                        invSerial1.PartNumber = workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber;
                                        invSerial1.SerialNumber = serialUserFromRequisitionData[i].SerialNumber;
                                        invSerial1.LocationName = serialUserFromRequisitionData[i].Location;

                                        // An existing row, matched on part, serial and location,
                                        // keeps its stored quantity and status. A new one takes the
                                        // requisition quantity with status INSTOCK.
                                        if (existingInventorySerialNo.Count > 0 && existingInventorySerialNo.Any(x => x.PartNumber == invSerial1.PartNumber && x.SerialNumber == invSerial1.SerialNumber && x.LocationName == invSerial1.LocationName))
                                        {
                                            // For a match, quantity and status come from the first
                                            // matching stored row; the match uses part, serial and
                                            // location, not bin.
                                            invSerial1.Quantity = existingInventorySerialNo.FirstOrDefault(x => x.PartNumber == invSerial1.PartNumber && x.SerialNumber == invSerial1.SerialNumber && x.LocationName == invSerial1.LocationName).Quantity;
                                            invSerial1.Status = existingInventorySerialNo.FirstOrDefault(x => x.PartNumber == invSerial1.PartNumber && x.SerialNumber == invSerial1.SerialNumber && x.LocationName == invSerial1.LocationName).Status;
                                        }
                                        else
                                        {
                                            invSerial1.Quantity = serialUserFromRequisitionData[i].Quantity;
                                            // New rows get the status value of
                                            // SerialNumberStatusEnum.StatusIn converted to int.
                                            invSerial1.Status = Convert.ToInt32(SerialNumberStatusEnum.StatusIn);
                                        }
                                        invSerial1.DocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID;
                                        invSerial1.UpdatedDate = DateTime.Now;
                                        invSerial1.IsDimensionExist = serialUserFromRequisitionData[i].IsDimensionExists;
                                        invSerial1.Dimension = serialUserFromRequisitionData[i].Dimension;
                                        invSerial1.IsExpiryDate = serialUserFromRequisitionData[i].IsExpiryDateExists;
                                        // BinId is converted to Int64 to fit the serial table's
                                        // bin column.
                                        invSerial1.BinId = Convert.ToInt64(serialUserFromRequisitionData[i].BinId);
                                        invSerialExtEntityFromWR.Add(invSerial1);
                                    }

                                    // Because the check above guarantees at least one requisition
                                    // entry, this list is never empty here, so the parameter
                                    // always carries rows on this path.
                                    SqlParameter invSerialExtLocWS = new SqlParameter();
                                    invSerialExtLocWS.ParameterName = "@InvSerialExtUpdateData";
                                    invSerialExtLocWS.SqlDbType = SqlDbType.Structured;
                                    invSerialExtLocWS.Value = invSerialExtEntityFromWR != null && invSerialExtEntityFromWR.Count > 0 ? CreateSqlDataRecordsForInvSerialExtUpdate(invSerialExtEntityFromWR) : null;
                                    invSerialExtLocWS.TypeName = "InvSerialExtTableType";
                                    // This update and its save run before the line's own rows are
                                    // built and written, and they run once per qualifying line.
                                    _dBContext.ExecuteWithStoreProcedure("UpdateInvExtSerialForReturnWS @InvSerialExtUpdateData", new SqlParameter[] { invSerialExtLocWS });
                                    _dBContext.Save();
                                }
                            }
                            #endregion
                            // Each user-entered serial or lot entry of the line may yield a detail
                            // row, a tracking row and an inventory insert or update row.
                            for (int k = 0; k < serialUserData.Count; k++)
                            {
                                // Entries with zero quantity get no detail row but can still
                                // produce tracking and inventory rows below.
                                if (serialUserData[k].Quantity != 0M)
                                {
                                    invoiceDocDTSerialEntity
                                    .Add(new InvoiceOrderDocDTSerialEntity()
                                    {
                                        InvDocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID,
                                        LineNo = ind + 1,
                                        Qty = serialUserData[k].Quantity,
                                        Unit = serialUserData[k].Unit,
                                        SerialNumber = serialUserData[k].SerialNumber,
                                        ExpiryDate = serialUserData[k].IsExpiryDateExists ? serialUserData[k].ExpiryDate : null,
                                        IsExpiryDate = serialUserData[k].IsExpiryDateExists,
                                        SerialLotType = serialUserData[k].SerialLotType,
                                        BinID = Convert.ToString(serialUserData[k].BinId)
                                    });
                                }

                                // Only entries without a LastDoc produce tracking and inventory
                                // movement; entries that already carry a document skip everything
                                // below.
                                if (string.IsNullOrEmpty(serialUserData[k].LastDoc) || serialUserData[k].LastDoc.Length == 0)
                                {
                                    decimal updateQty = 0M;
                                    int invStatus = 0;
                                    byte convertStatus = 0;
                                    decimal qtyDiff = 0M;
                                    // qtyDiff is the quantity change used for lots. In the reverse
                                    // workshop flow a lot entry is reduced by its requisition
                                    // quantity; every other case uses the entry's full quantity.
                                    if (workshopHelperEntity.IsPJBToIJB)
                                    {
                                        if (serialUserData[k].SerialLotType == 1 && workshopHelperEntity.ProcessDocDTEntity[ind].UserDataFromRequisition != null)
                                        {
                                            // The requisition entry is matched on part, serial,
                                            // location and bin. With no match, FirstOrDefault on
                                            // the decimal quantity gives 0, so qtyDiff equals the
                                            // full quantity. Example: entry quantity 5,
                                            // requisition quantity 3 gives qtyDiff 2.
                                            var FromRequisitionQty = workshopHelperEntity.ProcessDocDTEntity[ind].UserDataFromRequisition.Where(x =>
                                                x.PartNumber == serialUserData[k].PartNumber && x.SerialNumber == serialUserData[k].SerialNumber
                                                && x.Location == serialUserData[k].Location && x.BinId == serialUserData[k].BinId).Select(x => x.Quantity).FirstOrDefault();

                                            qtyDiff = serialUserData[k].Quantity - FromRequisitionQty;

                                        }
                                        else
                                        {
                                            qtyDiff = serialUserData[k].Quantity;
                                        }
                                    }
                                    else
                                    {
                                        qtyDiff = serialUserData[k].Quantity;
                                    }
                                    // While the line's requisition quantity exceeds the used
                                    // quantity, status 1 is used and the inventory row receives
                                    // the entry's full quantity.
                                    if (workshopHelperEntity.ProcessDocDTEntity[ind].QtyFromReqvisition - workshopHelperEntity.ProcessDocDTEntity[ind].UsedQty > 0M)
                                    {
                                        convertStatus = 1;
                                        updateQty = serialUserData[k].Quantity;
                                    }
                                    else
                                    {

                                        // Otherwise status 2 is used; lots receive the negated
                                        // difference and serials receive 0. Example: qtyDiff 2
                                        // gives updateQty -2 for a lot.
                                        convertStatus = 2;
                                        updateQty = serialUserData[k].SerialLotType == 1 ? (qtyDiff) * -1 : 0M;
                                    }

                                    // The inventory serial rows below carry the same status value
                                    // as the tracking row.
                                    invStatus = convertStatus;

                                    // Tracking rows use Type 2, take the location from the line
                                    // rather than from the entry, and stamp UpdatedDate with
                                    // today's date without a time part.
                                    invoiceSerialLotExtEntity.SerialNumberTrackingEntity
                                    .Add(new SerialNumberTrackingEntity()
                                    {
                                        PartNumber = workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber,
                                        SerialNumber = serialUserData[k].SerialNumber,
                                        UserName = workshopHelperEntity.ProcessDocEntity.CreatedBy,
                                        UpdatedDate = DateTime.Today,
                                        Type = 2,
                                        DocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID,
                                        LineNo = ind + 1,
                                        Qty = serialUserData[k].Quantity,
                                        Location = workshopHelperEntity.ProcessDocDTEntity[ind].Location,
                                        ExpiryDate = serialUserData[k].IsExpiryDateExists ? serialUserData[k].ExpiryDate : null,
                                        Status = convertStatus,
                                        Isexpired = serialUserData[k].IsExpiryDateExists
                                    });
                                    // SerialLotType 1 marks a lot entry, whose SerialNumber is
                                    // used as the lot number; any other value is handled as a
                                    // serial.
                                    if (serialUserData[k].SerialLotType == 1)
                                    {

                                        // A lot row counts as existing when part, lot number, line
                                        // location and bin all match the snapshot loaded before
                                        // the loop; otherwise it is queued for insert.
                                        if (existingInventoryLotNo.Where(x => x.PartNumber == workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber && x.LotNumber == serialUserData[k].SerialNumber && x.LocationName == workshopHelperEntity.ProcessDocDTEntity[ind].Location && x.BinId == Convert.ToInt64(serialUserData[k].BinId)).Count() > 0)
                                        {

                                            invoiceSerialLotExtEntity.InvLotExtEntityForUpdate
                                  .Add(new InvLotExtEntity()
                                  {
                                      Quantity = updateQty,
                                      UpdatedDate = DateTime.Now,
                                      PartNumber = workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber,
                                      LotNumber = serialUserData[k].SerialNumber,
                                      LocationName = workshopHelperEntity.ProcessDocDTEntity[ind].Location,
                                      BinId = Convert.ToInt64(serialUserData[k].BinId)
                                  });
                                        }
                                        else
                                        {
                                            invoiceSerialLotExtEntity.InvLotExtEntityForInsert
                                           .Add(new InvLotExtEntity()
                                           {
                                               PartNumber = workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber,
                                               LotNumber = serialUserData[k].SerialNumber,
                                               LocationName = workshopHelperEntity.ProcessDocDTEntity[ind].Location,
                                               Quantity = updateQty,
                                               ExpiryDate = serialUserData[k].IsExpiryDateExists ? serialUserData[k].ExpiryDate : null,
                                               UpdatedDate = DateTime.Now,
                                               IsExpiryDate = serialUserData[k].IsExpiryDateExists,
                                               BinId = Convert.ToInt64(serialUserData[k].BinId)
                                           });
                                        }
                                    }
                                    else
                                    {
                                        // A serial row counts as existing when part and serial
                                        // match, with no location or bin comparison, unlike the
                                        // check in the reverse workshop block.
                                        if (existingInventorySerialNo.Where(x => x.PartNumber == workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber && x.SerialNumber == serialUserData[k].SerialNumber).Count() > 0)
                                        {
                                            // The update row sets no BinId, while the insert row
                                            // below sets one from the entry.
                                            invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate
                                  .Add(new InvSerialExtEntity()
                                  {
                                      Quantity = updateQty,
                                      UpdatedDate = DateTime.Now,
                                      PartNumber = workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber,
                                      DocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID,
                                      Status = invStatus,
                                      SerialNumber = serialUserData[k].SerialNumber,
                                      LocationName = workshopHelperEntity.ProcessDocDTEntity[ind].Location,
                                      IsDimensionExist = serialUserData[k].IsDimensionExists,
                                      Dimension = serialUserData[k].IsDimensionExists ? serialUserData[k].Dimension : string.Empty,

                                  }
                                  );
                                        }
                                        else
                                        {
                                            invoiceSerialLotExtEntity.InvSerialExtEntityForInsert
                                           .Add(new InvSerialExtEntity()
                                           {
                                               Quantity = updateQty,
                                               UpdatedDate = DateTime.Now,
                                               PartNumber = workshopHelperEntity.ProcessDocDTEntity[ind].PartNumber,
                                               DocID = workshopHelperEntity.ProcessDocEntity.ProcessDocID,
                                               Status = invStatus,
                                               SerialNumber = serialUserData[k].SerialNumber,
                                               LocationName = workshopHelperEntity.ProcessDocDTEntity[ind].Location,
                                               IsDimensionExist = serialUserData[k].IsDimensionExists,
                                               Dimension = serialUserData[k].IsDimensionExists ? serialUserData[k].Dimension : string.Empty,
                                               BinId = Convert.ToInt64(serialUserData[k].BinId)
                                           });
                                        }
                                    }


                                }


                            }

                        }
                        // Called once per kept line with a part number; the same
                        // _invoiceDocSplitPmtList is passed on every call.
                        InsertInvoiceDetailsRecord(invoiceDocDTSerialEntity, _invoiceDocSplitPmtList, invoiceSerialLotExtEntity, invoiceDocDTPrjEntity);
                    }
                }
            }
        }
        /// <summary>
        /// Converts each list into a table-valued parameter and runs InsertInvoiceDetails once,
        /// then saves. A null or empty list becomes a null parameter.
        /// </summary>
        private void InsertInvoiceDetailsRecord(List<InvoiceOrderDocDTSerialEntity> invoiceDocDTSerialEntity, List<InvoiceDocSplitPmtEntity> invoiceDocSplitPmtList, InvoiceSeialLotExtEntity invoiceSerialLotExtEntity, List<InvOrderDocDTPrjEntity> invoiceDocDTPrjEntity)
        {
            try
            {
                // For any provider other than SQL Server nothing is built or executed and the
                // method returns without error.
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    // The header detail table parameter is always sent as null from this path.
                    SqlParameter invoiceDocDT = new SqlParameter();
                    invoiceDocDT.ParameterName = "@InvoiceDocDTData";
                    invoiceDocDT.SqlDbType = SqlDbType.Structured;
                    invoiceDocDT.Value = null;
                    invoiceDocDT.TypeName = "InvoiceDocDTTableType";

                    SqlParameter invoiceDocDTPrj = new SqlParameter();
                    invoiceDocDTPrj.ParameterName = "@InvoiceDocDTPrjData";
                    invoiceDocDTPrj.SqlDbType = SqlDbType.Structured;
                    // A null or empty list is sent as null rather than as an empty table; the same
                    // rule applies to each list-backed parameter below.
                    invoiceDocDTPrj.Value = invoiceDocDTPrjEntity != null && invoiceDocDTPrjEntity.Count > 0 ? CreateSqlDataRecords(invoiceDocDTPrjEntity) : null;
                    invoiceDocDTPrj.TypeName = "InvOrderDocDTPrjTableType";

                    SqlParameter invoiceDocDTSerial = new SqlParameter();
                    invoiceDocDTSerial.ParameterName = "@InvoiceDocDTSerialData";
                    invoiceDocDTSerial.SqlDbType = SqlDbType.Structured;
                    invoiceDocDTSerial.Value = invoiceDocDTSerialEntity != null && invoiceDocDTSerialEntity.Count > 0 ? CreateSqlDataRecordsForInvoiceDocDTSerial(invoiceDocDTSerialEntity) : null;
                    invoiceDocDTSerial.TypeName = "InvoiceDocDTSerialTableType";

                    // BOM serial data is always sent as null from this path.
                    SqlParameter invoiceDocDTBomSerial = new SqlParameter();
                    invoiceDocDTBomSerial.ParameterName = "@InvoiceDocDTBOMSerialData";
                    invoiceDocDTBomSerial.SqlDbType = SqlDbType.Structured;
                    invoiceDocDTBomSerial.Value = null;
                    invoiceDocDTBomSerial.TypeName = "InvoiceDocDTBOMSerialTableType";

                    SqlParameter invoicepayments = new SqlParameter();
                    invoicepayments.ParameterName = "@InvoiceDocSplitPmtData";
                    invoicepayments.SqlDbType = SqlDbType.Structured;
                    invoicepayments.Value = invoiceDocSplitPmtList != null && invoiceDocSplitPmtList.Count > 0
                        ? CreateSqlDataRecordsForInvoiceDocSplitPmt(invoiceDocSplitPmtList) : null;
                    invoicepayments.TypeName = "InvoiceDocSplitPmtTableType";

                    SqlParameter serialnumbertracking = new SqlParameter();
                    serialnumbertracking.ParameterName = "@SerialNumberTrackingData";
                    serialnumbertracking.SqlDbType = SqlDbType.Structured;
                    serialnumbertracking.Value = invoiceSerialLotExtEntity.SerialNumberTrackingEntity != null && invoiceSerialLotExtEntity.SerialNumberTrackingEntity.Count > 0
                        ? CreateSqlDataRecordsForSerialNumberTracking(invoiceSerialLotExtEntity.SerialNumberTrackingEntity) : null;
                    serialnumbertracking.TypeName = "SerialNumberTrackingTableType";

                    // Voucher data is always sent as null from this path.
                    SqlParameter invoiceDocDTVouchers = new SqlParameter();
                    invoiceDocDTVouchers.ParameterName = "@InvoiceDocDTVouchersData";
                    invoiceDocDTVouchers.SqlDbType = SqlDbType.Structured;
                    invoiceDocDTVouchers.Value = null;
                    invoiceDocDTVouchers.TypeName = "InvoiceDocDTVouchersTableType";

                    SqlParameter invLotExtUpdate = new SqlParameter();
                    invLotExtUpdate.ParameterName = "@InvLotExtUpdateData";
                    invLotExtUpdate.SqlDbType = SqlDbType.Structured;
                    invLotExtUpdate.Value = invoiceSerialLotExtEntity.InvLotExtEntityForUpdate != null && invoiceSerialLotExtEntity.InvLotExtEntityForUpdate.Count > 0
                        ? CreateSqlDataRecordsForInvLotExtUpdate(invoiceSerialLotExtEntity.InvLotExtEntityForUpdate) : null;
                    // Lot update and lot insert share one table type, as do the two serial
                    // parameters below, so both lists must fit the same column layout.
                    invLotExtUpdate.TypeName = "InvLotExtTableType";

                    SqlParameter invLotExtInsert = new SqlParameter();
                    invLotExtInsert.ParameterName = "@InvLotExtInsertData";
                    invLotExtInsert.SqlDbType = SqlDbType.Structured;
                    invLotExtInsert.Value = invoiceSerialLotExtEntity.InvLotExtEntityForInsert != null && invoiceSerialLotExtEntity.InvLotExtEntityForInsert.Count > 0
                        ? CreateSqlDataRecordsForInvLotExtInsert(invoiceSerialLotExtEntity.InvLotExtEntityForInsert) : null;
                    invLotExtInsert.TypeName = "InvLotExtTableType";

                    SqlParameter invSerialExtUpdate = new SqlParameter();
                    invSerialExtUpdate.ParameterName = "@InvSerialExtUpdateData";
                    invSerialExtUpdate.SqlDbType = SqlDbType.Structured;
                    invSerialExtUpdate.Value = invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate != null && invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate.Count > 0
                        ? CreateSqlDataRecordsForInvSerialExtUpdate(invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate) : null;
                    invSerialExtUpdate.TypeName = "InvSerialExtTableType";

                    SqlParameter invSerialExtInsert = new SqlParameter();
                    invSerialExtInsert.ParameterName = "@InvSerialExtInsertData";
                    invSerialExtInsert.SqlDbType = SqlDbType.Structured;
                    invSerialExtInsert.Value = invoiceSerialLotExtEntity.InvSerialExtEntityForInsert != null && invoiceSerialLotExtEntity.InvSerialExtEntityForInsert.Count > 0
                        ? CreateSqlDataRecordsForInvSerialExtInsert(invoiceSerialLotExtEntity.InvSerialExtEntityForInsert) : null;
                    invSerialExtInsert.TypeName = "InvSerialExtTableType";
                    
                    // The EXEC text lists the parameter names in the procedure's positional order;
                    // the array is bound by name, so its order does not need to match. The two bit
                    // flags mark the call as coming from the workshop and not from an invoice
                    // conversion.
                    _dBContext.ExecuteWithStoreProcedure("InsertInvoiceDetails @InvoiceDocDTData,@InvoiceDocDTPrjData,@InvoiceDocDTSerialData,"
                        + "@InvoiceDocDTBOMSerialData,@InvoiceDocSplitPmtData,@InvoiceDocDTVouchersData,@SerialNumberTrackingData,@InvLotExtUpdateData"
                        + ",@InvLotExtInsertData,@InvSerialExtUpdateData,@InvSerialExtInsertData,@IsInvoiceConvert,@IsFromWorkshop", new SqlParameter[] {invoiceDocDT
                        , invoiceDocDTPrj, invoiceDocDTSerial , invoiceDocDTBomSerial,invoicepayments,invoiceDocDTVouchers,serialnumbertracking
                        , invLotExtUpdate, invLotExtInsert, invSerialExtUpdate, invSerialExtInsert, new SqlParameter("IsInvoiceConvert", SqlDbType.Bit) { Value = false }, new SqlParameter("IsFromWorkshop", SqlDbType.Bit) { Value = true } });
                    // Save runs only after the procedure call succeeds; an exception skips it and
                    // is passed on to the caller.
                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds a revision entry for the document through InsertInvoiceDocREVAndREVDT, but only
        /// when not converting and only when the helper's module is 3.
        /// </summary>
        private void AddOriginalDocumentToRevisionTable(WorkshopHelperEntity workshopHelperEntity, bool isInvoiceConvert)
        {
            try
            {
                // Every step below is skipped for an invoice conversion.
                if (!isInvoiceConvert)
                {
                    long entId = 0;
                    // The new revision id is one more than the highest existing id, or 1 when the
                    // table is empty.
                    if (_dBContext.Repository<tblInvoiceDocREV>().Table().Count() == 0)
                        entId = 1;
                    else
                        entId = _dBContext.Repository<tblInvoiceDocREV>().Table().Max(a => a.lngEntID) + 1;

                    int? refNo = 0;
                    // The reference number is one more than the highest revision number stored for
                    // this document, e.g. stored revisions 0 and 1 give 2.
                    refNo = Convert.ToInt32(_dBContext.Repository<tblInvoiceDocREV>().Table().Where(
                                                       x => x.strInvDocID == workshopHelperEntity.ProcessDocEntity.ProcessDocID).Max(a => a.intRevisionNumber));
                    refNo = refNo + 1;

                    // Since this code runs only when isInvoiceConvert is false, module is always
                    // set to 3 here.
                    int module = 1;
                    if (!isInvoiceConvert)
                        module = 3;
                    // Only module 3 leads to the procedure call; for other modules the values
                    // computed above are discarded.
                    if (workshopHelperEntity.Module == 3)
                    {
                        // The procedure name is set first, the parameter list is started with
                        // CreateParameters, and the built command text and collected parameters
                        // are then executed and saved.
                        _dBContext.ProcedureName = "InsertInvoiceDocREVAndREVDT";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumber", workshopHelperEntity.ProcessDocEntity.ProcessDocID);
                        _dBContext.AddParameters("RevID", entId);
                        _dBContext.AddParameters("ReferenceNumber", refNo);
                        _dBContext.AddParameters("Module", module);
                        // The new revision is recorded with the Submitted status and flagged as a
                        // workshop revision.
                        _dBContext.AddParameters("RevisionNumberStatus", mEntEnums.PL_DocumentRevisionStatus.Submitted);
                        _dBContext.AddParameters("IsWorkshop", true);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                // The bare throw passes the exception on with its original stack trace.
                throw;
            }
        }
    }
}
