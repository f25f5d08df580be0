/*
 * Prepares Zambian electronic fiscal device (ESD/EFD) data for sales: it recalculates tax for
 * insurance-levy customers, looks up the signed codes of an earlier invoice, and builds and signs
 * the fiscal request for a whole transaction. Each method first reads company options through a
 * new CommonService or ZambiaEFDRegister, and no state is kept between calls. Tax work writes into
 * the SalesEntity passed in. ZambiaCountryTransaction reads the TaxObject and Tax that the levy
 * handler stores, then turns the lines into a SignInvoiceRequestEntity. The signed request and
 * response are written to the helper entity's EFDInvoiceData, and any failure becomes a false
 * return after an error dialog.
 */
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.CustomControls;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Items = Palladium.Entities.CommonEntity.Items;

namespace Palladium.BusinessService.HelperService
{
    /// <summary>
    /// Stateless group of static helpers, so callers use the class without creating an instance.
    /// </summary>
    public class ZambiaTaxHelper
    {
        /// <summary>
        /// Changes the line only when ZambiaInsuranceLevyCustomer accepts the customer's tax code;
        /// any other code or a null line leaves currentSalesEntity untouched.
        /// </summary>
        public static async void HandleInsuranceLevyTaxForZambia(SalesEntity currentSalesEntity, string CustomerTaxCode, clTaxCodes oTaxCodes, clTaxExemptions CustomerExemptions)
        {
            if (currentSalesEntity != null && ZambiaInsuranceLevyCustomer(CustomerTaxCode))
            {
                // Collects the tax names already stored against this invoice number as an extra
                // exemption list, which clTaxLine receives next to the customer's own exemptions.
                clTaxExemptions taxes = new clTaxExemptions();
                CommonService oCommonService = new CommonService("", false);
                List<string> invTaxCodes = new List<string>(oCommonService.GetTaxInvName(currentSalesEntity.Number));
                if (invTaxCodes != null && invTaxCodes.Count > 0)
                {
                    foreach (var code in invTaxCodes)
                    {
                        taxes.Add(code);
                    }
                }
                // The customer's code replaces the line's tax code, so the levy code is what the
                // fiscal request later sends as the item's tax label.
                currentSalesEntity.TaxCode = CustomerTaxCode;
                var taxLine = new clTaxLine(ref oTaxCodes, ref CustomerExemptions, ref taxes);
                taxLine.InputTaxCode = CustomerTaxCode;
                taxLine.InputLineAmount = currentSalesEntity.Amount;
                // The tax line is stored even when it turns out invalid, because
                // ZambiaCountryTransaction reads its first detail line for the exempt and
                // inclusive flags.
                currentSalesEntity.TaxObject = taxLine;

                // On an invalid line the previous Tax value is kept, not set to zero.
                if (!taxLine.LineNotValid)
                {
                    currentSalesEntity.Tax = taxLine.ReturnTotalTax();
                }
            }
        }

