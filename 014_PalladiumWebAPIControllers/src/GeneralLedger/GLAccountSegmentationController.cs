/*
 * Exposes general ledger segmentation and account numbering operations as HTTP actions, all backed
 * by one GLAccountSegmentationSevice created in the constructor. GET actions receive their
 * arguments through model binding. POST actions read positional elements from an ArrayList, either
 * converting simple values with Convert or parsing an element's string form as JSON into an entity
 * or a list of entities. Each service call is wrapped in the inherited HandleException helper,
 * whose HttpResponseMessage is returned unchanged. Constraint drop and add, account number
 * updates, and the count-then-copy actions for last-year and history accounts are separate
 * requests, so the controller leaves any sequencing to the caller.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.Common;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.GeneralLedger;
using Palladium.BusinessService;
using Palladium.Entities;
using System.Collections;
using Palladium.Entities.GeneralLedger;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.GeneralLedger
{
    public class GLAccountSegmentationController : ApiController
    {
        /// <summary>
        /// Only the constructor assigns this field, and every action in the controller uses it.
        /// </summary>
        private GLAccountSegmentationSevice _gLAccountSegmentationSevice;

        public GLAccountSegmentationController()
        {
            this._gLAccountSegmentationSevice = new GLAccountSegmentationSevice();

        }

        #region v2

        /// <summary>
        /// The entity is bound by the framework rather than taken from a paramList, so its field
        /// names must match what the request carries.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GLSegmentSetup_Search(GLSegmentSetupEntity glSegmentSetup)
        {
            return HandleException(() =>
            {
                return this._gLAccountSegmentationSevice.GLSegmentSetup_Search(glSegmentSetup);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetMinGLNumberFrom()
        {
            return HandleException(() =>
            {
                return this._gLAccountSegmentationSevice.GetMinGLNumberFrom();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetMaxGLNumberFrom()
        {
            return HandleException(() =>
            {
                return this._gLAccountSegmentationSevice.GetMaxGLNumberFrom();
            });
        }
        [HttpGet]
        public HttpResponseMessage AcctHist_SelectAllYearId()
        {
            return HandleException(() =>
            {
                return this._gLAccountSegmentationSevice.AcctHist_SelectAllYearId();
            });
        }
        

        [HttpPost]
        public HttpResponseMessage SaveGLSegmentFormatSetup(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToString yields the element's text, and Newtonsoft.Json maps that JSON
                // onto the entity's properties. Malformed JSON throws a JsonException inside the
                // HandleException wrapper.
                GLSegmentFormatSetupEntity oGLSegmentFormatSetupEntity = JsonConvert.DeserializeObject<GLSegmentFormatSetupEntity>(Convert.ToString(paramList[0]));
                return this._gLAccountSegmentationSevice.SaveGLSegmentFormatSetup(oGLSegmentFormatSetupEntity);
            });
        }
        [HttpPost]
        public HttpResponseMessage GLSegmentSetup_Delete(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The segment id is the only argument. Convert.ToInt32 turns a numeric string such
                // as "4" into 4 and a null element into 0.
                int segmentId = Convert.ToInt32(paramList[0]);
                return this._gLAccountSegmentationSevice.GLSegmentSetup_Delete(segmentId);
            });
        }
        [HttpPost]
        public HttpResponseMessage GLSegmentSetup_Save(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same JSON-in-element pattern as SaveGLSegmentFormatSetup, but targets
                // the segment setup entity.
                GLSegmentSetupEntity objGLSegmentSetupEntity = JsonConvert.DeserializeObject<GLSegmentSetupEntity>(Convert.ToString(paramList[0]));
                return this._gLAccountSegmentationSevice.GLSegmentSetup_Save(objGLSegmentSetupEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage Accounts_UpdateGroupCodeTypeClass(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The account number stays a string, so leading zeros in values such as "00120"
                // are kept. The three segment ids follow at positions 1–3.
                string accountNumber = Convert.ToString(paramList[0]);
                int segment1Id = Convert.ToInt32(paramList[1]);
                int segment2Id = Convert.ToInt32(paramList[2]);
                int segment3Id = Convert.ToInt32(paramList[3]);
                return this._gLAccountSegmentationSevice.Accounts_UpdateGroupCodeTypeClass(accountNumber, segment1Id, segment2Id, segment3Id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAccountLegend(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._gLAccountSegmentationSevice.GetAccountLegend();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAccountClassData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._gLAccountSegmentationSevice.GetAccountClassData();
            });
        }
        [HttpPost]
        public HttpResponseMessage GetGLSegmentSetupAll(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._gLAccountSegmentationSevice.GetGLSegmentSetupAll();
            });
        }
        [HttpPost]
        public HttpResponseMessage GLSegmentSetup_SelectAll_WHSegmentId(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The single element is converted to an int and passed to the service as the WH
                // segment code.
                int WHsegmentCode = Convert.ToInt32(paramList[0]);
                return this._gLAccountSegmentationSevice.GLSegmentSetup_SelectAll_WHSegmentId(WHsegmentCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage AccountNumberRelatedConstraint_Drop(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Takes no arguments. Dropping and re-adding the constraints are separate actions,
                // so the caller decides when each one runs.
                return this._gLAccountSegmentationSevice.AccountNumberRelatedConstraint_Drop();
            });
        }
        [HttpPost]
        public HttpResponseMessage AccountNumberRelatedConstraint_Add(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._gLAccountSegmentationSevice.AccountNumberRelatedConstraint_Add();
            });
        }
        [HttpPost]
        public HttpResponseMessage AccountNumbers_Update(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must hold a JSON array. Each array item becomes one Account in the
                // list, and an empty array "[]" gives an empty list.
                List<Account> accounts = JsonConvert.DeserializeObject<List<Account>>(Convert.ToString(paramList[0]));
                return this._gLAccountSegmentationSevice.AccountNumbers_Update(accounts);
            });
        }
        [HttpPost]
        public HttpResponseMessage Account_Save(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The single Account is parsed from JSON in the same way as each item of the list
                // in AccountNumbers_Update.
                Account account = JsonConvert.DeserializeObject<Account>(Convert.ToString(paramList[0]));
                return this._gLAccountSegmentationSevice.Account_Save(account);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetAccountsLYCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the account number is passed. The last-year count and the last-year copy
                // are separate actions that take the same argument.
                string accountNumber = Convert.ToString(paramList[0]);
                return this._gLAccountSegmentationSevice.GetAccountsLYCount(accountNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage AccountsLYFromAccounts_Add(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string accountNumber = Convert.ToString(paramList[0]);
                return this._gLAccountSegmentationSevice.AccountsLYFromAccounts_Add(accountNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetAccountsHistCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string accountNumber = Convert.ToString(paramList[0]);
                // Convert.ToString turns a null element into an empty string, so a missing year id
                // reaches Guid.Parse as "" and throws FormatException. The text must be 32
                // hexadecimal digits, optionally with hyphens or braces.
                Guid AcctHistYearId = Guid.Parse(Convert.ToString(paramList[1]));
                return this._gLAccountSegmentationSevice.GetAccountsHistCount(accountNumber, AcctHistYearId);
            });
        }
        [HttpPost]
        public HttpResponseMessage AccountsHistFromAccounts_Add(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string accountNumber = Convert.ToString(paramList[0]);
                // Takes the same two arguments in the same order as GetAccountsHistCount: account
                // number first, then the history year id as a GUID string.
                Guid AcctHistYearId = Guid.Parse(Convert.ToString(paramList[1]));
                return this._gLAccountSegmentationSevice.AccountsHistFromAccounts_Add(accountNumber, AcctHistYearId);
            });
        }

        #endregion



    }
}
