/*
 * Reads and writes warehouse shipment documents, mostly by running named stored procedures through
 * the inherited _dBContext and partly through LINQ queries on its repositories. A new shipment is
 * built by LoadShipmentDTData from picked invoice or sales order lines and saved by
 * ProcessDocument. ProcessDocument writes the header, the detail lines, the last-number counter
 * and the document renumbering inside one transaction, and can register the shipment through the
 * _2Ship integration helper. TwoShipUpdateShipmentData later pulls tracking and package data from
 * that helper and rewrites the header in adjusting mode. Every stored procedure call repeats one
 * sequence on the shared _dBContext: set ProcedureName, CreateParameters, add parameters, then
 * execute with GetExecuteSqlCommand and the Parameters array, so the setup of one call must not be
 * mixed with another's.
 */
using Palladium.Common.Helper._2ShipIntegration;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Warehouse;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using TwoShipEntities = Palladium.Entities.Warehouse._2ShipIntegrationRecordEntity;

namespace Palladium.BusinessService.Warehouse
{
    /// <summary>
    /// Declares no fields of its own; every method works through _dBContext, and the report method
    /// also uses manageConnectionString, both inherited from BaseService, so all state lives in the
    /// base.
    /// </summary>
    public class ShipmentsService : BaseService
    {
        /// <summary>
        /// Passes false to the BaseService constructor and does nothing else.
        /// </summary>
        public ShipmentsService() : base(false)
        {

        }
        /// <summary>
        /// Get Last SH Number
        /// </summary>
        public long GetLastSHNumber()
        {
            try
            {
                // Takes the largest lngSHNumber over every row of tblLastID, rather than reading
                // one fixed row.
                return _dBContext.Repository<tblLastID>().Table().Max(l => l.lngSHNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public decimal GetDimensionFactor()
        {
            try
            {
                // Expects at least one tblCoOpt row: with none, FirstOrDefault returns null and
                // reading decDimensionFactor throws NullReferenceException. With several rows,
                // only the first one returned is used.
                return _dBContext.Repository<tblCoOpt>().Table().FirstOrDefault().decDimensionFactor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Load Shipment
        /// </summary>
        public ShipmentPartialEntity LoadShipment(string documentId)
        {
            try
            {
                // The header comes from the LoadShipment procedure. If it returns no row, result
                // is null and the assignment to ShipmentDetailList below throws, so documentId
                // must name an existing shipment.
                _dBContext.ProcedureName = "LoadShipment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                var result = _dBContext.ExecWithStoreProcedure<ShipmentPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Detail rows are read straight from tblShipmentsDT and copied field by field into
                // the shape ProcessDocument writes back, so a loaded shipment can be saved again
                // unchanged. ItemWeight is not among the copied fields and keeps its default on
                // loaded lines.
                result.ShipmentDetailList = _dBContext.Repository<tblShipmentsDT>().Table()
                    .Where(s => s.strShpDocID == documentId)
                    .OrderBy(s => s.strInvDocID).OrderBy(s => s.intLineNo)
                    .Select(shipmentsDT => new ShipmentDTPartialEntity
                    {
                        ShipDocumentID = shipmentsDT.strShpDocID,
                        InvDocumentID = shipmentsDT.strInvDocID,
                        LineNumber = shipmentsDT.intLineNo,
                        PartNumber = shipmentsDT.strPartNumber,
                        PartDescription = shipmentsDT.strPartDesc,
                        InvQuantity = shipmentsDT.decInvQty,
                        InvRemQuantity = shipmentsDT.decInvRemQty,
                        Unit = shipmentsDT.strUnit,
                        ShipQuantity = shipmentsDT.decShpQty,
                        SequenceNumber = shipmentsDT.intSeqNo,
                        Field13 = shipmentsDT.dteField13,
                        Field14 = shipmentsDT.dteField14,
                        Reference = shipmentsDT.strReference,
                        Field1 = shipmentsDT.strField1,
                        Field2 = shipmentsDT.strField2,
                        Field3 = shipmentsDT.strField3,
                        Field4 = shipmentsDT.strField4,
                        Field5 = shipmentsDT.strField5,
                        Field6 = shipmentsDT.strField6,
                        Field7 = shipmentsDT.strField7,
                        Field8 = shipmentsDT.strField8,
                        Field9 = shipmentsDT.strField9,
                        Field10 = shipmentsDT.strField10,
                        Field11 = shipmentsDT.strField11,
                        Field12 = shipmentsDT.strField12,
                        InvField1 = shipmentsDT.strInvField1,
                        InvField2 = shipmentsDT.strInvField2,
                        InvField3 = shipmentsDT.strInvField3,
                        InvField4 = shipmentsDT.strInvField4,
                        InvField5 = shipmentsDT.strInvField5,
                        InvField6 = shipmentsDT.strInvField6,
                        LineField1 = shipmentsDT.strLineField1,
                        LineField2 = shipmentsDT.strLineField2,
                        LineField3 = shipmentsDT.strLineField3,
                        LineField4 = shipmentsDT.strLineField4,
                        LineField5 = shipmentsDT.strLineField5,
                        LineField6 = shipmentsDT.strLineField6,
                        LineField7 = shipmentsDT.strLineField7,
                        LineField8 = shipmentsDT.strLineField8,
                        LineField9 = shipmentsDT.strLineField9,
                        LineField10 = shipmentsDT.strLineField10,
                        LineField11 = shipmentsDT.strLineField11,
                        LineField12 = shipmentsDT.strLineField12,
                        Customer = shipmentsDT.strCustName,
                        SoldTo = shipmentsDT.strSoldTo,
                        ShipTo = shipmentsDT.strShipTo,
                        Notes = shipmentsDT.strNotes,
                        PriceEaExc = shipmentsDT.decPriceEaExc,
                        PriceEaInc = shipmentsDT.decPriceEaInc,
                        Route = shipmentsDT.strDelRouteCode,
                    }).ToList();
                // The header and its detail list are returned together, in the same shape
                // LoadShipmentDTData produces for a new shipment.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks NavigateShipmentByCustomer for the neighbouring document of the same customer, in
        /// the direction set by isPrevious. FirstOrDefault yields null when the procedure returns
        /// no row, for example at either end of the sequence.
        /// </summary>
        public string NavigateDocumentNumberByCustomer(string customerName, string documentId, bool isPrevious)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateShipmentByCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Besides the current number and direction, this passes the process-wide
        /// SystemVariables.IsBPToolsMode flag and the user name, so the same arguments can give
        /// different results depending on global state and user.
        /// </summary>
        public string NavigateDocumentNumberByNumber(string documentId, bool isPrevious, string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateShipmentByNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("UserName", UserName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Shipment URL By Doc Number
        /// </summary>
        public string GetShipmentURLByDocNumber(string documentNumber)
        {
            try
            {
                // Returns the first value the procedure yields, or null when it yields none.
                _dBContext.ProcedureName = "GetShipmentURLByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", documentNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load Shipment Detail Data
        /// </summary>
        public ShipmentPartialEntity LoadShipmentDTData(List<ShipmentPickEntity> pickedShipments, bool isCustomerMultiple, bool isShipmentFromSO)
        {
            try
            {
                // isFirtstInv makes sure the shipment header is copied from the first picked line
                // only. The four strings carry the last looked-up customer fields forward to lines
                // that do not trigger a lookup of their own.
                var isFirtstInv = true;
                var custName = "";
                var soldTo = "";
                var shipTo = "";
                var notes = "";
                // Sequence numbers start at 1 and rise by one per added line in pick order,
                // separate from item.LineNo, which is the line number on the source document.
                var lineNo = 1;
                ShipmentPartialEntity shipment = new ShipmentPartialEntity();
                InvoiceDocDTEntity invDTEntity;
                ShipmentDTPartialEntity shipmetDTEntity;
                ShipmentDTPartialEntity optionalDataEntity;
                // The list is created before the loop, so a null or empty pickedShipments returns
                // a shipment with an empty detail list, zero weight and default header fields.
                shipment.ShipmentDetailList = new List<ShipmentDTPartialEntity>();
                if (pickedShipments != null)
                {
                    foreach (ShipmentPickEntity item in pickedShipments)
                    {
                        // A header lookup runs for the first pick and, when isCustomerMultiple is
                        // true, for every pick. Otherwise later picks reuse the first document's
                        // customer fields. Example: two picks from different documents with
                        // isCustomerMultiple false give one lookup, and both lines carry the first
                        // document's customer, sold-to, ship-to and notes.
                        if (isFirtstInv || isCustomerMultiple)
                        {
                            InvoiceDocEntity invHeader = new InvoiceDocEntity();

                            // isShipmentFromSO selects the source table: tblInvoiceDoc keyed by
                            // strInvDocID, or tblOrderDoc keyed by strOrdDocID. In both cases the
                            // key is item.InvoiceID. Only the order path fills Route, using
                            // item.Route or an empty string.
                            if (!isShipmentFromSO)
                                invHeader = _dBContext.Repository<tblInvoiceDoc>().Table().Where(s => s.strInvDocID == item.InvoiceID)
                                    .Select(invoiceDoc => new InvoiceDocEntity
                                    {
                                        InvDocID = invoiceDoc.strInvDocID,
                                        Required = invoiceDoc.dteRequired,
                                        CustName = invoiceDoc.strCustName,
                                        SoldTo = invoiceDoc.strSoldTo,
                                        ShipTo = invoiceDoc.strShipTo,
                                        Notes = invoiceDoc.strNotes
                                    }).FirstOrDefault();
                            else
                                invHeader = _dBContext.Repository<tblOrderDoc>().Table().Where(s => s.strOrdDocID == item.InvoiceID)
                                      .Select(OrderDoc => new InvoiceDocEntity
                                      {
                                          InvDocID = OrderDoc.strOrdDocID,
                                          Required = OrderDoc.dteRequired,
                                          CustName = OrderDoc.strCustName,
                                          SoldTo = OrderDoc.strSoldTo,
                                          ShipTo = OrderDoc.strShipTo,
                                          Notes = OrderDoc.strNotes,
                                          Route = string.IsNullOrEmpty(item.Route) ? string.Empty : item.Route
                                      }).FirstOrDefault();

                            // A pick whose document is not found stops the whole load with an
                            // ArgumentException, so no partial shipment is returned.
                            if (invHeader == null)
                            {
                                throw new ArgumentException(ExceptionMessage.NoInvHeaderDataMessage);
                            }
                            // The shipment-level Required date, customer, addresses and notes come
                            // from the first document only, even when later lines belong to other
                            // customers.
                            if (isFirtstInv)
                            {
                                shipment.Required = invHeader.Required;
                                shipment.CustomerName = invHeader.CustName;
                                shipment.SoldTo = invHeader.SoldTo;
                                shipment.ShipTo = invHeader.ShipTo;
                                shipment.Notes = invHeader.Notes;
                                isFirtstInv = false;
                            }
                            // Stored separately from the shipment header, so that in
                            // multi-customer mode each line keeps the customer of its own
                            // document.
                            custName = invHeader.CustName;
                            soldTo = invHeader.SoldTo;
                            shipTo = invHeader.ShipTo;
                            notes = invHeader.Notes;
                        }
                        shipmetDTEntity = new ShipmentDTPartialEntity();
                        shipmetDTEntity.InvDocumentID = item.InvoiceID;
                        shipmetDTEntity.LineNumber = item.LineNo;
                        shipmetDTEntity.PartNumber = item.PartNumber;
                        shipmetDTEntity.PartDescription = item.PartDescription;
                        shipmetDTEntity.InvQuantity = item.Quantity;
                        // Remaining and ship quantity both start as Quantity minus QuantityToShip.
                        // Example: Quantity 10 and QuantityToShip 4 give 6 for both. ShipQuantity
                        // is what ProcessDocument multiplies by the prices.
                        shipmetDTEntity.InvRemQuantity = (item.Quantity - item.QuantityToShip);
                        shipmetDTEntity.ShipQuantity = (item.Quantity - item.QuantityToShip);
                        shipmetDTEntity.Customer = custName;
                        shipmetDTEntity.SoldTo = soldTo;
                        shipmetDTEntity.ShipTo = shipTo;
                        shipmetDTEntity.Notes = notes;
                        shipmetDTEntity.SequenceNumber = lineNo;
                        shipmetDTEntity.Route = item.Route;
                        // Line-level unit, price, tax and weight come from
                        // FetchInvoiceDocDTDataLineWise, keyed by document ID and line number,
                        // with the same flag choosing invoice or sales order data.
                        _dBContext.ProcedureName = "FetchInvoiceDocDTDataLineWise";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvoiceId", item.InvoiceID);
                        _dBContext.AddParameters("LineNo", item.LineNo);
                        _dBContext.AddParameters("IsShipmentsFromSO", isShipmentFromSO);
                        invDTEntity = _dBContext.ExecWithStoreProcedure<InvoiceDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        // A missing line stops the load with an ArgumentException, just as a
                        // missing header does.
                        if (invDTEntity == null)
                        {
                            throw new ArgumentException(ExceptionMessage.NoInvLineDetailMessage);
                        }
                        shipmetDTEntity.Unit = invDTEntity.Unit;
                        shipmetDTEntity.PriceEaExc = invDTEntity.PriceEaExc;
                        // The tax-inclusive unit price spreads the line tax evenly over the line
                        // quantity. Example: LineTaxAmt 3, Qty 4 and PriceEaExc 5 give 3 / 4 + 5 =
                        // 5.75. Qty must be non-zero for this division.
                        shipmetDTEntity.PriceEaInc = (invDTEntity.LineTaxAmt / invDTEntity.Qty) + invDTEntity.PriceEaExc;
                        shipmetDTEntity.ItemWeight = invDTEntity.ItemWeight;
                        // The optional reference and custom fields come from a separate procedure
                        // with the same key and flag. Only Reference, Field1 to Field14, InvField1
                        // to InvField6 and LineField1 to LineField12 are copied from its result.
                        _dBContext.ProcedureName = "GetInvoiceDocOptionalData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentID", item.InvoiceID);
                        _dBContext.AddParameters("LineNo", item.LineNo);
                        _dBContext.AddParameters("IsShipmentsFromSO", isShipmentFromSO);
                        optionalDataEntity = _dBContext.ExecWithStoreProcedure<ShipmentDTPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        // An empty result here throws the same line-detail message as a missing
                        // line.
                        if (optionalDataEntity == null)
                        {
                            throw new ArgumentException(ExceptionMessage.NoInvLineDetailMessage);
                        }
                        shipmetDTEntity.Reference = optionalDataEntity.Reference;
                        shipmetDTEntity.Field1 = optionalDataEntity.Field1;
                        shipmetDTEntity.Field2 = optionalDataEntity.Field2;
                        shipmetDTEntity.Field3 = optionalDataEntity.Field3;
                        shipmetDTEntity.Field4 = optionalDataEntity.Field4;
                        shipmetDTEntity.Field5 = optionalDataEntity.Field5;
                        shipmetDTEntity.Field6 = optionalDataEntity.Field6;
                        shipmetDTEntity.Field7 = optionalDataEntity.Field7;
                        shipmetDTEntity.Field8 = optionalDataEntity.Field8;
                        shipmetDTEntity.Field9 = optionalDataEntity.Field9;
                        shipmetDTEntity.Field10 = optionalDataEntity.Field10;
                        shipmetDTEntity.Field11 = optionalDataEntity.Field11;
                        shipmetDTEntity.Field12 = optionalDataEntity.Field12;
                        shipmetDTEntity.Field13 = optionalDataEntity.Field13;
                        shipmetDTEntity.Field14 = optionalDataEntity.Field14;
                        shipmetDTEntity.InvField1 = optionalDataEntity.InvField1;
                        shipmetDTEntity.InvField2 = optionalDataEntity.InvField2;
                        shipmetDTEntity.InvField3 = optionalDataEntity.InvField3;
                        shipmetDTEntity.InvField4 = optionalDataEntity.InvField4;
                        shipmetDTEntity.InvField5 = optionalDataEntity.InvField5;
                        shipmetDTEntity.InvField6 = optionalDataEntity.InvField6;
                        shipmetDTEntity.LineField1 = optionalDataEntity.LineField1;
                        shipmetDTEntity.LineField2 = optionalDataEntity.LineField2;
                        shipmetDTEntity.LineField3 = optionalDataEntity.LineField3;
                        shipmetDTEntity.LineField4 = optionalDataEntity.LineField4;
                        shipmetDTEntity.LineField5 = optionalDataEntity.LineField5;
                        shipmetDTEntity.LineField6 = optionalDataEntity.LineField6;
                        shipmetDTEntity.LineField7 = optionalDataEntity.LineField7;
                        shipmetDTEntity.LineField8 = optionalDataEntity.LineField8;
                        shipmetDTEntity.LineField9 = optionalDataEntity.LineField9;
                        shipmetDTEntity.LineField10 = optionalDataEntity.LineField10;
                        shipmetDTEntity.LineField11 = optionalDataEntity.LineField11;
                        shipmetDTEntity.LineField12 = optionalDataEntity.LineField12;

                        // Lines are added in the order of pickedShipments, matching their sequence
                        // numbers.
                        shipment.ShipmentDetailList.Add(shipmetDTEntity);
                        lineNo = lineNo + 1;
                        // Each line's weight is rounded to three decimals before it is added to
                        // the total. Example: ItemWeight 0.1234 and ShipQuantity 6 give 0.7404,
                        // rounded to 0.740, so the total can differ slightly from rounding the sum
                        // once.
                        shipment.Weight = shipment.Weight + Math.Round(shipmetDTEntity.ItemWeight * shipmetDTEntity.ShipQuantity, 3);
                    }
                }
                return shipment;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Process Shipment
        /// </summary>
        public string ProcessDocument(ShipmentPartialEntity shipmentData)
        {
            try
            {
                // Every database write below joins one TransactionScope with ReadUncommitted
                // isolation. Required makes it join an existing ambient transaction if there is
                // one. Any exception or early return that leaves the using block before Complete
                // ends the scope without committing.
                using (var sc = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    // This inner try wraps only the header write, so a duplicate-key error can be
                    // told apart from failures in the detail lines or the integration step.
                    try
                    {
                        // ShipmentProcessHeaders gets the whole header, with IsAdjusting telling
                        // it whether this is a new document or an edit of an existing one.
                        _dBContext.ProcedureName = "ShipmentProcessHeaders";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("IsAdjusting", shipmentData.IsAdjusting);
                        _dBContext.AddParameters("ShpDocID", shipmentData.DocumentID);
                        // SystemDate is the local date with no time part, while JournalDate and
                        // Required come from the caller.
                        _dBContext.AddParameters("SystemDate", DateTime.Today);
                        _dBContext.AddParameters("JournalDate", shipmentData.JournalDate);
                        _dBContext.AddParameters("Required", shipmentData.Required);
                        _dBContext.AddParameters("UserName", shipmentData.UserName);
                        // Only a null CustName becomes DBNull. The three delivery codes below also
                        // turn an empty string into DBNull, because they are tested with
                        // IsNullOrEmpty.
                        _dBContext.AddParameters("CustName", shipmentData.CustomerName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("SoldTo", shipmentData.SoldTo);
                        _dBContext.AddParameters("ShipTo", shipmentData.ShipTo);
                        _dBContext.AddParameters("Reference", shipmentData.Reference);
                        _dBContext.AddParameters("Notes", shipmentData.Notes);
                        _dBContext.AddParameters("TrackingNo", shipmentData.TrackingNo);
                        _dBContext.AddParameters("WayBillNo", shipmentData.WayBillNo);
                        _dBContext.AddParameters("TotalValue", shipmentData.TotalValue);
                        _dBContext.AddParameters("Width", shipmentData.Width);
                        _dBContext.AddParameters("Height", shipmentData.Height);
                        _dBContext.AddParameters("Deep", shipmentData.Depth);
                        _dBContext.AddParameters("Cube", shipmentData.CubeVolume);
                        _dBContext.AddParameters("Weight", shipmentData.Weight);
                        _dBContext.AddParameters("Type", shipmentData.Type);
                        _dBContext.AddParameters("TransportType", shipmentData.TransportType);
                        _dBContext.AddParameters("CustMultiple", shipmentData.IsCustomerMultiple);
                        _dBContext.AddParameters("DelRouteCode", (!string.IsNullOrEmpty(shipmentData.DeliveryRouteCode)) ? (object)shipmentData.DeliveryRouteCode : DBNull.Value);
                        _dBContext.AddParameters("DelVehicleCode", (!string.IsNullOrEmpty(shipmentData.DeliveryVehicleCode)) ? (object)shipmentData.DeliveryVehicleCode : DBNull.Value);
                        _dBContext.AddParameters("DelDriverCode", (!string.IsNullOrEmpty(shipmentData.DeliveryDriverCode)) ? (object)shipmentData.DeliveryDriverCode : DBNull.Value);
                        _dBContext.AddParameters("VolumetricWeight", shipmentData.VolumetricWeight);
                        _dBContext.AddParameters("Factor", shipmentData.Factor);
                        _dBContext.AddParameters("UnitOfMeasure", shipmentData.UnitOfMeasure);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    catch (SqlException ex)
                    {
                        // SQL Server error 2627 is reported as the primary key violation string
                        // instead of an exception. IsRollBack is set on the caller's object, no
                        // detail lines are written, and because Complete is never reached the
                        // header work is not committed. Callers must check the returned string or
                        // the flag.
                        if (ex.Number == 2627)
                        {
                            shipmentData.IsRollBack = true;
                            return "2627 - Primary Key Violation";
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // When adjusting, every existing detail row for the document is deleted before
                    // the lines are inserted again, so saving an edited shipment replaces its
                    // lines instead of adding duplicates.
                    if (shipmentData.IsAdjusting)
                    {
                        _dBContext.Repository<tblShipmentsDT>().Delete(s => s.strShpDocID == shipmentData.DocumentID);
                        _dBContext.Save();
                    }
                    // One ShipmentProcessDetailLines call runs per line, in list order, with Save
                    // after each one, all inside the same scope.
                    foreach (ShipmentDTPartialEntity item in shipmentData.ShipmentDetailList)
                    {
                        _dBContext.ProcedureName = "ShipmentProcessDetailLines";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ShpDocID", shipmentData.DocumentID);
                        _dBContext.AddParameters("InvDocID", item.InvDocumentID);
                        _dBContext.AddParameters("LineNo", item.LineNumber);
                        _dBContext.AddParameters("PartNumber", item.PartNumber);
                        _dBContext.AddParameters("PartDesc", item.PartDescription);
                        _dBContext.AddParameters("InvQty", item.InvQuantity);
                        _dBContext.AddParameters("InvRemQty", item.InvRemQuantity);
                        _dBContext.AddParameters("Unit", item.Unit);
                        _dBContext.AddParameters("ShpQty", item.ShipQuantity);
                        _dBContext.AddParameters("PriceEaExc", item.PriceEaExc);
                        _dBContext.AddParameters("PriceEaInc", item.PriceEaInc);
                        // Line totals are rounded to two decimals with Math.Round's default
                        // midpoint rule, which rounds to even. Example: 3 × 1.335 = 4.005 gives
                        // 4.00, not 4.01. The tax-inclusive total on the next line is computed the
                        // same way from PriceEaInc.
                        _dBContext.AddParameters("TotalValueExc", Math.Round(item.ShipQuantity * item.PriceEaExc, 2));
                        _dBContext.AddParameters("TotalValueInc", Math.Round(item.ShipQuantity * item.PriceEaInc, 2));
                        _dBContext.AddParameters("Reference", item.Reference);
                        _dBContext.AddParameters("Field1", item.Field1);
                        _dBContext.AddParameters("Field2", item.Field2);
                        _dBContext.AddParameters("Field3", item.Field3);
                        _dBContext.AddParameters("Field4", item.Field4);
                        _dBContext.AddParameters("Field5", item.Field5);
                        _dBContext.AddParameters("Field6", item.Field6);
                        _dBContext.AddParameters("Field7", item.Field7);
                        _dBContext.AddParameters("Field8", item.Field8);
                        _dBContext.AddParameters("Field9", item.Field9);
                        _dBContext.AddParameters("Field10", item.Field10);
                        _dBContext.AddParameters("Field11", item.Field11);
                        _dBContext.AddParameters("Field12", item.Field12);
                        _dBContext.AddParameters("Field13", item.Field13);
                        _dBContext.AddParameters("Field14", item.Field14);
                        _dBContext.AddParameters("InvField1", item.InvField1);
                        _dBContext.AddParameters("InvField2", item.InvField2);
                        _dBContext.AddParameters("InvField3", item.InvField3);
                        _dBContext.AddParameters("InvField4", item.InvField4);
                        _dBContext.AddParameters("InvField5", item.InvField5);
                        _dBContext.AddParameters("InvField6", item.InvField6);
                        _dBContext.AddParameters("LineField1", item.LineField1);
                        _dBContext.AddParameters("LineField2", item.LineField2);
                        _dBContext.AddParameters("LineField3", item.LineField3);
                        _dBContext.AddParameters("LineField4", item.LineField4);
                        _dBContext.AddParameters("LineField5", item.LineField5);
                        _dBContext.AddParameters("LineField6", item.LineField6);
                        _dBContext.AddParameters("LineField7", item.LineField7);
                        _dBContext.AddParameters("LineField8", item.LineField8);
                        _dBContext.AddParameters("LineField9", item.LineField9);
                        _dBContext.AddParameters("LineField10", item.LineField10);
                        _dBContext.AddParameters("LineField11", item.LineField11);
                        _dBContext.AddParameters("LineField12", item.LineField12);
                        _dBContext.AddParameters("CustName", item.Customer);
                        _dBContext.AddParameters("SoldTo", item.SoldTo);
                        _dBContext.AddParameters("ShipTo", item.ShipTo);
                        _dBContext.AddParameters("Notes", item.Notes);
                        _dBContext.AddParameters("SeqNo", item.SequenceNumber);
                        _dBContext.AddParameters("DelRouteCode", item.Route);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    // The last-number counter is set to NextDocNumber inside the same transaction,
                    // so a failure in a later step also undoes the counter update.
                    _dBContext.ProcedureName = "UpdateLastSHNumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SHNumber", shipmentData.NextDocNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // SaveDocuments receives TempGuid as the old document number and the final
                    // DocumentID as the new one.
                    _dBContext.ProcedureName = "SaveDocuments";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumberOld", shipmentData.TempGuid);
                    _dBContext.AddParameters("DocumentNumberNew", shipmentData.DocumentID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Stays empty unless the integration step below runs and returns a response.
                    string two_ShipURL = "";
                    // The integration step runs only when an integration record is present and its
                    // WS_Key is non-empty. The return statement repeats this test to choose
                    // between the URL and "Success".
                    if (shipmentData._2ShipIntegrationRecordEntity != null && !string.IsNullOrEmpty(shipmentData._2ShipIntegrationRecordEntity.WS_Key))
                    {
                        try
                        {
                            _2ShipIntegrationHelperService _2ShipIntegrationHelperService = new _2ShipIntegrationHelperService();
                            // The external request is made while the database transaction is still
                            // open, so the transaction stays pending until the helper returns.
                            TwoShipEntities.WS2ShipRequestResponseStatusEntity _2ShipRequestResponseStatusEntity = _2ShipIntegrationHelperService._2ShipIntegrationRecord(shipmentData._2ShipIntegrationRecordEntity);
                            if (_2ShipRequestResponseStatusEntity != null)
                            {
                                try
                                {
                                    // The URL is captured before the transaction log write, and it
                                    // is what the method returns on success.
                                    two_ShipURL = _2ShipRequestResponseStatusEntity.TwoShipURL;
                                    _dBContext.ProcedureName = "Add2ShipShipmentTransactions";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("OrderNumber", _2ShipRequestResponseStatusEntity.OrderNumber ?? (object)DBNull.Value);
                                    _dBContext.AddParameters("RequestData", _2ShipRequestResponseStatusEntity.Request ?? (object)DBNull.Value);
                                    _dBContext.AddParameters("ResponseData", _2ShipRequestResponseStatusEntity.Response ?? (object)DBNull.Value);
                                    // ResponseDateTime is cast to object first so that the ??
                                    // operator can fall back to DBNull.
                                    _dBContext.AddParameters("ResponseDateTime", (object)_2ShipRequestResponseStatusEntity.ResponseDateTime ?? DBNull.Value);
                                    // The IPAddress parameter receives the returned URL.
                                    _dBContext.AddParameters("IPAddress", _2ShipRequestResponseStatusEntity.TwoShipURL ?? (object)DBNull.Value);
                                    _dBContext.AddParameters("DocumentNumber", shipmentData.DocumentID ?? (object)DBNull.Value);
                                    // This log write uses ExecuteWithStoreProc, unlike the
                                    // ExecuteWithStoreProcedure used by the other writes in this
                                    // method.
                                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                            }
                            else
                            {
                                // A null response from the helper throws, which leaves the scope
                                // without Complete, so the header, lines, counter and renumbering
                                // are not committed.
                                throw new Exception("Shipment Transaction Failed!");
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                    // Complete is reached only after the header, lines, counter, renumbering and
                    // any integration log have all succeeded. The commit happens when the using
                    // block disposes the scope.
                    sc.Complete();
                    // With integration the result is the URL from the response, which can itself
                    // be null or empty. Without integration the result is the literal "Success",
                    // and the duplicate-key path returns its own string instead.
                    return (shipmentData._2ShipIntegrationRecordEntity != null && !string.IsNullOrEmpty(shipmentData._2ShipIntegrationRecordEntity.WS_Key)) ? two_ShipURL : "Success";
                   
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update Shipment Data
        /// </summary>
        public ShipmentPartialEntity TwoShipUpdateShipmentData(ShipmentPartialEntity shipmentData, string OrderNumber)
        {
            try
            {
                // This scope uses the default TransactionScope isolation, Serializable, unlike the
                // ReadUncommitted scope in ProcessDocument.
                using (var sc = new TransactionScope(TransactionScopeOption.Required))
                {
                    // Setting IsAdjusting makes ShipmentProcessHeaders treat the write as an edit
                    // of an existing header. The flag is reset only on the success path, so after
                    // an exception the caller's object is left with IsAdjusting true.
                    shipmentData.IsAdjusting = true;
                    try
                    {
                        // Two separate helper instances are created, one for the order details
                        // request and one for the order status request.
                        _2ShipIntegrationHelperService _2ShipIntegrationHelperService1 = new _2ShipIntegrationHelperService();
                        _2ShipIntegrationHelperService _2ShipIntegrationHelperService2 = new _2ShipIntegrationHelperService();
                        TwoShipEntities.WS2ShipGetOrderStatusEntity _2ShipGetOrderStatusEntity = new TwoShipEntities.WS2ShipGetOrderStatusEntity();
                        _2ShipGetOrderStatusEntity.WS_Key = shipmentData.WSKey;
                        // The status request carries the single OrderNumber passed in, together
                        // with the shipment's WSKey.
                        _2ShipGetOrderStatusEntity.OrderNumbers = new List<string>()
                        {
                           OrderNumber
                        };
                        string trackingNo = "";
                        // A null status response leaves trackingNo empty, which skips the details
                        // request below.
                        TwoShipEntities.WS2ShipGetOrderStatusResponseEntity _2ShipGetOrderStatusResponseEntity = _2ShipIntegrationHelperService2._2ShipGetShipmentOrderStatus(_2ShipGetOrderStatusEntity);
                        if (_2ShipGetOrderStatusResponseEntity != null)
                        {
                            trackingNo = _2ShipGetOrderStatusResponseEntity.TrackingNumber;
                        }
                        // The details request runs, and shipmentData changes, only after a
                        // non-blank tracking number has been returned. Without one, the header is
                        // still written below using the caller's existing values.
                        if (!string.IsNullOrWhiteSpace(trackingNo))
                        {
                            TwoShipEntities.WS2ShipRequetsGetOrderDetailsEntity _2ShipRequetsGetOrderDetailsEntity = new TwoShipEntities.WS2ShipRequetsGetOrderDetailsEntity();
                            _2ShipRequetsGetOrderDetailsEntity.FindBy = 0;
                            _2ShipRequetsGetOrderDetailsEntity.WS_Key = shipmentData.WSKey;
                            _2ShipRequetsGetOrderDetailsEntity.OrderNumber = OrderNumber;
                            // FindBy is set to 0 and the order is looked up by OrderNumber. A null
                            // details response leaves shipmentData unchanged.
                            TwoShipEntities.ShipOrderDetailsEntity _2ShipOrderDetailsEntity = _2ShipIntegrationHelperService1._2ShipGetShipmentOrderDetails(_2ShipRequetsGetOrderDetailsEntity);
                            if (_2ShipOrderDetailsEntity != null)
                            {
                                // The tracking number comes from the status response, while the
                                // way bill number is set to the order number from the details
                                // response.
                                shipmentData.TrackingNo = trackingNo;
                                shipmentData.WayBillNo = _2ShipOrderDetailsEntity.OrderNumber;
                                // Width, height and weight are taken from the first package only,
                                // and Depth is left as it was. If Packages is empty,
                                // FirstOrDefault returns null and these lines throw.
                                shipmentData.Width = Convert.ToDecimal(_2ShipOrderDetailsEntity.Packages.FirstOrDefault().Width);
                                shipmentData.Height = Convert.ToDecimal(_2ShipOrderDetailsEntity.Packages.FirstOrDefault().Height);
                                shipmentData.Weight = Convert.ToDecimal(_2ShipOrderDetailsEntity.Packages.FirstOrDefault().Weight);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    try
                    {
                        // The same header procedure and parameters as in ProcessDocument, except
                        // that a null Reference, TrackingNo or WayBillNo is sent as an empty
                        // string. Detail lines, the counter and documents are not touched.
                        _dBContext.ProcedureName = "ShipmentProcessHeaders";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("IsAdjusting", shipmentData.IsAdjusting);
                        _dBContext.AddParameters("ShpDocID", shipmentData.DocumentID);
                        _dBContext.AddParameters("SystemDate", DateTime.Today);
                        _dBContext.AddParameters("JournalDate", shipmentData.JournalDate);
                        _dBContext.AddParameters("Required", shipmentData.Required);
                        _dBContext.AddParameters("UserName", shipmentData.UserName);
                        _dBContext.AddParameters("CustName", shipmentData.CustomerName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("SoldTo", shipmentData.SoldTo);
                        _dBContext.AddParameters("ShipTo", shipmentData.ShipTo);
                        _dBContext.AddParameters("Reference", shipmentData.Reference ?? "");
                        _dBContext.AddParameters("Notes", shipmentData.Notes);
                        _dBContext.AddParameters("TrackingNo", shipmentData.TrackingNo ?? "");
                        _dBContext.AddParameters("WayBillNo", shipmentData.WayBillNo ?? "");
                        _dBContext.AddParameters("TotalValue", shipmentData.TotalValue);
                        _dBContext.AddParameters("Width", shipmentData.Width);
                        _dBContext.AddParameters("Height", shipmentData.Height);
                        _dBContext.AddParameters("Deep", shipmentData.Depth);
                        _dBContext.AddParameters("Cube", shipmentData.CubeVolume);
                        _dBContext.AddParameters("Weight", shipmentData.Weight);
                        _dBContext.AddParameters("Type", shipmentData.Type);
                        _dBContext.AddParameters("TransportType", shipmentData.TransportType);
                        _dBContext.AddParameters("CustMultiple", shipmentData.IsCustomerMultiple);
                        _dBContext.AddParameters("DelRouteCode", (!string.IsNullOrEmpty(shipmentData.DeliveryRouteCode)) ? (object)shipmentData.DeliveryRouteCode : DBNull.Value);
                        _dBContext.AddParameters("DelVehicleCode", (!string.IsNullOrEmpty(shipmentData.DeliveryVehicleCode)) ? (object)shipmentData.DeliveryVehicleCode : DBNull.Value);
                        _dBContext.AddParameters("DelDriverCode", (!string.IsNullOrEmpty(shipmentData.DeliveryDriverCode)) ? (object)shipmentData.DeliveryDriverCode : DBNull.Value);
                        _dBContext.AddParameters("VolumetricWeight", shipmentData.VolumetricWeight);
                        _dBContext.AddParameters("Factor", shipmentData.Factor);
                        _dBContext.AddParameters("UnitOfMeasure", shipmentData.UnitOfMeasure);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    catch (SqlException ex)
                    {
                        throw ex;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // After the commit, the flag is cleared and the same object the caller passed
                    // in is returned with its updated fields.
                    sc.Complete();
                    shipmentData.IsAdjusting = false;
                    return shipmentData;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string RemoveShipment(string documentNumber)
        {
            try
            {
                // Both deletes share one scope, so either both are committed or neither is. The
                // DocumentDelete procedure runs first, then the tblShipment row is removed by its
                // key.
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentDelete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumber", documentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _dBContext.Repository<tblShipment>().Delete(documentNumber);
                    _dBContext.Save();
                    ts.Complete();
                }
                // "Done" is returned only after the scope has committed. Any failure reaches the
                // caller as an exception instead.
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }

        }


        public string Remove2ShipShipment(string documentNumber)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    // Unlike RemoveShipment, this runs only the DeleteShipmentDocument procedure
                    // and makes no repository delete of its own.
                    _dBContext.ProcedureName = "DeleteShipmentDocument";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumber", documentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                }
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Get Shipment User Data
        /// </summary>
        public ShipmentEntity GetShipmentUserData(string documentNumber)
        {
            try
            {
                // Returns the saved header fields of one shipment as a ShipmentEntity, or null
                // when no row matches documentNumber.
                var result = _dBContext.Repository<tblShipment>().Table()
                    .Where(s => s.strShpDocID == documentNumber)
                    .Select(item => new ShipmentEntity
                    {
                        SystemDate = item.dteSystemDate,
                        UserName = item.strUserName,
                        TrackingNo = item.strTrackingNo,
                        WayBillNo = item.strWayBillNo,
                        Type = item.strType,
                        TransportType = item.strTransportType,
                        Reference = item.strReference,
                        DelVehicleCode = item.strDelVehicleCode,
                        DelDriverCode = item.strDelDriverCode,
                        DelRouteCode = item.strDelRouteCode,
                        JournalDate = item.dteJournalDate,
                        Required = item.dteRequired,
                        VolW = item.decVolW,
                        VolH = item.decVolH,
                        VolD = item.decVolD,
                        CuVol = item.decCuVol,
                        Weight = item.decWeight,
                    }).FirstOrDefault();

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdatePrintedFlagForShipments(string docNumber, bool isEmail)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    // isEmail is passed through to the procedure along with the document ID.
                    _dBContext.ProcedureName = "UpdatePrintedFlagForShipments";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocID", docNumber);
                    _dBContext.AddParameters("IsEmail", isEmail);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    // Returning inside the using block after Complete still commits, because the
                    // scope is disposed on the way out.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the customer info for email from the document number
        /// </summary>
        public CustomerEntity GetCustomerInfoForEmail(string number, bool isMultiCustomer)
        {
            try
            {
                // isMultiCustomer is passed through with the number. The result is the first
                // customer row returned, or null when there is none.
                _dBContext.ProcedureName = "GetCustomerInfoForEmail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Number", number);
                _dBContext.AddParameters("IsMultiCustomer", isMultiCustomer);
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet GetShipmentDataForReport(string docNumber)
        {
            DataSet ds = new DataSet();
            // Bypasses _dBContext and opens its own SqlConnection, so this read does not use the
            // shared procedure and parameter state.
            using (SqlConnection nwconn = new SqlConnection(manageConnectionString.GetConnection(string.Empty)))
            {
                using (SqlCommand myCommand = new SqlCommand("SPPackSlip"))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("SQDocNumber", SqlDbType.VarChar).Value = docNumber;
                    myCommand.Connection = nwconn;
                    using (SqlDataAdapter da = new SqlDataAdapter(myCommand))
                    {
                        // Fill opens and closes the connection itself. Each result set from
                        // SPPackSlip becomes a separate table in the DataSet.
                        da.Fill(ds);
                    }
                }
            }
            return ds;
        }

        public int CheckContainerShipmentCreatedForThisShipment(string documentNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CheckContainerShipmentCreatedForThisShipment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", documentNumber);
                // FirstOrDefault on an int result gives 0 when the procedure returns no row, so 0
                // also stands for "no row".
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetShipmentDocumentNumberByOrderNumber(string documentNumber)
        {
            try
            {
                // Returns the first value from the procedure, or null when it returns no row.
                _dBContext.ProcedureName = "GetShipmentDocumentNumberByOrderNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", documentNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
