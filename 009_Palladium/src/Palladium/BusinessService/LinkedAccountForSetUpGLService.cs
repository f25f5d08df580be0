using System;
using System.Collections.Generic;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    /// <summary>
    /// The linked GL accounts (the accounts flagged as AR, AP, currency exchange, earnings, ...)
    /// of the financial year a transaction date falls in: last year's chart before the current
    /// year began, this year's otherwise. They are read on construction and by GetAllAccounts.
    /// </summary>
    public class LinkedAccountForSetUpGLService : BaseService
    {
        private readonly DateTime transactionDate;

        public string AR { get; private set; } = "";
        public string AP { get; private set; } = "";
        public string CurrencyExchange { get; private set; } = "";
        public string CurrentEarnings { get; private set; } = "";
        public string RetainedEarnings { get; private set; } = "";
        public string DeliveryAdvice { get; private set; } = "";
        public string GRV { get; private set; } = "";
        public string SalesDiscount { get; private set; } = "";
        public string SalesDiscountDESC { get; private set; } = "";
        public string PurchaseDiscount { get; private set; } = "";
        public string PurchaseDiscountDESC { get; private set; } = "";
        public string Deposits { get; private set; } = "";
        public string Prepayments { get; private set; } = "";
        public string WorkInProgress { get; private set; } = "";
        public string StandardCostVariance { get; private set; } = "";
        public string DefaultBank { get; private set; } = "";

        public LinkedAccountForSetUpGLService(DateTime transactionDate, string connectionString = "") : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
            this.transactionDate = transactionDate;
            GetAllAccounts();
        }

        /// <summary>
        /// Reads the chart of accounts again; false when it holds no accounts.
        /// </summary>
        public bool GetAllAccounts()
        {
            string procedure = transactionDate < mSysVariables.dteCurrentYearBegan ? "GetAllAccountLY" : "GetAllAccounts";
            var accounts = ADONetOperations.ConvertToList<AccountEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, procedure, null)).ToList();
            SetAccounts(accounts);
            return accounts.Count > 0;
        }

        /// <summary>
        /// Each linked account is the first account carrying its flag; with none it stays empty.
        /// </summary>
        private void SetAccounts(IList<AccountEntity> accounts)
        {
            Func<Func<AccountEntity, bool>, AccountEntity> linked = flag => accounts.FirstOrDefault(flag) ?? new AccountEntity { GLNumber = "", Description = "" };
            AR = linked(a => a.LinkAR).GLNumber;
            AP = linked(a => a.LinkAP).GLNumber;
            CurrencyExchange = linked(a => a.LinkExc).GLNumber;
            CurrentEarnings = linked(a => a.LinkCEarnings).GLNumber;
            RetainedEarnings = linked(a => a.LinkREarnings).GLNumber;
            DeliveryAdvice = linked(a => a.LinkDelAdvice).GLNumber;
            GRV = linked(a => a.LinkGRV).GLNumber;
            SalesDiscount = linked(a => a.LinkSalesDisc).GLNumber;
            SalesDiscountDESC = linked(a => a.LinkSalesDisc).Description;
            PurchaseDiscount = linked(a => a.LinkPurDisc).GLNumber;
            PurchaseDiscountDESC = linked(a => a.LinkPurDisc).Description;
            Deposits = linked(a => a.LinkDeposit).GLNumber;
            Prepayments = linked(a => a.LinkPrePay).GLNumber;
            WorkInProgress = linked(a => a.LinkWIP).GLNumber;
            StandardCostVariance = linked(a => a.LinkManStandardCost).GLNumber;
            DefaultBank = linked(a => a.DefBank).GLNumber;
        }
    }
}
