/*
 * Records a workshop document's payment plan deposits and builds general ledger lines for its tax
 * and payment. WriteTblPaymentPlanDeposit stores the plan rows, either by copying them from an
 * existing job or by inserting them as a table-valued parameter. It then commits its own receipt
 * journal, which debits the customer account and credits deposits, and passes the non-account
 * tenders to the sales helper's receipt processing. AddGLEntryForVAT and AddGLEntryForPayment only
 * add lines to a GLEntry supplied by the caller. AddGLEntryForPayment hands IS-term documents to
 * WritePaymentPlanGlnEntries, which debits receivables once per stored plan row. The methods share
 * _dBContext, whose procedure name and parameters are set just before each stored-procedure call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model.DBContext;
using Palladium.Model;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI.WebControls;
using System.Collections.ObjectModel;
using System.Transactions;
using NorreLio.Obberen.Common.Tax;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common;

namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        #region Writing Functions

        /// <summary>
        /// Returns true when the deposits are stored and posted, and false only when receipt
        /// processing reports failure; exceptions are rethrown. With the default isNew = false, the
        /// plan rows are copied under the existing job number rather than built from
        /// PaymentPlanTenderTypeEntities.
        /// </summary>
        private bool WriteTblPaymentPlanDeposit(WorkshopHelperEntity workshopHelper, int jourIDGL, bool isNew = false)
        {
            try
            {
                if (!isNew)
                {
                    // The stored procedure is given both the new document number and
                    // ExistingJobNumber, so ExistingJobNumber must be set whenever isNew is false.
                    _dBContext.ProcedureName = "PaymentPlanInsertFromExisting";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", workshopHelper.ProcessDocEntity.ProcessDocID);
                    _dBContext.AddParameters("DocNumberOld", workshopHelper.ExistingJobNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                else
                {
                    // Wraps the tender rows as a structured parameter of the table type
                    // PaymentPlanDepositTableType, so all rows go to the server in a single call.
                    SqlParameter paymentPlanDataParameter = new SqlParameter
                    {
                        ParameterName = "PaymentPlanData",
                        SqlDbType = SqlDbType.Structured,
                        Value = CreateSqlDataRecordsForPaymentPlan(workshopHelper.PaymentPlanTenderTypeEntities, workshopHelper),
                        TypeName = "PaymentPlanDepositTableType"
                    };

                    // The command text names @PaymentPlanData and @DocNumber, so the SqlParameter
                    // objects in the array must carry those same names. Save is called only on
                    // this branch.
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure("PaymentPlanInsertNew @PaymentPlanData, @DocNumber", new object[]
                    {
                        paymentPlanDataParameter,
                        new SqlParameter("DocNumber", SqlDbType.VarChar, 50) { Value = workshopHelper.ProcessDocEntity.ProcessDocID }
                    });

                    _dBContext.Save();
                }

                // A customer whose strCustName equals CustomerCode must exist: if none does,
                // FirstOrDefault returns null and reading strCustDesc throws, which the catch
                // below rethrows.
                string customerDescription = _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(c => c.strCustName == workshopHelper.ProcessDocEntity.CustomerCode).strCustDesc;
                GLEntry glEntryDepJournal;
                // Absolute amounts are summed, so mixed signs do not cancel: tender amounts of -50
                // and 30 give a deposit total of 80.
                decimal depositTotal = Math.Abs(workshopHelper.PaymentPlanTenderTypeEntities.Sum(p => Math.Abs(p.MethodAmount)));

                // The journal is built in the customer's currency at an exchange rate of 1, and
                // its comment combines the customer code with the customer description.
                glEntryDepJournal = new GLEntry(workshopHelper.ProcessDocEntity.JournalDate, workshopHelper.CustomerCurrencyCode, 1, false, workshopHelper.ProcessDocEntity.CreatedBy)
                {
                    CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales,
                    BankReconTransType = GLEntry.BankReconTransTransactionTypes.Receipts,
                    BankReconType = GLEntry.BankReconTransModuleTypes.Customer,
                    CustVendGenInvID = workshopHelper.ProcessDocEntity.CustomerCode,
                    EntryType = GLEntry.JournalEntryType.aecjet_Receipts,
                    PayType = GLEntry.JournalEntryPayType.InvoicePayment,
                    Comment = workshopHelper.ProcessDocEntity.CustomerCode + " - " + customerDescription,
                    Source = workshopHelper.ProcessDocEntity.ProcessDocID,
                };

                // Debit line (third argument false) to the document's account for the deposit
                // total. Unlike the credit line below, it is added even when the total is zero.
                glEntryDepJournal.AddEntry(mSysFunctions.GetAccountNumber(workshopHelper.AccountNumber), depositTotal, false, workshopHelper.ProcessDocEntity.ProcessDocID, mSysFunctions.GetDepartmentNumber(workshopHelper.LinkedAccountSession_AcctNo),
                 0, "", false, workshopHelper.PL_HomeCurrencyCode, 1, false, false, false, "");

                // Currency and exchange rate are set on the journal again after the first line is
                // added, and before the commit.
                glEntryDepJournal.CurrencyCode = workshopHelper.CustomerCurrencyCode;
                glEntryDepJournal.ExchangeRate = 1;

                // The credit line is added only for a non-zero total, so a zero deposit leaves
                // just the zero debit.
                if (depositTotal != 0)
                {
                    // Credit line (third argument true) for the same total to the linked deposits
                    // account, which balances the debit above.
                    glEntryDepJournal.AddEntry(
                    workshopHelper.LinkedAcctDoc_Deposits,
                    depositTotal,
                    true,
                    workshopHelper.ProcessDocEntity.ProcessDocID,
                    mSysFunctions.GetDepartmentNumber(workshopHelper.LinkedAccountSession_AcctNo),
                    0,
                    string.Empty,
                    false,
                    string.Empty,
                    0,
                    false,
                    false,
                    false,
                    "");
                }

                // uCommit receives the workshop, currency-exchange, current-earnings and
                // retained-earnings linked accounts through this helper entity.
                GLEntryHelperEntity helperEntity = new GLEntryHelperEntity();

                helperEntity.LinkedAcctCY_Workshop = workshopHelper.GLHelper.LinkedAcctCY_Workshop;
                helperEntity.LinkedAcctTrans_CurrencyExchange = workshopHelper.LinkedAcctDoc_CurrencyExchange;

                helperEntity.LinkedAcctTrans_CurrentEarnings = workshopHelper.LinkedAcctDoc_CurrentEarnings;
                helperEntity.LinkedAcctCY_CurrentEarnings = workshopHelper.GLHelper.LinkedAcctCY_CurrentEarnings;
                helperEntity.LinkedAcctCY_RetainedEarnings = workshopHelper.GLHelper.LinkedAcctCY_RetainedEarnings;

                // Commits the deposit journal before the receipt step below. A later false return
                // does not reverse this commit inside this method.
                glEntryDepJournal.uCommit(helperEntity, true, false, 0, false, 0);
                long RETURNTransID = glEntryDepJournal.RETURNTransJournalNumber;

                #region - Post Invoice Settlement (Post Dep Receipt) -

                // Collects one receipt input for each deposit row that has a non-zero total and is
                // not marked as an account.
                List<ProcessReceiptInputEntity> RITI = new List<ProcessReceiptInputEntity>();
                //Get Tender Types/Deposits which are not accounts and have a non-zero total
                _dBContext.ProcedureName = "GetPaymentDetail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", workshopHelper.ProcessDocEntity.ProcessDocID);
                // Reads the stored deposit rows back by document number, so the receipt step uses
                // what was just written, not the in-memory tender list.
                var paymentPlanDeposits = new ObservableCollection<PaymentPlanDepositEntity>(_dBContext.ExecWithStoreProcedure<PaymentPlanDepositEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList());

                if (paymentPlanDeposits != null && paymentPlanDeposits.Count > 0)
                {
                    foreach (PaymentPlanDepositEntity paymentPlanDeposit in paymentPlanDeposits)
                    {
                        if (paymentPlanDeposit.Total != 0)
                        {
                            if (!paymentPlanDeposit.IsAccount)
                            {
                                // PaidTotal is the deposit total with its sign flipped: a deposit
                                // of 100 becomes -100. Total carries the whole document total, and
                                // DisplayOrder supplies the tender index.
                                RITI.Add(new ProcessReceiptInputEntity
                                {
                                    AccountNumber = Convert.ToString(paymentPlanDeposit.GLNumber),
                                    PaidTotal = paymentPlanDeposit.Total * -1,
                                    Total = workshopHelper.ProcessDocEntity.Total,
                                    TenderTypeIndex = paymentPlanDeposit.DisplayOrder,
                                    TenderTypeName = paymentPlanDeposit.PaymentTypeName,
                                    Comments = string.Empty
                                });
                            }
                        }
                    }

                    // ProcessReceipt is called only when at least one receipt input was collected.
                    // Its false result is passed straight back to the caller.
                    if (RITI != null && RITI.Count > 0 && !_salesHelperService.ProcessReceipt(PrepareSalesHelperEntityObject(workshopHelper), RITI, jourIDGL, 0, false))
                    {
                        return false;
                    }
                }

                #endregion

                // Also reached when GetPaymentDetail returns no rows or only account or zero rows,
                // in which case no receipt is processed.
                return true;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Adds one tax line for each component of each non-deleted document line that has a tax
        /// object. Nothing is added when TaxNotSetup is true.
        /// </summary>
        private void AddGLEntryForVAT(WorkshopHelperEntity workshopHelper, GLEntry glEntryJournal, int department)
        {
            String vatAccountNo = String.Empty;
            decimal totalTaxAmt = 0;
            decimal amtTax = 0;
            foreach (ProcessDocDTEntity processDocDTEntity in workshopHelper.ProcessDocDTEntity)
            {
                if (!processDocDTEntity.IsDeletedRow && processDocDTEntity.TaxObj != null && !workshopHelper.TaxNotSetup)
                {
                    // The stored tax object is converted back to a clTaxLine, and the loop below
                    // runs once for each of its tax components.
                    clTaxLine objTL = (clTaxLine)GetObjectConversion(processDocDTEntity.TaxObj);

                    ///Adding tax entries
                    for (int i = 0; i < objTL.Count; i++)
                    {
                        // For discount-taxed lines, every component uses the line's stored tax
                        // total (LineTaxAmtF for foreign documents, LineTaxAmt otherwise). Other
                        // lines use each component's own ReturnTaxAmount.
                        amtTax = processDocDTEntity.IsDiscountTax
                            ? (workshopHelper.ProcessDocEntity.IsForeign ? processDocDTEntity.LineTaxAmtF : processDocDTEntity.LineTaxAmt)
                            : objTL[i].ReturnTaxAmount();

                        if (String.IsNullOrEmpty(vatAccountNo))
                        {
                            vatAccountNo = objTL[i].LinkedAccount;
                        }

                        // Zero tax adds no line.
                        if (amtTax != 0)
                        {
                            if (!workshopHelper.ProcessDocEntity.IsForeign)
                            {
                                // Positive tax is posted as a credit and negative tax as a debit,
                                // always with the absolute amount, to the component's linked
                                // account.
                                glEntryJournal.AddEntry(objTL[i].LinkedAccount, Math.Abs(amtTax), amtTax > 0, workshopHelper.ProcessDocEntity.ProcessDocID, department,
                                0, "", false, "", 0, false, false, false, "");
                            }
                            else
                            {
                                // The home amount is the tax times the exchange rate, rounded to 2
                                // places with Math.Round's default round-half-to-even: 12.345 at a
                                // rate of 1.5 gives 18.5175, which becomes 18.52. The unconverted
                                // absolute tax is passed as the foreign amount.
                                glEntryJournal.AddEntry(objTL[i].LinkedAccount, Math.Abs(Math.Round((amtTax * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange)),2)), amtTax > 0,
                                    workshopHelper.ProcessDocEntity.ProcessDocID, department, Math.Abs(amtTax), "", false, "", 0, false, false, false, "");
                            }
                        }

                        totalTaxAmt += amtTax;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the payment side of the sale. Documents that are not on account, and IS-term
        /// documents, post to tender or payment-plan accounts; other on-account documents post the
        /// whole total to receivables. A zero total posts nothing on the first path.
        /// </summary>
        private void AddGLEntryForPayment(WorkshopHelperEntity workshopHelper, GLEntry glEntryJournal, int department)
        {
            if (!workshopHelper.IsOnAccount || workshopHelper.IsISTerm)
            {
                if (workshopHelper.ProcessDocEntity.Total != 0)
                {
                    // Home-currency path. The Total check repeats the one above, so this branch
                    // depends only on IsForeign.
                    if (!workshopHelper.ProcessDocEntity.IsForeign && workshopHelper.ProcessDocEntity.Total != 0)
                    {
                        // IS-term documents post their stored payment-plan schedule instead of
                        // tender lines, and the method returns without adding anything else.
                        if (workshopHelper.IsISTerm)
                        {
                            WritePaymentPlanGlnEntries(glEntryJournal, department, workshopHelper);
                            return;
                        }

                        /* AddEntry(strAccountNo, decAmount, blnIsCr, bankSource, GLDepartment, Optional decAmountF As Double = 0, Optional strAccountPayee As String = vbNullString, Optional blnIsForeign As Boolean = False, Optional BankCurrncyCode As String = vbNullString, Optional BankExchangeRate As Double = 0, Optional blnIsBankRecon As Boolean = False, Optional blnIsBankNotMatch As Boolean = False, Optional strReconcileID As String = vbNullString) */
                        if (!workshopHelper.IsSplitPmtUsed)
                        {
                            // Single-tender sale: the absolute total goes to the document's
                            // account as a debit for a sale and as a credit when the total is
                            // negative.
                            glEntryJournal.AddEntry(mSysFunctions.GetAccountNumber(workshopHelper.AccountNumber), Math.Abs(workshopHelper.ProcessDocEntity.Total), workshopHelper.ProcessDocEntity.Total < 0, workshopHelper.ProcessDocEntity.ProcessDocID, department,
                            0, "", false, "", 0, false, false, false, "");
                        }
                        else
                        {
                            decimal diffAmt = 0;
                            // A positive total takes SplitPaymentChangeAmount as the change to
                            // remove from cash; a zero or negative total takes
                            // PaymentPlanChangeAmount.
                            decimal PaymentChangeAmount = workshopHelper.ProcessDocEntity.Total > 0 ? workshopHelper.SplitPaymentChangeAmount : workshopHelper.PaymentPlanChangeAmount;
                            foreach (TenderTypesEntity processDocSPTEntity in workshopHelper.SplitPaymentTenderTypeEntities)
                            {
                                // The name is compared in upper case, so "Cash" and "cash" both
                                // match. Cash is netted here only when it has an account and the
                                // change is positive; otherwise it falls to the general tender
                                // branch.
                                if (processDocSPTEntity.Name.ToUpper() == "CASH"
                                     && !String.IsNullOrWhiteSpace(processDocSPTEntity.MethodAccount)
                                     && PaymentChangeAmount > 0)
                                {
                                    // Cash tendered minus change: 100 cash with 20 change posts
                                    // 80. The line is a credit when diffAmt and Total have
                                    // opposite signs, so a positive sale with 80 is a debit.
                                    diffAmt = workshopHelper.SplitPaymentCashAmount - PaymentChangeAmount;

                                    if (diffAmt != 0)
                                    {
                                        glEntryJournal.AddEntry(processDocSPTEntity.MethodAccount, Math.Abs(diffAmt), ((diffAmt * workshopHelper.ProcessDocEntity.Total) < 0), workshopHelper.ProcessDocEntity.ProcessDocID, department,
                                    0, "", false, "", 0, false, false, false, "");
                                    }
                                }
                                else
                                {
                                    // Any other tender with a non-zero amount and its own account
                                    // posts MethodAmount as given, not made absolute, with
                                    // direction set by the sign of the document total.
                                    if (processDocSPTEntity.MethodAmount != 0
                                        && !String.IsNullOrWhiteSpace(processDocSPTEntity.MethodAccount))
                                    {
                                        glEntryJournal.AddEntry(processDocSPTEntity.MethodAccount, processDocSPTEntity.MethodAmount, (workshopHelper.ProcessDocEntity.Total < 0), workshopHelper.ProcessDocEntity.ProcessDocID, department,
                                    0, "", false, "", 0, false, false, false, "");
                                    }
                                    else if (processDocSPTEntity.MethodAmount != 0
                                        && String.IsNullOrWhiteSpace(processDocSPTEntity.MethodAccount))
                                    {
                                        // A tender with an amount but no account of its own is
                                        // posted to the receivables linked account instead.
                                        glEntryJournal.AddEntry(workshopHelper.GlLinkedAccountAR, processDocSPTEntity.MethodAmount, (workshopHelper.ProcessDocEntity.Total < 0), workshopHelper.ProcessDocEntity.ProcessDocID, department,
                                    0, "", false, "", 0, false, false, false, "");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Despite its name, TotalInForeign holds the total converted to home
                        // currency: 200 at a rate of 1.25 gives 250.00. It is computed before the
                        // IS-term check and is used only on the single-tender path.
                        decimal TotalInForeign = Math.Round((Convert.ToDecimal(workshopHelper.ProcessDocEntity.Total) * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange)), 2);

                        if (workshopHelper.IsISTerm)
                        {
                            WritePaymentPlanGlnEntries(glEntryJournal, department, workshopHelper);
                            return;
                        }

                        if (!workshopHelper.IsSplitPmtUsed)
                        {
                            // Posts the converted total as the home amount and the absolute
                            // unconverted total as the foreign amount.
                            glEntryJournal.AddEntry(mSysFunctions.GetAccountNumber(workshopHelper.AccountNumber), Math.Abs(TotalInForeign), (workshopHelper.ProcessDocEntity.Total < 0), workshopHelper.ProcessDocEntity.ProcessDocID, department, Math.Abs(workshopHelper.ProcessDocEntity.Total), "", false, "", 0, false, false, false, "");
                        }
                        else
                        {
                            decimal diffAmt = 0;
                            decimal PaymentChangeAmount = workshopHelper.ProcessDocEntity.Total > 0 ? workshopHelper.SplitPaymentChangeAmount : workshopHelper.PaymentPlanChangeAmount;
                            foreach (TenderTypesEntity processDocSPTEntity in workshopHelper.SplitPaymentTenderTypeEntities)
                            {
                                if (processDocSPTEntity.Name.ToUpper() == "CASH"
                                     && !String.IsNullOrWhiteSpace(processDocSPTEntity.MethodAccount)
                                     && PaymentChangeAmount > 0)
                                {
                                    diffAmt = workshopHelper.SplitPaymentCashAmount - PaymentChangeAmount;

                                    if (diffAmt != 0)
                                    {
                                        // For a foreign tender type, the cash difference is
                                        // multiplied by the exchange rate without rounding, and
                                        // the tender's MethodAmountF is passed as the foreign
                                        // amount along with the foreign flag. Other tender types
                                        // post the bare difference.
                                        glEntryJournal.AddEntry(processDocSPTEntity.MethodAccount, processDocSPTEntity.IsForeignTenderType ? Math.Abs(diffAmt * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange)) : Math.Abs(diffAmt), ((diffAmt * workshopHelper.ProcessDocEntity.Total) < 0), workshopHelper.ProcessDocEntity.ProcessDocID, department,
                                        processDocSPTEntity.IsForeignTenderType ? processDocSPTEntity.MethodAmountF : 0, "", processDocSPTEntity.IsForeignTenderType, "", 0, false, false, false, "");
                                    }
                                }
                                else
                                {
                                    if (processDocSPTEntity.MethodAmount != 0
                                        && !String.IsNullOrWhiteSpace(processDocSPTEntity.MethodAccount))
                                    {
                                        // The tender amount is multiplied by the exchange rate
                                        // whether or not the tender type is foreign. Only foreign
                                        // tender types also carry MethodAmountF.
                                        glEntryJournal.AddEntry(processDocSPTEntity.MethodAccount, processDocSPTEntity.MethodAmount * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange) , (workshopHelper.ProcessDocEntity.Total < 0), workshopHelper.ProcessDocEntity.ProcessDocID, department,
                                       processDocSPTEntity.IsForeignTenderType ? processDocSPTEntity.MethodAmountF : 0, "", processDocSPTEntity.IsForeignTenderType, "", 0, false, false, false, "");
                                    }
                                    else if (processDocSPTEntity.MethodAmount != 0
                                        && String.IsNullOrWhiteSpace(processDocSPTEntity.MethodAccount))
                                    {
                                            // Receivables fallback for tenders without an account:
                                            // the amount is converted by the exchange rate, and no
                                            // foreign amount is passed.
                                            glEntryJournal.AddEntry(workshopHelper.GlLinkedAccountAR, processDocSPTEntity.MethodAmount * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange), workshopHelper.ProcessDocEntity.Total < 0, workshopHelper.ProcessDocEntity.ProcessDocID, department, 0, "", false, "", 0, false, false, false, "");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //AR
                if (!workshopHelper.ProcessDocEntity.IsForeign)
                {
                    // On-account home-currency sale: the absolute total goes to receivables, as a
                    // debit for a sale and as a credit for a negative total.
                    glEntryJournal.AddEntry(workshopHelper.GlLinkedAccountAR, Math.Abs(workshopHelper.ProcessDocEntity.Total), workshopHelper.ProcessDocEntity.Total < 0, workshopHelper.ProcessDocEntity.ProcessDocID, department,
                   0, "", false, "", 0, false, false, false, "");
                }
                else
                {
                    // Foreign on-account sales post the total times the exchange rate, rounded to 2
                    // places. The unconverted total is passed as the foreign
                    // amount.
                    glEntryJournal.AddEntry(workshopHelper.GlLinkedAccountAR, Math.Abs(Math.Round(Convert.ToDecimal(workshopHelper.ProcessDocEntity.Total) * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange), 2)), workshopHelper.ProcessDocEntity.Total < 0, workshopHelper.ProcessDocEntity.ProcessDocID, department, Math.Abs(workshopHelper.ProcessDocEntity.Total), "", false, "", 0, false, false, false, "");
                }
            }
        }

        /// <summary>
        /// Adds one receivables debit for each payment-plan row stored under ExistingJobNumber. No
        /// row means no line. The query runs when the loop enumerates it.
        /// </summary>
        private void WritePaymentPlanGlnEntries(GLEntry glEntryJournal, int department, WorkshopHelperEntity workshopHelper)
        {
            try
            {
                var paymentPlans = _dBContext.Repository<tblPaymentPlan>().Table().Where(p => p.strInvDocID == workshopHelper.ExistingJobNumber );
                // Schedule total per row is Total + InsuranceRate + decFcPrtn × (InstallmentPeriod
                // − 1) + decFcLastPrtn. For example, 1000 + 50 + 20 × 11 + 25 = 1295.
                var decTotalSchedule = paymentPlans?.Select(p => p.Total + p.InsuranceRate + ((p.decFcPrtn * (p.InstallmentPeriod - 1)) + p.decFcLastPrtn));
                if (decTotalSchedule != null)
                {
                    foreach (decimal totalPaymentSchedule in decTotalSchedule)
                    {
                        // Each schedule total is posted as given, not made absolute, with third
                        // argument false, so it is a debit to the receivables linked account.
                        glEntryJournal.AddEntry(workshopHelper.GlLinkedAccountAR, totalPaymentSchedule, false, workshopHelper.ProcessDocEntity.ProcessDocID, department, 0, "", false, "", 0, false, false, false, "");
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion
    }
}
