/*
 * Accepts batches of customers and sales persons through the SOAP layer, validates and maps each
 * record, saves it through the customer or sales person services, and returns a status report for
 * each record. For customers, MapCustomers must run first: it turns each incoming Customer into a
 * CustomerDetailEntity, fills defaults from company options and database lookups, and collects the
 * records that fail in a dictionary keyed by customer number. Customers then saves only the mapped
 * records and lists the rejected ones after them. SalesPersons follows the same pattern, with
 * MapSalesPersons also reporting which names should be updated rather than inserted.
 */
using Palladium.BusinessService;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.Entities.SoapAPI.AR;
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {
        /// <summary>
        /// Soap Customer API
        /// </summary>
        public SoapCustomerResponse Customers(List<Customer> customers)
        {
            // The response list is created up front, so a null or empty input still yields a
            // response with no results, Success 0 and Total 0.
            SoapCustomerResponse soapCustomerResponse = new SoapCustomerResponse();
            soapCustomerResponse.Customers = new List<SoapCustomerResult>();
            try
            {
                Dictionary<string, string> invalidCustomerList = null;
                // All validation and defaulting happens in MapCustomers. The out dictionary is
                // always assigned and maps customer number to error message for each rejected
                // record, so the later loop over it reads a real dictionary.
                List<CustomerDetailEntity> lstCustomers = MapCustomers(customers, out invalidCustomerList);
                string strMessage = String.Empty;

                int successCount = 0;
                // Each mapped customer is saved on its own, so a failure for one is recorded in
                // its result and does not stop the rest of the batch.
                foreach (var customer in lstCustomers)
                {
                    SoapCustomerResult soapCustomerResults = null;
                    try
                    {
                        // Only the exact result "Done" counts as a success. Any other value,
                        // including null, reports the customer failed with that value.
                        string strResult = _objCustomerService.SaveAddEditCustomerDetails(customer);
                        // Number in the result is the validated customer number, which
                        // MapCustomers stores in CustomerName.
                        soapCustomerResults = new SoapCustomerResult()
                        {
                            Number = customer.CustomerName,
                            Status = "FAILED",
                            ErrorMessage = strResult
                        };

                        if (strResult != null)
                        {
                            if (strResult == "Done")
                            {
                                successCount++;
                                soapCustomerResults = new SoapCustomerResult()
                                {
                                    Number = customer.CustomerName,
                                    Status = "SUCCESS"
                                };
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception thrown while saving becomes a FAILED result carrying the
                        // exception message, so the customer still appears in the response.
                        soapCustomerResults = new SoapCustomerResult()
                        {
                            Number = customer.CustomerName,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }

                    // Results for mapped customers are added in input order, because MapCustomers
                    // keeps the order of the records it accepts.
                    soapCustomerResponse.Customers.Add(soapCustomerResults);
                }

                // Rejected records are reported after all saved ones, in the dictionary's
                // enumeration order. A record whose number was null appears under an empty key.
                foreach (var invCustomer in invalidCustomerList)
                {
                    SoapCustomerResult soapCustomerResults = new SoapCustomerResult()
                    {
                        Number = invCustomer.Key,
                        Status = "FAILED",
                        ErrorMessage = invCustomer.Value
                    };
                    soapCustomerResponse.Customers.Add(soapCustomerResults);
                }

                // Success counts only records whose save returned Done. Rejected records never add
                // to it.
                soapCustomerResponse.Success = successCount;
                // Total adds mapped and rejected records. Rejected records that share a number
                // collapse into one dictionary entry, so for inputs A, A and B where both A
                // records fail and B passes, Total is 2, not 3.
                soapCustomerResponse.Total = lstCustomers.Count + invalidCustomerList.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return soapCustomerResponse;
        }

        /// <summary>
        /// Map Customers
        /// </summary>
        private List<CustomerDetailEntity> MapCustomers(List<Customer> customers, out Dictionary<string, string> invalidCustomerList)
        {
            // Accepted entities and rejection messages are built in local collections and handed
            // out only at the end, so the out parameter is set once, after all records are
            // processed.
            List<CustomerDetailEntity> lstCustomerDetailEntities = new List<CustomerDetailEntity>();
            Dictionary<string, string> invalidCustomers = new Dictionary<string, string>();
            try
            {
                // A null or empty input list skips the loop and yields an empty list and an empty
                // rejection dictionary.
                if (customers != null && customers.Count > 0)
                {
                    foreach (Customer customer in customers)
                    {
                        // Each record gets a fresh entity with an empty location list, so a
                        // customer without shipping locations is passed on with zero locations
                        // rather than a null list.
                        CustomerDetailEntity customerDetailEntity = new CustomerDetailEntity();
                        customerDetailEntity.CustomerLocList = new List<CustomerLocEntity>();
                        // Every check below throws InvalidUserOperationException, or a parse or
                        // lookup throws its own exception. The catch at the end of this block then
                        // rejects the whole record with that message, so a record is accepted only
                        // if every check passes.
                        try
                        {
                            string customerName = string.Empty;
                            // Customer number is mandatory and limited to 200 characters. It
                            // becomes CustomerName on the entity and is also the key used if the
                            // record is rejected.
                            if (string.IsNullOrEmpty(customer.Number)) { throw new InvalidUserOperationException("Customer Number is required."); }
                            if (customer.Number.Length > 200) { throw new InvalidUserOperationException("The max length for customer number is 200."); } else { customerName = customer.Number; }

                            #region Coding Convention Logic
                            // The coding convention check runs only when RecCodeConvention is 1.
                            // It splits the number into a first segment of RecCodeConSeg1CharCount
                            // characters and a second segment holding the rest.
                            if (companyOptions.RecCodeConvention == 1)
                            {
                                string seg1 = string.Empty;
                                string seg2 = string.Empty;
                                string strErrorMsg = string.Empty;
                                //seg1
                                seg1 = customerName.Substring(0, companyOptions.RecCodeConSeg1CharCount);
                                seg2 = customerName.Substring(companyOptions.RecCodeConSeg1CharCount);

                                // Type A rejects a segment that contains any numeric character,
                                // while letters and other symbols pass. Type N rejects a segment
                                // that has any non-numeric character. Any other type skips the
                                // check for that segment.
                                if (companyOptions.RecCodeConSeg1CharType == "A")
                                {
                                    for (int i = 0; i < seg1.Length; i++)
                                    {
                                        if (Char.IsNumber(seg1, i))
                                        {
                                            strErrorMsg = string.Format("Customer Number {0} segment 1 doesn't comply with the Coding Convention Specified in Company Options", customer.Number);
                                        }
                                    }
                                }
                                else if (companyOptions.RecCodeConSeg1CharType == "N")
                                {
                                    for (int i = 0; i < seg1.Length; i++)
                                    {
                                        if (!Char.IsNumber(seg1, i))
                                        {
                                            strErrorMsg = string.Format("Customer Number {0} segment 1 doesn't comply with the Coding Convention Specified in Company Options", customer.Number);
                                        }
                                    }
                                }

                                // Segment 2 is checked after segment 1 and writes to the same
                                // message variable, so when both segments fail, the reported text
                                // names segment 2. With types A and N and a count of 3, AB1234
                                // fails segment 1, and ABCD12 fails segment 2 because D is not
                                // numeric.
                                if (companyOptions.RecCodeConSeg2CharType == "A")
                                {
                                    for (int i = 0; i < seg2.Length; i++)
                                    {
                                        if (Char.IsNumber(seg2, i))
                                        {
                                            strErrorMsg = string.Format("Customer Number {0} segment 2 doesn't comply with the Coding Convention Specified in Company Options", customer.Number);
                                        }
                                    }
                                }
                                else if (companyOptions.RecCodeConSeg2CharType == "N")
                                {
                                    for (int i = 0; i < seg2.Length; i++)
                                    {
                                        if (!Char.IsNumber(seg2, i))
                                        {
                                            strErrorMsg = string.Format("Customer Number {0} segment 2 doesn't comply with the Coding Convention Specified in Company Options", customer.Number);
                                        }
                                    }
                                }

                                // When a segment failed, the thrown message joins the convention
                                // label, both segment formats with their configured character
                                // counts, and the last failure text, for example Manual - Format:
                                // Alpha Character Places: 3; Format: Numeric Character Places: 6 -
                                // followed by the segment message.
                                if (strErrorMsg.Length > 0)
                                {

                                    var referenceCodingConvention = companyOptions.RecCodeConvention == 1 ? "Manual" : "System Generated";
                                    var strSeg1 = string.Format("Format: {0} Character Places: {1}", companyOptions.RecCodeConSeg1CharType == "A" ? "Alpha" : "Numeric", companyOptions.RecCodeConSeg1CharCount);
                                    var strSeg2 = string.Format("Format: {0} Character Places: {1}", companyOptions.RecCodeConSeg2CharType == "A" ? "Alpha" : "Numeric", companyOptions.RecCodeConSeg2CharCount);
                                    throw new InvalidUserOperationException(string.Format("{0} - {1}",
                                        string.Format("{0} - {1}; {2}", referenceCodingConvention, strSeg1, strSeg2), strErrorMsg));
                                }
                            }
                            #endregion

                            customerDetailEntity.CustomerName = customerName;

                            // Name is mandatory and limited to 200 characters. It is stored as
                            // Description.
                            if (string.IsNullOrEmpty(customer.Name)) { throw new InvalidUserOperationException("Customer Name is required."); }
                            if (customer.Name.Length > 200) { throw new InvalidUserOperationException("The max length for customer name is 200."); } else { customerDetailEntity.Description = customer.Name; }
                            // Optional text fields follow one pattern: a null or empty value is
                            // copied through as is, and a non-empty value longer than the tested
                            // length rejects the whole record.
                            if (!String.IsNullOrEmpty(customer.Street1) && customer.Street1.Length > 100) { throw new InvalidUserOperationException("The max length for street 1 is 100."); } else { customerDetailEntity.Street1 = customer.Street1; }
                            if (!String.IsNullOrEmpty(customer.Street2) && customer.Street2.Length > 100) { throw new InvalidUserOperationException("The max length for street 2 is 100."); } else { customerDetailEntity.Street2 = customer.Street2; }
                            if (!String.IsNullOrEmpty(customer.City) && customer.City.Length > 50) { throw new InvalidUserOperationException("The max length for city is 50."); } else { customerDetailEntity.City = customer.City; }
                            if (!String.IsNullOrEmpty(customer.Province) && customer.Province.Length > 50) { throw new InvalidUserOperationException("The max length for province is 50."); } else { customerDetailEntity.Province = customer.Province; }
                            if (!String.IsNullOrEmpty(customer.Postal) && customer.Postal.Length > 20) { throw new InvalidUserOperationException("The max length for postal code is 20."); } else { customerDetailEntity.Postal = customer.Postal; }
                            if (!String.IsNullOrEmpty(customer.Phone) && customer.Phone.Length > 50) { throw new InvalidUserOperationException("The max length for phone number is 50."); } else { customerDetailEntity.Phone = customer.Phone; }
                            if (!String.IsNullOrEmpty(customer.Cell) && customer.Cell.Length > 50) { throw new InvalidUserOperationException("The max length for cell number is 50."); } else { customerDetailEntity.CellPhone = customer.Cell; }
                            if (!String.IsNullOrEmpty(customer.Fax) && customer.Fax.Length > 50) { throw new InvalidUserOperationException("The max length for fax number is 50."); } else { customerDetailEntity.Fax = customer.Fax; }
                            if (!String.IsNullOrEmpty(customer.Email) && customer.Email.Length > 50) { throw new InvalidUserOperationException("The max length for email is 50."); } else { customerDetailEntity.Email = customer.Email; }
                            if (!String.IsNullOrEmpty(customer.VAT) && customer.VAT.Length > 50) { throw new InvalidUserOperationException("The max length for VAT number is 50."); } else { customerDetailEntity.VAT = customer.VAT; }
                            if (!String.IsNullOrEmpty(customer.CK) && customer.CK.Length > 50) { throw new InvalidUserOperationException("The max length for CK number is 50."); } else { customerDetailEntity.CK = customer.CK; }
                            // DelMethod is parsed against DelMethodEnum without regard to case and
                            // stored as its integer. An empty value defaults to 1, and a value
                            // Enum.Parse cannot read makes it throw, which rejects the record.
                            customerDetailEntity.DelMethod = !String.IsNullOrEmpty(customer.DelMethod) ? (int)Enum.Parse(typeof(DelMethodEnum), customer.DelMethod, true) : 1;
                            // Missing nullable flags and amounts default to false or 0, so these
                            // entity fields are always set.
                            customerDetailEntity.IsCreditCtrl = customer.CreditCtrl == null ? false : customer.CreditCtrl.Value;
                            customerDetailEntity.CreditLimit = customer.CreditLimit == null ? 0 : customer.CreditLimit.Value;
                            customerDetailEntity.IsCreditHold = customer.OnHold == null ? false : customer.OnHold.Value;
                            if (!String.IsNullOrEmpty(customer.ContactName) && customer.ContactName.Length > 50) { throw new InvalidUserOperationException("The max length for contact name is 100."); } else { customerDetailEntity.Contact = customer.ContactName; }
                            customerDetailEntity.Contact = string.Empty;
                            if (!String.IsNullOrEmpty(customer.Field01) && customer.Field01.Length > 50) { throw new InvalidUserOperationException("The max length for field 1 is 50."); } else { customerDetailEntity.Field1 = customer.Field01; }
                            if (!String.IsNullOrEmpty(customer.Field02) && customer.Field02.Length > 50) { throw new InvalidUserOperationException("The max length for field 2 is 50."); } else { customerDetailEntity.Field2 = customer.Field02; }
                            if (!String.IsNullOrEmpty(customer.Field03) && customer.Field03.Length > 50) { throw new InvalidUserOperationException("The max length for field 3 is 50."); } else { customerDetailEntity.Field3 = customer.Field03; }
                            if (!String.IsNullOrEmpty(customer.Field04) && customer.Field04.Length > 50) { throw new InvalidUserOperationException("The max length for field 4 is 50."); } else { customerDetailEntity.Field4 = customer.Field04; }
                            if (!String.IsNullOrEmpty(customer.Field05) && customer.Field05.Length > 50) { throw new InvalidUserOperationException("The max length for field 5 is 50."); } else { customerDetailEntity.Field5 = customer.Field05; }
                            if (!String.IsNullOrEmpty(customer.Field06) && customer.Field06.Length > 50) { throw new InvalidUserOperationException("The max length for field 6 is 50."); } else { customerDetailEntity.Field6 = customer.Field06; }
                            // Notes allow up to 4000 characters, far more than the other free-text
                            // fields.
                            if (!String.IsNullOrEmpty(customer.Notes) && customer.Notes.Length > 4000) { throw new InvalidUserOperationException("The max length for notes is 4000."); } else { customerDetailEntity.Notes = customer.Notes; }
                            if (!String.IsNullOrEmpty(customer.Pricelist) && customer.Pricelist.Length > 20) { throw new InvalidUserOperationException("The max length for field 1 is 20."); }

                            // A blank pricelist is treated as REGULAR before the lookup.
                            string pricelist = customer.Pricelist;
                            if (String.IsNullOrEmpty(customer.Pricelist))
                            {
                                pricelist = "REGULAR";
                            }

                            // The pricelist is kept only if base pricelist data exists for it,
                            // with both dates set to now. Otherwise it falls back to REGULAR, so
                            // an unknown pricelist name does not reject the record.
                            IEnumerable<InvBasePricelistDataEntity> lstInvBasePricelistDataEntities = _objInvPriceListsService.GetInvBasePricelistData(pricelist, DateTime.Now, DateTime.Now);
                            if (lstInvBasePricelistDataEntities != null && lstInvBasePricelistDataEntities.Count() > 0)
                            {
                                pricelist = Convert.ToString(pricelist);
                            }
                            else
                            {
                                pricelist = "REGULAR";
                            }
                            customerDetailEntity.Pricelist = pricelist;

                            customerDetailEntity.IntRate = customer.IntRate == null ? 0 : customer.IntRate.Value;
                            // A blank tax code takes the first tax code flagged as the default for
                            // customers. If none is flagged, the entity's tax code is null.
                            string taxCode = customer.TaxCode;
                            if (String.IsNullOrEmpty(taxCode))
                            {
                                taxCode = _dBContext.Repository<tblTaxCode>().Table().Where(a => a.bitDefCustomers == true).Select(a => a.strTaxCode).FirstOrDefault();
                            }
                            customerDetailEntity.TaxCode = taxCode;
                            // A blank term is replaced by the value from GetDefaultTermAR.
                            if (!String.IsNullOrEmpty(customer.Term) && customer.Term.Length > 50) { throw new InvalidUserOperationException("The max length for term is 50."); } else { customerDetailEntity.Term = !String.IsNullOrEmpty(customer.Term) ? customer.Term : GetDefaultTermAR(); }
                            if (!String.IsNullOrEmpty(customer.Department) && customer.Department.Length > 50) { throw new InvalidUserOperationException("The max length for department is 50."); }
                            // Department is stored as an integer id. A named department is looked
                            // up by description, and a name with no match yields 0 from
                            // FirstOrDefault instead of an error. A blank name takes the first
                            // department id the query returns, or 0 when the table is empty.
                            int defCustDept = 0;
                            if (!String.IsNullOrEmpty(customer.Department))
                            {
                                defCustDept = _dBContext.Repository<tblDepartment>().Table().Where(a => a.strDesc == customer.Department).Select(a => a.intDept).FirstOrDefault();
                            }
                            else
                            {
                                defCustDept = _dBContext.Repository<tblDepartment>().Table().Select(a => a.intDept).FirstOrDefault();
                            }
                            customerDetailEntity.Department = defCustDept;
                            // Currency code is at most 3 characters. A blank code takes the home
                            // currency from the common service.
                            if (!String.IsNullOrEmpty(customer.CurrencyCode) && customer.CurrencyCode.Length > 3) { throw new InvalidUserOperationException("The max length for currency code is 3."); } else { customerDetailEntity.Currency = !String.IsNullOrEmpty(customer.CurrencyCode) ? customer.CurrencyCode : _objCommonService.GetHomeCurrency(); }
                            if (!String.IsNullOrEmpty(customer.Field07) && customer.Field07.Length > 50) { throw new InvalidUserOperationException("The max length for field 7 is 50."); } else { customerDetailEntity.Field7 = customer.Field07; }
                            if (!String.IsNullOrEmpty(customer.Field08) && customer.Field08.Length > 50) { throw new InvalidUserOperationException("The max length for field 8 is 50."); } else { customerDetailEntity.Field8 = customer.Field08; }
                            if (!String.IsNullOrEmpty(customer.Field09) && customer.Field09.Length > 50) { throw new InvalidUserOperationException("The max length for field 9 is 50."); } else { customerDetailEntity.Field9 = customer.Field09; }
                            if (!String.IsNullOrEmpty(customer.Field10) && customer.Field10.Length > 50) { throw new InvalidUserOperationException("The max length for field 10 is 50."); } else { customerDetailEntity.Field10 = customer.Field10; }
                            if (!String.IsNullOrEmpty(customer.Field11) && customer.Field11.Length > 50) { throw new InvalidUserOperationException("The max length for field 11 is 50."); } else { customerDetailEntity.Field11 = customer.Field11; }
                            if (!String.IsNullOrEmpty(customer.Field12) && customer.Field12.Length > 50) { throw new InvalidUserOperationException("The max length for field 12 is 50."); } else { customerDetailEntity.Field12 = customer.Field12; }
                            if (!String.IsNullOrEmpty(customer.EmailInv) && customer.EmailInv.Length > 50) { throw new InvalidUserOperationException("The max length for email invoices is 50."); } else { customerDetailEntity.EmailInv = customer.EmailInv; }
                            if (!String.IsNullOrEmpty(customer.EmailStat) && customer.EmailStat.Length > 50) { throw new InvalidUserOperationException("The max length for email statement is 50."); } else { customerDetailEntity.EmailStat = customer.EmailStat; }
                            if (!String.IsNullOrEmpty(customer.Category) && customer.Category.Length > 20) { throw new InvalidUserOperationException("The max length for category is 20."); }
                            // A blank category takes the first entry returned by
                            // GetCustomerCategories(true). If that returns none, the category
                            // stays as given, null or empty.
                            string category = customer.Category;
                            if (String.IsNullOrEmpty(customer.Category))
                            {
                                CustomerCategoriesEntity customerCategoryEntity = _objCustomerCategoriesServicee.GetCustomerCategories(true).FirstOrDefault();
                                if (customerCategoryEntity != null)
                                {
                                    category = customerCategoryEntity.CustCategory;
                                }
                            }
                            customerDetailEntity.Category = category;
                            // Country code defaults to ZM when blank, the same default the
                            // shipping locations use.
                            if (!String.IsNullOrEmpty(customer.CountryCode) && customer.CountryCode.Length > 10) { throw new InvalidUserOperationException("The max length for country code is 10."); } else { customerDetailEntity.CountryCode = String.IsNullOrEmpty(customer.CountryCode) ? "ZM" : customer.CountryCode; }
                            if (!String.IsNullOrEmpty(customer.SalesName) && customer.SalesName.Length > 50) { throw new InvalidUserOperationException("The max length for sales name is 50."); } else { customerDetailEntity.SalesName = customer.SalesName; }
                            customerDetailEntity.TradeDiscPerc = customer.TradeDiscountPerc == null ? 0 : customer.TradeDiscountPerc.Value;
                            // Tender type comes from GetOnAccount and is null when that returns no
                            // record.
                            customerDetailEntity.TenderType = GetOnAccount()?.strName;

                            // Each invoice workflow flag is true only for yes, true, y or 1 after
                            // trimming and lowercasing, so YES and a padded Y both count. Null,
                            // empty and any other text give false.
                            string strNewValue = customer.InvoiceWorkflowNew?.Trim().ToLower();
                            customerDetailEntity.IsInvWorkflowNew = (
                                strNewValue == "yes" || strNewValue == "true" || strNewValue == "y" || strNewValue == "1");

                            string strDAValue = customer.InvoiceWorkflowDA?.Trim().ToLower();
                            customerDetailEntity.IsInvWorkflowDA = (
                                strDAValue == "yes" || strDAValue == "true" || strDAValue == "y" || strDAValue == "1");

                            string strSOValue = customer.InvoiceWorkflowSO?.Trim().ToLower();
                            customerDetailEntity.IsInvWorkflowSO = (
                                strSOValue == "yes" || strSOValue == "true" || strSOValue == "y" || strSOValue == "1");
                            if (!String.IsNullOrEmpty(customer.WebSite) && customer.WebSite.Length > 200) { throw new InvalidUserOperationException("The max length for website is 200."); } else { customerDetailEntity.Website = customer.WebSite; }
                            if (!String.IsNullOrEmpty(customer.EmailOso) && customer.EmailOso.Length > 50) { throw new InvalidUserOperationException("The max length for email oso is 50."); } else { customerDetailEntity.EmailOso = customer.EmailOso; }
                            customerDetailEntity.NAPrintMethod = customer.NaPrintMethod == null ? 0 : customer.NaPrintMethod.Value;
                            if (!String.IsNullOrEmpty(customer.DelMethodCode) && customer.DelMethodCode.Length > 50) { throw new InvalidUserOperationException("The max length for Delivery Method Code is 50."); } else { customerDetailEntity.DelMethodCode = customer.DelMethodCode; }
                            // The two GL account numbers are copied without any length check.
                            customerDetailEntity.GLNumberAR = customer.AccountGLNumberAR;
                            customerDetailEntity.GLNumberDeposit = customer.AccountGLNumberDeposite;

                            // A TPIN counts as short when it is null, empty or under 10
                            // characters. A short TPIN is rejected only when ESD is enabled and
                            // the ESD country is Zambia: a non-empty one as too short, an empty
                            // one as required. The test is on length alone, so any value of 10 or
                            // more characters passes it.
                            if (String.IsNullOrEmpty(customer.CustTPIN) || (!String.IsNullOrEmpty(customer.CustTPIN) && customer.CustTPIN.Length < 10))
                            {

                                if (companyOptions.IsESDEnabled)
                                {
                                    // ESDCountry is text, so it is compared with the integer value
                                    // of the CountryTeleCodesEnum member converted to a string.
                                    if (companyOptions.ESDCountry.Equals(((int)CountryTeleCodesEnum.Zambia).ToString()))
                                    {
                                        if (!string.IsNullOrEmpty(customer.CustTPIN))
                                        {
                                            throw new InvalidUserOperationException("Customer TPIN number must contain 10 digits");

                                        }
                                        else
                                        {
                                            throw new InvalidUserOperationException("Customer TPIN number is required");
                                        }

                                    }


                                }

                            }

                            // The standard TPIN is stored only when ESD is enabled for a country
                            // other than Kenya. Otherwise it is cleared to empty, whatever the
                            // request sent.
                            if (companyOptions.IsESDEnabled)
                            {
                                if (!companyOptions.ESDCountry.Equals(((int)CountryTeleCodesEnum.Kenya).ToString()))
                                {
                                    customerDetailEntity.CustTPIN = customer.CustTPIN;
                                }
                                else
                                {
                                    customerDetailEntity.CustTPIN = string.Empty;
                                }
                            }
                            else
                            {
                                customerDetailEntity.CustTPIN = string.Empty;
                            }

                            // Under Kenya ESD, a blank Kenya PIN is rejected only when the
                            // helper's Kenya ESD settings exist and their configuration type is 2.
                            // Under other settings the record passes without it.
                            if (string.IsNullOrEmpty(customer.KenyaCustPin) && companyOptions.IsESDEnabled == true)
                            {
                                if (companyOptions.ESDCountry.Equals(((int)CountryTeleCodesEnum.Kenya).ToString()))
                                {
                                    KenyaTaxHelper kTaxHelper = new KenyaTaxHelper();
                                    if (kTaxHelper != null)
                                    {
                                        if (kTaxHelper.kenyaESDSettings != null)
                                        {
                                            if (kTaxHelper.kenyaESDSettings.KenyaConfigurationType == 2)
                                            {
                                                throw new InvalidUserOperationException("Kenya Customer TPIN is required");

                                            }
                                        }
                                    }
                                }
                            }

                            // The Kenya PIN is kept only under Kenya ESD and cleared otherwise,
                            // the mirror of the standard TPIN rule above.
                            if (companyOptions.IsESDEnabled)
                            {
                                if (companyOptions.ESDCountry.Equals(((int)CountryTeleCodesEnum.Kenya).ToString()))
                                {
                                    customerDetailEntity.KenyaCustPin = customer.KenyaCustPin;
                                }
                                else
                                {
                                    customerDetailEntity.KenyaCustPin = string.Empty;
                                }
                            }
                            else
                            {
                                customerDetailEntity.KenyaCustPin = string.Empty;
                            }

                            // Shipping locations are checked in order. One location over a length
                            // limit rejects the entire customer, not just that location.
                            if (customer.ShippingLocations != null && customer.ShippingLocations.Count > 0)
                            {
                                for (int locationCount = 0; locationCount < customer.ShippingLocations.Count; locationCount++)
                                {
                                    ShippingLocation customerLocation = customer.ShippingLocations[locationCount];
                                    CustomerLocEntity customerLocEntity = new CustomerLocEntity();
                                    if (!String.IsNullOrEmpty(customerLocation.Name) && customerLocation.Name.Length > 200) { throw new InvalidUserOperationException("The max length for name is 200."); } else { customerLocEntity.LocationName = customerLocation.Name; }
                                    if (!String.IsNullOrEmpty(customerLocation.Street1) && customerLocation.Street1.Length > 100) { throw new InvalidUserOperationException("The max length for street 1 is 100."); } else { customerLocEntity.Street1 = customerLocation.Street1; }
                                    if (!String.IsNullOrEmpty(customerLocation.Street2) && customerLocation.Street2.Length > 100) { throw new InvalidUserOperationException("The max length for street 2 is 100."); } else { customerLocEntity.Street2 = customerLocation.Street2; }
                                    if (!String.IsNullOrEmpty(customerLocation.City) && customerLocation.City.Length > 50) { throw new InvalidUserOperationException("The max length for city is 50."); } else { customerLocEntity.City = customerLocation.City; }
                                    if (!String.IsNullOrEmpty(customerLocation.Province) && customerLocation.Province.Length > 50) { throw new InvalidUserOperationException("The max length for province is 50."); } else { customerLocEntity.Province = customerLocation.Province; }
                                    if (!String.IsNullOrEmpty(customerLocation.Postal) && customerLocation.Postal.Length > 20) { throw new InvalidUserOperationException("The max length for postal is 20."); } else { customerLocEntity.Postal = customerLocation.Postal; }
                                    // A blank location country code defaults to ZM, and a blank
                                    // location country defaults to Zambia.
                                    if (!String.IsNullOrEmpty(customerLocation.CountryCode) && customerLocation.CountryCode.Length > 10) { throw new InvalidUserOperationException("The max length for country code is 10."); } else { customerLocEntity.CountryCode = String.IsNullOrEmpty(customerLocation.CountryCode) ? "ZM" : customerLocation.CountryCode; }
                                    if (!String.IsNullOrEmpty(customerLocation.Country) && customerLocation.Country.Length > 50) { throw new InvalidUserOperationException("The max length for country is 50."); } else { customerLocEntity.Country = String.IsNullOrEmpty(customerLocation.Country) ? "Zambia" : customerLocation.Country; }
                                    if (!String.IsNullOrEmpty(customerLocation.DeliveryRouteCode) && customerLocation.DeliveryRouteCode.Length > 50) { throw new InvalidUserOperationException("The max length for delivery route code is 50."); } else { customerLocEntity.DelRouteCode = customerLocation.DeliveryRouteCode; }
                                    if (!String.IsNullOrEmpty(customerLocation.SalesPerson) && customerLocation.SalesPerson.Length > 50) { throw new InvalidUserOperationException("The max length for sales person is 50."); } else { customerLocEntity.SalesName = customerLocation.SalesPerson; }
                                    // A blank location number defaults to the customer number.
                                    // Every location is linked back to its customer through
                                    // CustomerName, set to the customer number.
                                    if (!String.IsNullOrEmpty(customerLocation.Number) && customerLocation.Number.Length > 50) { throw new InvalidUserOperationException("The max length for Number."); } else { customerLocEntity.Number = String.IsNullOrEmpty(customerLocation.Number) ? customer.Number : customerLocation.Number; customerLocEntity.CustomerName = customer.Number; }
                                    customerDetailEntity.CustomerLocList.Add(customerLocEntity);
                                }
                            }

                            // The trade discount matrix type comes from the first matrix returned
                            // and is fetched again for each customer. When no matrix exists,
                            // MatrixType keeps the entity's default.
                            TradeDiscountMatrixEntity tradeDiscountMatrixEntity = _objTradeDiscountMatrixService.GetAllTradeDiscMatrix().FirstOrDefault();
                            if (tradeDiscountMatrixEntity != null)
                            {
                                customerDetailEntity.MatrixType = tradeDiscountMatrixEntity.MatrixType;
                            }

                            // A record is added only after every check and lookup above has
                            // succeeded.
                            lstCustomerDetailEntities.Add(customerDetailEntity);
                        }
                        catch (Exception ex)
                        {
                            // Rejections are keyed by customer number, with null mapped to an
                            // empty key. A later rejected record with the same number overwrites
                            // the earlier message.
                            invalidCustomers[customer.Number ?? string.Empty] = ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex) 
            { 

            }

            // The out parameter is assigned after the try block, so callers always receive a
            // dictionary.
            invalidCustomerList = invalidCustomers;
            return lstCustomerDetailEntities;
        }

        /// <summary>
        /// Soap Sales Person API
        /// </summary>
        public SoapSalesPersonResponse SalesPersons(List<SalesPerson> salesPersons)
        {
            // The sales person report is built the same way as the customer report: mapped records
            // are saved one at a time, rejected ones are listed after them, and Success and Total
            // are filled in at the end.
            SoapSalesPersonResponse soapSalesPersonResponse = new SoapSalesPersonResponse();
            soapSalesPersonResponse.SalesPersons = new List<SoapSalesPersonResult>();
            try
            {
                Dictionary<string, string> invalidSalesPersonsList = null;
                Dictionary<string, bool> IsUpdatedList = null;
                // Besides the entities and the rejection dictionary, MapSalesPersons returns a
                // dictionary from sales name to a flag that chooses update over insert for each
                // mapped record.
                List<SalesPersonEntity> lstSalesPersons = MapSalesPersons(salesPersons, out invalidSalesPersonsList, out IsUpdatedList);

                string strMessage = String.Empty;
                int successCount = 0;
                foreach (var salesPerson in lstSalesPersons)
                {
                    SoapSalesPersonResult soapSalesPersonResults = null;
                    try
                    {
                        bool blnIsUpdated = false;
                        // A sales name missing from that dictionary leaves the flag false, so the
                        // record is inserted.
                        IsUpdatedList.TryGetValue(salesPerson.SalesName, out blnIsUpdated);
                        if (blnIsUpdated == true)
                        {
                            // The update path loads the existing target details and file details
                            // by sales name and the commission targets by ID, then passes them
                            // with the record to UpdateToSalesPerson.
                            SalesPersonsTEntity entSalesPersonsT = _salesPersonsService.GetSalesPersonTargetDetails(salesPerson.SalesName);
                            IEnumerable<CustomSalesPersonFEntity> FileDetailsList = _salesPersonsService.GetSalesPersonFileDetails(salesPerson.SalesName);
                            IEnumerable<SalesPersonsCommissionEntity> lstComissionTarget = _salesPersonsService.GetCommissionTargets(salesPerson.ID);
                            string strResult = _salesPersonsService.UpdateToSalesPerson
                                (salesPerson, entSalesPersonsT, FileDetailsList, lstComissionTarget);
                            // As for customers, the result is FAILED with the returned text unless
                            // that text is exactly Done, which also counts a success.
                            soapSalesPersonResults = new SoapSalesPersonResult()
                            {
                                SalesName = salesPerson.SalesName,
                                Status = "FAILED",
                                ErrorMessage = strResult
                            };
                            if (strResult != null)
                            {
                                if (strResult == "Done")
                                {
                                    successCount++;
                                    soapSalesPersonResults = new SoapSalesPersonResult()
                                    {
                                        SalesName = salesPerson.SalesName,
                                        Status = "SUCCESS"
                                    };
                                }
                            }
                        }
                        else
                        {
                            // The insert path passes no target details, an empty file list and no
                            // commission targets.
                            SalesPersonsTEntity entSalesPersonsT = null;
                            IEnumerable<CustomSalesPersonFEntity> FileDetailsList
                                = new List<CustomSalesPersonFEntity>();
                            string strResult = _salesPersonsService.InsertToSalesPerson
                                (salesPerson, entSalesPersonsT, FileDetailsList, null);
                            soapSalesPersonResults = new SoapSalesPersonResult()
                            {
                                SalesName = salesPerson.SalesName,
                                Status = "FAILED",
                                ErrorMessage = strResult
                            };
                            if (strResult != null)
                            {
                                if (strResult == "Done")
                                {
                                    successCount++;
                                    soapSalesPersonResults = new SoapSalesPersonResult()
                                    {
                                        SalesName = salesPerson.SalesName,
                                        Status = "SUCCESS"
                                    };
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception during either path becomes a FAILED result with its
                        // message, and the loop goes on to the next sales person.
                        soapSalesPersonResults = new SoapSalesPersonResult()
                        {
                            SalesName = salesPerson.SalesName,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }

                    soapSalesPersonResponse.SalesPersons.Add(soapSalesPersonResults);
                }

                // Sales persons rejected during mapping are reported after all saved ones, keyed
                // by sales name.
                foreach (var invalidSalesPerson in invalidSalesPersonsList)
                {
                    SoapSalesPersonResult soapSalesPersonResults = new SoapSalesPersonResult()
                    {
                        SalesName = invalidSalesPerson.Key,
                        Status = "FAILED",
                        ErrorMessage = invalidSalesPerson.Value
                    };
                    soapSalesPersonResponse.SalesPersons.Add(soapSalesPersonResults);
                }

                soapSalesPersonResponse.Success = successCount;
                // Total counts mapped records plus rejection dictionary entries, so rejected
                // records that share a name are counted once.
                soapSalesPersonResponse.Total = lstSalesPersons.Count + invalidSalesPersonsList.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return soapSalesPersonResponse;
        }
    }
}
