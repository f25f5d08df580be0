/*
 * Turns incoming accounts-payable payment requests into PaymentsHelper objects ready for posting,
 * and creates vendors when needed. MapPayments handles each payment in turn. It assigns a document
 * number, checks the user, vendor, date, tender type, account and text lengths, and works out
 * vendor and bank exchange rates. It then loads the vendor's open items, matches each payment line
 * to one by invoice document number, and totals home, foreign, bank and variance amounts. An
 * exception for one payment moves it to the invalid list with the exception attached, and the rest
 * of the batch carries on. Unknown vendor numbers are created through Vendors, which saves vendors
 * and reports success or failure for each one.
 */
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.SoapAPI.AP;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.BusinessService.GeneralLedger;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.AccountPayable;


namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        #region Payment Methods

        /// <summary>
        /// Returns the payments that mapped fully. Each failed payment goes to invalidPaymentList
        /// with its exception in ExceptionData, so one bad payment does not stop the others.
        /// newVendors must not be null; it gains one entry per vendor created here, keyed by the
        /// payment's SourceDoc. A key that is already present makes Add throw, which fails that
        /// payment.
        /// </summary>
        public List<PaymentsHelper> MapPayments(List<Payment> payments, out List<PaymentsHelper> invalidPaymentList, Dictionary<string, string> newVendors)
        {
            // Read once before the loop and reused for every payment. It is the fallback currency
            // for a new vendor and the base for deciding whether the vendor and bank currencies
            // are foreign.
            string homeCurrencyCode = _objCommonService.GetHomeCurrency();
            List<PaymentsHelper> paymentHelperList = new List<PaymentsHelper>();
            List<PaymentsHelper> invalidList = new List<PaymentsHelper>();

            try
            {
                // Holds the number after the last one handed out in this call. Starting at 0 lets
                // the first payment take the stored number unchanged.
                long lastPaymentNumber = 0;
                foreach (var payment in payments)
                {
                    // Created before the inner try, so a payment that fails partway still has an
                    // object to carry its exception into the invalid list.
                    PaymentsHelper paymentHelper = new PaymentsHelper();
                    try
                    {
                        var tenderTypeGLNumber = string.Empty;
                        //Default Settings
                        paymentHelper.PL_HomeCurrencyCode = homeCurrencyCode;
                        // Defaults that are the same for every payment: a DT transaction of type
                        // Payment, with the payment tax module and the sales tax type.
                        paymentHelper.PL_VendTransDTType = (int)NorreLio.Obberen.Common.Settings.mEnums.PL_CustTransDTType.DT;
                        paymentHelper.PL_VendTransType = Convert.ToString(NorreLio.Obberen.Common.Settings.mEnums.PL_CustTransType.Payment);
                        paymentHelper.PL_TaxModule = (int)NorreLio.Obberen.Common.Tax.clTaxModule.Payment;
                        paymentHelper.PL_TaxType = (int)NorreLio.Obberen.Common.Settings.mEnums.TaxType.Sales;

                        //Next Payment Number
                        long? nextPaymentNumber = _objPaymentsService.GetNextDocNumbersPurchases()?.PYNumber;
                        // A missing document-numbers record, or one with no PYNumber, fails this
                        // payment.
                        if (nextPaymentNumber == null)
                        {
                            throw new InvalidUserOperationException("An error occurred while fetching next payment number.");
                        }
                        else
                        {
                            // The next document number is the stored payments number plus one. It
                            // is also advanced locally, so each payment in the batch gets its own number.
                            nextPaymentNumber = Math.Max(nextPaymentNumber.Value, lastPaymentNumber);
                            // Worked example: stored number 120, three payments in the batch,
                            // nothing saved in between. nextPaymentNumber becomes 120, 121 and
                            // 122, and the source documents are built from 121, 122 and 123. The
                            // counter moves before any of the validation below, so a payment
                            // rejected later still uses up its number in this sequence.
                            lastPaymentNumber = nextPaymentNumber.Value + 1;
                            paymentHelper.SourceDoc = CommonFunctions.GetNextDocNumberPayment(0, nextPaymentNumber.Value + 1, string.Empty);
                        }

                        //UserName
                        if (_userService.GetUserDataByUserName(payment.UserName) == null)
                        {
                            // The payment's UserName must match an existing user. The same name is
                            // later written to PL_oCurrentUser and to the GL helper's CurrentUser.
                            throw new InvalidUserOperationException("User not exists!");
                        }
                        else
                        {
                            paymentHelper.PL_oCurrentUser = payment.UserName;
                        }

                        //Vendor Number
                        if (string.IsNullOrEmpty(payment.VendNumber))
                        {
                            throw new InvalidUserOperationException("Vendor Number is required.");
                        }
                        // The 50-character limit also bounds the number and name of a vendor
                        // created below from this value.
                        if (payment.VendNumber.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for vendor number is 50.");
                        }
                        // When the lookup returns several vendors, only the first is used.
                        var vendor = this._objVendorService.GetSingleVendor(payment.VendNumber)?.FirstOrDefault();
                        if (vendor == null)
                        {
                            List<Vendor> vendors = new List<Vendor>();
                            // An unknown vendor number is created with the number also used as its
                            // name. Its currency is the payment's currency, or home currency when
                            // the payment gives none.
                            Vendor newVendor = new Vendor
                            {
                                Number = payment.VendNumber,
                                Name = payment.VendNumber,
                                CurrencyCode = !string.IsNullOrEmpty(payment.CurrencyCode) ? payment.CurrencyCode : homeCurrencyCode
                            };
                            vendors.Add(newVendor);
                            // Success counts the vendors whose save returned Done, so a value of
                            // at least 1 means this vendor was stored.
                            var response = this.Vendors(vendors);
                            if (response.Success >= 1)
                            {
                                // The vendor is read back after creation, so VendorName, Currency,
                                // WithholdTaxCode and APJournalDate below come from the stored
                                // record.
                                vendor = this._objVendorService.GetSingleVendor(payment.VendNumber)?.FirstOrDefault();
                                if (vendor == null)
                                {
                                    throw new InvalidUserOperationException("Vendor details not found.");
                                }
                                // Keyed by this payment's SourceDoc so the caller can tell which
                                // payment created each vendor.
                                newVendors.Add(paymentHelper.SourceDoc, vendor.VendorName);
                            }
                        }
                        paymentHelper.VendNumber = payment.VendNumber;
                        // The vendor name and currency come from the stored vendor, not from the
                        // request. VendorCurrencyCode then decides IsForeign and the vendor
                        // exchange rate.
                        paymentHelper.VendName = vendor.VendorName;
                        paymentHelper.VendorCurrencyCode = vendor.Currency;

                        //Withhold Tax
                        string withoutTaxCode = string.Empty;
                        if (vendor != null)
                        {
                            // An empty withholding code leaves withoutTaxCode empty, and no
                            // withholding tax code is then selected further down.
                            if (!string.IsNullOrEmpty(vendor.WithholdTaxCode))
                            {
                                withoutTaxCode = vendor.WithholdTaxCode;
                            }
                        }

                        //Document Date
                        if (!DateTime.TryParse(Convert.ToString(payment.DocDate), out DateTime date))
                        {
                            throw new InvalidUserOperationException("Document Date is required.");
                        }
                        // A missing date fails the parse above. A default date can still format
                        // and parse as 0001-01-01, so this second check treats that value as
                        // missing too.
                        if (date == DateTime.Parse("0001-01-01"))
                        {
                            throw new InvalidUserOperationException("Document Date is required.");
                        }
                        paymentHelper.DocumentDate = date;

                        //Tender Type
                        if (string.IsNullOrEmpty(payment.TenderType))
                        {
                            throw new InvalidUserOperationException("The Tender Type is required.");
                        }
                        if (!string.IsNullOrEmpty(payment.TenderType))
                        {
                            if (payment.TenderType.Length > 20)
                            {
                                throw new InvalidUserOperationException("The max length for tender type is 20.");
                            }
                        }
                        paymentHelper.SelectedTenderType = payment.TenderType;
                        var tenderTypeItemsGLNumber = string.Empty;
                        var oTenderType = new TenderTypesEntity();
                        try
                        {
                            if (!string.IsNullOrEmpty(payment.TenderType))
                            {
                                // The tender type supplies the GL number that becomes the cash
                                // account when the payment names no account of its own.
                                oTenderType = _objReceiptsService.GetGLNumber(payment.TenderType);
                            }
                            if (oTenderType == null)
                            {
                                throw new InvalidUserOperationException("Tender type not exists!");
                            }
                            if (oTenderType.InActive)
                            {
                                throw new InvalidUserOperationException("The specified tender type is not active.");
                            }
                            tenderTypeItemsGLNumber = oTenderType.GLNumber;
                            tenderTypeGLNumber = oTenderType.GLNumber;
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the lookup, including the not-found and inactive
                            // checks, is rethrown as InvalidUserOperationException carrying only
                            // the message. The per-payment catch then puts the payment in the
                            // invalid list.
                            throw new InvalidUserOperationException(ex.Message);
                        }

                        // An account given on the payment overrides the tender type's GL number
                        // and must exist in the general ledger. In both branches the bank currency
                        // is read from the chosen account.
                        if (!string.IsNullOrEmpty(payment.IntAccount))
                        {
                            var cashAccount = payment.IntAccount;
                            paymentHelper.Account = cashAccount.ToString();
                            if (_accountsService.GetAccountDetailsForGLNumber(paymentHelper.Account) == null)
                            {
                                throw new InvalidUserOperationException(String.Format("Specified Account({0}) not found", paymentHelper.Account));
                            }
                            paymentHelper.BankCurrency = _objReceiptsService.GetCurrency(paymentHelper.Account);
                        }
                        else
                        {
                            paymentHelper.Account = tenderTypeGLNumber;
                            paymentHelper.BankCurrency = _objReceiptsService.GetCurrency(tenderTypeGLNumber);
                        }

                        //Comment
                        if (!string.IsNullOrEmpty(payment.Comment))
                        {
                            // Comment may be null or empty; only a non-empty comment is checked
                            // against the 200-character limit.
                            if (payment.Comment.Length > 200)
                            {
                                throw new InvalidUserOperationException("The max length for comment is 200.");
                            }
                        }
                        paymentHelper.Comment = payment.Comment;

                        //Reference
                        paymentHelper.Reference = string.Empty;

                        //Department
                        if (!string.IsNullOrEmpty(payment.Department))
                        {
                            if (payment.Department.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for department is 50.");
                            }
                        }
                        // Department is optional. When given, it is only length-checked and then
                        // stored as DeptAccount.
                        paymentHelper.DeptAccount = payment.Department;

                        string exRate;
                        // VendExchange converts vendor-currency amounts to home currency. It is 1
                        // for a home-currency vendor; otherwise it is the rate for the document
                        // date, with an empty rate string falling back to 1. An empty vendor
                        // currency leaves VendExchange untouched here.
                        if (!string.IsNullOrEmpty(paymentHelper.VendorCurrencyCode))
                        {
                            if (string.Compare(paymentHelper.VendorCurrencyCode, homeCurrencyCode) == 0)
                            {
                                paymentHelper.VendExchange = 1;
                            }
                            else
                            {
                                exRate = _objCommonService.GetExchangeRate(paymentHelper.VendorCurrencyCode, paymentHelper.DocumentDate);
                                paymentHelper.VendExchange = exRate != string.Empty ? Convert.ToDecimal(exRate) : 1;
                            }
                        }

                        // BankExchange is set the same way from the bank account's currency,
                        // except that a missing rate is tested against null and then keeps the
                        // current BankExchange value.
                        if (!string.IsNullOrEmpty(paymentHelper.BankCurrency))
                        {
                            if (string.Compare(paymentHelper.BankCurrency, homeCurrencyCode) == 0)
                            {
                                paymentHelper.BankExchange = 1;
                            }
                            else
                            {
                                exRate = _objCommonService.GetExchangeRate(paymentHelper.BankCurrency, paymentHelper.DocumentDate);
                                paymentHelper.BankExchange = exRate != null ? Convert.ToDecimal(exRate) : paymentHelper.BankExchange;
                            }
                        }

                        // A null prepayment counts as 0. In that case at least one matched invoice
                        // line must later carry a nonzero amount.
                        paymentHelper.PrePayment = payment.Prepayment.GetValueOrDefault();

                        if (!string.IsNullOrEmpty(paymentHelper.VendorCurrencyCode))
                        {
                            // IsForeign decides below whether open items are read from the home or
                            // the foreign-currency columns, and which totals are filled.
                            paymentHelper.IsForeign = (string.Compare(paymentHelper.VendorCurrencyCode, homeCurrencyCode) != 0);
                        }

                        if (!string.IsNullOrEmpty(paymentHelper.BankCurrency))
                        {
                            paymentHelper.BankIsForiegn = (string.Compare(paymentHelper.BankCurrency, homeCurrencyCode) != 0);
                        }

                        if (vendor == null)
                        {
                            throw new InvalidUserOperationException("Vendor required!");
                        }

                        List<PaymentsEntity> paymentsEntityList = new List<PaymentsEntity>();
                        // Loads the vendor's open items, passing the Invoice master transaction
                        // type and the vendor's APJournalDate, and copies each into a
                        // PaymentsEntity. Rows whose TransactionType is Deposit are counted as
                        // prepayments in the totals below.
                        foreach (var item in _objPaymentsService.GetPaymentsData(vendor.VendorName, (int)mEnums.MasterTrans.Invoice, vendor.APJournalDate).ToList())
                        {
                            PaymentsEntity pEntity = new PaymentsEntity();
                            pEntity.Reference = item.InvDepNumber;
                            // Payment lines are matched on this value. An item without JEDocID
                            // gets an empty DocumentNumber, and no line can match it because an
                            // empty InvoiceDocNo is rejected.
                            pEntity.DocumentNumber = !string.IsNullOrEmpty(item.JEDocID) ? item.JEDocID : string.Empty; /*Invoice Document Number*/
                            pEntity.JournalDate = item.JournalDate;
                            pEntity.PONumber = item.PONumber;

                            // Home-currency vendor: amounts come from the home columns, and the
                            // home-only fields OrigHome and OwingAmtHome stay 0.
                            if (!paymentHelper.IsForeign)
                            {
                                pEntity.OrigAmountExcl = (item.InvAmount - item.VAT);
                                pEntity.OrigAmountIncl = item.InvAmount;

                                pEntity.OrigHome = 0;

                                pEntity.AmountOwingIncl = item.Amount;
                                // The amount owing excluding tax is the invoice's tax-exclusive
                                // total scaled by the share still owing. Example: invoice 115 with
                                // VAT 15 and 57.50 owing gives 100 × 0.5 = 50. A zero invoice
                                // amount gives 0 instead of dividing by zero.
                                pEntity.AmountOwingExcl = (item.InvAmount != 0 ? (item.InvAmount - item.VAT) * (item.Amount / item.InvAmount) : 0);

                                pEntity.OwingAmtHome = 0;

                                // A discount is offered only while DiscExpires is on or after the
                                // payment's document date; otherwise it is 0.
                                pEntity.DiscAvailF = (item.DiscExpires >= paymentHelper.DocumentDate ? item.DiscAvailF : 0);
                                pEntity.DiscAvailable = (item.DiscExpires >= paymentHelper.DocumentDate ? item.DiscAvailable : 0);
                                // PaymentAmount starts at the full invoice amount. For every
                                // matched line it is recomputed from the amount owing further
                                // down.
                                pEntity.PaymentAmount = item.InvAmount;
                            }
                            else
                            {
                                // Foreign vendor: amounts come from the foreign-currency columns.
                                // item.Amount is kept as the home-currency owing in OrigHome and
                                // OwingAmtHome, which the variance pass below compares against.
                                pEntity.OrigAmountExcl = (item.InvAmountF - item.VATF);
                                pEntity.OrigAmountIncl = item.InvAmountF;

                                pEntity.OrigHome = item.Amount;

                                pEntity.AmountOwingIncl = item.AmountF;
                                // Same pro-rata rule as the home branch, applied to the foreign
                                // amounts.
                                pEntity.AmountOwingExcl = (item.InvAmountF != 0 ? (item.InvAmountF - item.VATF) * (item.AmountF / item.InvAmountF) : 0);

                                pEntity.OwingAmtHome = item.Amount;

                                pEntity.DiscAvailF = (item.DiscExpires >= paymentHelper.DocumentDate ? item.DiscAvailable : 0);
                                pEntity.DiscAvailable = 0;

                                pEntity.PaymentAmount = item.InvAmountF;
                            }

                            pEntity.LngID = item.VendTrID;

                            // Home amounts, variance and prepayment amounts start at 0. Only the
                            // foreign-currency pass in the totals below fills them.
                            pEntity.ActHomeAmt = 0;
                            pEntity.Variance = 0;
                            pEntity.ActPrepayAmt = 0;
                            pEntity.TransType = item.TransactionType;

                            paymentsEntityList.Add(pEntity);
                        }

                        List<PaymentsEntity> dgTransactions = new List<PaymentsEntity>();
                        // total sums matched payment amounts in vendor currency. paymentamouunt
                        // brings the prepayment into the grand total.
                        decimal total = 0, discountMatched = 0, paymentamouunt = paymentHelper.PrePayment, totalpaymentAmount = 0;
                        // Only each line's InvoiceDocNo and DiscountTaken are read. The amount
                        // paid is always derived from the matched open item, not taken from the
                        // line.
                        for (var index = 0; index < payment.Lines.Count; index++)
                        {
                            var PaymentLine = payment.Lines[index];

                            PaymentsEntity dr = null;

                            //Invoice Document No
                            if (string.IsNullOrEmpty(PaymentLine.InvoiceDocNo))
                            {
                                throw new InvalidUserOperationException("Invoice Document Number is required.");
                            }
                            if (!string.IsNullOrEmpty(PaymentLine.InvoiceDocNo))
                            {
                                if (PaymentLine.InvoiceDocNo.Length > 50)
                                {
                                    throw new InvalidUserOperationException("The max length for invoice document number is 50.");
                                }
                            }
                            // Only the first open item with that document number is used. A line
                            // that matches no open item is passed over without an error.
                            dr = paymentsEntityList.Where((item) => item.DocumentNumber == PaymentLine.InvoiceDocNo).FirstOrDefault();

                            if (dr != null)
                            {
                                if (dr != null)
                                {
                                    //Discount Taken
                                    if (PaymentLine.DiscountTaken != 0)
                                    {
                                        // A null DiscountTaken still passes the != 0 test above,
                                        // because a lifted comparison with null is true. This
                                        // check then keeps the row's existing DiscTaken.
                                        if (PaymentLine.DiscountTaken != null)
                                        {
                                            dr.DiscTaken = PaymentLine.DiscountTaken.HasValue ? PaymentLine.DiscountTaken.GetValueOrDefault() : dr.DiscTaken;
                                        }

                                        try
                                        {
                                            // Gives the discount the same sign as the amount
                                            // owing. A discount of 5 against an owing of -40
                                            // becomes -5.
                                            if (dr.DiscTaken > 0 && dr.AmountOwingIncl < 0)
                                                dr.DiscTaken *= -1;
                                            else if (dr.DiscTaken < 0 && dr.AmountOwingIncl > 0)
                                                dr.DiscTaken *= -1;
                                        }
                                        catch
                                        {
                                            dr.DiscTaken = 0;
                                        }
                                        // Caps the discount at the amount owing in either
                                        // direction. With 100 owing, a discount of 120 becomes
                                        // 100.
                                        if (dr.DiscTaken > dr.AmountOwingIncl && dr.AmountOwingIncl > 0)
                                            dr.DiscTaken = dr.AmountOwingIncl;
                                        else if (dr.DiscTaken < dr.AmountOwingIncl && dr.AmountOwingIncl < 0)
                                            dr.DiscTaken = dr.AmountOwingIncl;

                                        if (dr.DiscTaken + dr.PaymentAmount > dr.AmountOwingIncl && dr.AmountOwingIncl > 0)
                                            dr.PaymentAmount = dr.AmountOwingIncl - dr.DiscTaken;
                                        else if (dr.DiscTaken + dr.PaymentAmount < dr.AmountOwingIncl && dr.AmountOwingIncl < 0)
                                            dr.PaymentAmount = dr.AmountOwingIncl - dr.DiscTaken;
                                        else if (dr.DiscTaken != 0)
                                            dr.PaymentAmount = dr.AmountOwingIncl - dr.DiscTaken;

                                        discountMatched += dr.DiscTaken;
                                    }

                                    //Payment
                                    var dblPayment = dr.AmountOwingIncl - dr.DiscTaken;
                                    // The line pays whatever remains after the discount. With 100
                                    // owing and a discount of 5, PaymentAmount is 95, and 5 + 95
                                    // settles the item exactly.
                                    dr.PaymentAmount = dblPayment;
                                    // The checks that follow put PaymentAmount on the same side of
                                    // zero as a nonzero owing and cap its size at the owing. A
                                    // line therefore never pays more than the item's outstanding
                                    // balance.
                                    if (dr.PaymentAmount == 0)
                                    {
                                        dr.PaymentAmount = 0;
                                    }
                                    else if (dr.PaymentAmount > 0 && dr.AmountOwingIncl < 0)
                                    {
                                        dr.PaymentAmount *= -1;
                                    }
                                    else if (dr.PaymentAmount < 0 && dr.AmountOwingIncl > 0)
                                    {
                                        dr.PaymentAmount *= -1;
                                    }
                                    if (dr.PaymentAmount > dr.AmountOwingIncl && dr.AmountOwingIncl > 0)
                                    {
                                        dr.PaymentAmount = dr.AmountOwingIncl;
                                    }
                                    if (dr.PaymentAmount < dr.AmountOwingIncl && dr.AmountOwingIncl < 0)
                                    {
                                        dr.PaymentAmount = dr.AmountOwingIncl;
                                    }
                                    // Last, the discount is trimmed so that discount plus payment
                                    // does not go past the owing.
                                    if (dr.DiscTaken + dr.PaymentAmount > dr.AmountOwingIncl && dr.AmountOwingIncl > 0)
                                    {
                                        dr.DiscTaken = dr.AmountOwingIncl - dr.PaymentAmount;
                                    }
                                    else if (dr.DiscTaken + dr.PaymentAmount < dr.AmountOwingIncl && dr.AmountOwingIncl < 0)
                                    {
                                        dr.DiscTaken = dr.AmountOwingIncl - dr.PaymentAmount;
                                    }

                                    try
                                    {
                                        // Payment excluding tax equals PaymentAmount × excl /
                                        // incl, written as dividing by 1 plus the tax ratio. With
                                        // 115 owing including tax and 100 excluding, a payment of
                                        // 115 gives 100. A zero AmountOwingExcl makes the decimal
                                        // division throw, and the catch sets 0.
                                        dr.PayamentAmtExcl = dr.PaymentAmount / (1 + (dr.AmountOwingIncl - dr.AmountOwingExcl) / dr.AmountOwingExcl);
                                    }
                                    catch (Exception)
                                    { dr.PayamentAmtExcl = 0; }

                                    total += dr.PaymentAmount;
                                    totalpaymentAmount += dr.PayamentAmtExcl;
                                }

                                if (dr != null)
                                {
                                    // A row is added each time a line matches it. These rows
                                    // become PaymentsGridData and feed every total below.
                                    dgTransactions.Add(dr);
                                }
                            }
                        }

                        //Totals

                        decimal dblVariance = 0;
                        // The payment total in vendor currency is the matched payment amounts plus
                        // any prepayment. For 95 matched and 20 prepaid it is 115.
                        var dblTotalAmount = total + paymentamouunt + 0;

                        decimal bankEquiv = dblTotalAmount;
                        // Converts the total to bank currency through home currency. 100 at a
                        // vendor rate of 1.2 and a bank rate of 1.0 gives a bank amount of 120. A
                        // bank rate of 0 makes this division throw and fails the payment.
                        var dblBankAmount = bankEquiv * paymentHelper.VendExchange / paymentHelper.BankExchange;
                        decimal dblTotalPrepay = 0, dblTotalApAmount = 0;
                        decimal dblTotalPrePayF = 0, dblTotalApAmountF = 0;
                        decimal dblTotalBankAmount = 0, dblTotalBankAmountF = 0, dblTotalBnkVariance = 0;
                        // A home-currency bank account fills TotalBankAmount; a foreign one fills
                        // TotalBankAmountF instead.
                        if (!paymentHelper.BankIsForiegn)
                        {
                            dblTotalBankAmount = dblBankAmount;
                        }
                        else
                        {
                            dblTotalBankAmountF = dblBankAmount;
                            if (!paymentHelper.IsForeign)
                            {
                                // For a home vendor paid from a foreign bank, the bank variance is
                                // the home total minus the bank amount converted back at the bank
                                // rate. 100 home at a bank rate of 1.25 gives 80 in the bank and
                                // 100 − 80 × 1.25 = 0. With a vendor rate of 1, any variance comes
                                // only from the division's rounding.
                                dblTotalBnkVariance = bankEquiv - dblTotalBankAmountF * paymentHelper.BankExchange;
                            }
                        }
                        // Home vendor: amounts are already in home currency, so rows are only
                        // summed by type, with deposits going to prepayments and everything else
                        // to AP.
                        if (!paymentHelper.IsForeign)
                        {
                            if (dgTransactions != null && dgTransactions.Count > 0)
                            {
                                foreach (var row in dgTransactions)
                                {
                                    if (row.TransType == (int)mEnums.MasterTrans.Deposit)
                                        dblTotalPrepay += row.PaymentAmount;
                                    else
                                        dblTotalApAmount += row.PaymentAmount;
                                }
                            }
                        }
                        else
                        {
                            // Foreign vendor: foreign totals are summed by type first. A second
                            // pass then converts each row to home currency and records exchange
                            // differences.
                            if (dgTransactions != null && dgTransactions.Count > 0)
                            {
                                foreach (var row in dgTransactions)
                                {
                                    if (row.TransType == (int)mEnums.MasterTrans.Deposit)
                                        dblTotalPrePayF += row.PaymentAmount;
                                    else
                                        dblTotalApAmountF += row.PaymentAmount;
                                }
                            }
                            if (dgTransactions != null && dgTransactions.Count > 0)
                            {
                                foreach (var row in dgTransactions)
                                {
                                    // A row's settled amount counts payment and discount together;
                                    // rows with nothing settled are skipped.
                                    decimal dblPay = row.PaymentAmount + row.DiscTaken;
                                    if (dblPay != 0)
                                    {
                                        decimal dblAmtOwing = row.AmountOwingIncl;
                                        decimal dblOwgHome = row.OwingAmtHome;
                                        // The home value of what is being settled, at the document
                                        // date's vendor rate and rounded to cents, is compared
                                        // with the home value still owing at its booked rate.
                                        decimal dblPayHome = dblPay * paymentHelper.VendExchange;
                                        dblPayHome = Math.Round(dblPayHome, 2);
                                        decimal dblDiff = dblOwgHome - dblPayHome;
                                        // Full settlement: the row is booked at its owing home
                                        // value, and the difference goes to Variance. Example: 100
                                        // owing in foreign currency, booked at 120 home, paid at a
                                        // rate of 1.25, gives 125 home and a difference of 120 −
                                        // 125 = −5. ActHomeAmt is then 120 and Variance is −5.
                                        if (dblPay == dblAmtOwing)
                                        {
                                            dblVariance += dblDiff;
                                            if (dblDiff == 0)
                                            {
                                                if (row.TransType == (int)mEnums.MasterTrans.Deposit)
                                                {
                                                    row.ActPrepayAmt = dblOwgHome;
                                                    dblTotalPrepay += dblOwgHome;
                                                }
                                                else
                                                {
                                                    row.ActHomeAmt = dblOwgHome;
                                                    dblTotalApAmount += dblOwgHome;
                                                }
                                            }
                                            else
                                            {
                                                if (row.TransType == (int)mEnums.MasterTrans.Deposit)
                                                {
                                                    row.ActPrepayAmt = dblOwgHome;
                                                    row.Variance = dblDiff;
                                                    dblTotalPrepay += dblOwgHome;
                                                }
                                                else
                                                {
                                                    row.ActHomeAmt = dblOwgHome;
                                                    row.Variance = dblDiff;
                                                    dblTotalApAmount += dblOwgHome;
                                                }
                                            }
                                        }
                                        else if (dblAmtOwing > 0)
                                        {
                                            // Partial settlement of a positive balance: paying
                                            // more than an invoice owes, or less than a deposit
                                            // owes, is rejected.
                                            if (dblPay > dblAmtOwing && row.TransType != (int)mEnums.MasterTrans.Deposit)
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptAmountAndTotalgreaterException);
                                            }
                                            else if (dblPay < dblAmtOwing && row.TransType == (int)mEnums.MasterTrans.Deposit)
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptAmountAndDepositgreaterException);
                                            }
                                            else
                                            {
                                                if (row.TransType == (int)mEnums.MasterTrans.Deposit)
                                                {
                                                    // Books the smaller of the two home values. When the
                                                    // new home value is larger than the remaining home
                                                    // owing, the owing is booked and the difference
                                                    // becomes the row's variance.
                                                    if (dblOwgHome >= dblPayHome)
                                                    {
                                                        row.ActPrepayAmt = dblPayHome;
                                                        dblTotalPrepay += dblPayHome;
                                                    }
                                                    else
                                                    {
                                                        dblVariance += dblDiff;
                                                        row.ActPrepayAmt = dblOwgHome;
                                                        row.Variance = dblDiff;
                                                        dblTotalPrepay += dblOwgHome;
                                                    }
                                                }
                                                else
                                                {
                                                    if (dblOwgHome >= dblPayHome)
                                                    {
                                                        row.ActHomeAmt = dblPayHome;
                                                        dblTotalApAmount += dblPayHome;
                                                    }
                                                    else
                                                    {
                                                        row.ActHomeAmt = dblOwgHome;
                                                        row.Variance = dblDiff;
                                                        dblTotalApAmount += dblOwgHome;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // An owing of zero or below mirrors the checks above
                                            // with the comparisons reversed, so for credits the
                                            // home value nearer zero is booked.
                                            if (dblPay < dblAmtOwing && row.TransType != (int)mEnums.MasterTrans.Deposit)
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptAmountAndTotallessException);
                                            }
                                            else if (dblPay > dblAmtOwing && row.TransType == (int)mEnums.MasterTrans.Deposit)
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptAmountAndDepositlessException);
                                            }
                                            else
                                            {
                                                if (row.TransType == (int)mEnums.MasterTrans.Deposit)
                                                {
                                                    if (dblOwgHome <= dblPayHome)
                                                    {
                                                        row.ActPrepayAmt = dblPayHome;
                                                        dblTotalPrepay += dblPayHome;
                                                    }
                                                    else
                                                    {
                                                        dblVariance += dblDiff;
                                                        row.ActPrepayAmt = dblOwgHome;
                                                        row.Variance = dblDiff;
                                                        dblTotalPrepay += dblOwgHome;
                                                    }
                                                }
                                                else
                                                {
                                                    if (dblOwgHome <= dblPayHome)
                                                    {
                                                        row.ActHomeAmt = dblPayHome;
                                                        dblTotalApAmount += dblPayHome;
                                                    }
                                                    else
                                                    {
                                                        row.ActHomeAmt = dblOwgHome;
                                                        row.Variance = dblDiff;
                                                        dblTotalApAmount += dblOwgHome;
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }

                        // Without a prepayment, at least one matched row must settle a nonzero
                        // amount; otherwise the whole payment is rejected.
                        if (paymentHelper.PrePayment == 0)
                        {
                            int tmp = 0;
                            if (dgTransactions != null && dgTransactions.Count > 0)
                            {
                                foreach (var itm in dgTransactions)
                                {
                                    if (itm.DiscTaken + itm.PaymentAmount != 0)
                                    {
                                        tmp++;
                                    }
                                }
                            }
                            if (tmp == 0)
                            {
                                throw new InvalidUserOperationException(ExceptionMessage.PaymentProcessException);
                            }
                        }

                        // Stores the totals computed above. Which home and foreign fields get
                        // values depends on IsForeign and BankIsForiegn; the unused ones stay 0.
                        paymentHelper.Total = dblTotalAmount;
                        paymentHelper.BankAmount = dblBankAmount;
                        paymentHelper.TotalPrePayments = dblTotalPrepay;
                        paymentHelper.TotalAPAmount = dblTotalApAmount;
                        paymentHelper.TotalPrePaymentsF = dblTotalPrePayF;
                        paymentHelper.TotalAPAmountF = dblTotalApAmountF;
                        paymentHelper.TotalVariance = dblVariance;
                        paymentHelper.TotalBankAmount = dblTotalBankAmount;
                        paymentHelper.TotalBankAmountF = dblTotalBankAmountF;
                        paymentHelper.TotalBankVariance = dblTotalBnkVariance;

                        paymentHelper.DefCodeByVendor = string.Empty;

                        paymentHelper.taxline = null;
                        // CurrentYearBegan comes from the shared system variables and also dates
                        // the linked-account lookup below.
                        paymentHelper.CurrentYearBegan = _mSysVariablesEntity.dteCurrentYearBegan;
                        // SourceDoc was built from this number plus one.
                        paymentHelper.NextPYNumber = nextPaymentNumber.Value;
                        // The grid data holds only the matched rows, not the vendor's full
                        // open-item list.
                        paymentHelper.PaymentsGridData = new ObservableCollection<PaymentsEntity>(dgTransactions);
                        paymentHelper.oTaxCodes = null;
                        paymentHelper.DiscMatched = 0;
                        paymentHelper.IsRollBack = false;
                        paymentHelper.TempGuid = Guid.NewGuid().ToString();

                        //WithholdTax
                        paymentHelper.WTTaxCodeHiddenItems = new ObservableCollection<string>(this._objPaymentsService.GetTaxCodes());
                        var source = new ObservableCollection<string>(paymentHelper.WTTaxCodeHiddenItems);
                        if (!string.IsNullOrEmpty(withoutTaxCode))
                        {
                            // The vendor's withholding code must appear in the tax code list. A
                            // code that is not there gives IndexOf -1, ElementAt then throws, and
                            // the payment goes to the invalid list.
                            paymentHelper.SelectedWTTaxCode = source.ElementAt(source.IndexOf(withoutTaxCode));
                        }
                        // -1 for an empty list; otherwise the position of SelectedWTTaxCode, which
                        // is also -1 when that code is not in the list.
                        paymentHelper.WTTaxCodeIndex = source != null && source.Any() ? source.IndexOf(paymentHelper.SelectedWTTaxCode) : -1;
                        // Linked accounts for the current year supply the current-earnings and
                        // retained-earnings accounts that the payment carries in GLHelper.
                        var linkedAccounts = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, string.Empty);
                        GLEntryHelperEntity gLEntryHelper = new GLEntryHelperEntity
                        {
                            CurrencyCode = homeCurrencyCode,
                            InventoryFix = string.Empty,
                            CurrentUser = payment.UserName,
                            LinkedAcctCY_CurrentEarnings = linkedAccounts.CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = linkedAccounts.RetainedEarnings,
                        };
                        paymentHelper.GLHelper = gLEntryHelper;

                        // Reached only when every check and calculation above has succeeded for
                        // this payment.
                        paymentHelperList.Add(paymentHelper);
                    }
                    catch (Exception ex)
                    {
                        // Any exception, validation or otherwise, is kept on the helper. The
                        // helper may already hold SourceDoc and other fields set before the
                        // failure.
                        paymentHelper.ExceptionData = ex;
                        invalidList.Add(paymentHelper);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside a single payment's own try block reach here, such as a
                // null payments list failing the foreach. They leave the method with no result.
                throw ex;
            }
            // The out list is assigned only on a normal return.
            invalidPaymentList = invalidList;
            return paymentHelperList;
        }

        /// <summary>
        /// Saves vendors and reports a result for each one. MapVendors first splits the input into
        /// mapped entities and a dictionary of invalid documents keyed to error messages. Each
        /// entity is then saved in turn. Invalid documents are added afterwards as FAILED entries.
        /// Success counts saves that returned Done, and Total counts entities plus invalid
        /// documents, so Total − Success is the number of failures.
        /// </summary>
        public SoapVendorResponse Vendors(List<Vendor> vendors)
        {
            SoapVendorResponse response = new SoapVendorResponse
            {
                Vendors = new List<SoapVendorResult>()
            };
            try
            {
                Dictionary<string, string> invalidDocuments = null;
                List<VendorDetailEntity> entityList = this.MapVendors(vendors, out invalidDocuments);
                int Success = 0;
                foreach (var data in entityList)
                {
                    SoapVendorResult vendorResult = null;
                    try
                    {
                        // The result starts as FAILED, with the returned text as its error, and is
                        // replaced by a SUCCESS entry only when the text is exactly "Done".
                        string result = this._objVendorService.SaveAddEditVendorDetails(data);
                        vendorResult = new SoapVendorResult()
                        {
                            Number = data.VendorName,
                            Status = "FAILED",
                            ErrorMessage = result
                        };
                        if (result != null && result == "Done")
                        {
                            Success++;
                            vendorResult = new SoapVendorResult()
                            {
                                Number = data.VendorName,
                                Status = "SUCCESS"
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        // A save that throws is still reported, so the loop goes on with the
                        // remaining vendors.
                        vendorResult = new SoapVendorResult()
                        {
                            Number = data.VendorName,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }
                    // One entry per mapped entity, in the order MapVendors returned them.
                    response.Vendors.Add(vendorResult);
                }
                // Entries that failed mapping come after the saved ones, under the keys MapVendors
                // put in the dictionary.
                foreach (var invalidDoc in invalidDocuments)
                {
                    SoapVendorResult vendorResult = new SoapVendorResult()
                    {
                        Number = invalidDoc.Key,
                        Status = "FAILED",
                        ErrorMessage = invalidDoc.Value
                    };
                    response.Vendors.Add(vendorResult);
                }
                response.Success = Success;
                response.Total = entityList.Count + invalidDocuments.Count;
            }
            catch (Exception ex)
            {
                // Failures outside a single save, such as one thrown by MapVendors, propagate to
                // the caller. When the caller is MapPayments, the payment is recorded as invalid.
                throw ex;
            }
            return response;
        }

        #endregion
    }
}
