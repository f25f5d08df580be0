using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;

namespace Palladium.Entities.Yodlee
{
    /// <summary>
    /// Represents a Yodlee user's profile information.
    /// </summary>
    public class YodleeUserEntity
    {
        #region Primary Variables

        /// <summary>
        /// Gets or sets the user full name.
        /// </summary>
        public string strName { get; set; }

        /// <summary>
        /// Gets or sets the user email address.
        /// </summary>
        public string strEmail { get; set; }

        /// <summary>
        /// Gets or sets the user street address.
        /// </summary>
        public string strStreet1 { get; set; }

        /// <summary>
        /// Gets or sets the user city.
        /// </summary>
        public string strCity { get; set; }

        /// <summary>
        /// Gets or sets the user province or state.
        /// </summary>
        public string strProvince { get; set; }

        /// <summary>
        /// Gets or sets the postal or zip code.
        /// </summary>
        public string strPostal { get; set; }

        /// <summary>
        /// Gets or sets the country ISO code.
        /// </summary>
        public string strCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the Yodlee user name.
        /// </summary>
        public string strYodleeUser { get; set; }

        #endregion
    }

    #region Yodlee API JSON Models

    /// <summary>
    /// JSON models for the aggregation service; the lower-case property names follow the service's
    /// JSON keys, and Newtonsoft.Json binds them to those keys.
    /// </summary>
    public class AccountListModel
    {
        public IList<Account> account { get; set; }
    }

    public class Balance
    {
        /// <summary>
        /// Amounts arrive as double, so convert them to decimal before they enter accounting
        /// totals.
        /// </summary>
        public double amount { get; set; }
        public string currency { get; set; }
    }

    public class CurrentBalance
    {
        public double amount { get; set; }
        public string currency { get; set; }
    }

    public class Dataset
    {
        public string additionalStatus { get; set; }
        public string updateEligibility { get; set; }
        /// <summary>
        /// Non-nullable DateTime values fall back to DateTime.MinValue when the key is absent from
        /// the JSON.
        /// </summary>
        public DateTime lastUpdated { get; set; }
        public DateTime lastUpdateAttempt { get; set; }
        public DateTime nextUpdateScheduled { get; set; }
    }

    public class Account
    {
        public string CONTAINER { get; set; }
        /// <summary>
        /// providerAccountId and id are int here, while the entities store account and provider ids
        /// as strings.
        /// </summary>
        public int providerAccountId { get; set; }
        public bool isManual { get; set; }
        public string accountName { get; set; }
        public string accountStatus { get; set; }
        public bool isAsset { get; set; }
        public string aggregationSource { get; set; }
        public int id { get; set; }
        public DateTime lastUpdated { get; set; }
        /// <summary>
        /// providerId is a string here but an int in ProviderAccount.
        /// </summary>
        public string providerId { get; set; }
        public string providerName { get; set; }
        public string accountType { get; set; }
        public DateTime createdDate { get; set; }
        public string accountNumber { get; set; }
        public double annualPercentageYield { get; set; }
        public Balance balance { get; set; }
        public bool includeInNetWorth { get; set; }
        public CurrentBalance currentBalance { get; set; }
        public string maturityDate { get; set; }
        public double interestRate { get; set; }
        public string displayedName { get; set; }
        public IList<Dataset> dataset { get; set; }
    }

    public class AccountStatusModel
    {
        public IList<ProviderAccount> providerAccount { get; set; }
    }

    public class ProviderAccount
    {
        public int id { get; set; }
        public string aggregationSource { get; set; }
        public int providerId { get; set; }
        public bool isManual { get; set; }
        public DateTime createdDate { get; set; }
        public string status { get; set; }
        public string requestId { get; set; }
        public IList<DatasetAccount> dataset { get; set; }
        /// <summary>
        /// Refers to a nested MFALoginForm type inside Provider.
        /// </summary>
        public IList<Provider.MFALoginForm> loginForm { get; set; }
    }

    public class BankListModel
    {
        public IList<Provider> provider { get; set; }
    }

    /// <summary>
    /// Same shape as BankListModel but with a single provider object instead of a list.
    /// </summary>
    public class BankListModel2
    {
        public Provider provider { get; set; }
    }
    #endregion
}
