/*
 * Maps incoming JSON sales enquiry documents into DocumentEnquiry objects, and adds helpers for
 * the same service: reading company settings and picking a session date, building multi-line
 * sold-to and ship-to address text from a customer, and formatting decimal amounts as currency
 * strings. The mapping checks the length of each text field and stops at the first document that
 * fails, so the caller gets either every document mapped or an exception. GetCompanySetttings and
 * FormatNumberToCurrency catch their own errors and return a fallback value instead of throwing.
 * FormatNumberToCurrency loads currencies through _objCurrencyService only when the caller passes
 * no list, so a caller formatting many amounts can load the list once and pass it in.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Properties;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.SoapAPI.AR;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web.UI;
using ArgumentException = Palladium.Common.Helpers.ArgumentException;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {
        /// <summary>
        /// This method will map the sales enquiry documents that's been passed in
        /// to the 'DocumentEnquiry' class
        /// </summary>
        /// <param name="salesEnquiryDocList"></param>
        /// <param name="salesType"></param>
        public List<DocumentEnquiry> MapSalesEnquiryDocuments(List<JObject> salesEnquiryDocList, ARSalesType salesType)
        {
            // The list is filled in input order, one DocumentEnquiry per JObject, and is only
            // returned once every document has mapped.
            List<DocumentEnquiry> mappedDocuments = new List<DocumentEnquiry>();
            try
            {
                foreach (JObject salesEnquiryDoc in salesEnquiryDocList)
                {
                    // An empty input gives an empty list.
                    try
                    {
                        DocumentEnquiry documentEnquiry = new DocumentEnquiry();
                        // The sales type is stored as its byte value, and the prefix checks below
                        // compare against that byte rather than the enum.
                        documentEnquiry.DocumentType = (byte)salesType;

                        // A missing DocNo key gives null through the null-conditional operator, so
                        // the prefix rules below skip it and DocumentNumber stays null.
                        string docNo = salesEnquiryDoc["DocNo"]?.ToString();
                        // The prefix test ignores case, so "so123" is kept as is, while "123"
                        // becomes "SO-123". Any number that already starts with SO, such as
                        // "SOX1", is also left unchanged.
                        if (documentEnquiry.DocumentType == (byte)ARSalesType.SalesOrder && (!string.IsNullOrEmpty(docNo) && !docNo.ToUpper().StartsWith("SO")))
                        {
                            docNo = $"SO-{docNo}";
                        }

                        // The same rule applies to invoices with "IN": "775" becomes "IN-775".
                        // Only one of the two branches can match, because DocumentType holds a
                        // single value.
                        if(documentEnquiry.DocumentType == (byte)ARSalesType.Invoice && (!string.IsNullOrEmpty(docNo) && !docNo.ToUpper().StartsWith("IN")))
                        {
                            docNo = $"IN-{docNo}";
                        }

                        documentEnquiry.DocumentNumber = docNo;

                        string docDateString = salesEnquiryDoc["DocDate"]?.ToString();
                        // DefaultDate is used only when the DocDate key is missing or empty.
                        DateTime docDate = DefaultDate;
                        if (!string.IsNullOrEmpty(docDateString))
                        {
                            // If the text does not parse, TryParse sets docDate to
                            // DateTime.MinValue, which replaces the DefaultDate set above. The
                            // return value is ignored, so a bad date never raises an error here.
                            DateTime.TryParse(docDateString, out docDate);
                        }
                        // Turning the date into a short date string and back drops the time of
                        // day. For example, a value at 14:30 comes back as midnight of the same
                        // day. Both steps use the current culture, so the server's culture decides
                        // how the text is written and read.
                        documentEnquiry.DocumentDate = Convert.ToDateTime(docDate.ToShortDateString());

                        string reqDateString = salesEnquiryDoc["ReqDate"]?.ToString();
                        DateTime reqDate = DefaultDate;
                        if (!string.IsNullOrEmpty(reqDateString))
                        {
                            DateTime.TryParse(reqDateString, out reqDate);
                        }
                        // RequiredDate goes through the same parse and round trip as DocumentDate,
                        // so it also keeps only the date part.
                        documentEnquiry.RequiredDate = Convert.ToDateTime(reqDate.ToShortDateString());

                        // A null or empty currency code passes the check and is stored as is. Only
                        // values longer than 3 characters are rejected.
                        string currencyCode = salesEnquiryDoc["CurrencyCode"]?.ToString();
                        // Each length check throws, and the error goes on to the caller.
                        if (!string.IsNullOrEmpty(currencyCode) && currencyCode.Length > 3)
                        {
                            throw new InvalidUserOperationException("The max length for currency code is 3.");
                        }
                        documentEnquiry.CurrencyCode = currencyCode;
                        
                        string customerNumber = salesEnquiryDoc["CustNumber"]?.ToString();
                        if (!string.IsNullOrEmpty(customerNumber) && customerNumber.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for customer number is 50.");
                        }
                        documentEnquiry.CustomerNumber = customerNumber;

                        string reference = salesEnquiryDoc["Reference"]?.ToString();
                        if (!string.IsNullOrEmpty(reference) && reference.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for reference is 50.");
                        }
                        documentEnquiry.Reference = reference;

                        string notes = salesEnquiryDoc["Notes"]?.ToString();
                        if (!string.IsNullOrEmpty(notes) && notes.Length > 4000)
                        {
                            throw new InvalidUserOperationException("The max length for notes is 4000.");
                        }
                        documentEnquiry.Notes = notes;

                        string salesPersonName = salesEnquiryDoc["SalesName"]?.ToString();
                        if (!string.IsNullOrEmpty(salesPersonName) && salesPersonName.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for sales name is 50.");
                        }
                        documentEnquiry.SalesName = salesPersonName;

                        string additionalInfo = salesEnquiryDoc["AdditionalInfo"]?.ToString();
                        if (!string.IsNullOrEmpty(additionalInfo) && additionalInfo.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for additional info is 50.");
                        }
                        documentEnquiry.AdditionalInfo = additionalInfo;

                        string term = salesEnquiryDoc["Term"]?.ToString();
                        if (!string.IsNullOrEmpty(term) && term.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for term is 50.");
                        }
                        documentEnquiry.Term = term;

                        // Field01 to Field12 all share the same 50-character limit. A null or
                        // empty value is accepted and stored unchanged.
                        string field01 = salesEnquiryDoc["Field01"]?.ToString();
                        if (!string.IsNullOrEmpty(field01) && field01.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 1.");
                        }
                        documentEnquiry.Field01 = field01;

                        string field02 = salesEnquiryDoc["Field02"]?.ToString();
                        if (!string.IsNullOrEmpty(field02) && field02.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 2.");
                        }
                        documentEnquiry.Field02 = field02;

                        string field03 = salesEnquiryDoc["Field03"]?.ToString();
                        if (!string.IsNullOrEmpty(field03) && field03.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 3.");
                        }
                        documentEnquiry.Field03 = field03;

                        string field04 = salesEnquiryDoc["Field04"]?.ToString();
                        if (!string.IsNullOrEmpty(field04) && field04.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 4.");
                        }
                        documentEnquiry.Field04 = field04;

                        string field05 = salesEnquiryDoc["Field05"]?.ToString();
                        if (!string.IsNullOrEmpty(field05) && field05.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 5.");
                        }
                        documentEnquiry.Field05 = field05;

                        string field06 = salesEnquiryDoc["Field06"]?.ToString();
                        if (!string.IsNullOrEmpty(field06) && field06.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 6.");
                        }
                        documentEnquiry.Field06 = field06;

                        string field07 = salesEnquiryDoc["Field07"]?.ToString();
                        if (!string.IsNullOrEmpty(field07) && field07.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 7.");
                        }
                        documentEnquiry.Field07 = field07;

                        string field08 = salesEnquiryDoc["Field08"]?.ToString();
                        if (!string.IsNullOrEmpty(field08) && field08.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 8.");
                        }
                        documentEnquiry.Field08 = field08;

                        string field09 = salesEnquiryDoc["Field09"]?.ToString();
                        if (!string.IsNullOrEmpty(field09) && field09.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 9.");
                        }
                        documentEnquiry.Field09 = field09;

                        string field10 = salesEnquiryDoc["Field10"]?.ToString();
                        if (!string.IsNullOrEmpty(field10) && field10.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 10.");
                        }
                        documentEnquiry.Field10 = field10;

                        string field11 = salesEnquiryDoc["Field11"]?.ToString();
                        if (!string.IsNullOrEmpty(field11) && field11.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 11.");
                        }
                        documentEnquiry.Field11 = field11;

                        string field12 = salesEnquiryDoc["Field12"]?.ToString();
                        if (!string.IsNullOrEmpty(field12) && field12.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for field 12.");
                        }
                        documentEnquiry.Field12 = field12;

                        // A document is added only after every check above has passed, so a
                        // failing document is never half-added.
                        mappedDocuments.Add(documentEnquiry);
                    }
                    catch (Exception ex)
                    {
                        // The exception is rethrown, which ends the foreach loop. Documents
                        // already mapped are dropped along with the list.
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch passes on whatever the inner block threw, including
                // InvalidUserOperationException from the length checks.
                throw ex;
            }
            // The list may be empty, but it is never null.
            return mappedDocuments;
        }



        /// <summary>
        /// This method gets the company settings.
        /// </summary>
        /// <returns></returns>
        public MSysVariablesEntity GetCompanySetttings()
        {
            // A blank entity is created first so that the catch block has an object to return if
            // the query fails before an assignment.
            MSysVariablesEntity result = new MSysVariablesEntity();
            try
            {
                // ProcedureName is set on the shared _dBContext before GetExecuteSqlCommand is
                // called, so that call sees the procedure for this query. Only the first row
                // returned is used.
                _dBContext.ProcedureName = "GetmSysVariables";
                result = _dBContext.ExecWithStoreProcedure<MSysVariablesEntity>(_dBContext.GetExecuteSqlCommand()).ToList().FirstOrDefault();


                if (result != null)
                {
                    // The session date is today when today falls between dteEarliestAllowed and
                    // dteCurrentYearEnds. It is dteEarliestAllowed when that date is today or
                    // later. Otherwise it is dteCurrentYearEnds. For example, if the earliest date
                    // is 5 days ahead and the year ends 100 days ahead, the first test fails (5 >
                    // 0) and the session date becomes the earliest date. If the year ended 3 days
                    // ago and the earliest date was 10 days ago, both tests fail and the year end
                    // is used. Days counts whole days only, so gaps shorter than a day count as 0.
                    if ((result.dteCurrentYearEnds - DateTime.Today).Days >= 0 && (result.dteEarliestAllowed - DateTime.Today).Days <= 0)
                        result.dteSessionDate = DateTime.Today;
                    else if ((result.dteEarliestAllowed - DateTime.Today).Days >= 0)
                        result.dteSessionDate = result.dteEarliestAllowed;
                    else
                        result.dteSessionDate = result.dteCurrentYearEnds;
                }

                return result;
            }
            catch (Exception)
            {
                // The caller can get three results: a populated entity, null when the procedure
                // returns no rows, or the blank entity created above when the query throws.
                return result;
            }
        }

        /// <summary>
        /// This method will create the sold to field that will contain customer information
        /// from the CreateSalesDoc models customer field
        /// </summary>
        private string CreateSoldTo(CustomerEntity customer)
        {
            // The customer must not be null, since its properties are read with no check. Empty
            // parts are skipped, so a customer with no values gives an empty string.
            string soldTo = string.Empty;

            if (!string.IsNullOrEmpty(customer.CustomerDesc))
            {
                soldTo = customer.CustomerDesc + Environment.NewLine;
            }
            if (!string.IsNullOrEmpty(customer.Street1))
            {
                soldTo = soldTo + customer.Street1 + Environment.NewLine;
            }
            if (!string.IsNullOrEmpty(customer.Street2))
            {
                soldTo = soldTo + customer.Street2 + Environment.NewLine;
            }
            if (!string.IsNullOrEmpty(customer.Suburb))
            {
                soldTo = soldTo + customer.Suburb + Environment.NewLine;
            }
            if (!string.IsNullOrEmpty(customer.City))
            {
                // City and province end with two spaces and not a line break. With Desc "A", City
                // "C", Province "P" and Postal "1" the result is "A", a line break, then "C  P  ",
                // a line break, then "1".
                soldTo = soldTo + customer.City + "  ";
            }
            if (!string.IsNullOrEmpty(customer.Province))
            {
                soldTo = soldTo + customer.Province + "  ";
            }
            if (!string.IsNullOrEmpty(customer.Postal))
            {
                // Postal and country are put after a line break rather than before one, so the
                // text never ends with a line break when either is present.
                soldTo = soldTo + Environment.NewLine + customer.Postal;
            }
            if (!string.IsNullOrEmpty(customer.Country))
            {
                soldTo = soldTo + Environment.NewLine + customer.Country;
            }

            return soldTo;
        }

        /// <summary>
        /// This method will create the ship to field that will contain customer information
        /// from the CreateSalesDoc models customer field
        /// </summary>
        private string CreateShipTo(CustomerEntity customer)
        {
            // Builds the same text as CreateSoldTo in the same order, except that the suburb is
            // never included.
            string shipTo = string.Empty;

            if (!string.IsNullOrEmpty(customer.CustomerDesc))
            {
                shipTo = customer.CustomerDesc + Environment.NewLine;
            }
            if (!string.IsNullOrEmpty(customer.Street1))
            {
                shipTo = shipTo + customer.Street1 + Environment.NewLine;
            }
            if (!string.IsNullOrEmpty(customer.Street2))
            {
                shipTo = shipTo + customer.Street2 + Environment.NewLine;
            }
            if (!string.IsNullOrEmpty(customer.City))
            {
                shipTo = shipTo + customer.City + "  ";
            }
            if (!string.IsNullOrEmpty(customer.Province))
            {
                shipTo = shipTo + customer.Province + "  ";
            }
            if (!string.IsNullOrEmpty(customer.Postal))
            {
                shipTo = shipTo + Environment.NewLine + customer.Postal;
            }
            if (!string.IsNullOrEmpty(customer.Country))
            {
                shipTo = shipTo + Environment.NewLine + customer.Country;
            }

            return shipTo;
        }

        /// <summary>
        /// This method will format the number as a currency string.
        /// This method requires the currency code.
        /// </summary>
        /// <param name="numberToFormat"></param>
        /// <param name="currencyCode"></param>
        /// <param name="currencies"></param>
        /// <returns></returns>
        public string FormatNumberToCurrency(
            decimal numberToFormat,
            string currencyCode,
            List<CurrencyEntity> currencies = null)
        {
            try
            {
                // A missing code, an unknown code or a bad decimal setting all throw, and the
                // catch at the end turns each of these into the plain fallback format.
                if (string.IsNullOrEmpty(currencyCode))
                {
                    throw new Exception();
                }

                // The list is loaded only when the caller passes none. Passing a list skips the
                // service call on each use.
                if (currencies == null)
                {
                    currencies = _objCurrencyService.GetCurrenciesADO().ToList();
                }

                // The code must match exactly and is case-sensitive, and the first match wins if
                // the list holds duplicates.
                CurrencyEntity currency = currencies.FirstOrDefault(c => c.CurrencyCode == currencyCode);

                if (currency == null)
                {
                    throw new Exception();
                }
                else if (currency.DecimalPlaces > 2 | currency.DecimalPlaces < 0)
                {
                    // Only 0, 1 or 2 decimal places are supported. This alias type is also caught
                    // by the catch below, so the caller still gets the fallback string.
                    throw new ArgumentException(ExceptionMessage.CurrDecimalsInvalidMessage);
                }

                string formattedNumber = "";
                bool isNegative = false;

                if (string.IsNullOrEmpty(currency.ThousandSymbol))
                {
                    // The defaults are written onto the currency object itself rather than into
                    // local variables.
                    currency.ThousandSymbol = ",";
                }

                if (string.IsNullOrEmpty(currency.DecimalSymbol))
                {
                    currency.DecimalSymbol = ".";
                }

                // Math.Round on a decimal rounds midpoints to even by default: with 2 places,
                // 2.345 gives 2.34 and 2.355 gives 2.36. Rounding happens before the split below,
                // so 0.999 becomes 1.00 and has no fraction left.
                decimal num = Math.Round(numberToFormat, (int)currency.DecimalPlaces);

                //This if statement check if the number is negative.
                //Setting 'isNegative' to true if the user passes in a negative number.
                if (num < 0)
                {
                    // The sign is taken off here so that grouping works on digits only. It is put
                    // back at the very front, before any currency symbol.
                    num = num * -1;
                    isNegative = true;
                }

                //This will split the number into two infomation that cane be manipulated.
                decimal intNum = Math.Truncate(num);
                // The fraction is scaled to hundredths whatever DecimalPlaces is. For example, 0.5
                // becomes 50 and 0.05 becomes 5.
                decimal decimalNum = (num - intNum) * 100;
                
                // intNum has no fractional part, so this gives plain digits, for example
                // "1234567".
                string intNumString = Convert.ToString(intNum);
                //This while look will format the number with thousand separators.
                while (!string.IsNullOrEmpty(intNumString))
                {
                    // Digits are taken off in groups of three from the right. For "1234567" the
                    // first pass gives "567" and leaves "1234", the second gives "234,567" and
                    // leaves "1", and the last branch gives "1,234,567". An amount of zero gives
                    // "0".
                    if (intNumString.Length > 3)
                    {
                        if (string.IsNullOrEmpty(formattedNumber))
                        {
                            formattedNumber = intNumString.Substring(intNumString.Length - 3, 3);
                            intNumString = intNumString.Substring(0, intNumString.Length - 3);
                        }
                        else
                        {
                            formattedNumber = intNumString.Substring(intNumString.Length - 3, 3) + currency.ThousandSymbol + formattedNumber;
                            intNumString = intNumString.Substring(0, intNumString.Length - 3);
                        }

                    }
                    else if (intNumString.Length > 0 & formattedNumber.Length == 0)
                    {
                        // Three digits or fewer, with nothing grouped yet, are used whole and need
                        // no separator.
                        formattedNumber = intNumString;
                        intNumString = "";
                    }
                    else if (intNumString.Length > 0)
                    {
                        // The last 1 to 3 leading digits are put in front, with a separator, of
                        // the groups already built.
                        formattedNumber = intNumString + currency.ThousandSymbol + formattedNumber;
                        intNumString = "";
                    }
                }

                //This will format the number with the currency's decimal places.
                //This will format the line based on the symbol position, either leading or trailing.
                string decimals = decimalNum.ToString("00");
                // The "00" format pads to two digits, so 5 gives "05". With 0 decimal places no
                // decimal symbol or digits are added.
                if (currency.DecimalPlaces == 2)
                {
                    formattedNumber = formattedNumber + currency.DecimalSymbol + decimals;
                }
                else if (currency.DecimalPlaces == 1)
                {
                    // With one decimal place the amount was rounded to tenths, so the hundredths
                    // digit is always 0. Keeping the first character turns "50" into "5".
                    formattedNumber = formattedNumber + currency.DecimalSymbol + decimals.Substring(0, 1);
                }

                // A space always separates the symbol from the number. For a negative amount with
                // symbol S the result is "-S 1,234.50" when leading and "-1,234.50 S" when
                // trailing.
                if (!currency.IsTrailing)
                {
                    formattedNumber = currency.CurrencySymbol + " " + formattedNumber;
                }
                else
                {
                    formattedNumber = formattedNumber + " " + currency.CurrencySymbol;
                }

                if (isNegative)
                {
                    formattedNumber = "-" + formattedNumber;
                }

                return formattedNumber;
            }
            catch (Exception)
            {
                // The fallback has no currency symbol and always shows two decimals. It uses the
                // current culture's separators, not the currency's, and formats the original
                // amount without the rounding above.
                return numberToFormat.ToString("#,##0.00");
            }
        }
    }
}
