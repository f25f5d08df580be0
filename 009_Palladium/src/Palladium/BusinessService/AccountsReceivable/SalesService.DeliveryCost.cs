/*
 * Works out delivery charges and their VAT for a sales document, and wraps the stored procedure
 * calls and repository queries the sales screens use for delivery lines, inventory locations, lot
 * numbers, printing, emailing and bin tracking. CalcDeliveryCost builds one shared tax code set
 * and one set of customer exemptions, then prices delivery in one of two ways. If the caller
 * passes ready-made delivery cost rows, it taxes each included row. Otherwise it reads the rate
 * table for the chosen method, merges adjacent rate rows into charge groups, applies bands and
 * minimum charges, and taxes each group. Most other methods follow the same order on the shared
 * _dBContext: set ProcedureName, call CreateParameters, add parameters, then execute.
 */
namespace Palladium.BusinessService.AccountsReceivable
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Palladium.BusinessService.HelperService;
    using Palladium.Common;
    using Palladium.Common.Enums;
    using Palladium.Entities;
    using Palladium.Entities.AccountsReceivable;
    using Palladium.Entities.CommonEntity;
    using Palladium.Entities.Inventory;
    using Palladium.Model;
    using Palladium.Model.DBContext;
    using NorreLio.Obberen.Common.Tax;
    using static NorreLio.Obberen.Common.Tax.modTxFunctions;

    /// <summary>
    /// Sales service
    /// </summary>
    public partial class SalesService : BaseService
    {
        #region Private Fields


        #endregion

        #region Public Methods

        /// <summary>
        /// Calculates the cost of the delivery.
        /// </summary>
        /// <param name="selectedDeliveryMethod">The selected delivery method.</param>
        /// <param name="SalesEntities">The sales entities.</param>
        /// <param name="CustName">Name of the customer.</param>
        /// <param name="LocationName">Name of the location.</param>
        /// <param name="Weight">The weight.</param>
        /// <param name="Volumetric">The volumetric.</param>
        /// <returns></returns>
        public DeliveryCostHelperEntity CalcDeliveryCost(string selectedDeliveryMethod, List<SalesEntity> SalesEntities, string CustName, string LocationName, decimal Weight, decimal Volumetric, List<DeliveryCostsEntity> deliveryCostList)
        {
            // Both totals start at zero, so when no delivery method is selected, or a pricing
            // branch fails, the caller still gets a non-null entity holding zeros or partial sums.
            var deliveryEntity = new DeliveryCostHelperEntity() { DelCostVat = decimal.Zero, DelCostValue = decimal.Zero };

            ManageConnectionString manageConnection = new ManageConnectionString();
            // The connection is handed by ref to the clTaxCodes constructor below, which loads the
            // tax codes for the nett sales tax type; that single Txcode instance is reused by
            // every clTaxLine built later in this method.
            var conn = new System.Data.SqlClient.SqlConnection(manageConnection.GetConnection(string.Empty));

            clTaxCodes Txcode = new clTaxCodes(PL_TaxType.PL_TYPE_NETT_SALES, ref conn);
            // Once the tax codes are built, the connection is closed if it is in any state other
            // than Closed; the rest of the method needs no open connection.
            if (conn.State != ConnectionState.Closed)
            {
                conn.Close();
            }


            // taxType holds the customer's exemptions and is passed by ref into every clTaxLine
            // below, so all delivery lines are taxed against the same customer exemption set.
            clTaxExemptions taxType = new clTaxExemptions();
            List<string> tax = new List<string>(this._commonService.GetTaxName(CustName));
            if (tax != null)
            {
                foreach (string str in tax)
                {
                    // Only the first character of each tax name returned for the customer is
                    // added, as a one-character string, not the whole name.
                    taxType.Add(str.FirstOrDefault().ToString());
                }
            }

            // These locals carry state across the rate-row loop: partNumber, minCost, oldTaxCode
            // and oldBillingMethode are the key of the group being built, and cost is that group's
            // running amount. totalQty, totalPalletQty and distance are worked out once and used
            // as band measures.
            decimal minCost = default, cost = default, totalQty = default, totalPalletQty = default, distance = default;
            string partNumber = string.Empty, oldTaxCode = string.Empty;
            int oldBillingMethode = 0;
            clTaxExemptions TaxExemption = new clTaxExemptions();

            // With no delivery method the whole calculation is skipped, even when deliveryCostList
            // has rows, and the zero entity is returned.
            if (!string.IsNullOrEmpty(selectedDeliveryMethod))
            {
                string number = string.Empty;
                // Builds a comma-separated list of the sales lines' part numbers for the inventory
                // lookup; lines without a number are skipped.
                foreach (SalesEntity dr in SalesEntities)
                {
                    if (!string.IsNullOrEmpty(dr.Number) && dr.Number.Length > 0)
                    {
                        number = number + dr.Number + ",";
                    }
                }

                if (!string.IsNullOrEmpty(number))
                {
                    // Drops the trailing comma: lines "A", empty and "B" build "A,B," and this
                    // leaves "A,B". If no line has a number the string stays empty and is passed
                    // as is.
                    number = number.Substring(0, number.Length - 1);
                }

                // Materialised once with ToList so the two sums below enumerate the same rows.
                var invPalletData = this.GeInvData(number).ToList();

                // totalPalletQty sums Qty over sales lines whose part has an inventory row flagged
                // IsPallet. Example: A qty 2 (pallet), B qty 3 (not pallet), C qty 4 (no inventory
                // row) gives totalPalletQty 2, and the next line gives totalQty 5. Lines with no
                // inventory row count in neither total.
                totalPalletQty = SalesEntities.Where(s => invPalletData.Any(i => i.PartNumber == s.Number && i.IsPallet)).Sum(s => s.Qty);

                totalQty = SalesEntities.Where(s => invPalletData.Any(i => i.PartNumber == s.Number)).Sum(s => s.Qty);

                try
                {
                    // If the distance lookup throws, distance keeps its default of zero, so only
                    // distance bands that include zero can match later.
                    distance = this.GetDistance(CustName, LocationName);
                }
                catch (Exception)
                {
                    // DO Nothing
                }

                // A caller-supplied list takes priority over the rate table. Each row already
                // carries its final DeliveryCost, so no bands or minimum charge are applied in
                // this branch.
                if (deliveryCostList != null && deliveryCostList.Count > 0)
                {
                    clTaxExemptions TaxLineExemption;
                    List<string> TaxLine;
                    // Each row has its own try; a row that throws is skipped by the empty catch
                    // and the remaining rows are still priced.
                    foreach (var item in deliveryCostList)
                    {
                        try
                        {
                            // Rows with IsInclude false add nothing to either total.
                            if (item.IsInclude)
                            {
                                // A fresh exemption set is built from this row's part number, so
                                // one row's part exemptions never carry into the next row.
                                TaxLineExemption = new clTaxExemptions();
                                TaxLine = new List<string>(this._commonService.GetTaxInvName(item.PartNumber));
                                foreach (string exemptName in TaxLine)
                                {
                                    TaxLineExemption.Add(exemptName);
                                }
                                var tx = new clTaxLine(ref Txcode, ref taxType, ref TaxLineExemption);
                                tx.InputTaxCode = item.TaxCode;
                                // Billing method 7 is the pallet-based method: when the sale has
                                // no pallet lines its charge is forced to zero, whatever
                                // DeliveryCost says.
                                if (item.BillingMethod == 7)
                                {
                                    if (totalPalletQty == decimal.Zero)
                                    {
                                        tx.InputLineAmount = decimal.Zero;
                                    }
                                    else
                                    {
                                        tx.InputLineAmount = item.DeliveryCost;
                                    }
                                }
                                else
                                {
                                    tx.InputLineAmount = item.DeliveryCost;
                                }
                                // Subtotal and tax from each row are added to the running totals,
                                // so the result is the sum over all included rows.
                                deliveryEntity.DelCostValue = deliveryEntity.DelCostValue + tx.ReturnSubTotal();
                                deliveryEntity.DelCostVat = deliveryEntity.DelCostVat + tx.ReturnTotalTax();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    try
                    {
                        // The rate rows are read for the selected method. Grouping below only
                        // merges rows that arrive next to each other, so the order this call
                        // returns them in decides the groups. A failure anywhere in this branch
                        // leaves the totals with whatever groups were already added.
                        List<DisplayDeliveryMethodRateServicesAndBillingEntity> deliverCosts = new List<DisplayDeliveryMethodRateServicesAndBillingEntity>(this.GetDeliveryMethodRateBilling(selectedDeliveryMethod));

                        // Each rate row either extends the current group or, when its key differs,
                        // first closes and taxes the previous group and then starts a new one.
                        foreach (DisplayDeliveryMethodRateServicesAndBillingEntity dr in deliverCosts)
                        {
                            // A change in any of part number, billing method, minimum charge or
                            // tax code ends the group. Example: rows (P1, 2, min 10, T1), (P1, 2,
                            // min 10, T1), (P2, 1, min 0, T1) put the first two in one group, and
                            // the third row closes that group before starting its own.
                            if ((partNumber != dr.PartNumber) || (oldBillingMethode != dr.BillingMethods) || (minCost != dr.MinCharge) || (oldTaxCode != dr.TaxCode))
                            {
                                // partNumber is still empty while the first row is handled, so
                                // there is no earlier group to close then.
                                if (partNumber != String.Empty)
                                {
                                    // The group total is raised to the minimum charge: cost 6 with
                                    // minCost 10 becomes 10, and cost 15 stays 15. For billing
                                    // method 7 with no pallet lines, cost is forced to zero and
                                    // the minimum does not apply.
                                    if (oldBillingMethode == 7)
                                    {
                                        if (totalPalletQty == decimal.Zero)
                                        {
                                            cost = decimal.Zero;
                                        }
                                        else
                                        {
                                            cost = cost > minCost ? cost : minCost;
                                        }
                                    }
                                    else
                                    { cost = cost > minCost ? cost : minCost; }

                                    // The tax exemption, tax code and amount all come from the
                                    // saved key of the closing group, not from the current row dr,
                                    // which already belongs to the next group.
                                    TaxExemption = new clTaxExemptions();
                                    // The tax exemption, tax code and amount all belong to the
                                    // group being closed.
                                    List<string> TaxName = new List<string>(this._commonService.GetTaxInvName(partNumber));
                                    foreach (string exemptName in TaxName)
                                    {
                                        TaxExemption.Add(exemptName);
                                    }
                                    clTaxLine tx = new clTaxLine(ref Txcode, ref taxType, ref TaxExemption);
                                    tx.InputTaxCode = oldTaxCode;
                                    tx.InputLineAmount = cost;
                                    // cost is cleared after it has been handed to the tax line, so
                                    // the new group, whose first row is added below, starts from
                                    // zero.
                                    cost = default;
                                    deliveryEntity.DelCostValue = deliveryEntity.DelCostValue + tx.ReturnSubTotal();
                                    deliveryEntity.DelCostVat = deliveryEntity.DelCostVat + tx.ReturnTotalTax();
                                }
                            }

                            // The current row's key is saved only after the close check, so the
                            // comparison above always sees the previous row's values.
                            partNumber = dr.PartNumber;
                            minCost = dr.MinCharge;
                            oldTaxCode = dr.TaxCode;
                            oldBillingMethode = dr.BillingMethods;
                            // Billing method picks the measure: 1 flat, 2 weight, 3 volumetric, 4
                            // the larger of volumetric and weight, 5 total quantity, 6 distance, 7
                            // pallet quantity. Within a matching band, DeliveryRateType 2 adds
                            // Amount once and 3 adds Amount times the measure; any other rate type
                            // adds nothing. Any other billing method adds nothing.
                            switch (dr.BillingMethods)
                            {
                                case 1:
                                    // Method 1 has no band test, so every row in the group adds
                                    // its Amount.
                                    cost = cost + dr.Amount;

                                    break;
                                case 2:
                                    // The weight band alone has an exclusive upper bound. With
                                    // bands 0–10 and 10–20 and Weight 10, only the second matches;
                                    // at rate type 3 with Amount 1.5 that adds 15.
                                    if (Weight >= dr.From && Weight < dr.To)
                                    {
                                        if (dr.DeliveryRateType == 2)
                                        {
                                            cost = cost + dr.Amount;
                                        }
                                        else if (dr.DeliveryRateType == 3)
                                        {
                                            cost = cost + (dr.Amount * Weight);
                                        }
                                    }

                                    break;
                                case 3:
                                    // Volumetric bands include both ends, unlike the weight band
                                    // above.
                                    if (Volumetric >= dr.From && Volumetric <= dr.To)
                                    {
                                        if (dr.DeliveryRateType == 2)
                                        {
                                            cost = cost + dr.Amount;
                                        }
                                        else if (dr.DeliveryRateType == 3)
                                        {
                                            cost = cost + (dr.Amount * Volumetric);
                                        }
                                    }

                                    break;
                                case 4:
                                    // The larger measure decides the band, and a tie uses
                                    // volumetric. Example: Weight 8, Volumetric 12 tests 12
                                    // against the band and, at rate type 3 with Amount 2, adds 24.
                                    if (Volumetric >= Weight)
                                    {
                                        if (Volumetric >= dr.From && Volumetric <= dr.To)
                                        {
                                            if (dr.DeliveryRateType == 2)
                                            {
                                                cost = cost + dr.Amount;
                                            }
                                            else if (dr.DeliveryRateType == 3)
                                            {
                                                cost = cost + (dr.Amount * Volumetric);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // On this weight path both band ends are inclusive, unlike
                                        // method 2.
                                        if (Weight >= dr.From && Weight <= dr.To)
                                        {
                                            if (dr.DeliveryRateType == 2)
                                            {
                                                cost = cost + dr.Amount;
                                            }
                                            else if (dr.DeliveryRateType == 3)
                                            {
                                                cost = cost + (dr.Amount * Weight);
                                            }
                                        }
                                    }

                                    break;
                                case 5:
                                    // totalQty counts only sales lines whose part was found in the
                                    // inventory data, so lines without an inventory row never move
                                    // the quantity band.
                                    if (totalQty >= dr.From && totalQty <= dr.To)
                                    {
                                        if (dr.DeliveryRateType == 2)
                                        {
                                            cost = cost + dr.Amount;
                                        }
                                        else if (dr.DeliveryRateType == 3)
                                        {
                                            cost = cost + (dr.Amount * totalQty);
                                        }
                                    }

                                    break;
                                case 6:
                                    try
                                    {
                                        // distance is zero if GetDistance failed earlier, so only
                                        // a band starting at zero can match then.
                                        if (distance >= dr.From && distance <= dr.To)
                                        {
                                            if (dr.DeliveryRateType == 2)
                                            {
                                                cost = cost + dr.Amount;
                                            }
                                            else if (dr.DeliveryRateType == 3)
                                            {
                                                cost = cost + (dr.Amount * distance);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // DO NOTHING
                                    }

                                    break;
                                case 7:
                                    try
                                    {
                                        // A zero pallet quantity never matches, even when a band
                                        // starts at zero. This keeps method 7 groups at zero
                                        // before the closing logic also forces them to zero.
                                        if (totalPalletQty != decimal.Zero && totalPalletQty >= dr.From && totalPalletQty <= dr.To)
                                        {
                                            if (dr.DeliveryRateType == 2)
                                            {
                                                cost = cost + dr.Amount;
                                            }
                                            else if (dr.DeliveryRateType == 3)
                                            {
                                                cost = cost + (dr.Amount * totalPalletQty);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // DO NOTHING
                                    }

                                    break;
                                default:
                                    break;
                            }
                        }

                        // After the loop the last group is still open, so it is closed here the
                        // same way. With no rate rows at all, partNumber is still empty and
                        // nothing is added.
                        if (partNumber != String.Empty)
                        {
                            if (oldBillingMethode == 7)
                            {
                                if (totalPalletQty == decimal.Zero)
                                {
                                    cost = decimal.Zero;
                                }
                                else
                                {
                                    cost = cost > minCost ? cost : minCost;
                                }
                            }
                            else
                            { cost = cost > minCost ? cost : minCost; }

                            // The exemptions come from the last group's part number, matching the
                            // group close inside the loop.
                            TaxExemption = new clTaxExemptions();
                            List<string> TaxName = new List<string>(this._commonService.GetTaxInvName(partNumber));
                            foreach (string exemptName in TaxName)
                            {
                                TaxExemption.Add(exemptName);
                            }
                            clTaxLine tx = new clTaxLine(ref Txcode, ref taxType, ref TaxExemption);
                            tx.InputTaxCode = oldTaxCode;
                            tx.InputLineAmount = cost;
                            deliveryEntity.DelCostValue = deliveryEntity.DelCostValue + tx.ReturnSubTotal();
                            deliveryEntity.DelCostVat = deliveryEntity.DelCostVat + tx.ReturnTotalTax();
                            // cost is cleared only after the tax line has taken it as
                            // InputLineAmount.
                            cost = default;
                        }
                    }
                    catch (Exception)
                    {
                        // DO Nothing
                    }
                }
            }

            // The returned entity holds the summed subtotals in DelCostValue and the summed tax in
            // DelCostVat across every group or included row.
            return deliveryEntity;
        }

        /// <summary>
        /// Fetches the delivery costs.
        /// </summary>
        /// <param name="transactionType">Type of the transaction.</param>
        /// <param name="docNumber">The document number.</param>
        /// <returns></returns>
        public IEnumerable<OrderDocDTEntity> FetchDeliveryCosts(ARSalesType transactionType, string docNumber)
        {
            // Only lines flagged bitDelCost on the given document are returned. The query is built
            // with deferred LINQ operators, so it runs when the caller enumerates the result.
            try
            {
                switch (transactionType)
                {
                    // Invoices read the invoice line table and match on strInvDocID.
                    case ARSalesType.Invoice:
                        return this._dBContext.Repository<tblInvoiceDocDT>().Table()
                            .Where(x => x.bitDelCost == true && x.strInvDocID == docNumber)
                            .Select(inv => new OrderDocDTEntity
                            {
                                PartNumber = inv.strPartNumber,
                                PartDesc = inv.strPartDesc,
                                LineTotInc = inv.decLineTotInc,
                                TaxCode = inv.strTaxCode,
                                BillingMethod = inv.intBillingMethod
                            });
                    // Sales orders, quotes and delivery advices share the order line table and
                    // match on strOrdDocID.
                    case ARSalesType.SalesOrder:
                    case ARSalesType.Quote:
                    case ARSalesType.DeliveryAdvice:
                        return this._dBContext.Repository<tblOrderDocDT>().Table()
                            .Where(x => x.bitDelCost == true && x.strOrdDocID == docNumber)
                            .Select(inv => new OrderDocDTEntity
                            {
                                PartNumber = inv.strPartNumber,
                                PartDesc = inv.strPartDesc,
                                LineTotInc = inv.decLineTotInc,
                                TaxCode = inv.strTaxCode,
                                BillingMethod = inv.intBillingMethod
                            });
                    default:
                        // Any other transaction type gets an empty sequence instead of null.
                        return new OrderDocDTEntity[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the inventory location.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        public string FetchInvLocation(string partNumber, string location, bool isSubmit = false)
        {
            // Returns the first string from FetchInvLocationSales, or null when the procedure
            // returns no rows.
            try
            {
                this._dBContext.ProcedureName = "FetchInvLocationSales";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                this._dBContext.AddParameters("InvLocation", location);
                this._dBContext.AddParameters("IsSubmit", isSubmit);
                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the part number inv containers.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetPartNumberInvContainers()
        {
            // Runs GetPartNumberContainers with no parameters and returns its string rows.
            try
            {
                this._dBContext.ProcedureName = "GetPartNumberContainers";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the quantity containers.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvContainerEntity> GetQuantityContainers()
        {
            // Runs GetQuantityContainers with no parameters and maps its rows to
            // InvContainerEntity.
            try
            {
                this._dBContext.ProcedureName = "GetQuantityContainers";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<InvContainerEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the location change.
        /// </summary>
        /// <param name="inventoryData">The inventory data.</param>
        /// <returns></returns>
        public InvEntity FetchLocationChange(InventoryDataEntity inventoryData)
        {
            // Returns the first InvEntity row, or null when there is none.
            try
            {
                this._dBContext.ProcedureName = "FetchLocationChange";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("Part", inventoryData.Part);
                // The Part value is sent for both the Part and BarCode parameters.
                this._dBContext.AddParameters("BarCode", inventoryData.Part);
                this._dBContext.AddParameters("GPCalcInvLevel", inventoryData.CalcInvLevel);
                this._dBContext.AddParameters("GPCalcLPP", inventoryData.CalcLPP);
                // A null InvLocation is sent as an empty string instead of a null parameter.
                this._dBContext.AddParameters("LocName", inventoryData.InvLocation ?? string.Empty);
                return this._dBContext.ExecWithStoreProcedure<InvEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the receipt on sales order.
        /// </summary>
        /// <returns></returns>
        public string UpdateReceiptOnSalesOrder()
        {
            // After executing the procedure this method calls Save on the context, which the other
            // update methods in this file do not. It returns "Done" whenever no exception is
            // thrown.
            try
            {
                this._dBContext.ProcedureName = "UpdateReceiptOnSalesOrder";
                this._dBContext.CreateParameters();
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the invoice print.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <returns></returns>
        public string UpdateInvoicePrint(string docNumber)
        {
            // Returns "Done" whenever the procedure call does not throw; the result of the
            // procedure itself is not checked.
            try
            {
                this._dBContext.ProcedureName = "UpdateInvoicePrint";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the order print.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <returns></returns>
        public string UpdateOrderPrint(string docNumber)
        {
            // Same pattern as UpdateInvoicePrint, but for order documents through
            // UpdateOrderPrint.
            try
            {
                this._dBContext.ProcedureName = "UpdateOrderPrint";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the next lot number.
        /// </summary>
        /// <param name="oInvSerialTypeEntityData">The o inv serial type entity data.</param>
        public void UpdateNextLotNumber(SerialNumberEntity oInvSerialTypeEntityData)
        {
            // Does nothing when the serial type is null.
            if (oInvSerialTypeEntityData.InvSerialType != null)
            {
                var latestNextLotNumberEntity = this.GetLatestNextLotNumber(oInvSerialTypeEntityData.InvSerialType);

                // The stored next lot number is only moved for serial types whose latest entity is
                // sequential and set to auto-create lot numbers; a null result skips the update.
                if (latestNextLotNumberEntity != null && latestNextLotNumberEntity.Type == (int)(SerialRangeText.Sequential) && latestNextLotNumberEntity.IsAutoCreateLotNumber)
                {
                    // Turns the serial number just used into the next candidate number according
                    // to the lot number format.
                    int creatrdMaxLotNumber = this.GetNumberPartFromCreatedLotNumber(oInvSerialTypeEntityData.SerialNumber,
                        latestNextLotNumberEntity.Format);

                    // The stored value only moves forward. Example: NextLotNumber 5, format
                    // numeric with no delimiter and serial "7" gives 8, and 8 is written; a serial
                    // of "3" gives 4, and nothing is written.
                    if (latestNextLotNumberEntity.NextLotNumber < creatrdMaxLotNumber)
                    {
                        this.UpdateInvSerialTypes(creatrdMaxLotNumber, oInvSerialTypeEntityData.InvSerialType);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the inv serial types.
        /// </summary>
        /// <param name="nextLotNumber">The next lot number.</param>
        /// <param name="invSerialType">Type of the inv serial.</param>
        /// <returns></returns>
        public string UpdateInvSerialTypes(int nextLotNumber, string invSerialType)
        {
            // Returns "success" whenever the procedure call does not throw.
            try
            {
                this._dBContext.ProcedureName = "UpdateInvSerialTypes";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("InvSerialType", invSerialType);
                this._dBContext.AddParameters("NextLotNumber", nextLotNumber);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the latest next lot number.
        /// </summary>
        /// <param name="invSerialType">Type of the inv serial.</param>
        /// <param name="PartNumber">The part number.</param>
        /// <returns></returns>
        public LatestNextLotNumberEntity GetLatestNextLotNumber(string invSerialType, string PartNumber = "")
        {
            // Returns the first matching row, or null when the procedure returns none.
            try
            {
                this._dBContext.ProcedureName = "GetLatestNextLotNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("InvSerialType", invSerialType);
                this._dBContext.AddParameters("PartNumber", PartNumber);

                return this._dBContext.ExecWithStoreProcedure<LatestNextLotNumberEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the number part from created lot number.
        /// </summary>
        /// <param name="serialLotNumber">The serial lot number.</param>
        /// <param name="format">The format.</param>
        /// <returns></returns>
        public int GetNumberPartFromCreatedLotNumber(string serialLotNumber, int format)
        {
            // Pulls the numeric part out of a lot number and, for the three known formats, adds
            // one. Example: e10minsNumeric with "12-0034" takes "0034" and returns 35. Unknown
            // formats return the whole string converted, without adding one. Non-numeric text
            // makes Convert.ToInt32 throw FormatException, and a missing hyphen in the split
            // formats throws IndexOutOfRangeException.
            switch (format)
            {
                case (int)LotNumberFormatTypesEnum.eNumericNoDelimeter:
                    // The whole string is the number here: "41" returns 42.
                    return Convert.ToInt32(serialLotNumber) + 1;
                case (int)LotNumberFormatTypesEnum.e10minsNumeric:
                    // Uses the segment after the first hyphen.
                    return Convert.ToInt32(serialLotNumber.Split('-')[1]) + 1;
                case (int)LotNumberFormatTypesEnum.eNumeric1hrMin:
                    // Uses the segment before the first hyphen.
                    return Convert.ToInt32(serialLotNumber.Split('-')[0]) + 1;
                default:
                    return Convert.ToInt32(serialLotNumber);
            }
        }

        /// <summary>
        /// Fills the data sales invoice.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <param name="location">The location.</param>
        /// <param name="custName">Name of the customer.</param>
        /// <param name="isDisplayLogo">if set to <c>true</c> [is display logo].</param>
        /// <param name="isDeliveryNote">if set to <c>true</c> [is delivery note].</param>
        /// <param name="isCustStockCodes">if set to <c>true</c> [is customer stock codes].</param>
        /// <returns></returns>
        public DataSet FillDataSalesInvoice(string docNumber, string location, string custName, bool isDisplayLogo, bool isDeliveryNote, bool isCustStockCodes)
        {
            // Unlike the other procedure calls, this one passes the procedure name and the
            // parameter collection to ExecWithStoreProcedureDataset and returns a DataSet.
            try
            {
                this._dBContext.ProcedureName = "FillDataSalesInvoice";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.AddParameters("LocationCriteria", location);
                this._dBContext.AddParameters("CustName", custName);
                this._dBContext.AddParameters("IsDisplayLogo", isDisplayLogo);
                this._dBContext.AddParameters("IsDeliveryNote", isDeliveryNote);
                this._dBContext.AddParameters("IsCustStockCodes", isCustStockCodes);
                return this._dBContext.ExecWithStoreProcedureDataset(this._dBContext.ProcedureName, this._dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the customer email OSO.
        /// </summary>
        /// <param name="customerName">Name of the customer.</param>
        /// <returns></returns>
        public string GetCustomerEmailOso(string customerName)
        {
            try
            {
                // Returns strEmailOso of the first customer with this exact name, or null when no
                // customer matches.
                return this._dBContext.Repository<tblCustomer>().Table()
                                .Where(c => c.strCustName == customerName)
                                .Select(s => s.strEmailOso).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the invoice email.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <returns></returns>
        public string UpdateInvoiceEmail(string docNumber)
        {
            try
            {
                // Returns "Done" whenever the procedure call does not throw.
                this._dBContext.ProcedureName = "UpdateInvoiceEmail";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the order email.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <returns></returns>
        public string UpdateOrderEmail(string docNumber)
        {
            try
            {
                // Same pattern as UpdateInvoiceEmail, for order documents through
                // UpdateOrderEmail.
                this._dBContext.ProcedureName = "UpdateOrderEmail";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the tender type detail.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool GetTenderTypeDetail(string name)
        {
            try
            {
                // Returns bitAccount of the first tender type with this name; when no tender type
                // matches, FirstOrDefault gives false.
                return this._dBContext.Repository<tblTenderType>().Table()
                                .Where(x => x.strName == name)
                                .Select(d => d.bitAccount).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the negative inventory from company option.
        /// </summary>
        /// <returns></returns>
        public bool GetNegInvFromCompanyOption()
        {
            try
            {
                // Reads company options through a separate ADO.NET call on the context's
                // connection string, using the GetDefaultNotes procedure.
                var dt = ADONetOperations.GetDataInDataTable(this._dBContext.ConnectionString, "GetDefaultNotes");
                var entity = ADONetOperations.ConvertToList<CoOptEntity>(dt).FirstOrDefault();
                // The procedure must return at least one row; with none, entity is null and
                // reading NegInv throws, which is rethrown to the caller.
                return entity.NegInv;
            }
            catch (Exception ex)
            {
                throw ex;
            }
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
                this._dBContext.ProcedureName = "PrepareBinForAdjustStockPick";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PkTkDocID", PkTkDocID);
                this._dBContext.AddParameters("LineNo", lineNo);
                this._dBContext.AddParameters("Location", location);
                // ToList runs the query inside the try, so database errors surface here and not
                // later during enumeration.
                return this._dBContext.ExecWithStoreProcedure<SerialNumberEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the order document dt for conversion.
        /// </summary>
        /// <param name="documentNumber">The document number.</param>
        /// <param name="docLineNumber">The document line number.</param>
        /// <param name="isConvertGRV">if set to <c>true</c> [is convert GRV].</param>
        /// <returns></returns>
        public IEnumerable<OrderDocDTSerialEntity> GetOrderDocDTForConversion(string documentNumber, int docLineNumber, bool isConvertGRV = false)
        {
            try
            {
                // Ordinary conversions use GetOrderDocDTForConversion with the document and line
                // number.
                if (!isConvertGRV)
                {
                    this._dBContext.ProcedureName = "GetOrderDocDTForConversion";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", documentNumber);
                    this._dBContext.AddParameters("DocLineNumber", docLineNumber);
                    return this._dBContext.ExecWithStoreProcedure<OrderDocDTSerialEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                }

                // The GRV path calls a separate procedure and also sends IsPurchases as false.
                this._dBContext.ProcedureName = "GetOrderDocDTForConversionGRV";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", documentNumber);
                this._dBContext.AddParameters("DocLineNumber", docLineNumber);
                this._dBContext.AddParameters("IsPurchases", false);
                return this._dBContext.ExecWithStoreProcedure<OrderDocDTSerialEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inventory tracking bin data.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <returns></returns>
        public IEnumerable<InvTrackingDTEntity> GetInvTrackingBinData(string docNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvTrackingBinDataSales";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                // Materialised with ToList so the rows are read before the method returns.
                return this._dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inv tracking dt bin data convert.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <returns></returns>
        public IEnumerable<InvTrackingDTEntity> GetInvTrackingDTBinDataConvert(string docNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvTrackingDTBinDataConvert";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                // Same pattern as GetInvTrackingBinData, against the
                // GetInvTrackingDTBinDataConvert procedure.
                return this._dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inv tracking dt bin data convert req.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <returns></returns>
        public IEnumerable<InvTrackingDTEntity> GetInvTrackingDTBinDataConvertReq(string docNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvTrackingDTBinDataConvertReq";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                // Same pattern, against the GetInvTrackingDTBinDataConvertReq procedure.
                return this._dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the order document dadt invoice convert.
        /// </summary>
        /// <param name="docNumber">The document number.</param>
        /// <param name="existingDANumber">The existing da number.</param>
        /// <param name="isMultipleDA">if set to <c>true</c> [is multiple da].</param>
        /// <returns></returns>
        public IEnumerable<OrderDocDADTSerialEntity> GetOrderDocDADTInvoiceConvert(string docNumber, string existingDANumber, bool isMultipleDA)
        {
            try
            {
                this._dBContext.ProcedureName = "GetOrderDocDADTInvoiceConvert";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.AddParameters("ExistingDANumber", existingDANumber);
                // The serial type and status are fixed to DeliveryAdvice and New and sent as enum
                // values alongside the caller's document, existing DA number and multiple-DA flag.
                this._dBContext.AddParameters("Type", SerialNumberTypesEnum.DeliveryAdvice);
                this._dBContext.AddParameters("Status", SerialNumberStatusEnum.New);
                this._dBContext.AddParameters("IsMultipleDA", isMultipleDA);
                return this._dBContext.ExecWithStoreProcedure<OrderDocDADTSerialEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
