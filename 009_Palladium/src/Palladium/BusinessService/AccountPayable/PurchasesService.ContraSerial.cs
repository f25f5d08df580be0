/*
 * Turns purchase invoice lines and tax detail lines into SQL Server table-valued parameter rows,
 * and records serial and lot stock movements when goods received are converted to an invoice or
 * credit. The two iterator methods build SqlDataRecord sequences whose column order matches the
 * named table types, and rows are produced only as the caller enumerates them.
 * InsertingContraSerial reads the lot and serial extension tables into memory once. It then either
 * builds tracking, update and insert sets for each purchase line and sends them in one stored
 * procedure call per line, or hands the whole conversion to a single stored procedure. Both paths
 * use the shared _dBContext and save after each procedure call.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;
using NorreLio.Obberen.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime;

namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        /// Streams one row per invoice detail entity for a structured parameter; nothing runs until
        /// the sequence is enumerated, and an empty input yields no rows.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocPDT(IEnumerable<InvoiceDocPDTEntity> invoiceDocPDTEntityList)
        {
            //this function is used to pass the  table values to stored procedure
            SqlMetaData[] metaData = new SqlMetaData[] {
                new SqlMetaData("InvPDocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                new SqlMetaData("PartDesc", SqlDbType.NVarChar, 500),
                new SqlMetaData("BuyQty", SqlDbType.Money),
                new SqlMetaData("BuyUnit", SqlDbType.NVarChar, 15),
                new SqlMetaData("StockQty", SqlDbType.Money),
                new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15),
                new SqlMetaData("Type", SqlDbType.TinyInt),
                new SqlMetaData("PriceEaExc", SqlDbType.Money),
                new SqlMetaData("LineTotExc", SqlDbType.Money),
                new SqlMetaData("LineTaxAmt", SqlDbType.Money),
                new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2),
                new SqlMetaData("EaIncTax", SqlDbType.Money),
                new SqlMetaData("TotIncTax", SqlDbType.Money),
                new SqlMetaData("TaxObj", SqlDbType.Image),
                new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                new SqlMetaData("IsForeign", SqlDbType.Bit),
                new SqlMetaData("PriceEaExcF", SqlDbType.Money),
                new SqlMetaData("LineTotExcF", SqlDbType.Money),
                new SqlMetaData("LineTaxAmtF", SqlDbType.Money),
                new SqlMetaData("EaIncTaxF", SqlDbType.Money),
                new SqlMetaData("TotIncTaxF", SqlDbType.Money),
                new SqlMetaData("InvField1", SqlDbType.NVarChar, 100),
                new SqlMetaData("InvField2", SqlDbType.NVarChar, 100),
                new SqlMetaData("InvField3", SqlDbType.NVarChar, 100),
                new SqlMetaData("InvField4", SqlDbType.NVarChar, 100),
                new SqlMetaData("InvField5", SqlDbType.NVarChar, 100),
                new SqlMetaData("InvField6", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField1", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField2", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField3", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField4", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField5", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField6", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField7", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField8", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField9", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField10", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField11", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineField12", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineDiscPerc", SqlDbType.Money),
                new SqlMetaData("LineDiscAmt",SqlDbType.Money),
                new SqlMetaData("LineDiscAmtF",SqlDbType.Money),
                new SqlMetaData("DiscountTax",SqlDbType.Bit),
                new SqlMetaData("OrdSODocID",SqlDbType.NVarChar,50),
                new SqlMetaData("PartExtendedDesc",SqlDbType.NVarChar,-1),
                new SqlMetaData("ItemWeight",SqlDbType.Money),
                new SqlMetaData("VolumetricWeight",SqlDbType.Money),
                new SqlMetaData("TransactionFieldID",SqlDbType.UniqueIdentifier),
                new SqlMetaData("From",SqlDbType.Bit),
                new SqlMetaData("OrdPGDocID",SqlDbType.NVarChar, 50),
                new SqlMetaData("OrdPGDocItemLineNo",SqlDbType.Int)
            };

            // A single record object is reused for every entity, and each pass overwrites all 54
            // fields before yielding it. A consumer must read each row before asking for the next
            // one; holding earlier references would leave them all showing the last entity's
            // values.
            SqlDataRecord fileRow = new SqlDataRecord(metaData);
            // Rows come out in the input's order, and LineNo is copied from each entity rather
            // than renumbered here.
            foreach (InvoiceDocPDTEntity invoice in invoiceDocPDTEntityList)
            {
                fileRow.SetSqlString(0, invoice.InvPDocID);
                fileRow.SetSqlInt32(1, invoice.LineNo);
                fileRow.SetSqlString(2, invoice.PartNumber);
                fileRow.SetSqlString(3, invoice.Location);
                fileRow.SetSqlString(4, invoice.PartDesc);
                fileRow.SetSqlMoney(5, invoice.BuyQty);
                fileRow.SetSqlString(6, invoice.BuyUnit);
                fileRow.SetSqlMoney(7, invoice.StockQty);
                fileRow.SetSqlString(8, invoice.StockUnit);
                // Type goes into a TinyInt column, so the entity value must fit in a byte (0 to
                // 255).
                fileRow.SetSqlByte(9, invoice.Type);
                fileRow.SetSqlMoney(10, invoice.PriceEaExc);
                fileRow.SetSqlMoney(11, invoice.LineTotExc);
                fileRow.SetSqlMoney(12, invoice.LineTaxAmt);
                fileRow.SetSqlString(13, invoice.TaxCode);
                fileRow.SetSqlMoney(14, invoice.EaIncTax);
                fileRow.SetSqlMoney(15, invoice.TotIncTax);
                // TaxObj is written as raw bytes into the Image column.
                fileRow.SetSqlBinary(16, invoice.TaxObj);
                fileRow.SetSqlString(17, invoice.Currency);
                fileRow.SetSqlBoolean(18, invoice.IsForeign);
                fileRow.SetSqlMoney(19, invoice.PriceEaExcF);
                fileRow.SetSqlMoney(20, invoice.LineTotExcF);
                fileRow.SetSqlMoney(21, invoice.LineTaxAmtF);
                fileRow.SetSqlMoney(22, invoice.EaIncTaxF);
                fileRow.SetSqlMoney(23, invoice.TotIncTaxF);
                fileRow.SetSqlString(24, invoice.InvField1);
                fileRow.SetSqlString(25, invoice.InvField2);
                fileRow.SetSqlString(26, invoice.InvField3);
                fileRow.SetSqlString(27, invoice.InvField4);
                fileRow.SetSqlString(28, invoice.InvField5);
                fileRow.SetSqlString(29, invoice.InvField6);
                fileRow.SetSqlString(30, invoice.LineField1);
                fileRow.SetSqlString(31, invoice.LineField2);
                fileRow.SetSqlString(32, invoice.LineField3);
                fileRow.SetSqlString(33, invoice.LineField4);
                fileRow.SetSqlString(34, invoice.LineField5);
                fileRow.SetSqlString(35, invoice.LineField6);
                fileRow.SetSqlString(36, invoice.LineField7);
                fileRow.SetSqlString(37, invoice.LineField8);
                fileRow.SetSqlString(38, invoice.LineField9);
                fileRow.SetSqlString(39, invoice.LineField10);
                fileRow.SetSqlString(40, invoice.LineField11);
                fileRow.SetSqlString(41, invoice.LineField12);
                fileRow.SetSqlMoney(42, invoice.LineDiscPerc);
                fileRow.SetSqlMoney(43, invoice.LineDiscAmt);
                fileRow.SetSqlMoney(44, invoice.LineDiscAmtF);
                fileRow.SetSqlBoolean(45, invoice.DiscountTax);
                // An empty sales order document ID is stored as SQL NULL rather than an empty
                // string, so the column holds NULL when no order is linked.
                fileRow.SetSqlString(46, string.IsNullOrEmpty(invoice.OrdSODocID) ? SqlString.Null : invoice.OrdSODocID);
                fileRow.SetSqlString(47, invoice.PartExtendedDesc);
                fileRow.SetSqlMoney(48, invoice.ItemWeight);
                fileRow.SetSqlMoney(49, invoice.VolumetricWeight);
                fileRow.SetSqlGuid(50, invoice.TransactionFieldID);
                fileRow.SetSqlBoolean(51, invoice.From);
                // The same empty-to-NULL rule applies to the purchase goods document ID.
                fileRow.SetSqlString(52, string.IsNullOrEmpty(invoice.OrdPGDocID) ? SqlString.Null : invoice.OrdPGDocID);
                // A missing nullable line number becomes SQL NULL. The "?? 0" fallback is never
                // reached because the null case is handled by the conditional.
                fileRow.SetSqlInt32(53, invoice.OrdPGDocItemLineNo != null ? new SqlInt32(invoice.OrdPGDocItemLineNo??0) : SqlInt32.Null);
                // Yields the shared record, so the caller sees this entity's values only until it
                // moves to the next row.
                yield return fileRow;
            }
        }

        /// <summary>
        /// The whole body runs only when IsConvertingGV and isInvoiceConvert are both true.
        /// GRVAccrualType 0 takes the per-line path; any other value delegates to a stored
        /// procedure. Any exception is rethrown to the caller.
        /// </summary>
        private void InsertingContraSerial(PurchasesHelperEntity purchasesHelper, bool isInvoiceConvert)
        {
            //This function handles insertion of records related to Serial/Lot for Goods Received Voucher while Converting from GRV to Invoice/Credit Note

            try
            {
                //new bulk insert for serial

                ObservableCollection<InvLotExtEntity> invlotextEntityList = new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table().Select(x => new InvLotExtEntity
                {
                    PartNumber = x.strPartNumber,
                    LotNumber = x.strLotNumber,
                    LocationName = x.strLocName,
                    BinId = x.lngBinID,
                    Quantity = x.decQty
                }).ToList());
                // Both extension tables are loaded in full, once per call. Every existence check
                // below runs against these in-memory snapshots, so rows written by the procedure
                // calls for earlier purchase lines in this same loop are not seen when later lines
                // are checked.
                ObservableCollection<InvSerialExtEntity> invserialextEntityList = new ObservableCollection<InvSerialExtEntity>(_dBContext.Repository<tblInvSerialExt>().Table().Select(x => new InvSerialExtEntity
                {
                    PartNumber = x.strPartNumber,
                    SerialNumber = x.strSerialNumber,
                    Status = x.intStatus,
                    LocationName = x.strLocName,
                    Quantity = x.decQty,
                    BinId = x.lngBinID
                }).ToList());

                // When either flag is false, nothing is read beyond the two snapshots and nothing
                // is written.
                if (purchasesHelper.IsConvertingGV && isInvoiceConvert)
                {
                    // Accrual type 0: the tracking and stock rows are built here in code, line by
                    // line.
                    if (purchasesHelper.GRVAccrualType == 0)
                    {
                        // PCounter + 1 is used as the line number in every row built below, so
                        // lines are numbered by their position in PurchasesEntities, starting at
                        // 1.
                        for (int PCounter = 0; PCounter < purchasesHelper.PurchasesEntities.Count; PCounter++)
                        {
                            // The per-line collections are recreated on each pass, so each stored
                            // procedure call carries only the current line's rows.
                            List<InvoiceOrderDocDTSerialEntity> InvoiceOrderDocDTSlEnt = new List<InvoiceOrderDocDTSerialEntity>();
                            InvoiceSeialLotExtEntity invSeialLotExtEnt = new InvoiceSeialLotExtEntity();
                            invSeialLotExtEnt.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
                            invSeialLotExtEnt.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
                            invSeialLotExtEnt.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();
                            invSeialLotExtEnt.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
                            invSeialLotExtEnt.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();

                            // Only serial or lot tracked lines that have a line number converting
                            // to a non-empty string and attached user serial data produce rows.
                            // Other lines skip straight to the procedure call with all five
                            // parameters null.
                            if (purchasesHelper.PurchasesEntities[PCounter].IsInventorySerial && Convert.ToString(purchasesHelper.PurchasesEntities[PCounter].LineNumber).Length > 0 && purchasesHelper.PurchasesEntities[PCounter].UserData != null)
                            {
                                List<SerialNumberEntity> serialUserData = new List<SerialNumberEntity>();
                                serialUserData = purchasesHelper.PurchasesEntities[PCounter].UserData;
                                // Each user entry is either a serial number (SerialLotType 0) or a
                                // lot (SerialLotType 1). Lots carry their lot number in the
                                // SerialNumber field.
                                for (int i = 0; i < serialUserData.Count; i++)
                                {
                                    InvoiceOrderDocDTSlEnt.Add(new InvoiceOrderDocDTSerialEntity()
                                    {
                                        InvDocID = purchasesHelper.DocumentNumber,
                                        LineNo = PCounter + 1,
                                        Qty = serialUserData[i].Quantity,
                                        Unit = serialUserData[i].Unit,
                                        SerialNumber = serialUserData[i].SerialNumber,
                                        ExpiryDate = serialUserData[i].ExpiryDate ?? null,
                                        IsExpiryDate = serialUserData[i].ExpiryDate != null ? true : false,
                                        SerialLotType = serialUserData[i].SerialLotType,
                                        BinID = serialUserData[i].BinId.ToString()
                                    });
                                    //In case if user has started Credit Flow or if it is Supplier Credit from Draft screen
                                    //FeatureID: 116019-Invoicing-Supplier Debit/Credit - Supplier Serial Numbers - Credit
                                    Byte SerialStatus = 0;
                                    // Status is 1 when the credit button is selected or the line
                                    // quantity is negative, otherwise 2. For example, a line with
                                    // Qty -3 gets status 1 even without the credit button.
                                    SerialStatus = Convert.ToByte((purchasesHelper.IsCreditBtnSelected || purchasesHelper.PurchasesEntities[PCounter].Qty < 0 ? 1 : 2));//Logic for the converting GRV
                                    // Only serial entries (type 0) are checked here; lot entries
                                    // always go on to tracking and a lot update or insert.
                                    if (serialUserData[i].SerialLotType == 0 && invserialextEntityList != null && invserialextEntityList.Count > 0)
                                    {
                                        // The existing serial is matched on part and serial number
                                        // only; location is compared separately in the next test.
                                        var serialData = invserialextEntityList.FirstOrDefault(x => x.PartNumber == purchasesHelper.PurchasesEntities[PCounter].PartNumber && x.SerialNumber == serialUserData[i].SerialNumber);
                                        if (serialData != null)
                                        {
                                            //defect 233838: New Serial Status is not change when convert grv to invoice or credit note
                                            if (string.Compare(SerialStatus.ToString(), serialData.Status.ToString()) == 0 || string.Compare(purchasesHelper.PurchasesEntities.ElementAt(PCounter).Location.ToString(), serialData.LocationName.ToString()) != 0)
                                            {
                                                // Skips the entry when the stored status already
                                                // equals the new one, or when the line's location
                                                // differs from the stored location. For example,
                                                // stored status 2 with computed status 2 is skipped,
                                                // while stored status 1 at the same location goes on
                                                // to an update with status 2. Skipped entries get no
                                                // tracking row and no update.
                                                continue;
                                            }
                                        }
                                    }
                                    // Credit cases, meaning the credit button or a document number
                                    // starting with "DN", keep the entered quantity. Otherwise a
                                    // lot quantity is negated and a serial quantity becomes 0. For
                                    // example, a lot of 5 on an ordinary invoice gives -5.
                                    decimal Quantity = 0;
                                    // When the credit button is not selected, DocumentNumber must
                                    // have at least two characters, because Substring(0, 2) throws
                                    // on anything shorter.
                                    if (purchasesHelper.IsCreditBtnSelected || (purchasesHelper.DocumentNumber.Substring(0, 2) == "DN"))
                                        Quantity = serialUserData[i].Quantity;
                                    else
                                        Quantity = serialUserData[i].SerialLotType == 1 ? serialUserData[i].Quantity * -1 : 0;

                                    //Populating Serial Number Tracking Data add serial number
                                    invSeialLotExtEnt.SerialNumberTrackingEntity.Add(new SerialNumberTrackingEntity()
                                    {
                                        PartNumber = purchasesHelper.PurchasesEntities[PCounter].PartNumber,
                                        SerialNumber = serialUserData[i].SerialNumber,
                                        UserName = purchasesHelper.UserName,
                                        UpdatedDate = DateTime.Today,
                                        Type = (byte)(NorreLio.Obberen.Common.Settings.mEntEnums.PL_SerialNumberTypes.Purchase),
                                        DocID = string.IsNullOrEmpty(purchasesHelper.ConvertingDocNumber) ? purchasesHelper.DocumentNumber : purchasesHelper.ConvertingDocNumber,
                                        LineNo = (PCounter + 1),
                                        Qty = serialUserData[i].Quantity,
                                        Location = purchasesHelper.PurchasesEntities[PCounter].Location,
                                        Status = SerialStatus,
                                        ExpiryDate = serialUserData[i].ExpiryDate ?? null,
                                        Isexpired = serialUserData[i].ExpiryDate != null ? true : false,
                                        BinId = Convert.ToInt64( serialUserData[i].BinId)
                                    });

                                    // The tracking row above takes the entered quantity and the
                                    // converting document number when one is set. The stock rows
                                    // below use the adjusted Quantity, except a new lot row, which
                                    // takes the purchase line's Qty.
                                    if (serialUserData[i].SerialLotType == 1)
                                    {
                                        //Populating Serial Number Tracking Data with Lot
                                        if (invlotextEntityList.Count(x => x.PartNumber == purchasesHelper.PurchasesEntities[PCounter].PartNumber && x.LotNumber == serialUserData[i].SerialNumber && x.LocationName == purchasesHelper.PurchasesEntities[PCounter].Location && x.BinId == Convert.ToInt64( serialUserData[i].BinId)) > 0)
                                        {
                                            //Record Exists
                                            invSeialLotExtEnt.InvLotExtEntityForUpdate.Add(new InvLotExtEntity()
                                            {
                                                Quantity = Quantity,
                                                UpdatedDate = DateTime.Today,
                                                PartNumber = purchasesHelper.PurchasesEntities[PCounter].PartNumber,
                                                LotNumber = serialUserData[i].SerialNumber,
                                                LocationName = purchasesHelper.PurchasesEntities[PCounter].Location,
                                                BinId = Convert.ToInt64( serialUserData[i].BinId),
                                                ExpiryDate = serialUserData[i].ExpiryDate ?? null,
                                                IsExpiryDate = serialUserData[i].ExpiryDate != null ? true : false
                                            });
                                        }
                                        else
                                        {
                                            //Record Does not exists
                                            invSeialLotExtEnt.InvLotExtEntityForInsert.Add(new InvLotExtEntity()
                                            {
                                                PartNumber = purchasesHelper.PurchasesEntities[PCounter].PartNumber,
                                                LotNumber = serialUserData[i].SerialNumber,
                                                LocationName = purchasesHelper.PurchasesEntities[PCounter].Location,
                                                Quantity = purchasesHelper.PurchasesEntities[PCounter].Qty,
                                                ExpiryDate = serialUserData[i].ExpiryDate ?? null,
                                                IsExpiryDate = serialUserData[i].ExpiryDate != null ? true : false,
                                                UpdatedDate = DateTime.Now,
                                                BinId = Convert.ToInt64( serialUserData[i].BinId)
                                            });
                                        }
                                    }
                                    else
                                    {
                                        //Populating Serial Number Tracking Data with Serial
                                        if (invserialextEntityList.Count(x => x.PartNumber == purchasesHelper.PurchasesEntities[PCounter].PartNumber && x.SerialNumber == serialUserData[i].SerialNumber) > 0)
                                        {
                                            // A serial already present for this part is updated
                                            // with the new status, document and location wherever
                                            // it was stored. Unlike lots, location and bin are not
                                            // part of this match.
                                            invSeialLotExtEnt.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity()
                                            {
                                                Quantity = Quantity,
                                                UpdatedDate = DateTime.Today,
                                                PartNumber = purchasesHelper.PurchasesEntities[PCounter].PartNumber,
                                                DocID = purchasesHelper.DocumentNumber,
                                                Status = SerialStatus,
                                                SerialNumber = serialUserData[i].SerialNumber,
                                                LocationName = purchasesHelper.PurchasesEntities[PCounter].Location,
                                                BinId = Convert.ToInt64( serialUserData[i].BinId)
                                            });
                                        }
                                        else
                                        {
                                            // A new serial row keeps the entry's dimension only
                                            // when IsDimensionExists is set, and an empty string
                                            // otherwise.
                                            invSeialLotExtEnt.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity()
                                            {
                                                Quantity = Quantity,
                                                UpdatedDate = DateTime.Today,
                                                PartNumber = purchasesHelper.PurchasesEntities[PCounter].PartNumber,
                                                DocID = purchasesHelper.DocumentNumber,
                                                Status = SerialStatus,
                                                SerialNumber = serialUserData[i].SerialNumber,
                                                LocationName = purchasesHelper.PurchasesEntities[PCounter].Location,
                                                IsDimensionExist = serialUserData[i].IsDimensionExists,
                                                Dimension = serialUserData[i].IsDimensionExists ? serialUserData[i].Dimension : string.Empty,
                                                BinId = Convert.ToInt64( serialUserData[i].BinId)
                                            });
                                        }
                                    }
                                }
                                // UpdateNextLotNumber is called only for TransactionType 0, after
                                // all entries of this line have been processed.
                                if (purchasesHelper.TransactionType == 0)
                                {
                                    UpdateNextLotNumber(serialUserData);
                                }
                            }
                            // Each of the five structured parameters is set to null when its list
                            // is empty. SqlClient rejects an empty record enumeration for a
                            // table-valued parameter, so an empty list must be sent as null.
                            SqlParameter serialNumberTrackingTableData = new SqlParameter();
                            serialNumberTrackingTableData.ParameterName = "@SerialNumberTrackingData";
                            serialNumberTrackingTableData.SqlDbType = System.Data.SqlDbType.Structured;
                            serialNumberTrackingTableData.Value = invSeialLotExtEnt.SerialNumberTrackingEntity != null && invSeialLotExtEnt.SerialNumberTrackingEntity.Count > 0 ? CreateSqlDataRecordsForSerialNumberTracking(invSeialLotExtEnt.SerialNumberTrackingEntity) : null;
                            serialNumberTrackingTableData.TypeName = "SerialNumberTrackingTableType";
                            SqlParameter invLotExtUpdateData = new SqlParameter();
                            invLotExtUpdateData.ParameterName = "@InvLotExtUpdateData";
                            invLotExtUpdateData.SqlDbType = System.Data.SqlDbType.Structured;
                            invLotExtUpdateData.Value = invSeialLotExtEnt.InvLotExtEntityForUpdate != null && invSeialLotExtEnt.InvLotExtEntityForUpdate.Count > 0 ? CreateSqlDataRecordsForInvLotExtUpdate(invSeialLotExtEnt.InvLotExtEntityForUpdate) : null;
                            invLotExtUpdateData.TypeName = "InvLotExtTableType";
                            SqlParameter invLotExtInsertData = new SqlParameter();
                            invLotExtInsertData.ParameterName = "@InvLotExtInsertData";
                            invLotExtInsertData.SqlDbType = System.Data.SqlDbType.Structured;
                            // The lot update and insert sets share InvLotExtTableType, and the
                            // serial sets share InvSerialExtTableType. The procedure tells them
                            // apart only by parameter position.
                            invLotExtInsertData.Value = invSeialLotExtEnt.InvLotExtEntityForInsert != null && invSeialLotExtEnt.InvLotExtEntityForInsert.Count > 0 ? CreateSqlDataRecordsForInvLotExtInsert(invSeialLotExtEnt.InvLotExtEntityForInsert) : null;
                            invLotExtInsertData.TypeName = "InvLotExtTableType";
                            SqlParameter invSerialExtUpdateData = new SqlParameter();
                            invSerialExtUpdateData.ParameterName = "@InvSerialExtUpdateData";
                            invSerialExtUpdateData.SqlDbType = System.Data.SqlDbType.Structured;
                            invSerialExtUpdateData.Value = invSeialLotExtEnt.InvSerialExtEntityForUpdate != null && invSeialLotExtEnt.InvSerialExtEntityForUpdate.Count > 0 ? CreateSqlDataRecordsForInvSerialExtUpdate(invSeialLotExtEnt.InvSerialExtEntityForUpdate) : null;
                            invSerialExtUpdateData.TypeName = "InvSerialExtTableType";
                            SqlParameter invSerialExtInsertData = new SqlParameter();
                            invSerialExtInsertData.ParameterName = "@InvSerialExtInsertData";
                            invSerialExtInsertData.SqlDbType = System.Data.SqlDbType.Structured;
                            invSerialExtInsertData.Value = invSeialLotExtEnt.InvSerialExtEntityForInsert != null && invSeialLotExtEnt.InvSerialExtEntityForInsert.Count > 0 ? CreateSqlDataRecordsForInvSerialExtInsert(invSeialLotExtEnt.InvSerialExtEntityForInsert) : null;
                            invSerialExtInsertData.TypeName = "InvSerialExtTableType";

                            // The procedure is called once per purchase line, including lines that
                            // produced no rows. The record iterators are enumerated at this point,
                            // during execution.
                            _dBContext.ExecuteWithStoreProcedure("InsertUpdateSerialLotDetails @SerialNumberTrackingData,@InvLotExtUpdateData,@InvLotExtInsertData,@InvSerialExtUpdateData,@InvSerialExtInsertData",
                                serialNumberTrackingTableData, invLotExtUpdateData, invLotExtInsertData, invSerialExtUpdateData, invSerialExtInsertData);
                            // Saving inside the loop commits each line's work before the next line
                            // is processed.
                            _dBContext.Save();

                        }
                    }
                    else
                    {
                        string response = string.Empty;
                        // For accrual types other than 0, the procedure builds the contra serial
                        // and lot tracking from the converting document itself, using the Purchase
                        // type and the InStock status.
                        _dBContext.ProcedureName = "PurchasesInsertContraSerialLotTracking";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocID", purchasesHelper.ConvertingDocNumber);
                        _dBContext.AddParameters("IsMultipleGRV", purchasesHelper.IsMultipleGRV);
                        _dBContext.AddParameters("Type", NorreLio.Obberen.Common.Settings.mEntEnums.PL_SerialNumberTypes.Purchase);
                        _dBContext.AddParameters("Status", NorreLio.Obberen.Common.Settings.mEntEnums.PL_SerialNumberStatus.InStock);
                        _dBContext.AddParameters("UserName", purchasesHelper.UserName);
                        _dBContext.AddParameters("docnumber", purchasesHelper.DocumentNumber);

                        // The procedure returns a single string. The first value is treated as a
                        // status message.
                        response = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        // Any response without "Success" is kept in ExceptionMessage for the
                        // caller instead of being thrown. The save below still runs either way.
                        if (!response.Contains("Success"))
                        {
                            purchasesHelper.ExceptionMessage = response;
                        }
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One TaxDTTableType row for each detail line of each taxed purchase line, with the same
        /// values the row-by-row TaxDTInsertData path writes when the database is not SQL Server:
        /// the line number starts again at 0 for each purchase line, and unless tax is not set up
        /// each row carries the whole line's amount and tax.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForTaxDT(PurchasesHelperEntity purchasesHelper, long jourId, long? taxId)
        {
            // Column order must match TaxDTTableType, because values are set by index below.
            SqlMetaData[] metaData = new SqlMetaData[] {
                new SqlMetaData("TaxID", SqlDbType.BigInt),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("TaxCode", SqlDbType.NVarChar, 50),
                new SqlMetaData("DefinitionName", SqlDbType.NVarChar, 50),
                new SqlMetaData("Status", SqlDbType.NVarChar, 10),
                new SqlMetaData("Rate", SqlDbType.Decimal),
                new SqlMetaData("Refundable", SqlDbType.Bit),
                new SqlMetaData("Type", SqlDbType.TinyInt),
                new SqlMetaData("SubTax", SqlDbType.Money),
                new SqlMetaData("TaxAmount", SqlDbType.Money),
                new SqlMetaData("TotalOthTax", SqlDbType.Money),
                new SqlMetaData("Currency", SqlDbType.NVarChar, 10),
                new SqlMetaData("IsForeign", SqlDbType.Bit),
                new SqlMetaData("SubTaxF", SqlDbType.Money),
                new SqlMetaData("TaxAmountF", SqlDbType.Money),
                new SqlMetaData("TotalOthTaxF", SqlDbType.Money),
                new SqlMetaData("PLSyncID", SqlDbType.UniqueIdentifier),
                new SqlMetaData("PLLastUpdatedUserID", SqlDbType.NVarChar, 100)
            };
            // One multiplier applies to every amount: ExchangeValue for foreign purchases and 1
            // otherwise. For example, an amount of 100 at exchange value 0.8 is written as 80.
            decimal rate = purchasesHelper.IsForeign ? purchasesHelper.ExchangeValue : 1;
            // Lines without a tax object are skipped, so an untaxed purchase yields no rows at
            // all.
            foreach (PurchasesEntity purchaseLine in purchasesHelper.PurchasesEntities.Where(s => s.TaxObject != null))
            {
                int taxDTCount = 0;
                var aTaxObject = (NorreLio.Obberen.Common.Tax.clTaxLine)purchaseLine.TaxObject;
                // Each detail line of the tax object becomes one row. A tax object with no detail
                // lines yields nothing for that purchase line.
                for (int i = 0; i < aTaxObject.Count; i++)
                {
                    // When TaxNotSetup is true, the amounts come from the individual detail line;
                    // otherwise every row of the line repeats the line's total Amount and Tax.
                    decimal subTotal = purchasesHelper.TaxNotSetup ? aTaxObject.get_DetailLine(i).ReturnAmountSubjectToTax() : purchaseLine.Amount;
                    decimal totalTax = purchasesHelper.TaxNotSetup ? aTaxObject.get_DetailLine(i).ReturnTaxAmount() : purchaseLine.Tax;
                    // When TaxNotSetup is true, other tax is the object's total tax minus this
                    // detail's tax, so a total of 15 with a detail of 10 gives 5. Otherwise it is
                    // 0.
                    decimal totalOthTax = purchasesHelper.TaxNotSetup ? aTaxObject.ReturnTotalTax() - aTaxObject.get_DetailLine(i).ReturnTaxAmount() : 0;
                    // Unlike the invoice detail iterator, a new record is created for each row, so
                    // yielded rows do not share state.
                    SqlDataRecord fileRow = new SqlDataRecord(metaData);
                    // A null taxId is written as 0.
                    fileRow.SetSqlInt64(0, taxId.GetValueOrDefault());
                    fileRow.SetSqlInt32(1, taxDTCount++);
                    fileRow.SetSqlString(2, purchaseLine.TaxCode);
                    fileRow.SetSqlString(3, aTaxObject.get_DetailLine(i).DefinitionName);
                    fileRow.SetSqlString(4, Convert.ToString(aTaxObject.get_DetailLine(i).Status));
                    fileRow.SetSqlDecimal(5, aTaxObject.get_DetailLine(i).Rate);
                    fileRow.SetSqlBoolean(6, aTaxObject.get_DetailLine(i).Refundable);
                    // Every row is typed as Sales, whatever the tax detail says.
                    fileRow.SetSqlByte(7, (byte)Common.Enums.TaxTypeEnum.Sales);
                    // Each amount is rounded to SqlMoney's four decimal places, and a value
                    // outside SqlMoney's range throws during enumeration.
                    fileRow.SetSqlMoney(8, subTotal * rate);
                    fileRow.SetSqlMoney(9, totalTax * rate);
                    fileRow.SetSqlMoney(10, totalOthTax * rate);
                    // The currency is the vendor's for foreign purchases and the home currency
                    // otherwise.
                    fileRow.SetSqlString(11, purchasesHelper.IsForeign ? purchasesHelper.VendorCurrencyCode : purchasesHelper.PL_HomeCurrencyCode);
                    fileRow.SetSqlBoolean(12, purchasesHelper.IsForeign);
                    // The F columns receive the same rate-multiplied values as the home columns
                    // above, so both sets hold identical numbers.
                    fileRow.SetSqlMoney(13, subTotal * rate);
                    fileRow.SetSqlMoney(14, totalTax * rate);
                    fileRow.SetSqlMoney(15, totalOthTax * rate);
                    // Each row gets a fresh sync GUID, so repeated calls never produce matching
                    // sync IDs.
                    fileRow.SetSqlGuid(16, Guid.NewGuid());
                    fileRow.SetSqlString(17, purchasesHelper.UserName);
                    yield return fileRow;
                }
            }
        }
    }
}
