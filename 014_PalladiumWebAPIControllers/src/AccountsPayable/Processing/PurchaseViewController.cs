/*
 * Serves purchase view lookups through POST actions whose body is a positional ArrayList. Each
 * action pulls its values out by index, converts them, and hands them to a single
 * PurchaseViewService created with the controller. HandleException turns the service result into
 * the HttpResponseMessage. Wherever DateFormat is read, it is the highest index the action reads,
 * so callers must keep the element order matching these index reads.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.WebAPI.Controllers.Common;
using NorreLio.Obberen.Common.Settings;
using System.Collections;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class PurchaseViewController : ApiController
    {
        /// <summary>
        /// Created once in the constructor and used by all ten actions on this instance.
        /// </summary>
        private PurchaseViewService _purchaseViewService;
        public PurchaseViewController()
        {
            _purchaseViewService = new PurchaseViewService();
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseViewVendorData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A null element 0 becomes an empty vendor name rather than null.
                string vendorsName = System.Convert.ToString(paramList[0]);
                return _purchaseViewService.GetPurchaseViewVendorData(vendorsName);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseViewRecDocData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _purchaseViewService.GetPurchaseViewRecDocData();
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseViewDepartment(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _purchaseViewService.GetPurchaseViewDepartment();
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseViewUserData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // userAutoID stays a string even when a number is sent, so 17 becomes "17".
                // DateFormat must convert to Int32, and a non-numeric string there throws
                // FormatException.
                string userAutoID = System.Convert.ToString(paramList[0]);
                int DateFormat = System.Convert.ToInt32(paramList[1]);
                return _purchaseViewService.GetPurchaseViewUserData(userAutoID, DateFormat);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetDocViewData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docNumber = System.Convert.ToString(paramList[0]);
                int DateFormat = System.Convert.ToInt32(paramList[1]);
                return _purchaseViewService.GetDocViewData(docNumber, DateFormat);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseViewGrid(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string vendorsName = System.Convert.ToString(paramList[0]);
                // Three slots are read in order. A body of ["V100", 2, 1] gives vendorsName
                // "V100", selectField 2 and DateFormat 1.
                int selectField = System.Convert.ToInt32(paramList[1]);
                int DateFormat = System.Convert.ToInt32(paramList[2]);
                return _purchaseViewService.GetPurchaseViewGrid(vendorsName, selectField, DateFormat);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseInvoiceLoadDocInv(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same three-slot layout as GetPurchaseViewGrid, except that slot 0 holds a
                // document number.
                string docNumber = System.Convert.ToString(paramList[0]);
                int selectField = System.Convert.ToInt32(paramList[1]);
                int DateFormat = System.Convert.ToInt32(paramList[2]);
                return _purchaseViewService.GetPurchaseInvoiceLoadDocInv(docNumber, selectField, DateFormat);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseInvoiceLoadDocVen(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docNumber = System.Convert.ToString(paramList[0]);
                int selectField = System.Convert.ToInt32(paramList[1]);
                int DateFormat = System.Convert.ToInt32(paramList[2]);
                return _purchaseViewService.GetPurchaseInvoiceLoadDocVen(docNumber, selectField, DateFormat);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseInvoiceDocRevData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string vendorsName = System.Convert.ToString(paramList[0]);
                // The two enum values travel as integers in slots 1 and 2, ahead of DateFormat in
                // slot 3. Casting an Int32 to an enum keeps any value, including one with no named
                // member, so 5 reaches the service as (PL_GPCalcLPP)5 whether or not such a member
                // is defined.
                mEntEnums.PL_GPCalcLPP GPCalcLPP = (mEntEnums.PL_GPCalcLPP)System.Convert.ToInt32(paramList[1]);
                mEntEnums.PL_GPCalcInvLevel GPCalcInvLevel = (mEntEnums.PL_GPCalcInvLevel)System.Convert.ToInt32(paramList[2]);
                int DateFormat = System.Convert.ToInt32(paramList[3]);
                return _purchaseViewService.GetPurchaseInvoiceDocRevData(vendorsName, GPCalcLPP, GPCalcInvLevel, DateFormat);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPurchaseOrderDocRevData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string vendorsName = System.Convert.ToString(paramList[0]);
                // Unpacked exactly as in GetPurchaseInvoiceDocRevData; only the service method
                // called differs.
                mEntEnums.PL_GPCalcLPP GPCalcLPP = (mEntEnums.PL_GPCalcLPP)System.Convert.ToInt32(paramList[1]);
                mEntEnums.PL_GPCalcInvLevel GPCalcInvLevel = (mEntEnums.PL_GPCalcInvLevel)System.Convert.ToInt32(paramList[2]);
                int DateFormat = System.Convert.ToInt32(paramList[3]);
                return _purchaseViewService.GetPurchaseOrderDocRevData(vendorsName, GPCalcLPP, GPCalcInvLevel, DateFormat);
            });
        }
    }
}
