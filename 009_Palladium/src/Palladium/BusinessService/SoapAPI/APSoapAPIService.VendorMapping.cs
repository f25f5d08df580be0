/*
 * Checks and maps incoming SOAP vendor records into vendor detail entities, and saves mapped
 * inventory items, one database transaction per item. MapVendors reads each vendor's fields in a
 * fixed order and stops at the first rule that fails. A failing record is recorded by vendor
 * number with the error message and is left out of the output, so one bad vendor does not stop the
 * batch. InventoryItems gets its work list and invalid-item list from MapInventoryItems. It writes
 * each item inside its own TransactionScope and then builds a response with one result per item.
 * Both methods share the partial class's company options, database context and helper services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;
using Palladium.BusinessService.GeneralLedger;
using Palladium.BusinessService.AccountPayable;
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.Entities.Inventory;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.SoapAPI.AP;
using System.Transactions;


namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        /// <summary>
        /// Returns the vendors that passed every check, and passes the rejected ones back through
        /// invalidVendorsList as vendor number mapped to error message. Checks run in the order
        /// written and stop at the first exception, so a vendor with several problems reports only
        /// the first one met. Defaults are filled in from company data for term, tax code,
        /// department, currency, category, country and GL accounts.
        /// </summary>
        List<VendorDetailEntity> MapVendors(List<Entities.SoapAPI.AP.Vendor> vendors, out Dictionary<string, string> invalidVendorsList)
        {
            // The upper bound for the trade discount percentage. The lower bound is a literal zero
            // in the range check below.
            int percLimit = 100;
            var returnVendors = new List<VendorDetailEntity>();
            // Collected locally and assigned to the out parameter only after the loop, once every
            // vendor has been handled.
            var invalidVendors = new Dictionary<string, string>();
            try
            {
                // A null or empty input list skips the loop, so the method returns an empty list
                // and an empty invalid map.
                if (vendors != null && vendors.Count > 0)
                {
                    foreach (var vendor in vendors)
                    {
                        // A fresh entity is made for each vendor, so a vendor that fails partway
                        // through never reaches returnVendors with half its fields filled.
                        VendorDetailEntity vendorDetails = new VendorDetailEntity();
                        try
                        {
                            string vendorName = string.Empty;

                            // The vendor number is required and may be at most 50 characters. It
                            // becomes the entity's VendorName and is the key used to look up an
                            // existing vendor.
                            if (string.IsNullOrEmpty(vendor.Number))
                            {
                                throw new InvalidUserOperationException("Vendor Number is required.");
                            }
                            else if (vendor.Number.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for vendor number is 50.");
                            }
                            else
                            {
                                vendorName = vendor.Number;
                            }

                            // The segment check runs only when the company's payables code
                            // convention is Manual. Under any other convention the number is taken
                            // as is.
                            if (companyOptions.PayCodeConvention == (int)AcctCodeConvention.Manual)
                            {
                                string segment1 = string.Empty,
                                    segment2 = string.Empty,
                                    error = string.Empty;

                                // Segment 1 is the first PayCodeConSeg1CharCount characters and
                                // segment 2 is all the rest, of whatever length. For example, with
                                // a count of 3, "ABC123" splits into "ABC" and "123". A number
                                // shorter than the count makes Substring throw, and the per-vendor
                                // catch records that exception's message as the error.
                                segment1 = vendorName.Substring(0, companyOptions.PayCodeConSeg1CharCount);
                                segment2 = vendorName.Substring(companyOptions.PayCodeConSeg1CharCount);

                                //Validation for Segment 1

                                if (companyOptions.PayCodeConSeg1CharType == CoaComboType.A.ToString())
                                {
                                    for (int i = 0; i < segment1.Length; i++)
                                    {
                                        if (Char.IsNumber(segment1, i))
                                        {
                                            error = string.Format("Vendor Number {0} segment 1 doesn't comply with the Coding Convention Specified in Company Options", vendor.Number);
                                        }
                                    }
                                }
                                else if (companyOptions.PayCodeConSeg1CharType == CoaComboType.N.ToString())
                                {
                                    for (int i = 0; i < segment1.Length; i++)
                                    {
                                        if (!Char.IsNumber(segment1, i))
                                        {
                                            error = string.Format("Vendor Number {0} segment 1 doesn't comply with the Coding Convention Specified in Company Options", vendor.Number);
                                        }
                                    }
                                }

                                //Validation for Segment 2 

                                if (companyOptions.PayCodeConSeg2CharType == CoaComboType.A.ToString())
                                {
                                    for (int i = 0; i < segment2.Length; i++)
                                    {
                                        if (Char.IsNumber(segment2, i))
                                        {
                                            error = string.Format("Vendor Number {0} segment 2 doesn't comply with the Coding Convention Specified in Company Options", vendor.Number);
                                        }
                                    }
                                }
                                else if (companyOptions.PayCodeConSeg2CharType == CoaComboType.N.ToString())
                                {
                                    for (int i = 0; i < segment2.Length; i++)
                                    {
                                        if (!Char.IsNumber(segment2, i))
                                        {
                                            error = string.Format("Vendor Number {0} segment 2 doesn't comply with the Coding Convention Specified in Company Options", vendor.Number);
                                        }
                                    }
                                }

                                // The thrown message lists the convention name, then each
                                // segment's type (Alpha or Numeric) and configured character
                                // count, then the specific segment error. This gives the caller
                                // the expected format next to the failure.
                                if (error.Length > 0)
                                {
                                    var format = companyOptions.PayCodeConvention == (int)AcctCodeConvention.Manual ? "Manual" : "System Generated";
                                    var formatSeg1 = string.Format("Format: {0} Character Places: {1}", companyOptions.PayCodeConSeg1CharType == CoaComboType.A.ToString() ? "Alpha" : "Numeric", companyOptions.PayCodeConSeg1CharCount);
                                    var formatSeg2 = string.Format("Format: {0} Character Places: {1}", companyOptions.PayCodeConSeg2CharType == CoaComboType.A.ToString() ? "Alpha" : "Numeric", companyOptions.PayCodeConSeg2CharCount);
                                    throw new InvalidUserOperationException(string.Format("{0} - {1}", string.Format("{0} - {1}; {2}", format, formatSeg1, formatSeg2), error));
                                }
                            }
                            // The number is stored before the name and address checks so that the
                            // lookup below can use it.
                            vendorDetails.VendorName = vendorName;
                            // Looks up an existing vendor by number. When one is found, its stored
                            // name is copied into OldName. Otherwise OldName is left unset.
                            var singleVendorObj = _objVendorService.GetSingleVendor(vendorDetails.VendorName);
                            VendorEntity vendorObj = singleVendorObj?.FirstOrDefault();

                            if (vendorObj != null)
                            {
                                vendorDetails.OldName = vendorObj.VendorName;
                            }

                            // The vendor name is required, may be at most 200 characters, and is
                            // stored as Description.
                            if (string.IsNullOrEmpty(vendor.Name))
                            {
                                throw new InvalidUserOperationException("Vendor Name is required.");
                            }
                            else if (vendor.Name.Length > 200)
                            {
                                throw new InvalidUserOperationException("The max length for vendor Name is 200.");
                            }
                            else
                            {
                                vendorDetails.Description = vendor.Name;
                            }

                            // Each optional text field follows the same rule: a null or empty
                            // value passes and is copied across unchanged. A non-empty value
                            // longer than the stated limit rejects the whole vendor.
                            if (!string.IsNullOrEmpty(vendor.Street1) && vendor.Street1.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for street 1 is 100.");
                            }
                            else
                            {
                                vendorDetails.Street1 = vendor.Street1;
                            }

                            if (!string.IsNullOrEmpty(vendor.Street2) && vendor.Street2.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for street 2 is 100.");
                            }
                            else
                            {
                                vendorDetails.Street2 = vendor.Street2;
                            }

                            if (!string.IsNullOrEmpty(vendor.City) && vendor.City.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for city is 50.");
                            }
                            else
                            {
                                vendorDetails.City = vendor.City;
                            }

                            if (!string.IsNullOrEmpty(vendor.Province) && vendor.Province.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for province is 50.");
                            }
                            else
                            {
                                vendorDetails.Province = vendor.Province;
                            }

                            if (!string.IsNullOrEmpty(vendor.Postal) && vendor.Postal.Length > 20)
                            {
                                throw new InvalidUserOperationException("The max length for postal code is 20.");
                            }
                            else
                            {
                                vendorDetails.Postal = vendor.Postal;
                            }

                            if (!string.IsNullOrEmpty(vendor.Phone) && vendor.Phone.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for phone number is 50.");
                            }
                            else
                            {
                                vendorDetails.Phone = vendor.Phone;
                            }

                            if (!string.IsNullOrEmpty(vendor.Cell) && vendor.Cell.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for cell number is 50.");
                            }
                            else
                            {
                                vendorDetails.CellPhone = vendor.Cell;
                            }

                            if (!string.IsNullOrEmpty(vendor.Fax) && vendor.Fax.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for fax number is 50.");
                            }
                            else
                            {
                                vendorDetails.Fax = vendor.Fax;
                            }

                            if (!string.IsNullOrEmpty(vendor.Email) && vendor.Email.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for email is 50.");
                            }
                            else
                            {
                                vendorDetails.Email = vendor.Email;
                            }

                            if (!string.IsNullOrEmpty(vendor.VAT) && vendor.VAT.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for VAT number is 50.");
                            }
                            else
                            {
                                vendorDetails.VAT = vendor.VAT;
                            }

                            if (!string.IsNullOrEmpty(vendor.CK) && vendor.CK.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for CK number is 50.");
                            }
                            else
                            {
                                vendorDetails.CK = vendor.CK;
                            }

                            // A missing delivery method defaults to Email. A given value is parsed
                            // case-insensitively against DelMethodEnum, and a name that does not
                            // parse throws, which rejects the vendor.
                            vendorDetails.DelMethod = !string.IsNullOrEmpty(vendor.DelMethod) ? (int)Enum.Parse(typeof(DelMethodEnum), vendor.DelMethod, true) : (int)DelMethodEnum.Email;

                            vendorDetails.IsMatrixType = false;

                            // IsMatrixType becomes true only when VendorType equals "EXPENSE"
                            // ignoring case. Any other value, or a missing one, leaves it false.
                            if (!string.IsNullOrEmpty(vendor.VendorType))
                            {
                                vendorDetails.IsMatrixType = vendor.VendorType.ToUpper() == "EXPENSE" ? true : false;
                            }

                            // The check allows at most 50 characters, as the condition shows.
                            if (!string.IsNullOrEmpty(vendor.ContactName) && vendor.ContactName.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for contact name is 100.");
                            }
                            else
                            {
                                vendorDetails.Contact = vendor.ContactName;
                            }

                            // Contact2 has no SOAP input and is always set to an empty string.
                            vendorDetails.Contact2 = string.Empty;

                            if (!string.IsNullOrEmpty(vendor.Field01) && vendor.Field01.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 1 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field1 = vendor.Field01;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field02) && vendor.Field02.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 2 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field2 = vendor.Field02;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field03) && vendor.Field03.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 3 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field3 = vendor.Field03;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field04) && vendor.Field04.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 4 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field4 = vendor.Field04;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field05) && vendor.Field05.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 5 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field5 = vendor.Field05;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field06) && vendor.Field06.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 6 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field6 = vendor.Field06;
                            }

                            if (!string.IsNullOrEmpty(vendor.Notes) && vendor.Notes.Length > 4000)
                            {
                                throw new InvalidUserOperationException("The max length for notes is 4000.");
                            }
                            else
                            {
                                vendorDetails.Notes = vendor.Notes;
                            }

                            // When no tax code is sent, the first tax code row whose
                            // bitDefCustomers flag is true is used. If no row matches, the tax
                            // code stays null.
                            string taxCode = vendor.TaxCode;
                            if (string.IsNullOrEmpty(taxCode))
                            {
                                taxCode = _dBContext.Repository<tblTaxCode>().Table().Where(a => a.bitDefCustomers == true).Select(a => a.strTaxCode).FirstOrDefault();
                            }
                            vendorDetails.TaxCode = taxCode;

                            if (!string.IsNullOrEmpty(vendor.Term) && vendor.Term.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for term is 50.");
                            }
                            else
                            {
                                // A missing term is replaced by the value of GetDefaultTermAP. A
                                // given term is limited to 50 characters.
                                vendorDetails.Term = string.IsNullOrEmpty(vendor.Term) ? GetDefaultTermAP() : vendor.Term;
                            }

                            // Only the length is checked here. Whether the department exists is
                            // decided below by the database lookup.
                            if (!string.IsNullOrEmpty(vendor.Department) && vendor.Department.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for department is 50.");
                            }

                            int departmentID = 0;
                            // A named department is matched on its description, strDesc. With no
                            // name, the first department ID the table returns is used.
                            if (!string.IsNullOrEmpty(vendor.Department))
                            {
                                departmentID = _dBContext.Repository<tblDepartment>().Table().Where(a => a.strDesc == vendor.Department).Select(a => a.intDept).FirstOrDefault();
                            }
                            else
                            {
                                departmentID = _dBContext.Repository<tblDepartment>().Table().Select(a => a.intDept).FirstOrDefault();
                            }

                            // FirstOrDefault yields 0 when no row matches, so 0 is treated as "not
                            // found" and rejects the vendor. A department that really has ID 0
                            // would therefore be refused as well.
                            if (departmentID == 0)
                            {
                                throw new InvalidUserOperationException("Department not exists!");
                            }
                            else
                            {
                                vendorDetails.Department = departmentID;
                            }

                            // The currency code may be at most 3 characters. When it is missing,
                            // the company's home currency from the common service is used.
                            if (!string.IsNullOrEmpty(vendor.CurrencyCode) && vendor.CurrencyCode.Length > 3)
                            {
                                throw new InvalidUserOperationException("The max length for currency code is 3.");
                            }
                            else
                            {
                                vendorDetails.Currency = !string.IsNullOrEmpty(vendor.CurrencyCode) ? vendor.CurrencyCode : _objCommonService.GetHomeCurrency();
                            }

                            if (!string.IsNullOrEmpty(vendor.Field07) && vendor.Field07.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 7 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field7 = vendor.Field07;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field08) && vendor.Field08.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 8 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field8 = vendor.Field08;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field09) && vendor.Field09.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 9 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field9 = vendor.Field09;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field10) && vendor.Field10.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 10 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field10 = vendor.Field10;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field11) && vendor.Field11.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 11 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field11 = vendor.Field11;
                            }

                            if (!string.IsNullOrEmpty(vendor.Field12) && vendor.Field12.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for field 12 is 50.");
                            }
                            else
                            {
                                vendorDetails.Field12 = vendor.Field12;
                            }

                            // The category may be at most 20 characters. When it is missing, the
                            // first category from GetVendorCategories(false) is used. If that list
                            // is empty, the category stays as sent.
                            if (!string.IsNullOrEmpty(vendor.Category) && vendor.Category.Length > 20)
                            {
                                throw new InvalidUserOperationException("The max length for category is 20.");
                            }
                            string categoryCode = vendor.Category;

                            if (string.IsNullOrEmpty(vendor.Category))
                            {
                                var categoryEntity = _objVendorCatService.GetVendorCategories(false).FirstOrDefault();
                                if (categoryEntity != null) categoryCode = categoryEntity.VendorCategory;
                            }

                            vendorDetails.Category = categoryCode;

                            // Changes for Zambia Country Code
                            if (!string.IsNullOrEmpty(vendor.CountryCode) && vendor.CountryCode.Length > 10)
                            {
                                throw new InvalidUserOperationException("The max length for country code is 10.");
                            }
                            else
                            {
                                // A missing country code becomes "ZM". A given one may be at most
                                // 10 characters.
                                vendorDetails.CountryCode = string.IsNullOrEmpty(vendor.CountryCode) ? "ZM" : vendor.CountryCode;
                            }

                            // The range is 0 to 100 inclusive. For example, 150 and -5 are
                            // rejected, while 0 and 100 pass. A null percentage makes both
                            // comparisons false, so it passes here and is stored as 0 on the next
                            // line.
                            if (vendor.TradeDiscountPerc > percLimit || vendor.TradeDiscountPerc < 0)
                            {
                                throw new InvalidUserOperationException("Trade discount percentage is out of range; it should be between 0 and 100.");
                            }

                            decimal discountPercentage = vendor.TradeDiscountPerc ?? 0;

                            vendorDetails.TradeDiscPerc = discountPercentage;
                            // The tender type is the name of the record returned by GetOnAccount,
                            // or an empty string when that call returns null.
                            vendorDetails.TenderType = GetOnAccount()?.strName ?? string.Empty;
                            // The three invoice workflow flags are copied straight from the input
                            // without any check.
                            bool invWorkflowNew = vendor.InvoiceWorkflowNew;
                            vendorDetails.IsInvWorkflowNew = invWorkflowNew;
                            bool invWorkflowDA = vendor.InvoiceWorkflowDA;
                            vendorDetails.IsInvWorkflowDA = invWorkflowDA;
                            bool invWorkflowSO = vendor.InvoiceWorkflowSO;
                            vendorDetails.IsInvWorkflowSO = invWorkflowSO;

                            if (!string.IsNullOrEmpty(vendor.WebSite) && vendor.WebSite.Length > 200)
                            {
                                throw new InvalidUserOperationException("The max length for website is 200.");
                            }
                            else
                            {
                                vendorDetails.Website = vendor.WebSite;
                            }

                            // A GL number that is sent must resolve to an account through the
                            // accounts service, or the vendor is rejected. The validated AP number
                            // is stored in the GLNumberAR field.
                            if (!string.IsNullOrEmpty(vendor.AccountGLNumberAP))
                            {
                                var account = _accountsService.GetAccountDetailsForGLNumber(vendor.AccountGLNumberAP);
                                if (account == null)
                                {
                                    throw new InvalidUserOperationException(string.Format("Account not exists for provided GL Number : {0}", vendor.AccountGLNumberAP));
                                }
                                else
                                {
                                    vendorDetails.GLNumberAR = vendor.AccountGLNumberAP;
                                }
                            }
                            else
                            {
                                // When no AP GL number is sent, the value of the vendor service's
                                // GetDefaultARAccount is used.
                                vendorDetails.GLNumberAR = _objVendorService.GetDefaultARAccount();
                            }

                            // The prepay GL number follows the same rule: it must resolve to an
                            // account when given. When it is missing, it falls back to the same
                            // GetDefaultARAccount value and is stored as GLNumberDeposit.
                            if (!string.IsNullOrEmpty(vendor.AccountGLNumberPrePay))
                            {
                                var account = _accountsService.GetAccountDetailsForGLNumber(vendor.AccountGLNumberPrePay);
                                if (account == null)
                                {
                                    throw new InvalidUserOperationException(string.Format("Account not exists for provided GL Number : {0}", vendor.AccountGLNumberPrePay));
                                }
                                else
                                {
                                    vendorDetails.GLNumberDeposit = vendor.AccountGLNumberPrePay;
                                }
                            }
                            else
                            {
                                vendorDetails.GLNumberDeposit = _objVendorService.GetDefaultARAccount();
                            }

                            // The invoice copy lists, the account and previous-value strings, and
                            // the bank detail collection are set to empty values rather than left
                            // unset. A mapped vendor therefore never has these fields null.
                            vendorDetails.VendorInvoiceCopy = new List<VendorInvoice>();

                            vendorDetails.OldVendorInvoiceCopy = new List<VendorInvoice>();

                            vendorDetails.AcctARc = string.Empty;
                            vendorDetails.AcctDepositc = string.Empty;
                            vendorDetails.OldARAcc = string.Empty;
                            vendorDetails.OldDeposit = string.Empty;

                            vendorDetails.AllBankDetail = new System.Collections.ObjectModel.ObservableCollection<VendorBankDetailEntity>();
                            // A vendor is added only after every check above has passed.
                            returnVendors.Add(vendorDetails);
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the checks, lookups or parsing is recorded under
                            // the vendor's number, or under an empty key when the number is null.
                            // Dictionary.Add throws on a key that is already present. So a second
                            // failing vendor with the same number escapes this catch and is
                            // rethrown by the outer one, which ends the whole call.
                            invalidVendors.Add(vendor.Number ?? string.Empty, ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised outside the per-vendor catch, such as the duplicate-key case, are
                // passed on to the caller. No partial result is returned in that case.
                throw ex;
            }

            invalidVendorsList = invalidVendors;
            return returnVendors;
        }

        /// <summary>
        /// Saves each mapped inventory item in its own transaction and returns one result per item.
        /// The response also holds a count of successes and a total that covers both the mapped
        /// items and the items rejected during mapping.
        /// </summary>
        public SoapInventoryItemResponse InventoryItems(List<Entities.SoapAPI.AP.InventoryItem> inventoryItems)
        {
            var invResponse = new SoapInventoryItemResponse();
            invResponse.InventoryItems = new List<SoapInventoryItemResult>();

            try
            {
                // Filled by MapInventoryItems through its out parameter. The entries are items
                // that failed mapping and never reach the database loop.
                Dictionary<string, string> invInvalidItems = null;

                // Each entry is a tuple. Item1 chooses edit (true) or insert (false). Item2 is the
                // item record itself. Item3 holds per-location entries. Item4 holds bin entries
                // carrying an IsAllowed flag. Item5 holds the price list rows, which are used only
                // on insert.
                var inventoryList = MapInventoryItems(inventoryItems, out invInvalidItems);

                int successCount = 0;

                foreach (var inv in inventoryList)
                {
                    var SoapInvResult = default(SoapInventoryItemResult);

                    // Every item gets a separate scope with ReadUncommitted isolation and a
                    // 900-second timeout. Complete is called only on success, so on any other path
                    // the scope is disposed without completing, and the work enlisted in it is
                    // rolled back. One item's failure therefore leaves the other items' saved work
                    // in place.
                    using (TransactionScope transcope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted,
                        Timeout = TimeSpan.FromSeconds(900)
                    }))
                    {
                        try
                        {
                            // In the edit path, the item's main data is written first. The
                            // returned string is treated as success only when it equals "Done".
                            if (inv.Item1) /* Edit Item with Master and Items*/
                            {
                                string validation = _objInvItemService.InsertInvEditData(inv.Item2);
                                // The result starts as FAILED and carries the validation text. If
                                // the item never reaches the success check, the caller sees that
                                // text as the error.
                                SoapInvResult = new SoapInventoryItemResult { PartNumber = inv.Item2.PartNumber, Status = "FAILED", ErrorMessage = validation };
                                // The default bin name is the LocName of the first location entry
                                // marked IsDefault, or an empty string when none is marked. It is
                                // passed to every location update for this item.
                                var bin = inv.Item3.FirstOrDefault(x => x.IsDefault)?.LocName ?? string.Empty;
                                foreach (var invExtItem in inv.Item3)
                                {
                                    // The location entry's InActive flag is inverted here, because
                                    // this call takes an active flag.
                                    _objInvItemService.UpdateInvExtData(invExtItem.AcctSet, invExtItem.BinLoc, invExtItem.LocName, !invExtItem.InActive, bin, invExtItem.PartNumber);
                                }

                                // In the edit path, every bin entry is saved, allowed or not. The
                                // entries that are not allowed are then deleted in the next step.
                                if (inv.Item4.Count > 0)
                                {
                                    _objCommonService.SaveInvBinExtItems(inv.Item4.ToList());
                                }

                                if (inv.Item4.Count(s => !s.IsAllowed) > 0)
                                {
                                    _objCommonService.DeleteInvBinExtItem(inv.Item4.Where(s => !s.IsAllowed).ToList());
                                }

                                // Success requires the validation result to be exactly "Done".
                                // Only then is the result replaced with SUCCESS, the counter
                                // increased and the transaction committed. Any other text leaves
                                // the FAILED result in place and the scope rolls back.
                                if (validation != null && validation == "Done")
                                {
                                    successCount++;
                                    SoapInvResult = new SoapInventoryItemResult { PartNumber = inv.Item2.PartNumber, Status = "SUCCESS" };
                                    transcope.Complete();
                                }
                            }
                            else /* Insert Item with Master and Items and Pricelist*/
                            {
                                // The insert path writes the item, then its location details, then
                                // its bin entries, and finally its price list rows.
                                string validation = _objInvItemService.InsertInvData(inv.Item2);
                                SoapInvResult = new SoapInventoryItemResult { PartNumber = inv.Item2.PartNumber, Status = "FAILED", ErrorMessage = validation };
                                foreach (var invExtItem in inv.Item3)
                                {
                                    // The reorder point is cast to decimal because the call
                                    // expects that type. The other level values are passed through
                                    // unchanged.
                                    _objInvItemService.InsertInvExtDetails(invExtItem.PartNumber, invExtItem.LocName,
                                        (decimal)invExtItem.ReorderPoint, invExtItem.MaxLevel, invExtItem.MinimumLevel,
                                        invExtItem.BinLoc, invExtItem.AcctSet, invExtItem.IsDefault, invExtItem.InActive);
                                }

                                // Unlike the edit path, only allowed bin entries are saved here.
                                // The entries that are not allowed are still sent to the delete
                                // call.
                                if (inv.Item4.Count(s => s.IsAllowed) > 0)
                                {
                                    _objCommonService.SaveInvBinExtItems(inv.Item4.Where(s => s.IsAllowed).ToList());
                                }

                                if (inv.Item4.Count(s => !s.IsAllowed) > 0)
                                {
                                    _objCommonService.DeleteInvBinExtItem(inv.Item4.Where(s => !s.IsAllowed).ToList());
                                }

                                var plData = inv.Item5;

                                // The price list rows are written only when the list is present. A
                                // null list skips this step without raising an error.
                                if (plData != null)
                                {
                                    for (int i = 0; i < plData.Count; i++)
                                    {
                                        _objInvItemService.InsertInvPricelistData(plData[i].PartNumber, plData[i]);
                                    }
                                }

                                // The same success rule applies: only "Done" commits. The
                                // location, bin and price list writes above have already run by
                                // this point, but they are committed only together with the item.
                                if (validation != null && validation == "Done")
                                {
                                    successCount++;
                                    SoapInvResult = new SoapInventoryItemResult { PartNumber = inv.Item2.PartNumber, Status = "SUCCESS" };
                                    transcope.Complete();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // An exception skips Complete, so the item's transaction rolls back.
                            // The exception message is reported against the item's part number.
                            SoapInvResult = new SoapInventoryItemResult { PartNumber = inv.Item2.PartNumber, Status = "FAILED", ErrorMessage = ex.Message };
                        }
                    }

                    // The result is added outside the using block, after the scope has been
                    // disposed, so each item's commit or rollback has already finished.
                    invResponse.InventoryItems.Add(SoapInvResult);
                }

                // Items that failed mapping are added after all the processed items, as FAILED
                // results keyed by part number.
                foreach (var item in invInvalidItems)
                {
                    var SoapInvResult = new SoapInventoryItemResult { PartNumber = item.Key, Status = "FAILED", ErrorMessage = item.Value };
                    invResponse.InventoryItems.Add(SoapInvResult);
                }

                // For example, with 5 input items where 1 fails mapping and 3 of the remaining 4
                // save with "Done", Success is 3, Total is 5, and the response lists 5 results.
                invResponse.Success = successCount;
                invResponse.Total = inventoryList.Count + invInvalidItems.Count;
            }
            catch (Exception ex)
            {
                // Exceptions outside the per-item catch, such as ones from MapInventoryItems, are
                // passed to the caller. No partial response is returned in that case.
                throw ex;
            }

            return invResponse;
        }
    }
}
