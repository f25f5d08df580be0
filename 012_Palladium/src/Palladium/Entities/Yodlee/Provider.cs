/*
 * Data shapes in the Yodlee namespace: a Provider with nested capability, dataset and login-form
 * types, plus error, linked-account, transaction, user and count wrappers. Nothing here has logic.
 * The members are mostly lowercase auto-properties, and their exact spelling is the member name
 * any name-based serializer or binder sees, so renaming one changes what it maps to.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.Yodlee
{
    public class Provider
    {
        /// <summary>
        /// String-typed, so a priority arrives as text rather than a number.
        /// </summary>
        public string PRIORITY { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public string loginUrl { get; set; }
        public string baseUrl { get; set; }
        public string favicon { get; set; }
        public string logo { get; set; }
        public string status { get; set; }
        public bool isConsentRequired { get; set; }
        public string authType { get; set; }
        public string languageISOCode { get; set; }
        public string primaryLanguageISOCode { get; set; }
        public string countryISOCode { get; set; }
        /// <summary>
        /// Non-nullable, so a missing timestamp reads as DateTime.MinValue.
        /// </summary>
        public DateTime lastModified { get; set; }
        public string forgetPasswordUrl { get; set; }
        public bool isAutoRefreshEnabled { get; set; }
        public IList<Capability> capability { get; set; }
        public IList<LoginForm> loginForm { get; set; }
        public IList<Dataset> dataset { get; set; }
        /// <summary>
        /// A string, not a bool, unlike isConsentRequired and isAutoRefreshEnabled above.
        /// </summary>
        public string isAddedByUser { get; set; }
        /// <summary>
        /// The property is named like its type; TOTAL here is the top-level class declared further
        /// down, not a nested Provider type.
        /// </summary>
        public TOTAL TOTAL { get; set; }
        public class Capability
        {
            public string name { get; set; }
            public IList<string> container { get; set; }
        }
        /// <summary>
        /// Inside Provider this nested Attribute hides System.Attribute, so Dataset.attribute uses
        /// this class. Code inside Provider that needs the framework type must write
        /// System.Attribute.
        /// </summary>
        public class Attribute
        {
            public string name { get; set; }
            public IList<string> container { get; set; }
        }
        public class Dataset
        {
            public string name { get; set; }
            public IList<Attribute> attribute { get; set; }
        }
        /// <summary>
        /// A form is a list of rows, and each row holds a list of fields. LoginForm uses IList
        /// while MFALoginForm uses List for the same rows.
        /// </summary>
        public class LoginForm
        {
            public int id { get; set; }
            public string forgetPasswordURL { get; set; }
            public string formType { get; set; }
            public IList<Row> row { get; set; }
        }
        public class Row
        {
            /// <summary>
            /// Typed object, so the id may hold a number or text, and readers must check its
            /// runtime type.
            /// </summary>
            public object id { get; set; }
            public string label { get; set; }
            public string form { get; set; }
            public string fieldRowChoice { get; set; }
            public IList<Field> field { get; set; }
        }
        public class Field
        {
            public object id { get; set; }
            public string name { get; set; }
            public string type { get; set; }
            public string value { get; set; }
            public bool isOptional { get; set; }
            public bool valueEditable { get; set; }
            /// <summary>
            /// Plain ints that default to 0 when not set, so an explicit 0 cannot be told apart
            /// from an unset length.
            /// </summary>
            public int maxLength { get; set; }
            public int minLength { get; set; }
        }
        /// <summary>
        /// Adds an integer timeout to a form type and rows, and reuses the nested Row and Field
        /// shapes.
        /// </summary>
        public class MFALoginForm
        {
            public int mfaTimeout { get; set; }
            public string formType { get; set; }

            public List<Row> row { get; set; }
        }
    }

    /// <summary>
    /// Three strings for an error reply; none is checked or parsed here.
    /// </summary>
    public class ErrorModel
    {
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public string referenceCode { get; set; }
    }

    public class LinkedAccountDetailsModel
    {
        public IList<ProviderAccount> providerAccount { get; set; }
    }

    public class DatasetAccount
    {
        public string name { get; set; }
        public string additionalStatus { get; set; }
        public string updateEligibility { get; set; }
        /// <summary>
        /// Three non-nullable DateTimes, so any value that is not supplied reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime lastUpdated { get; set; }
        public DateTime lastUpdateAttempt { get; set; }
        public DateTime nextUpdateScheduled { get; set; }
    }

    /// <summary>
    /// Wraps one Transaction rather than a list, unlike TransactionsModel; its TOTAL property is
    /// the only count member on it.
    /// </summary>
    public class TransactionsCountModel
    {
        public Transaction transaction { get; set; }
    }
    /// <summary>
    /// Shared by Provider and Transaction; count defaults to 0 when not set.
    /// </summary>
    public class TOTAL
    {
        public int count { get; set; }
    }
    public class TransactionsModel
    {
        public IList<Transaction> transaction { get; set; }
    }
    public class Amount
    {
        /// <summary>
        /// An amount and its currency code together; nothing here converts between currencies.
        /// </summary>
        public double amount { get; set; }
        public string currency { get; set; }
    }
    public class Description
    {
        public string original { get; set; }
        public string simple { get; set; }
    }
    /// <summary>
    /// Reused by both Merchant and User.
    /// </summary>
    public class Address
    {
        public string address1 { get; set; }
        public string state { get; set; }
        public string city { get; set; }
        public string zip { get; set; }
        public string country { get; set; }
    }
    public class Merchant
    {
        public string id { get; set; }
        public string name { get; set; }
        public string source { get; set; }
        public IList<string> categoryLabel { get; set; }
        public Address address { get; set; }
    }
    public class Transaction
    {
        /// <summary>
        /// Declared as System.String, which is the same type as string.
        /// </summary>
        public String CONTAINER { get; set; }
        public int id { get; set; }
        public string type { get; set; }
        public string subType { get; set; }
        public Amount amount { get; set; }
        public string baseType { get; set; }
        public string categoryType { get; set; }
        /// <summary>
        /// categoryId, highLevelCategoryId and accountId are ints that default to 0 when not set.
        /// </summary>
        public int categoryId { get; set; }
        public string category { get; set; }
        public string categorySource { get; set; }
        public int highLevelCategoryId { get; set; }
        public DateTime createdDate { get; set; }
        public DateTime lastUpdated { get; set; }
        public Description description { get; set; }
        /// <summary>
        /// date and transactionDate are strings while createdDate and lastUpdated are DateTime, so
        /// the string dates need parsing before any date arithmetic.
        /// </summary>
        public string date { get; set; }
        public string transactionDate { get; set; }
        public bool isManual { get; set; }
        public string sourceType { get; set; }
        public string status { get; set; }
        public int accountId { get; set; }
        public Merchant merchant { get; set; }

        public TOTAL TOTAL { get; set; }
    }
    public class UserModel
    {
        /// <summary>
        /// Wraps one User, whose name, address and preferences are separate nested objects that
        /// stay null until set.
        /// </summary>
        public User user { get; set; }
    }
    public class Name
    {
        public string first { get; set; }
        public string last { get; set; }
    }
    public class Preferences
    {
        public string currency { get; set; }
        public string locale { get; set; }
    }
    public class User
    {
        public string loginName { get; set; }
        public Name name { get; set; }
        public string email { get; set; }
        public Address address { get; set; }
        public Preferences preferences { get; set; }
    }


}
