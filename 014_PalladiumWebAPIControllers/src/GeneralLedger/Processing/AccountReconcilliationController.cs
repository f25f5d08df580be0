/*
 * Routes bank-reconciliation requests for a GL account to an AccountReconcilliationService built
 * in the constructor. GET actions pass their bound values straight through. POST actions unpack a
 * positional ArrayList, converting each slot with Convert or deserializing JSON text into a
 * tblBankRecSum, tblBankRecTran or tblBankRecJE record. Every action does its work in a lambda
 * given to HandleException, so conversion and parse errors raised while unpacking occur inside
 * that wrapper along with service failures. The slot order in each list is the contract with
 * callers, and the order of the service call's arguments follows it.
 */
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class AccountReconcilliationController : ApiController
    {
        /// <summary>
        /// One service instance per controller instance, and every action in this class calls
        /// through it.
        /// </summary>
        private Palladium.BusinessService.GeneralLedger.AccountReconcilliationService _accountReconcilliationService;

        public AccountReconcilliationController()
        {
            _accountReconcilliationService = new Palladium.BusinessService.GeneralLedger.AccountReconcilliationService();
        }

        #region DataFetch

        [HttpGet]
        public HttpResponseMessage GetCountByAccount(string accountNumber)
        {
            return HandleException(() =>
            {
                return _accountReconcilliationService.GetCountByAccount(accountNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetRecordsByAccount(string accountNumber)
        {
            return HandleException(() =>
            {
                return _accountReconcilliationService.GetRecordsByAccount(accountNumber);
            });
        }

        /// <summary>
        /// FilterDate reaches the action as a DateTime from request binding. The account number and
        /// the date go to the service unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTransactionsFromAccount(string accountNumber, DateTime FilterDate)
        {
            return HandleException(() =>
            {
                return _accountReconcilliationService.GetTransactionsFromAccount(accountNumber, FilterDate);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetBankRecAccts(string accountnumber)
        {
            return HandleException(() =>
            {
                return _accountReconcilliationService.GetBankRecAccts(accountnumber);
            });
        }


        [HttpPost]
        public HttpResponseMessage GetCurrencyByAccount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The GL number arrives as slot 0 of a POST body, not as a GET parameter like the
                // lookups above.
                string GLNumber = Convert.ToString(paramList[0]);
                return _accountReconcilliationService.GetCurrencyByAccount(GLNumber);
            });
        }


        #endregion DataFetch

        [HttpPost]
        public HttpResponseMessage InsertRecordToAccount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 must hold JSON text for a tblBankRecSum. Convert.ToString turns the slot
                // into the string that JsonConvert parses, and malformed JSON throws before the
                // service is reached.
                tblBankRecSum BankRecSumRecord = JsonConvert.DeserializeObject<tblBankRecSum>(Convert.ToString(paramList[0]));
                return _accountReconcilliationService.InsertRecordToAccountAsync(BankRecSumRecord);
            });
        }
        [HttpPost]
        public HttpResponseMessage UpdateRecordToAccount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                tblBankRecSum tblBankRecSumRecord = JsonConvert.DeserializeObject<tblBankRecSum>(Convert.ToString(paramList[0]));
                // Slot 1 is the record id as a 64-bit integer and slot 2 the end-click flag.
                // Convert.ToBoolean accepts true or false text in any case and throws
                // FormatException on other strings.
                long rec = Convert.ToInt64(paramList[1]);
                bool isEndClick = Convert.ToBoolean(paramList[2]);
                return _accountReconcilliationService.UpdateRecordToAccount(tblBankRecSumRecord, rec, isEndClick);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateTransactionToAccount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                tblBankRecTran tblBankTranRecord = JsonConvert.DeserializeObject<tblBankRecTran>(Convert.ToString(paramList[0]));
                // This is the same flag as in UpdateRecordToAccount, read here from slot 1 after
                // the transaction JSON.
                bool isEndClick = Convert.ToBoolean(paramList[1]);
                return _accountReconcilliationService.UpdateTransactionToAccount(tblBankTranRecord, isEndClick);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertBankRecOtp(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The slots are 0 for the reconciliation date, 1 for the GL number and 2 for the
                // record id. Convert.ToDateTime parses date text using the current culture, so
                // callers should send an unambiguous format.
                DateTime BankRecDate = Convert.ToDateTime(paramList[0]);
                string GLNumber = Convert.ToString(paramList[1]);
                long recId = Convert.ToInt64(paramList[2]);
                return _accountReconcilliationService.InsertBankRecOtp(BankRecDate, GLNumber, recId);
            });
        }


        [HttpPost]
        public HttpResponseMessage InsertBankTransaction(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string GLNumber = Convert.ToString(paramList[0]);
                string Reference = Convert.ToString(paramList[1]);
                DateTime refDate = Convert.ToDateTime(paramList[2]);
                string description = Convert.ToString(paramList[3]);
                // Slot 4 is converted to decimal, which keeps currency amounts free of binary
                // floating-point rounding.
                decimal TransAmount = Convert.ToDecimal(paramList[4]);
                return _accountReconcilliationService.InsertBankTransaction(GLNumber, Reference, refDate, description, TransAmount);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertBankTransactionWithLineNo(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string GLNumber = Convert.ToString(paramList[0]);
                string Reference = Convert.ToString(paramList[1]);
                DateTime refDate = Convert.ToDateTime(paramList[2]);
                string description = Convert.ToString(paramList[3]);
                decimal TransAmount = Convert.ToDecimal(paramList[4]);
                // Reads the same five slots as InsertBankTransaction, in the same order, plus a
                // line number at slot 5.
                int LineNo = Convert.ToInt32(paramList[5]);
                return _accountReconcilliationService.InsertBankTransactionWithLineNo(GLNumber, Reference, refDate, description, TransAmount, LineNo);
            });
        }

        [HttpPost]
        public HttpResponseMessage SelectDataForGLAddPrior(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string _GlNumber = Convert.ToString(paramList[0]);
                return _accountReconcilliationService.SelectDataForGLAddPrior(_GlNumber);

            });
        }

        [HttpPost]
        public HttpResponseMessage Commit(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // There are seven slots in fixed order: date, GL number, transaction amount,
                // balance, transaction currency, description and user id.
                DateTime _BankRecDate = Convert.ToDateTime(paramList[0]);
                string _GLNumber = Convert.ToString(paramList[1]);
                decimal _TransAmount = Convert.ToDecimal(paramList[2]);
                decimal _Balance = Convert.ToDecimal(paramList[3]);
                string _TranCurrency = Convert.ToString(paramList[4]);
                string _Descrip = Convert.ToString(paramList[5]);
                string _UserID = Convert.ToString(paramList[6]);

                // A new default-constructed GLEntryHelperEntity goes to the service along with the
                // seven slot values. The controller reads nothing back from it after the call.
                var GLEntryHelperRecord = new GLEntryHelperEntity();
                return _accountReconcilliationService.Commit(GLEntryHelperRecord, _BankRecDate, _GLNumber, _TransAmount,
                    _Balance, _TranCurrency, _Descrip, _UserID);
            });

        }

        [HttpPost]
        public HttpResponseMessage InsertBankRecJE(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is JSON for one tblBankRecJE, and no other slots are read.
                tblBankRecJE tblBankRecJERecord = JsonConvert.DeserializeObject<tblBankRecJE>(Convert.ToString(paramList[0]));
                
                return _accountReconcilliationService.InsertBankRecJE(tblBankRecJERecord);
            });
        }
    }
}
