/*
 * Computes document totals for a sales document or a simple invoice, and works out delivery
 * charges from the billing rows of a delivery method. CalculateTax zeroes the six running totals
 * on the SalesHelperEntity. It then walks either FreehandEntites or SalesEntities, recomputing
 * each line's Amount, building or reusing its clTaxLine, and adding home and foreign sub-total,
 * tax and total, with their formatted strings. CalculateDeliveryCost sums weight, volumetric
 * weight and unit counts from whichever line list it is given, then turns each run of matching
 * billing rows into one DeliveryCostsEntity, with the minimum charge applied. CalcDeliveryCost
 * hands its calculation to the freehand or sales service and returns the cost and VAT, and
 * GetBinIdStringForPartNumber reads one string from a stored procedure.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using NorreLio.Obberen.Common.Tax;
using System.Net.Mail;
using System.Transactions;
using Newtonsoft.Json;
using System.Data.Entity.SqlServer;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using NorreLio.Obberen.Common;
using System.Windows.Controls;
using Palladium.BusinessService.SoapAPI;

#endregion


namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
	{
        #region Private
        
        /// <summary>
        /// Calculate taxes
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <param name="taxCodes"></param>
        /// <param name="docTotal"></param>
        /// <param name="docTax"></param>
        /// <param name="docSubTotal"></param>
        private void CalculateTax(SalesHelperEntity salesHelperEntity,clTaxCodes taxCodes, decimal docTotal = 0, decimal docTax = 0, decimal docSubTotal = 0)
        {
            // In the foreign branches ExchangeValue multiplies a line's clTaxLine totals into
            // home-currency amounts, and it is also used as a divisor there, so a foreign document
            // with a zero rate throws DivideByZeroException.
            decimal exchVal = salesHelperEntity.ExchangeValue;
            // These accumulators are declared once and shared by every line. tax and value hold
            // home amounts, and fTax and fValue hold foreign amounts. Each line overwrites them
            // before use, but the invoice discount line in the SalesEntities loop derives them
            // from the totals added by earlier lines.
            decimal tax = 0, value = 0, fTax = 0, fValue = 0, fPrice = 0, fAmountF = 0;

            // The totals are zeroed before the early return below, so a missing or unconfigured
            // tax code leaves the document at zero instead of keeping totals from an earlier
            // calculation.
            salesHelperEntity.SubTotal = 0;
            salesHelperEntity.Total = 0;
            salesHelperEntity.VAT = 0;
            salesHelperEntity.SubTotalForeign = 0;
            salesHelperEntity.TotalForeign = 0;
            salesHelperEntity.VATForeign = 0;

            // A null taxCodes or TaxNotSetup ends the method here, before any line is visited, so
            // line Amounts and tax objects are left as they were.
            if (taxCodes == null || (taxCodes.TaxNotSetup)) return;
            clTaxExemptions userTransactionMethod = new clTaxExemptions();

            #region CalculateForItemsCollection
            // Simple invoices total their FreehandEntites list, and every other transaction type
            // totals SalesEntities. Both loops follow the same steps, and only the SalesEntities
            // loop has the invoice discount-line case.
            if (salesHelperEntity.TransactionType == (int)TransactionTypes.SimpleInvoice)
            {
                foreach (var itm in salesHelperEntity.FreehandEntites)
                {
                    // The unmodified unit price is kept because fPriceFT falls back to it when the
                    // discount factor works out to zero.
                    decimal price = itm.Price;
                    // Amount is rebuilt from Price, Qty and DiscountPercentage. Example: Price 50,
                    // Qty 2 and a 10% discount give 50×2×0.9 = 90. With both negative, Price −50
                    // and Qty −2 give 50×−2×0.9 = −90, so a credit stays negative, and a positive
                    // price with a negative quantity gives the same −90. A negative price with a
                    // non-negative quantity, or a zero price with a negative quantity, meets none
                    // of the three conditions and keeps its previous Amount.
                    if(itm.Price >= 0 && itm.Qty >= 0)
                        itm.Amount = (itm.Price * itm.Qty) * (1 - (itm.DiscountPercentage / 100));
                    if(itm.Price < 0 && itm.Qty < 0)
                        itm.Amount = ((itm.Price * (-1)) * (itm.Qty)) * (1 - (itm.DiscountPercentage / 100));
                    if (itm.Price > 0 && itm.Qty < 0)
                        itm.Amount = (itm.Price * itm.Qty) * (1 - (itm.DiscountPercentage / 100));

                    // Only a positive Tax on the line is handed on as a fixed tax amount. Zero or
                    // a negative value passes null, leaving the tax to come from the tax code.
                    decimal? taxAmount = null;
                    if (itm.Tax > 0)
                    {
                        taxAmount = itm.Tax;
                    }
                    // The tax object is built only when it is missing, from the part number, the
                    // tax code, the freshly computed Amount, the fixed tax and the customer name.
                    // An existing object is reused, and this method does not pass it the new
                    // Amount.
                    if (itm.TaxObj == null)
                    {
                        itm.TaxObj = _objCommonService.PopulateTaxObjectIfNull(itm.TaxObj, itm.PartNumber, itm.TaxCode, itm.Amount, taxAmount, salesHelperEntity.CustName);
                    }
                    clTaxLine obj = (clTaxLine)itm.TaxObj;

                    // Only the first tax entry is changed. It is marked included when either the
                    // line says its price is tax-inclusive or the tax object itself reports an
                    // inclusive tax, and marked exclusive otherwise.
                    bool isTaxInclusive = obj.ReturnTaxIncluded();
                    if (obj != null && obj.Count > 0 && (itm.IsPriceTaxInclusive || isTaxInclusive))
                    {
                        obj[0].Included = true;
                    }
                    else
                    {
                        if (obj != null && obj.Count > 0)
                        {
                            obj[0].Included = false;
                        }
                    }

                    // Home documents take the tax object's totals rounded to 2 places and leave
                    // the foreign figures at zero. Foreign documents multiply them by exchVal for
                    // the home figures and round the same totals multiplied and divided by exchVal
                    // for the foreign ones. Example: a total of 115, tax of 15 and a rate of 2
                    // give value 230, tax 30, fValue 115 and fTax 15.
                    if (salesHelperEntity.IsForeign == false)
                    {
                        tax = Math.Round(obj.ReturnTotalTax(), 2);
                        value = Math.Round(obj.ReturnTotal(), 2);
                        fTax = 0;
                        fValue = 0;
                    }
                    else
                    {
                        tax = Math.Round(obj.ReturnTotalTax() * exchVal, 2);
                        value = Math.Round(obj.ReturnTotal() * exchVal, 2);

                        fTax = Math.Round((obj.ReturnTotalTax() * exchVal) / exchVal, 2);

                        fValue = Math.Round((obj.ReturnTotal() * exchVal) / exchVal, 2);
                    }

                    // Per-line working values restart at zero on each line. fAmountF is the
                    // tax-exclusive amount that goes into SubTotal, and fAmountFTotal is its
                    // foreign counterpart.
                    fAmountF = 0;
                    decimal fPriceT = 0;
                    decimal fPriceFT = 0;

                    decimal fAmountFTotal = 0;

                    // Both sign branches give the same net figures: fAmountF = (fValue − fTax) ×
                    // exchVal and fAmountFTotal = fValue − fTax. They differ only in the sign
                    // applied to the per-unit price values. Example: fValue 115, fTax 15 and a
                    // rate of 2 give fAmountF 200 and fAmountFTotal 100.
                    if (salesHelperEntity.IsForeign)
                    {
                        if (fTax >= 0)
                        {
                            fAmountF = (fValue - fTax) * exchVal;
                            fPriceT = ((fAmountFTotal) / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * exchVal;
                            fPriceFT = (fValue / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * exchVal;
                            fAmountFTotal = fValue - fTax;
                            decimal d = (fAmountFTotal) / (1 + (itm.DiscountPercentage / 100)) / itm.Qty;
                            decimal dpfF = (fValue / (1 + (itm.DiscountPercentage / 100))) / itm.Qty;
                        }
                        else
                        {
                            fAmountF = (fValue - fTax) * exchVal;
                            fPriceT = ((fAmountFTotal) / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * -1 * exchVal;
                            fPriceFT = (fValue / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * -1 * exchVal;
                            fAmountFTotal = fValue - fTax;
                            decimal d = (fAmountFTotal) / (1 + (itm.DiscountPercentage / 100)) / itm.Qty * -1;
                            decimal dpfF = (fValue / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * -1;
                        }


                        // A foreign line adds its home net, total and tax to SubTotal, Total and
                        // VAT, and its foreign net, total and tax to the Foreign totals.
                        salesHelperEntity.SubTotal += fAmountF;
                        salesHelperEntity.Total += value;
                        salesHelperEntity.VAT += tax;



                        salesHelperEntity.SubTotalForeign += fAmountFTotal;
                        salesHelperEntity.TotalForeign += fValue;
                        salesHelperEntity.VATForeign += fTax;

                        // The formatted strings use the foreign running totals and the document's
                        // own currency code. They are rebuilt after every line, so after the loop
                        // they show the whole document. DiscountFormatted shows
                        // DiscountAmountForeign, which this method never sets.
                        salesHelperEntity.SubFormatted = FormatNumberToCurrency(salesHelperEntity.SubTotalForeign, salesHelperEntity.CurrencyCode);


                        salesHelperEntity.DiscountFormatted = FormatNumberToCurrency(salesHelperEntity.DiscountAmountForeign, salesHelperEntity.CurrencyCode);

                        salesHelperEntity.VATFormatted = FormatNumberToCurrency(salesHelperEntity.VATForeign, salesHelperEntity.CurrencyCode);

                        salesHelperEntity.TotalFormatted = FormatNumberToCurrency(salesHelperEntity.TotalForeign, salesHelperEntity.CurrencyCode);

                        // Because this runs after every line, SubTotal, Total and VAT hold the
                        // foreign totals, in the document currency, when the loop ends.
                        salesHelperEntity.SubTotal = salesHelperEntity.SubTotalForeign;
                        salesHelperEntity.Total = salesHelperEntity.TotalForeign;
                        salesHelperEntity.VAT = salesHelperEntity.VATForeign;
                    }
                    else
                    {
                        // A home line splits value into a net fAmountF = value − tax, so a value
                        // of 115 with tax of 15 adds 100 to the sub-total. The unit prices divide
                        // by the discount factor (100 − DiscountPercentage)/100 and then by Qty.
                        if (tax >= 0)
                        {
                            fAmountF = value - tax;

                            // A 100% discount makes the factor 0, and this branch also needs Qty
                            // to be non-zero. Otherwise the tax-exclusive price is 0 and the
                            // tax-inclusive one falls back to the original Price.
                            if (((100 - itm.DiscountPercentage) / 100) != 0 && itm.Qty != 0)
                            {
                                fPriceT = fAmountF / ((100 - itm.DiscountPercentage) / 100) / itm.Qty;
                                fPriceFT = value / ((100 - itm.DiscountPercentage) / 100) / itm.Qty;
                            }
                            else
                            {
                                fPriceT = 0;
                                fPriceFT = price;
                            }

                        }
                        else
                        {
                            fAmountF = value - tax;

                            // The negative-tax branch multiplies by −1 so that a credit line still
                            // gives a positive unit price. Example: value −115 with Qty 1 and no
                            // discount gives fPriceFT 115.
                            if (((100 - itm.DiscountPercentage) / 100) != 0)
                            {
                                fPriceT = fAmountF / ((100 - itm.DiscountPercentage) / 100) / itm.Qty * -1;
                                fPriceFT = value / ((100 - itm.DiscountPercentage) / 100) / itm.Qty * -1;
                            }
                            else
                            {
                                fPriceT = 0;
                                fPriceFT = price;
                            }
                        }

                        // Lines flagged IsDelCost still add to Total and VAT, but they are left
                        // out of SubTotal.
                        if (!itm.IsDelCost)
                            salesHelperEntity.SubTotal += fAmountF;

                        salesHelperEntity.Total += value;
                        salesHelperEntity.VAT += tax;

                        // The home currency code is read from the common service on every line and
                        // used for all four strings. DiscountFormatted shows DiscountAmount, which
                        // this method does not change.
                        string homeCurrencyCode = _objCommonService.GetHomeCurrency();

                        salesHelperEntity.SubFormatted = FormatNumberToCurrency(salesHelperEntity.SubTotal, homeCurrencyCode);

                        salesHelperEntity.DiscountFormatted = FormatNumberToCurrency(salesHelperEntity.DiscountAmount, homeCurrencyCode);


                        salesHelperEntity.VATFormatted = FormatNumberToCurrency(salesHelperEntity.VAT, homeCurrencyCode);

                        salesHelperEntity.TotalFormatted = FormatNumberToCurrency(salesHelperEntity.Total, homeCurrencyCode);
                    }

                    // When the first tax entry is inclusive, both unit prices become the tax
                    // object's total divided by Qty, and a negative quantity is turned into a
                    // positive price. Example: a total of 230 with Qty −2 gives 115.
                    if (obj != null && obj.Count > 0 && obj[0].Included && itm.Qty != 0)
                    {
                        if (itm.Qty >= 0)
                        {
                            fPriceT = obj.ReturnTotal() / itm.Qty;

                            fPriceFT = obj.ReturnTotal() / itm.Qty;
                        }
                        else
                        {
                            fPriceT = obj.ReturnTotal() / itm.Qty * -1;

                            fPriceFT = obj.ReturnTotal() / itm.Qty * -1;
                        }
                        if (salesHelperEntity.IsForeign)
                        {
                            decimal fPriceTF = fPriceT / exchVal;

                            decimal fPriceFTF = fPriceFT / exchVal;
                        }
                    }
                    else if (obj != null && obj.Count > 0 && !obj[0].Included && itm.Qty != 0)
                    {
                        // For an exclusive entry the net unit price is (total − tax)/Qty, and
                        // fAmountF and value are reset to that price times Qty. Example: a total
                        // of 115 with tax of 15 and Qty 4 gives 25 per unit and a value of 100.
                        if (itm.Qty >= 0)
                        {
                            fPriceT = (obj.ReturnTotal() - obj.ReturnTotalTax()) / itm.Qty;

                            // The tax-exclusive price before discount divides the net unit price
                            // by the discount factor, so 100 net at a 20% discount over Qty 4
                            // gives 100/0.8/4 = 31.25. A factor of 0 falls back to the original
                            // Price.
                            if (((100 - itm.DiscountPercentage) / 100) != 0)
                            {
                                fPriceFT =
                                    (obj.ReturnTotal() - obj.ReturnTotalTax()) /
                                    ((100 - itm.DiscountPercentage) / 100) / itm.Qty;
                            }
                            else
                            {
                                fPriceFT = price;
                            }

                            fAmountF = fPriceT * itm.Qty;
                            value = fPriceT * itm.Qty;

                            if (salesHelperEntity.IsForeign)
                            {
                                decimal fPriceTF = fPriceT / exchVal;

                                decimal fPriceFTF = fPriceFT / exchVal;

                                fAmountFTotal = fAmountF / exchVal;
                                fValue = value / exchVal;
                            }
                        }
                        else
                        {
                            // Dividing by a negative Qty and multiplying by −1 gives a positive
                            // unit price, and multiplying back by Qty and −1 gives a positive
                            // amount. Example: a total of 115 with tax of 15 and Qty −4 gives 25
                            // per unit and a value of 100.
                            fPriceT = (obj.ReturnTotal() - obj.ReturnTotalTax()) / itm.Qty * -1;

                            if (((100 - itm.DiscountPercentage) / 100) != 0)
                            {
                                fPriceFT =
                                    (obj.ReturnTotal() - obj.ReturnTotalTax()) /
                                    ((100 - itm.DiscountPercentage) / 100) / itm.Qty * -1;
                            }
                            else
                            {
                                fPriceFT = price;
                            }

                            fAmountF = fPriceT * itm.Qty * -1;
                            value = fPriceT * itm.Qty * -1;

                            if (salesHelperEntity.IsForeign)
                            {
                                decimal fPriceTF = fPriceT / exchVal;

                                decimal fPriceFTF = fPriceFT / exchVal;

                                fAmountFTotal = fAmountF / exchVal;
                                fValue = value / exchVal;
                            }
                        }
                    }
                }
            }
            else
            {
                // The SalesEntities loop repeats the freehand steps, using Number as the part
                // number and TaxObject as the tax object, and adds the invoice discount-line path.
                foreach (var itm in salesHelperEntity.SalesEntities)
                {
                    decimal price = itm.Price;

                    // Amount follows the same sign rules as the freehand loop, so a negative price
                    // with a non-negative quantity keeps its previous Amount.
                    if (itm.Price >= 0 && itm.Qty >= 0)
                    {
                        itm.Amount = (itm.Price * itm.Qty) * (1 - (itm.DiscountPercentage / 100));
                    }
                    if (itm.Price < 0 && itm.Qty < 0)
                    {
                        itm.Amount = ((itm.Price * (-1)) * (itm.Qty)) * (1 - (itm.DiscountPercentage / 100));
                    }
                    if (itm.Price > 0 && itm.Qty < 0)
                    {
                        itm.Amount = ((itm.Price) * (itm.Qty)) * (1 - (itm.DiscountPercentage / 100));
                    }

                    decimal? taxAmount = null;
                    if (itm.Tax > 0)
                    {
                        taxAmount = itm.Tax;
                    }
                    // As in the freehand loop, a tax object is built only when none is attached,
                    // and an existing one is reused as it stands.
                    if (itm.TaxObject == null)
                    {
                        itm.TaxObject = _objCommonService.PopulateTaxObjectIfNull(itm.TaxObject, itm.Number, itm.TaxCode, itm.Amount, taxAmount, salesHelperEntity.CustName);
                    }

                    clTaxLine obj = (clTaxLine)itm.TaxObject;

                    // The included flag is set on the first entry only, from the line's
                    // IsPriceTaxInclusive or the object's own inclusive flag.
                    bool isTaxInclusive = obj.ReturnTaxIncluded();
                    if (obj != null && obj.Count > 0 && (itm.IsPriceTaxInclusive || isTaxInclusive))
                    {
                        obj[0].Included = true;
                    }
                    else
                    {
                        if (obj != null && obj.Count > 0)
                        {
                            obj[0].Included = false;
                        }
                    }

                    // On an Invoice, a line with Qty exactly −1 whose Description is not
                    // "Rounding", while the document has a DiscountPercentage, is handled as the
                    // document discount. Its tax and value come from the VAT and SubTotal already
                    // added by earlier lines, not from its tax object, so it must come after the
                    // lines it discounts.
                    if (salesHelperEntity.TransactionType == (int)TransactionTypes.Invoice && itm.Qty == -1 && itm.Description != "Rounding"
                        && salesHelperEntity.DiscountPercentage != 0)
                    {
                        // Example: with SubTotal 200, VAT 30, a 10% discount and a rate of 1,
                        // value is −20 and tax is −3. On a foreign document SubTotal and VAT
                        // already hold the foreign totals after the first line, so exchVal turns
                        // the share back into home amounts, while the foreign figures use the
                        // share without it. Home documents leave the foreign figures at zero.
                        tax = Math.Round((salesHelperEntity.VAT * (salesHelperEntity.DiscountPercentage / 100) * exchVal), 2) * -1;
                        value = Math.Round((salesHelperEntity.SubTotal * (salesHelperEntity.DiscountPercentage / 100) * exchVal), 2) * -1;
                        fTax = salesHelperEntity.IsForeign ? Math.Round((salesHelperEntity.VAT * (salesHelperEntity.DiscountPercentage / 100)), 2) * -1 : 0;
                        fValue = salesHelperEntity.IsForeign ? Math.Round((salesHelperEntity.SubTotal * (salesHelperEntity.DiscountPercentage / 100)), 2) * -1 : 0;
                    }
                    else if (salesHelperEntity.IsForeign == false)
                    {
                        // Every other line takes its figures from its tax object, exactly as the
                        // freehand loop does.
                        tax = Math.Round(obj.ReturnTotalTax(), 2);
                        value = Math.Round(obj.ReturnTotal(), 2);
                        fTax = 0;
                        fValue = 0;
                    }
                    else
                    {
                        tax = Math.Round(obj.ReturnTotalTax() * exchVal, 2);
                        value = Math.Round(obj.ReturnTotal() * exchVal, 2);

                        fTax = Math.Round((obj.ReturnTotalTax() * exchVal) / exchVal, 2);
                        
                        fValue = Math.Round((obj.ReturnTotal() * exchVal) / exchVal, 2);
                    }
                   
                    // These values restart at zero for each line, as in the freehand loop.
                    fAmountF = 0;
                    decimal fPriceT = 0;
                    decimal fPriceFT = 0;

                    decimal fAmountFTotal = 0;

                    if (salesHelperEntity.IsForeign)
                    {
                        if (fTax >= 0)
                        {
                            // As in the freehand loop, both sign branches compute the same net
                            // figures and differ only in the sign of the per-unit price values.
                            fAmountF = (fValue - fTax) * exchVal;

                            fPriceT = ((fAmountFTotal) / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * exchVal;

                            fPriceFT = (fValue / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * exchVal;

                            fAmountFTotal = fValue - fTax;
                            decimal d = (fAmountFTotal) / (1 + (itm.DiscountPercentage / 100)) / itm.Qty;
                            decimal dpfF = (fValue / (1 + (itm.DiscountPercentage / 100))) / itm.Qty;
                        }
                        else
                        {
                            fAmountF = (fValue - fTax) * exchVal;
                            fPriceT = ((fAmountFTotal) / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * -1 * exchVal;
                            fPriceFT = (fValue / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * -1 * exchVal;
                            fAmountFTotal = fValue - fTax;
                            decimal d = (fAmountFTotal) / (1 + (itm.DiscountPercentage / 100)) / itm.Qty * -1;
                            decimal dpfF = (fValue / (1 + (itm.DiscountPercentage / 100))) / itm.Qty * -1;
                        }

                        // Only the invoice-level discount line takes this path, and its tax is
                        // added to TotalForeign on top of fValue.
                        if (salesHelperEntity.TransactionType == (int)TransactionTypes.Invoice && itm.Qty == -1 && itm.Description != "Rounding"
                            && salesHelperEntity.DiscountPercentage != 0)
                        {
                            // The discount line's fValue is already tax-exclusive, because it is a
                            // share of SubTotal, so it goes straight into SubTotalForeign.
                            // Example: SubTotalForeign 100, VATForeign 15 and a 10% discount give
                            // fValue −10 and fTax −1.5, so TotalForeign drops by 11.5.
                            salesHelperEntity.SubTotal += fAmountF;
                            salesHelperEntity.Total += value;
                            salesHelperEntity.VAT += tax;

                            salesHelperEntity.SubTotalForeign += fValue;
                            salesHelperEntity.TotalForeign += fValue + fTax;
                            salesHelperEntity.VATForeign += fTax;
                        }
                        else
                        {
                            // Ordinary foreign lines add to the totals exactly as in the freehand
                            // loop.
                            salesHelperEntity.SubTotal += fAmountF;
                            salesHelperEntity.Total += value;
                            salesHelperEntity.VAT += tax;

                            salesHelperEntity.SubTotalForeign += fAmountFTotal;

                            salesHelperEntity.TotalForeign += fValue;
                            salesHelperEntity.VATForeign += fTax;
                        }
                        
                        // The foreign strings and the copy-back of the foreign totals into
                        // SubTotal, Total and VAT run after every line. This is why a later
                        // discount line sees foreign totals in SubTotal and VAT.
                        salesHelperEntity.SubFormatted = FormatNumberToCurrency(salesHelperEntity.SubTotalForeign, salesHelperEntity.CurrencyCode);

                        salesHelperEntity.DiscountFormatted = FormatNumberToCurrency(salesHelperEntity.DiscountAmountForeign, salesHelperEntity.CurrencyCode);

                        salesHelperEntity.VATFormatted = FormatNumberToCurrency(salesHelperEntity.VATForeign, salesHelperEntity.CurrencyCode);

                        salesHelperEntity.TotalFormatted = FormatNumberToCurrency(salesHelperEntity.TotalForeign, salesHelperEntity.CurrencyCode);

                        salesHelperEntity.SubTotal = salesHelperEntity.SubTotalForeign;
                        salesHelperEntity.Total = salesHelperEntity.TotalForeign;
                        salesHelperEntity.VAT = salesHelperEntity.VATForeign;
                    }
                    else
                    {
                        // A home line splits value into net and tax, and falls back to the
                        // original Price in the same cases as the freehand loop.
                        if (tax >= 0)
                        {
                            fAmountF = value - tax;

                            if (((100 - itm.DiscountPercentage) / 100) != 0 && itm.Qty != 0)
                            {
                                fPriceT = fAmountF / ((100 - itm.DiscountPercentage) / 100) / itm.Qty;
                                fPriceFT = value / ((100 - itm.DiscountPercentage) / 100) / itm.Qty;
                            }
                            else
                            {
                                fPriceT = 0;
                                fPriceFT = price;
                            }
                        }
                        else
                        {
                            fAmountF = value - tax;

                            if (((100 - itm.DiscountPercentage) / 100) != 0)
                            {
                                fPriceT = fAmountF / ((100 - itm.DiscountPercentage) / 100) / itm.Qty * -1;
                                fPriceFT = value / ((100 - itm.DiscountPercentage) / 100) / itm.Qty * -1;
                            }
                            else
                            {
                                fPriceT = 0;
                                fPriceFT = price;
                            }
                        }
                        //DiscountPercentage != 0 for invoice only

                        if (salesHelperEntity.TransactionType == (int)TransactionTypes.Invoice && itm.Qty == -1 && itm.Description != "Rounding"
                            && salesHelperEntity.DiscountPercentage != 0)
                        {
                            // The home discount value is already net, being a share of SubTotal,
                            // so it goes to SubTotal as it is and value + tax goes to Total.
                            // Example: value −20 and tax −3 give SubTotal −20, Total −23 and VAT
                            // −3.
                            if (!itm.IsCostDel)
                                salesHelperEntity.SubTotal += value;
                            salesHelperEntity.Total += value + tax;
                            salesHelperEntity.VAT += tax;
                        }
                        else
                        {
                            // This loop checks IsCostDel, where the freehand loop checks
                            // IsDelCost, to keep a line out of SubTotal while still adding it to
                            // Total and VAT.
                            if (!itm.IsCostDel)
                                salesHelperEntity.SubTotal += fAmountF;
                            salesHelperEntity.Total += value;
                            salesHelperEntity.VAT += tax;
                        }

                        // The formatted strings use the home currency code and are rebuilt after
                        // every line, so after the loop they reflect the full document.
                        string homeCurrencyCode = _objCommonService.GetHomeCurrency();

                        salesHelperEntity.SubFormatted = FormatNumberToCurrency(salesHelperEntity.SubTotal, homeCurrencyCode);
                        salesHelperEntity.DiscountFormatted = FormatNumberToCurrency(salesHelperEntity.DiscountAmount, homeCurrencyCode);
                        salesHelperEntity.VATFormatted = FormatNumberToCurrency(salesHelperEntity.VAT, homeCurrencyCode);

                        salesHelperEntity.TotalFormatted = FormatNumberToCurrency(salesHelperEntity.Total, homeCurrencyCode);
                    }

                    // The unit prices are recomputed the same way as in the freehand loop: the
                    // inclusive total divided by Qty, with negative quantities flipped to a
                    // positive price.
                    if (obj != null && obj.Count > 0 && obj[0].Included && itm.Qty != 0)
                    {
                        if (itm.Qty >= 0)
                        {
                            fPriceT = obj.ReturnTotal() / itm.Qty;

                            fPriceFT = obj.ReturnTotal() / itm.Qty;
                        }
                        else
                        {
                            fPriceT = obj.ReturnTotal() / itm.Qty * -1;

                            fPriceFT = obj.ReturnTotal() / itm.Qty * -1;
                        }

                        if (salesHelperEntity.IsForeign)
                        {
                            decimal fPriceTF = fPriceT / exchVal;

                            decimal fPriceFTF = fPriceFT / exchVal;
                        }
                    }
                    else if (obj != null && obj.Count > 0 && !obj[0].Included && itm.Qty != 0)
                    {
                        // For an exclusive entry the net unit price is (total − tax)/Qty, and
                        // fAmountF and value become that price times Qty. Example: 115 total, 15
                        // tax and Qty 4 give 25 and 100.
                        if (itm.Qty >= 0)
                        {
                            fPriceT = (obj.ReturnTotal() - obj.ReturnTotalTax()) / itm.Qty;

                            if (((100 - itm.DiscountPercentage) / 100) != 0)
                            {
                                fPriceFT =
                                    (obj.ReturnTotal() - obj.ReturnTotalTax()) /
                                    ((100 - itm.DiscountPercentage) / 100) / itm.Qty;
                            }
                            else
                            {
                                fPriceFT = price;
                            }

                            fAmountF = fPriceT * itm.Qty;
                            value = fPriceT * itm.Qty;

                            if (salesHelperEntity.IsForeign)
                            {
                                decimal fPriceTF = fPriceT / exchVal;

                                decimal fPriceFTF = fPriceFT / exchVal;

                                fAmountFTotal = fAmountF / exchVal;
                                fValue = value / exchVal;
                            }
                        }
                        else
                        {
                            // A negative Qty goes through two −1 factors, so the unit price and
                            // the amount both come out positive, as in the freehand loop.
                            fPriceT = (obj.ReturnTotal() - obj.ReturnTotalTax()) / itm.Qty * -1;

                            if (((100 - itm.DiscountPercentage) / 100) != 0)
                            {
                                fPriceFT =
                                    (obj.ReturnTotal() - obj.ReturnTotalTax()) /
                                    ((100 - itm.DiscountPercentage) / 100) / itm.Qty * -1;
                            }
                            else
                            {
                                fPriceFT = price;
                            }

                            fAmountF = fPriceT * itm.Qty * -1;
                            value = fPriceT * itm.Qty * -1;

                            if (salesHelperEntity.IsForeign)
                            {
                                decimal fPriceTF = fPriceT / exchVal;

                                decimal fPriceFTF = fPriceFT / exchVal;

                                fAmountFTotal = fAmountF / exchVal;
                                fValue = value / exchVal;
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns the accumulated cost of the last billing group together with one
        /// DeliveryCostsEntity per group of billing rows. A null delivery method returns 0 and an
        /// empty list. SalesEntities is used when it is not null, and FreehandQuotesEntities
        /// otherwise, so one of them must be given, because the pallet and unit counts below read
        /// whichever is not null.
        /// </summary>
        private (decimal, ObservableCollection<DeliveryCostsEntity>) CalculateDeliveryCost(string selectedDeliveryMethod, List<Palladium.Entities.SalesEntity> SalesEntities = null, List<FreehandQuotesEntity> FreehandQuotesEntities = null)
        {
            decimal _DelCostValue = 0;
            ObservableCollection<DeliveryCostsEntity> DeliveryCostList = new ObservableCollection<DeliveryCostsEntity>();
            if (selectedDeliveryMethod != null)
            {
                decimal _Weight = 0;
                decimal _Volumetric = 0;
                DisplayDeliveryMethodRateServicesAndBillingEntity Billing = new DisplayDeliveryMethodRateServicesAndBillingEntity();

                string inventoryNumberArr = string.Empty;

                if (SalesEntities != null)
                {
                    foreach (SalesEntity sales in SalesEntities)
                    {
                        // Weight and volumetric weight are the sum of Qty times the per-unit
                        // figure over every line. Example: Qty 3 at 1.5 and Qty 2 at 2 give a
                        // weight of 8.5. Non-empty part numbers are collected into a
                        // comma-separated list for the inventory lookup.
                        _Weight += sales.Qty * sales.ItemWeight;
                        _Volumetric += (sales.Qty * sales.VolumetricWeight);

                        if (!string.IsNullOrEmpty(sales.Number) && sales.Number.Length > 0)
                        {
                            inventoryNumberArr += sales.Number + ",";
                        }
                    }
                }
                else if (FreehandQuotesEntities != null)
                {
                    foreach (FreehandQuotesEntity sales in FreehandQuotesEntities)
                    {
                        _Weight += (sales.Qty * sales.ItemWeight);
                        _Volumetric += sales.Qty * sales.VolumetricWeight;

                        if (!string.IsNullOrEmpty(sales.PartNumber) && sales.PartNumber.Length > 0)
                        {
                            inventoryNumberArr += sales.PartNumber + ",";
                        }
                    }
                }

                // Negative quantities can make the sums negative, so the absolute value is taken
                // before the From..To comparisons, and both measures are then rounded to 3 decimal
                // places.
                if (_Weight < 0)
                {
                    _Weight = _Weight * -1;
                }
                if (_Volumetric < 0)
                {
                    _Volumetric = _Volumetric * -1;
                }

                _Weight = Math.Round(_Weight, 3);
                _Volumetric = Math.Round(_Volumetric, 3);

                // The trailing comma is trimmed before the list goes to GeInvData. With no part
                // numbers an empty string is passed.
                if (!string.IsNullOrEmpty(inventoryNumberArr))
                {
                    inventoryNumberArr = inventoryNumberArr.Substring(0, (inventoryNumberArr.Length - 1));
                }
                IEnumerable<InvEntity> invPalletData = _objSalesService.GeInvData(inventoryNumberArr);

                decimal overSizedHeightItemsCount = 0;

                // This sums Qty over lines whose part is flagged IsPallet in the inventory data.
                // It reads the same list that supplied the weights.
                decimal nonPalletItemsCount = SalesEntities != null ? SalesEntities.Where(s => invPalletData.Any(i => i.PartNumber == s.Number && i.IsPallet == true)).Sum(s => s.Qty) : FreehandQuotesEntities.Where(s => invPalletData.Any(i => i.PartNumber == s.PartNumber && i.IsPallet == true)).Sum(s => s.Qty);

                // qty sums Qty over lines whose part number appears anywhere in the inventory
                // data, and it is the measure for the OrderUnits method. Unlike the weights, it
                // keeps its sign.
                decimal qty = SalesEntities != null ? SalesEntities.Where(s => invPalletData.Any(i => i.PartNumber == s.Number)).Sum(s => s.Qty) : FreehandQuotesEntities.Where(s => invPalletData.Any(i => i.PartNumber == s.PartNumber)).Sum(s => s.Qty);

                try
                {
                    //Get DeliveryEntity List
                    List<DisplayDeliveryMethodRateServicesAndBillingEntity> deliveryEntity = new List<DisplayDeliveryMethodRateServicesAndBillingEntity>(_objSalesService.GetDeliveryMethodRateBilling(selectedDeliveryMethod));
                    if (deliveryEntity != null)
                    {
                        // Billing rows are grouped into runs. A row whose PartNumber,
                        // BillingMethods, MinCharge or TaxCode differs from the previous row
                        // closes the open group, writes it out and resets the accumulator, so rows
                        // belonging to one group must be adjacent in the order
                        // GetDeliveryMethodRateBilling returns them.
                        foreach (var itm in (deliveryEntity))
                        {
                            try
                            {
                                if (Billing.PartNumber != itm.PartNumber || Billing.BillingMethods != itm.BillingMethods || Billing.MinCharge != itm.MinCharge || Billing.TaxCode != itm.TaxCode)
                                {
                                    // Only a group with a non-empty PartNumber is written out. Its
                                    // charge is the larger of its accumulated cost and MinCharge,
                                    // so an accumulated 12 with a MinCharge of 20 is billed as 20,
                                    // and 35 is billed as 35.
                                    if (!string.IsNullOrEmpty(Billing.PartNumber))
                                    {
                                        DeliveryCostList.Add(new DeliveryCostsEntity()
                                        {
                                            IsInclude = true,
                                            PartNumber = Billing.PartNumber,
                                            PartDescription = Billing.Description,
                                            BillingMethod = Billing.BillingMethods,
                                            DeliveryCost = _DelCostValue > Billing.MinCharge ? _DelCostValue : Billing.MinCharge,
                                            TaxCode = Billing.TaxCode
                                        });
                                    }
                                    _DelCostValue = 0;
                                }

                                // The current row becomes the open group. Its MinCharge,
                                // description and tax code are the ones used when the group is
                                // written out.
                                Billing = itm;

                                // Each row adds to the group's cost according to its billing
                                // method. The range methods require the measure to lie within
                                // From..To inclusive. Rate type 2 adds Amount once, rate type 3
                                // adds Amount times the measure, and any other rate type adds 0.
                                // Example: a weight of 8.5 in a 5–10 row with Amount 2 and rate
                                // type 3 adds 17.
                                switch ((DeliveryCostBillingMethodEnum)Billing.BillingMethods)
                                {
                                    // FixedRate adds Amount for every row, with no range check.
                                    case DeliveryCostBillingMethodEnum.FixedRate:
                                        _DelCostValue += Billing.Amount;
                                        break;
                                    case DeliveryCostBillingMethodEnum.TotalMass:
                                        if (_Weight >= Billing.From && _Weight <= Billing.To)
                                        {

                                            _DelCostValue += (Billing.DeliveryRateType == 2 ? Billing.Amount : (Billing.DeliveryRateType == 3 ? Billing.Amount * _Weight : 0));
                                        }
                                        break;
                                    case DeliveryCostBillingMethodEnum.VolumetricWeight:
                                        if (_Volumetric >= Billing.From && _Volumetric <= Billing.To)
                                        {
                                            _DelCostValue += (Billing.DeliveryRateType == 2 ? Billing.Amount : (Billing.DeliveryRateType == 3 ? Billing.Amount * _Volumetric : 0));
                                        }
                                        break;
                                    // This method measures whichever of volumetric and actual
                                    // weight is larger, and uses the volumetric weight on a tie.
                                    case DeliveryCostBillingMethodEnum.GreaterOfMassOrVolumetricWeight:
                                        if (_Volumetric >= _Weight)
                                        {
                                            if (_Volumetric >= Billing.From && _Volumetric <= Billing.To)
                                            {
                                                _DelCostValue += (Billing.DeliveryRateType == 2 ? Billing.Amount : (Billing.DeliveryRateType == 3 ? Billing.Amount * _Volumetric : 0));
                                            }
                                        }
                                        else
                                        {
                                            if (_Weight >= Billing.From && _Weight <= Billing.To)
                                            {
                                                _DelCostValue += (Billing.DeliveryRateType == 2 ? Billing.Amount : (Billing.DeliveryRateType == 3 ? Billing.Amount * _Weight : 0));
                                            }
                                        }
                                        break;
                                    // OrderUnits uses the signed qty total computed above as its
                                    // measure.
                                    case DeliveryCostBillingMethodEnum.OrderUnits:
                                        if (qty >= Billing.From && qty <= Billing.To)
                                        {
                                            _DelCostValue += Billing.DeliveryRateType == 2 ? Billing.Amount : (Billing.DeliveryRateType == 3 ? Billing.Amount * qty : 0);
                                        }
                                        break;
                                    case DeliveryCostBillingMethodEnum.Large_Over_Sized:
                                        if (overSizedHeightItemsCount >= Billing.From && overSizedHeightItemsCount <= Billing.To)
                                        {
                                            _DelCostValue += (Billing.DeliveryRateType == 2 ? Billing.Amount : (Billing.DeliveryRateType == 3 ? Billing.Amount * overSizedHeightItemsCount : 0));
                                        }
                                        break;
                                    // CostPerPallet skips the row when the pallet count is zero.
                                    // Otherwise it applies the same range and rate rules to that
                                    // count.
                                    case DeliveryCostBillingMethodEnum.CostPerPallet:
                                        if (nonPalletItemsCount != 0)
                                        {
                                            if (nonPalletItemsCount >= Billing.From && nonPalletItemsCount <= Billing.To)
                                            {
                                                _DelCostValue += (Billing.DeliveryRateType == 2 ? Billing.Amount : (Billing.DeliveryRateType == 3 ? Billing.Amount * nonPalletItemsCount : 0));
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // No later row closes the last open group, so it is written out here after the
                    // loop, with the same MinCharge rule.
                    if (!string.IsNullOrEmpty(Billing.PartNumber))
                    {
                        DeliveryCostList.Add(new DeliveryCostsEntity()
                        {
                            IsInclude = true,
                            PartNumber = Billing.PartNumber,
                            PartDescription = Billing.Description,
                            BillingMethod = Billing.BillingMethods,
                            DeliveryCost = _DelCostValue > Billing.MinCharge ? _DelCostValue : Billing.MinCharge,
                            TaxCode = Billing.TaxCode
                        });
                    }
                }
                catch (Exception)
                {
                    // Any failure while loading rows or building groups surfaces as
                    // InvalidUserOperationException with a fixed message, and the inner
                    // exception's message is not passed on.
                    throw new InvalidUserOperationException("An error occured while calculating delivery cost.");
                }
            }
            // The first value is the cost accumulated for the last group only, before the
            // MinCharge comparison. The list carries the charged cost of each group.
            return (_DelCostValue, DeliveryCostList);
        }

        /// <summary>
        /// Returns the delivery cost and its VAT as computed by the freehand or sales service. Null
        /// input, or a null result from the service, returns (0, 0).
        /// </summary>
        public (decimal, decimal) CalcDeliveryCost(CalcDeliveryCostHelperEntity calcDeliveryCostHelperEntity)
        {
            decimal _DelCostValue = 0;
            decimal _DelCostVat = 0;

            if (calcDeliveryCostHelperEntity != null)
            {
                DeliveryCostHelperEntity dataObj = null;
                try
                {
                    // A non-null FreehandEntities list sends the whole helper to the freehand
                    // service. Otherwise the sales service receives the method, the lines, the
                    // customer, the location, the precomputed weight and volumetric values, and
                    // the existing cost list.
                    if (calcDeliveryCostHelperEntity.FreehandEntities != null)
                    {
                        dataObj = _objFreehandQuotesService.CalcDeliveryCostFreehand(calcDeliveryCostHelperEntity);
                    }
                    else
                    {
                        dataObj = _objSalesService.CalcDeliveryCost(calcDeliveryCostHelperEntity.SelectedDeliveryMethod, calcDeliveryCostHelperEntity.SalesEntities, calcDeliveryCostHelperEntity.CustName, calcDeliveryCostHelperEntity.LocationName, calcDeliveryCostHelperEntity.Weight, calcDeliveryCostHelperEntity.Volumetric, calcDeliveryCostHelperEntity.DeliveryCostList);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are rethrown as InvalidUserOperationException with the inner
                    // message appended in parentheses.
                    throw new InvalidUserOperationException($"An error occurred while calculating delivery cost. ({ex.Message})");
                }

                if (dataObj != null)
                {
                    _DelCostValue = dataObj.DelCostValue;
                    _DelCostVat = dataObj.DelCostVat;
                }
            }

            return (_DelCostValue, _DelCostVat);
        }

        /// <summary>
        /// Runs the GetBinIdStringForPartNumber stored procedure for one part number and location,
        /// and returns the first string of the result, or null when the result has no rows.
        /// </summary>
        public string GetBinIdStringForPartNumber(string partNumber, string location)
        {
            try
            {
                // The procedure name and parameters are set on the shared _dBContext before
                // GetExecuteSqlCommand builds the command from them, so these calls must come
                // before the execute call.
                _dBContext.ProcedureName = "GetBinIdStringForPartNumber";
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

        #endregion
    }
}
