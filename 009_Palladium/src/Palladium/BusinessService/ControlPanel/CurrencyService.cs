/*
 * Maintains currencies, a currency dictionary and currency exchange rates. It uses two data paths:
 * named stored procedures, called through ADONetOperations or through the procedure API on the
 * shared _dBContext, and a generic repository whose changes are written by Save. Each add or edit
 * runs inside a TransactionScope and calls Complete only after Save returns. If an exception
 * leaves the scope first, disposing the scope aborts the ambient transaction. The procedure name
 * and parameter list live on the one _dBContext, so each call sets the name, then
 * CreateParameters, then its AddParameters calls, then executes.
 */
namespace Palladium.BusinessService.ControlPanel
{
    #region Using Directives

    using System;
    using System.Linq;
    using System.Transactions;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    using Palladium.Entities;
    using Palladium.BusinessService.HelperService;

    #endregion
    /// <summary>
    /// Every public method returns "Done", true or a list on success and passes failures to the
    /// caller as exceptions.
    /// </summary>
    public class CurrencyService : BaseService
    {
        #region ManageConnectionString       

        public CurrencyService()
            : base(false)
        {
        }

        /// <summary>
        /// A null or empty string keeps whatever context the base constructor set up; any other
        /// value replaces _dBContext, so every later call on this instance goes to that connection.
        /// </summary>
        public CurrencyService(string connectionString)
            : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                this._dBContext = new Model.DBContext.DbContext(connectionString);
            }
        }
        #endregion
        /// <summary>
        /// Method to Get All Currencies
        /// </summary>
        /// <returns> Currency list</returns>
        public IEnumerable<CurrencyEntity> GetCurrenciesADO()
        {
            // Takes its connection from the base class's manageConnectionString rather than from
            // _dBContext, so a connection string given to the constructor does not affect this
            // method.
            string connection = base.manageConnectionString.GetConnection("");
            // Passes null as the parameter list, where GetAllCurrencies below passes an empty list
            // to the same procedure; how null is handled is up to GetDataInDataTable.
            return ADONetOperations.ConvertToList<CurrencyEntity>(ADONetOperations.GetDataInDataTable(connection, "GetAllCurrencies", null));
        }

        /// <summary>
        ///  Method to Get All Currencies
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CurrencyEntity> GetAllCurrencies()
        {
            try
            {
                // The procedure takes no arguments, so the list stays empty.
                List<SqlParameter> parameter = new List<SqlParameter>();

                return ADONetOperations.ConvertToList<CurrencyEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAllCurrencies", parameter));
            }
            catch (Exception exc)
            {
                // Rethrows the same exception to the caller; nothing is logged or wrapped here or
                // in the other catch blocks.
                throw exc;
            }
        }

        #region Currency Methods

        /// <summary>
        ///  Method to Add Currency
        /// </summary>
        /// <param name="currencyEntity"></param>
        /// <returns></returns>
        public string AddCurrency(CurrencyEntity currencyEntity)
        {
            try
            {
                // The procedure call and Save both run in this scope, so they commit together or
                // not at all.
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // Setting the procedure name and calling CreateParameters come before any
                    // AddParameters, because all of them change state on the shared context.
                    this._dBContext.ProcedureName = "AddCurrency";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("Currency", currencyEntity.CurrencyCode);
                    this._dBContext.AddParameters("CurrName", currencyEntity.CurrencyName);
                    this._dBContext.AddParameters("CurrSymbol", currencyEntity.CurrencySymbol);
                    this._dBContext.AddParameters("TrailingSymb ", currencyEntity.IsTrailing);
                    // Null or empty separator and cents values are sent as a single space, so the
                    // procedure never receives an empty string. For example ThousandSymbol ""
                    // becomes " ", while "," is sent unchanged.
                    this._dBContext.AddParameters("ThousSymb", string.IsNullOrEmpty(currencyEntity.ThousandSymbol) == true ? " " : currencyEntity.ThousandSymbol);
                    this._dBContext.AddParameters("DecSymb", string.IsNullOrEmpty(currencyEntity.DecimalSymbol) == true ? " " : currencyEntity.DecimalSymbol);
                    this._dBContext.AddParameters("Decimals", currencyEntity.DecimalPlaces);
                    this._dBContext.AddParameters("CentsName", string.IsNullOrEmpty(currencyEntity.CentsName) == true ? " " : currencyEntity.CentsName);
                    this._dBContext.AddParameters("Home", currencyEntity.IsHomeCurrency);
                    // A new currency always starts with auto-update off on all seven days, a zero
                    // update time, no error retry, zero attempts and a zero interval.
                    // EditCurrencyAutoUpdate changes these values later.
                    this._dBContext.AddParameters("UpdateMon", false);
                    this._dBContext.AddParameters("UpdateTue", false);
                    this._dBContext.AddParameters("UpdateWed", false);
                    this._dBContext.AddParameters("UpdateThu", false);
                    this._dBContext.AddParameters("UpdateFri", false);
                    this._dBContext.AddParameters("UpdateSat", false);
                    this._dBContext.AddParameters("UpdateSun", false);
                    this._dBContext.AddParameters("UpdateTime", new TimeSpan());
                    this._dBContext.AddParameters("ErrorRetry", false);
                    this._dBContext.AddParameters("Attempts", 0);
                    this._dBContext.AddParameters("TimeInterval", new TimeSpan());

                    // The command runs first, then Save, then Complete. If either earlier step
                    // throws, Complete is skipped and the scope rolls back.
                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    tranScope.Complete();
                    // Success is only ever reported as "Done"; any failure arrives as an
                    // exception, never as another string.
                    return "Done";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Method to Edit Currency
        /// </summary>
        /// <param name="currencyEntity"></param>
        /// <returns></returns>
        public string EditCurrency(CurrencyEntity currencyEntity)
        {
            try
            {
                // The lookup runs before the TransactionScope is created, so the read is not part
                // of that transaction. If no row has this code, curr is null and the first
                // assignment throws.
                Model.tblCurrency curr = _dBContext.Repository<Model.tblCurrency>().Table().Where(a => a.strCurrency == currencyEntity.CurrencyCode).FirstOrDefault();
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // The key gets back the same value it was matched on, so this step cannot move
                    // the row to another code.
                    curr.strCurrency = currencyEntity.CurrencyCode;
                    curr.strCurrName = currencyEntity.CurrencyName;
                    curr.strCurrSymbol = currencyEntity.CurrencySymbol; 
                    curr.bitTrailingSymb = currencyEntity.IsTrailing;
                    // Unlike AddCurrency, empty separator and cents values are stored as given,
                    // with no space put in their place.
                    curr.strThousSymb = currencyEntity.ThousandSymbol;
                    curr.strDecSymb = currencyEntity.DecimalSymbol;
                    curr.intDecimals = currencyEntity.DecimalPlaces;
                    curr.strCentsName = currencyEntity.CentsName;
                    curr.bitHome = currencyEntity.IsHomeCurrency;
                    // Only the descriptive fields are changed; the auto-update schedule fields on
                    // the row keep their current values.
                    _dBContext.Repository<Model.tblCurrency>().Update(curr);
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Method to Edit Currency Auto Update
        /// </summary>
        /// <param name="currencyEntity"></param>
        /// <returns></returns>
        public string EditCurrencyAutoUpdate(CurrencyEntity currencyEntity)
        {
            try
            {
                // Found the same way as in EditCurrency, outside the transaction; a missing code
                // leaves curr null and the assignments throw.
                Model.tblCurrency curr = _dBContext.Repository<Model.tblCurrency>().Table().Where(a => a.strCurrency == currencyEntity.CurrencyCode).FirstOrDefault();
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // Only the scheduling fields are written here, so the name, symbols and
                    // decimals are left as stored.
                    curr.bitUpdateMon = currencyEntity.IsUpdateMon;
                    curr.bitUpdateTue = currencyEntity.IsUpdateTue;
                    curr.bitUpdateWed = currencyEntity.IsUpdateWed;
                    curr.bitUpdateThu = currencyEntity.IsUpdateThu;
                    curr.bitUpdateFri = currencyEntity.IsUpdateFri;
                    curr.bitUpdateSat = currencyEntity.IsUpdateSat;
                    curr.bitUpdateSun = currencyEntity.IsUpdateSun;
                    curr.dteUpdateTime = currencyEntity.UpdateTime;
                    curr.bitErrorRetry = currencyEntity.IsErrorRetry;
                    curr.intAttempts = currencyEntity.Attempts;
                    curr.dteInterval = currencyEntity.Interval;
                    _dBContext.Repository<Model.tblCurrency>().Update(curr);
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Method to Delete Currency
        /// </summary>
        /// <param name="currencyCode"></param>
        /// <returns></returns>
        public bool DeleteCurrency(string currencyCode)
        {
            try
            {
                bool status = false;
                // The currency code is used as the key. No TransactionScope is opened, so the
                // delete is committed by Save alone.
                if (_dBContext.Repository<Model.tblCurrency>().GetByID(currencyCode) != null)
                {
                    // The flag is set only after a row was found and deleted, so false means no
                    // row had that code.
                    _dBContext.Repository<Model.tblCurrency>().Delete(currencyCode);
                    status = true;
                    _dBContext.Save();
                }
                else
                {
                    return status;
                }
                return status;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region Currency Dictionary Methods

        /// <summary>
        /// Method to Get CurrencyDictionary List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CurrencyEntity> GetCurrencyDictionaryList()
        {
            try
            {
                // Dictionary rows carry no schedule, so each entry gets the same defaults
                // AddCurrency writes: all days false, zero times and zero attempts. Select and
                // OrderBy are deferred, so the query runs when the caller enumerates the result,
                // after this method and its try block have returned.
                return _dBContext.Repository<Model.tblCurrencyDict>().Table().Select(currency => new CurrencyEntity
                {
                    CurrencyCode = currency.strCurrency,
                    CurrencyName = currency.strCurrName,
                    CurrencySymbol = currency.strCurrSymbol,
                    IsTrailing = currency.bitTrailingSymb,
                    ThousandSymbol = currency.strThousSymb,
                    DecimalSymbol = currency.strDecSymb,
                    CentsName = currency.strCentsName,
                    DecimalPlaces = currency.intDecimals,
                    IsUpdateMon = false,
                    IsUpdateTue = false,
                    IsUpdateWed = false,
                    IsUpdateThu = false,
                    IsUpdateFri = false,
                    IsUpdateSat = false,
                    IsUpdateSun = false,
                    UpdateTime = new TimeSpan(),
                    IsErrorRetry = false,
                    Attempts = 0,
                    Interval = new TimeSpan()
                }).OrderBy(j => j.CurrencyCode);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Method to Add CurrencyDict
        /// </summary>
        /// <param name="currencyEntity"></param>
        /// <returns></returns>
        public string AddCurrencyDict(CurrencyEntity currencyEntity)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // Values are copied as given; empty separators are not replaced with a space
                    // as they are in AddCurrency.
                    Model.tblCurrencyDict currencyDict = new Model.tblCurrencyDict
                    {
                        strCurrency = currencyEntity.CurrencyCode,
                        strCurrName = currencyEntity.CurrencyName,
                        strCurrSymbol = currencyEntity.CurrencySymbol,
                        bitTrailingSymb = currencyEntity.IsTrailing,
                        strThousSymb = currencyEntity.ThousandSymbol,
                        strDecSymb = currencyEntity.DecimalSymbol,
                        intDecimals = currencyEntity.DecimalPlaces,
                        strCentsName = currencyEntity.CentsName
                    };
                    // The insert is queued in the repository and written by Save inside the scope;
                    // Complete then commits it.
                    _dBContext.Repository<Model.tblCurrencyDict>().Insert(currencyDict);
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region Currency Exchanage Methods

        /// <summary>
        /// Method to Get Currency Exchange List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CurrencyExcEntity> GetCurrencyExchangeList()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                // Rows come from the procedure and are mapped to CurrencyExcEntity by
                // ConvertToList; this path does not use the repository.
                return ADONetOperations.ConvertToList<CurrencyExcEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetCurrencyExchangeList", parameter));
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Method to Add CurrencyExchange
        /// </summary>
        /// <param name="currencyExcEntity"></param>
        /// <returns></returns>
        public string AddCurrencyExchange(CurrencyExcEntity currencyExcEntity)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // In this class a rate row is found by its currency and date together, as
                    // DeleteCurrencyExchange shows, so each currency can hold one row per date
                    // value.
                    Model.tblCurrencyExc currencyExc = new Model.tblCurrencyExc
                    {
                        strCurrency = currencyExcEntity.Currency,
                        dteDate = currencyExcEntity.ExchangeDate,
                        decRate = currencyExcEntity.Rate,
                        decMinRate = currencyExcEntity.MinRate,
                        decMaxRate = currencyExcEntity.MaxRate
                    };
                    _dBContext.Repository<Model.tblCurrencyExc>().Insert(currencyExc);
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Method to Edit CurrencyExchange
        /// </summary>
        /// <param name="currencyExcEntity"></param>
        /// <param name="oldExcDate"></param>
        /// <returns></returns>
        public string EditCurrencyExchange(CurrencyExcEntity currencyExcEntity, DateTime oldExcDate)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // Both the old date and the new ExcDate are passed to the procedure, because
                    // the date is part of how a rate row is matched. For example, moving a rate
                    // from the 1st to the 2nd sends the 1st as oldExcDate and the 2nd as ExcDate.
                    this._dBContext.ProcedureName = "ExchangeRatesUpdate";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("Currency", currencyExcEntity.Currency);
                    this._dBContext.AddParameters("oldExcDate", oldExcDate);
                    this._dBContext.AddParameters("ExcDate", currencyExcEntity.ExchangeDate);
                    this._dBContext.AddParameters("Rate", currencyExcEntity.Rate);
                    this._dBContext.AddParameters("MinRate", currencyExcEntity.MinRate);
                    this._dBContext.AddParameters("MaxRate", currencyExcEntity.MaxRate);

                    // As in AddCurrency, the command runs, then Save, then Complete, so the update
                    // commits only if all three steps succeed.
                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Method to Delete Currency Exchange
        /// </summary>
        /// <param name="currency"></param>
        /// <param name="exchangeDateTime"></param>
        /// <returns></returns>
        public bool DeleteCurrencyExchange(string currency, DateTime exchangeDateTime)
        {
            try
            {
                bool status = false;
                // The DateTime must equal the stored date exactly, time part included; a value
                // that differs only in time finds nothing.
                Model.tblCurrencyExc currencyExc = _dBContext.Repository<Model.tblCurrencyExc>().Get(exc => exc.strCurrency == currency && exc.dteDate == exchangeDateTime);
                if (currencyExc != null)
                {
                    // The loaded entity is deleted, not a key value as in DeleteCurrency, because
                    // this row is matched on two columns.
                    _dBContext.Repository<Model.tblCurrencyExc>().Delete(currencyExc);
                    status = true;
                    _dBContext.Save();
                }
                else
                {
                    // No matching row gives false and nothing is saved.
                    return status;
                }
                return status;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}
