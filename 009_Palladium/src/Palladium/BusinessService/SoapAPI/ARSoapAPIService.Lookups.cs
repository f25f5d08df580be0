/*
 * Lookup helpers for the AR SOAP service: they resolve part numbers from the sales-discount linked
 * account, an inventory location, a price valid on a document date, the on-account tender type and
 * the default customer term, and they build and parse padded document numbers. Each method reads
 * from injected services or the repository and keeps no state of its own. GetDocumentNumber and
 * ExtractLastIDFromDocNumber are paired, because the second recovers the trailing number that the
 * first writes after the last dash.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.SoapAPI.AR;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {

        /// <summary>
        /// Holds midnight on 1 January 1999 and is shared by every instance of the class.
        /// </summary>
        public static DateTime DefaultDate = new DateTime(1999, 01, 01, 00, 00, 00);
        #region "Private Function"       

        /// <summary>
        /// Builds the linked GL accounts for the current year's start date and asks the sales
        /// service for part numbers tied to the sales-discount account. It returns null when none
        /// are found and otherwise returns the account together with the part numbers, after a
        /// single pass of the loop.
        /// </summary>
        private async Task<Tuple<LinkedAccountForSetUpGLService, string>> GetPartNumber()
        {
            bool isPartValid = false;
            LinkedAccountForSetUpGLService linkedAccount;
            string partNumbers;
            do
            {
                linkedAccount = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
                partNumbers = _objSalesService.GetPartnumbers(linkedAccount.SalesDiscount);

                if (string.IsNullOrEmpty(partNumbers))
                {
                    return null;
                }
                isPartValid = true;

            } while (!isPartValid);

            return new Tuple<LinkedAccountForSetUpGLService, string>(linkedAccount, partNumbers);
        }

        /// <summary>
        /// When isOverride is set, locationName is the default location; otherwise the user's
        /// LocName is used, and it stays empty if the user is not found.
        /// </summary>
        public async Task<string> FetchInvLocation(string userName, string partNumber, bool isOverride = false, string locationName = "")
        {
            string strInvLocation = string.Empty;
            string defaultLocation = string.Empty;
            try
            {


                if (isOverride)
                {
                    defaultLocation = locationName;
                }
                else
                {
                    UserEntity userEntity = _userService.GetUserDataByUserName(userName);

                    if (userEntity != null)
                    {
                        defaultLocation = userEntity.LocName;
                    }
                }
                // Default Location
                strInvLocation = _objSalesService.FetchInvLocation(partNumber, defaultLocation, true);

            }

            catch (Exception)
            {
            }

            return Convert.ToString(strInvLocation);

        }




        /// <summary>
        /// Picks the first price row whose start and end dates include docDate and returns null
        /// when no row matches.
        /// </summary>
        public async Task<decimal?> GetPricebyDocDate(string partnumber, string docDate, string priceList, string Unit, byte transactionType)
        {
            decimal? price = null;

            var priceEntity = new List<PriceListByStartEndDateEntity>(_objSalesService.GetPriceListByDocDate(partnumber, priceList, Convert.ToDateTime(docDate), Unit));
            var docDateInput = Convert.ToDateTime(docDate);

            if (priceEntity != null && priceEntity.Count > 0)
            {
                foreach (var item in priceEntity)
                {
                    if (docDateInput >= item.StartDate && docDateInput <= item.EndDate)
                    {
                        // Only transaction types other than Invoice and Orders may use promotional
                        // pricing, and only when the row is flagged and docDate falls inside the
                        // promotional window. Invoices and orders always take the regular price.
                        if (transactionType != (byte)TransactionType.Invoice && transactionType != (byte)TransactionType.Orders)
                        {
                            if (item.IsPromotionalPricing == true && (docDateInput >= item.PromotionalStartDate && docDateInput <= item.PromotionalEndDate))
                            {
                                price = Convert.ToDecimal(item.PromotionalPrice);
                                break;
                            }
                            else
                            {
                                price = Convert.ToDecimal(item.Price);
                                break;
                            }
                        }
                        else
                        {
                            price = Convert.ToDecimal(item.Price);
                            break;
                        }
                    }
                }
            }
            return price;
        }


        /// <summary>
        /// Left-pads nextNumber with zeros to nine digits, and numbers of nine or more digits get
        /// no padding. For example, (42, "INV", "P") gives "PINV-000000042", and (42, "", "P")
        /// gives "P000000042".
        /// </summary>
        public string GetDocumentNumber(long nextNumber, string documentNumber, string prefix)
        {
            string numWithDash = string.Empty;
            int iCount = 9 - nextNumber.ToString().Length;

            for (int i = 1; i <= iCount; i++)
            {
                numWithDash = numWithDash + "0";
            }

            if (!string.IsNullOrEmpty(documentNumber))
            {
                numWithDash = documentNumber + "-" + numWithDash;
            }

            return prefix + numWithDash + nextNumber.ToString();
        }

        public tblTenderType GetOnAccount()
        {
            try
            {
                // Returns the first tender type flagged as an account tender, or null if none is
                // flagged.
                return _dBContext.Repository<tblTenderType>().Table().Where(x => x.bitAccount).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns an empty string when there are no terms, and null when terms exist but none is
        /// marked as the customer default.
        /// </summary>
        public string GetDefaultTermAR()
        {
            string term = string.Empty;

            var terms = _termService.GetAllTerms();
            if (terms != null && terms.Count() > 0)
            {
                term = terms.Where(a => a.DefCustomers).Select(a => a.Term).FirstOrDefault();
            }

            return term;

        }

        /// <summary>
        /// Parses the segment after the last dash, so "PINV-000000042" gives 42. A string with no
        /// dash is parsed whole, and empty or non-numeric input yields 0.
        /// </summary>
        public long ExtractLastIDFromDocNumber(string docNumber)
        {
            long docID = 0;
            try
            {
                if (!string.IsNullOrEmpty(docNumber))
                {
                    var splittedNo = docNumber.Split('-');
                    if (splittedNo.Length > 1)
                        long.TryParse(splittedNo[splittedNo.Length - 1], out docID);
                    else
                        long.TryParse(docNumber, out docID);
                }
            }
            catch (Exception)
            {

                docID = 0;
            }
            return docID;
        }

        #endregion
    }
}