        /// <summary>
        /// True only when ESD is enabled, the ESD country equals the Zambia enum name, and the tax
        /// code is "i" in either case, so "I" also matches and an empty code does not.
        /// </summary>
        private static bool ZambiaInsuranceLevyCustomer(string customerTaxCode)
        {
            CommonService oCommonService = new CommonService("", false);
            var oCoOpt = oCommonService.GetDefaultNotes();
            if (oCoOpt.IsESDEnabled)
            {
                if (oCoOpt.ESDCountry == CountryTeleCodesEnum.Zambia.ToString())
                {
                    if (!string.IsNullOrEmpty(customerTaxCode))
                    {
                        return customerTaxCode.ToLower() == "i";
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns an empty dictionary unless ESD is enabled for Zambia and a return invoice number
        /// is given. Otherwise it always holds the three keys OriginalInvoiceCode,
        /// OriginalInvoiceNumber and OriginalLPO, read from the stored response and request JSON.
        /// </summary>
        public static Dictionary<string, string> GetOrigionalEFDDocumentNumbers(string Drawer, string RetunrInvoiceNumber)
        {
            Dictionary<string, string> EFDReferenceValues = new Dictionary<string, string>();
            CommonService oCommonService = new CommonService("", false);
            var oCoOpt = oCommonService.GetDefaultNotes();
            if (oCoOpt.IsESDEnabled)
            {
                if (oCoOpt.ESDCountry == CountryTeleCodesEnum.Zambia.ToString())
                {
                    if (!string.IsNullOrEmpty(RetunrInvoiceNumber))
                    {
                        var zambiaEFDRegister = new ZambiaEFDRegister(Drawer);
                        // A missing stored document or missing JSON falls back to new entities, so
                        // the keys are still added, possibly with null values, and callers can
                        // index them without checking.
                        var EFDInvoiceData = zambiaEFDRegister.GetEFDInvoiceDoc(RetunrInvoiceNumber) ?? new EFDInvoiceEntity();
                        var origionalReturnCodesdata = JsonConvert.DeserializeObject<SignInvoiceResponseEntity>(EFDInvoiceData.ResponseData ?? string.Empty) ?? new SignInvoiceResponseEntity();
                        EFDReferenceValues.Add("OriginalInvoiceCode", origionalReturnCodesdata.InvoiceCode);
                        EFDReferenceValues.Add("OriginalInvoiceNumber", origionalReturnCodesdata.InvoiceNumber);
                        var zmEfdDocuments = JsonConvert.DeserializeObject<SignInvoiceRequestEntity>(EFDInvoiceData.RequestData ?? string.Empty) ?? new SignInvoiceRequestEntity();
                        EFDReferenceValues.Add("OriginalLPO", zmEfdDocuments.LocalPurchaseOrder);

                    }
                }
            }

            return EFDReferenceValues;
        }

        /// <summary>
        /// Builds and signs the fiscal invoice for one transaction and returns true on success. A
        /// null helper entity returns true without signing anything. A credit note without a return
        /// invoice number, a signing error or any thrown exception returns false.
        /// </summary>
        public static bool ZambiaCountryTransaction(ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity)
        {
            try
            {
                if (zambiaCountryTransactionHelperEntity == null)
                {
                    return true;
                }
                var zambiaEFDRegister = new ZambiaEFDRegister(zambiaCountryTransactionHelperEntity.posDrawer);
                // Settings are loaded before the register's POS serial, vendor, model and software
                // version are copied into the request further down.
                zambiaEFDRegister.LoadEFDSettings(zambiaCountryTransactionHelperEntity.UserName);
                var discountPerc = zambiaCountryTransactionHelperEntity.DiscountPerc;
                List<Items> items = new List<Items>();
                var ItemId = 1;
                foreach (SalesEntity salesEntity in zambiaCountryTransactionHelperEntity.SalesEntities.Where(se => !se.IsDiscountTAX && !se.IsApplyDiscountRow).ToList())
                {
                    Items itemsss = new Items();
                    itemsss.ItemId = ItemId++;
                    itemsss.Description = salesEntity.Description;
                    itemsss.BarCode = " ";
                    // Workshop jobs report the invoiced quantity rather than the ordered one, and
                    // the same choice repeats in every price calculation below.
                    itemsss.Quantity = Math.Round(zambiaCountryTransactionHelperEntity.IsWorkShop ? salesEntity.InvoicedQty : salesEntity.Qty, 3);
                    // Adds the order-level discount to the line discount as a negative amount.
                    // Example: Price 200, discountPerc 10, line Discount 0 gives 0 + round(-20, 2)
                    // = -20.
                    itemsss.Discount = salesEntity.Discount + Math.Round((salesEntity.Price * discountPerc / 100) * -1, 2);

                    itemsss.TaxLabels = new List<string>();
                    // The label is "D" when the first tax detail line is exempt. Otherwise it is
                    // the line's own tax code, which is the levy code when
                    // HandleInsuranceLevyTaxForZambia set it.
                    itemsss.TaxLabels.Add((salesEntity.TaxObject != null && (((clTaxLine)salesEntity.TaxObject).get_DetailLine(0)).ItemIsExempt) ? "D" : salesEntity.TaxCode);
                    if (salesEntity.TaxObject != null)
                    {
                        itemsss.isTaxInclusive = ((clTaxLine)salesEntity.TaxObject).get_DetailLine(0).Included;
                    }
                    // Prices, totals and RRP are filled only for invoices with a tax object; other
                    // items go out with their default prices.
                    if (zambiaCountryTransactionHelperEntity.IsInvoiceChecked && salesEntity.TaxObject != null)
                    {

                        if (salesEntity.IsUseMTV)//specific to mtv enabler (VAT only) and it is in valid only is enabler is selected
                        {
                            // Grosses up the minimum tax to a retail price at the VAT rate.
                            // Example: MinTaxAmount 16 at rate 16 gives (16 / 16) * 116 = 116. A
                            // negative result, such as from a return, is made positive.
                            var onVatRate = ((clTaxLine)salesEntity.TaxObject).get_DetailLine(0).TotalRate;
                            itemsss.RRP = Math.Round((salesEntity.MinTaxAmount / onVatRate) * (100 + onVatRate), 2);
                            if (itemsss.RRP < 0)
                            {
                                itemsss.RRP = itemsss.RRP * -1;
                            }
                        }


                        
                        // Discount is already negative, so adding it lowers the price. Example:
                        // Price 200 with Discount -20 gives UnitPrice 180, and Qty 3 gives
                        // TotalAmount 540.
                        itemsss.UnitPrice = Math.Round(salesEntity.Price + itemsss.Discount, 2);
                        itemsss.TotalAmount = Math.Round((zambiaCountryTransactionHelperEntity.IsWorkShop ? salesEntity.InvoicedQty : salesEntity.Qty) * (salesEntity.Price + itemsss.Discount), 2);
                        // For negative quantities a positive discount is flipped to negative
                        // before use. Example: Price 100, Discount 5, Qty -2 gives UnitPrice 95
                        // and TotalAmount -190.
                        if ((zambiaCountryTransactionHelperEntity.IsWorkShop ? salesEntity.InvoicedQty : salesEntity.Qty) < 0)
                        {
                            itemsss.UnitPrice = Math.Round((salesEntity.Price + (itemsss.Discount > 0 ? (itemsss.Discount * -1) : itemsss.Discount)), 2);
                            itemsss.TotalAmount = Math.Round(((salesEntity.Price + (itemsss.Discount > 0 ? (itemsss.Discount * -1) : itemsss.Discount)) * (zambiaCountryTransactionHelperEntity.IsWorkShop ? salesEntity.InvoicedQty : salesEntity.Qty)), 2);
                        }
                    }
                    items.Add(itemsss);
                }


                SignInvoiceRequestEntity signInvoiceReqEntit = new SignInvoiceRequestEntity();
                signInvoiceReqEntit.PosSerialNumber = zambiaEFDRegister.PosSerialNumber;
                signInvoiceReqEntit.PosVendor = zambiaEFDRegister.PosVendor;
                signInvoiceReqEntit.PosModel = zambiaEFDRegister.PosModel;
                signInvoiceReqEntit.PosSoftVersion = zambiaEFDRegister.PosSoftVersion;
                // TransactionType is set only for invoices: a grand total of zero or more is
                // Normal, and a negative total is a CreditNote.
                if (zambiaCountryTransactionHelperEntity.IsInvoiceChecked)
                {
                    if (zambiaCountryTransactionHelperEntity.GrandTotal >= 0)
                    {
                        signInvoiceReqEntit.TransactionType = (int)EFDTransactionType.Normal;
                    }
                    else
                    {
                        signInvoiceReqEntit.TransactionType = (int)EFDTransactionType.CreditNote;
                    }
                }
                // Issue time uses the local clock in yyyyMMddHHmmss form, for example
                // 20xx0315143005 for 14:30:05 on 15 March.
                signInvoiceReqEntit.IssueTime = DateTime.Now.ToString("yyyyMMddHHmmss");

                // These comparisons are case-sensitive: only exactly "cash" or "account" decide
                // the sale type, and any other mode falls back to IsCashMode.
                if (zambiaCountryTransactionHelperEntity.CustomerPaymentMode == "cash")
                {
                    signInvoiceReqEntit.SaleType = (int)SaleType.CashSale;
                }
                else if (zambiaCountryTransactionHelperEntity.CustomerPaymentMode == "account")
                {
                    signInvoiceReqEntit.SaleType = (int)SaleType.CreditSale;
                }
                else
                {
                    signInvoiceReqEntit.SaleType = zambiaCountryTransactionHelperEntity.IsCashMode ? (int)SaleType.CashSale : (int)SaleType.CreditSale;
                }

                try
                {
                    // The tender name must match an EFDPaymentMode member name exactly. An unknown
                    // name, or an exception such as a missing tender, gives Cash.
                    if (Enum.IsDefined(typeof(EFDPaymentMode), zambiaCountryTransactionHelperEntity.SelectedTenderType.Name))
                    {
                        signInvoiceReqEntit.PaymentMode = (int)(EFDPaymentMode)Enum.Parse(typeof(EFDPaymentMode), zambiaCountryTransactionHelperEntity.SelectedTenderType.Name);
                    }
                    else
                    {
                        signInvoiceReqEntit.PaymentMode = (int)EFDPaymentMode.Cash;
                    }
                }
                catch (Exception)
                {
                    signInvoiceReqEntit.PaymentMode = (int)EFDPaymentMode.Cash;
                }


                // A blank cashier, including one of only spaces, is replaced by the logged-in user
                // name.
                if (string.IsNullOrWhiteSpace(zambiaCountryTransactionHelperEntity.Cashier))
                {
                    signInvoiceReqEntit.Cashier = zambiaCountryTransactionHelperEntity.UserName;
                }
                else
                {
                    signInvoiceReqEntit.Cashier = zambiaCountryTransactionHelperEntity.Cashier;
                }
                signInvoiceReqEntit.Items = items;


                if (zambiaCountryTransactionHelperEntity.IsOrderNumberRequired)
                {
                    signInvoiceReqEntit.LocalPurchaseOrder = zambiaCountryTransactionHelperEntity.LPO;
                }
                else
                {
                    // Ten zeros are sent as the order number when the transaction does not require
                    // an LPO.
                    signInvoiceReqEntit.LocalPurchaseOrder = "0000000000";
                }

                signInvoiceReqEntit.BuyerName = zambiaCountryTransactionHelperEntity.Customer;
                signInvoiceReqEntit.BuyerTel = zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.Phone;
                signInvoiceReqEntit.BuyerTPIN = zambiaCountryTransactionHelperEntity.VATNo;

                // Only non-empty address parts are joined, so Street1 "Plot 4" and City "Lusaka"
                // give "Plot 4,Lusaka", with no empty gaps.
                var invAdd = new List<string>();
                if (!string.IsNullOrEmpty(zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.Street1))
                {
                    invAdd.Add(zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.Street1);
                }
                if (!string.IsNullOrEmpty(zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.Street2))
                {
                    invAdd.Add(zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.Street2);
                }
                if (!string.IsNullOrEmpty(zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.City))
                {
                    invAdd.Add(zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.City);
                }
                if (!string.IsNullOrEmpty(zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.Country))
                {
                    invAdd.Add(zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.Country);
                }
                signInvoiceReqEntit.BuyerAddress = string.Join(",", invAdd);
                signInvoiceReqEntit.BuyerTaxAccountName = zambiaCountryTransactionHelperEntity.Customer;


                if (zambiaCountryTransactionHelperEntity.IsInvoiceChecked)
                {
                    if (zambiaCountryTransactionHelperEntity.GrandTotal < 0)
                    {
                        // A credit note must name the invoice it reverses. Without one, the user
                        // is warned in the POS or standard message box and nothing is signed.
                        if (zambiaCountryTransactionHelperEntity.ReturnsInvoiceNo == null || zambiaCountryTransactionHelperEntity.ReturnsInvoiceNo.Length == 0)
                        {
                            if (zambiaCountryTransactionHelperEntity.IsPOS)
                            {
                                CustomMessageBoxPOS.Show(SystemVariables.ESDCreditNoteRequiredInvoiceNumber, SystemVariables.ApplicationProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(SystemVariables.ESDCreditNoteRequiredInvoiceNumber, SystemVariables.ApplicationProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            return false;
                        }
                        // The reversed invoice's code and number come from its stored signing
                        // response. If none is stored, the fallback entity leaves them unset.
                        var EFDInvoiceData = zambiaEFDRegister.GetEFDInvoiceDoc(zambiaCountryTransactionHelperEntity.ReturnsInvoiceNo) ?? new EFDInvoiceEntity();
                        var origionalReturnCodesdata = JsonConvert.DeserializeObject<SignInvoiceResponseEntity>(EFDInvoiceData.ResponseData ?? string.Empty) ?? new SignInvoiceResponseEntity(); signInvoiceReqEntit.OriginalInvoiceCode = origionalReturnCodesdata.InvoiceCode;
                        signInvoiceReqEntit.OriginalInvoiceNumber = origionalReturnCodesdata.InvoiceNumber;
                        // The memo carries the credit-note reason, or the returned invoice number
                        // when no reason is given.
                        signInvoiceReqEntit.Memo = string.IsNullOrWhiteSpace(zambiaCountryTransactionHelperEntity.CNReason) ? zambiaCountryTransactionHelperEntity.ReturnsInvoiceNo : zambiaCountryTransactionHelperEntity.CNReason;
                    }
                }

                if (zambiaCountryTransactionHelperEntity.IsForeignCustomer)
                {
                    signInvoiceReqEntit.CurrencyType = zambiaCountryTransactionHelperEntity.CurrencyType;
                    signInvoiceReqEntit.ConversionRate = zambiaCountryTransactionHelperEntity.ConversionRate;
                }
                else
                {
                    // Local customers send no currency and a conversion rate of 1.
                    signInvoiceReqEntit.CurrencyType = null;
                    signInvoiceReqEntit.ConversionRate = 1;
                }

                var zmSignedInvoiceresp = zambiaEFDRegister.SignInvoice(signInvoiceReqEntit);
                // Any error code or description from the signing service counts as failure, even
                // when the other field is empty.
                if (!string.IsNullOrEmpty(zmSignedInvoiceresp.ErrorCode) || !string.IsNullOrEmpty(zmSignedInvoiceresp.Description))
                {
                    try
                    {
                        // Errors 1018 and 1054 are recognised by code or by their description
                        // text. In every branch, the catch below replaces the thrown exception
                        // with one carrying only the service's Description, and the outer catch
                        // then shows it and returns false.
                        if (zmSignedInvoiceresp.ErrorCode == "1018" || zmSignedInvoiceresp.Description.ToLower() == "original invoice code or number is null")
                        {
                            throw new Exception($"The Original Invoice Code or Number has not been Signed.");
                        }
                        else if (zmSignedInvoiceresp.ErrorCode == "1054" || zmSignedInvoiceresp.Description.ToLower().Contains("there are offline invoices need to be uploaded"))
                        {
                            throw new Exception($"There are Offline Invoices which needs to be Uploaded.");
                        }
                        else
                        {
                            throw new Exception($"{zmSignedInvoiceresp.Description}");
                        }

                    }
                    catch (Exception)
                    {
                        Exception nwException1 = new Exception($"{zmSignedInvoiceresp.Description}");
                        throw nwException1;
                    }
                }

                // Any transaction type other than Normal (a sale, also the unset 0) is stored as
                // CreditNote.
                zambiaCountryTransactionHelperEntity.EFDInvoiceData.TransactionType = signInvoiceReqEntit.TransactionType == (int)EFDTransactionType.Normal ? (int)EFDTransactionType.Normal : (int)Palladium.Common.Enums.EFDTransactionType.CreditNote;
                // Both the request and the signed response are stored as JSON on EFDInvoiceData.
                // GetOrigionalEFDDocumentNumbers and the credit-note branch above read this same
                // JSON back to find original codes. These fields are written only after a
                // successful signing.
                zambiaCountryTransactionHelperEntity.EFDInvoiceData.RequestData = JsonConvert.SerializeObject(signInvoiceReqEntit);
                zambiaCountryTransactionHelperEntity.EFDInvoiceData.ResponseData = JsonConvert.SerializeObject(zmSignedInvoiceresp);
                zambiaCountryTransactionHelperEntity.EFDInvoiceData.IsZambiaTransaction = true;

                return true;
            }
            catch (Exception ex)
            {
                // Every failure in this method ends here: the error is shown without ending the
                // program, and the caller gets false.
                ErrorDialog.ShowDialog(ex, false);
                return false;
            }
        }
    }
}
