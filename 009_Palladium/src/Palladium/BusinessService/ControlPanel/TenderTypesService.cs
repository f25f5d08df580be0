/*
 * Reads and writes tender-type records and related lookup data through the _dBContext inherited
 * from BaseService. Read methods build LINQ queries over repository tables and mostly return them
 * unexecuted, so they run when the caller enumerates them. Inserts, updates, reference checks and
 * the data count go through named stored procedures. Each of those calls sets ProcedureName, calls
 * CreateParameters, adds named parameters and then executes with GetExecuteSqlCommand and the
 * Parameters array, so the steps share state on _dBContext and must keep that order. Connection
 * and credential fields are passed through EncryptionHelper.EncryptString before writing, and the
 * read methods return the stored columns without decrypting them.
 */
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.ControlPanel
{
    public class TenderTypesService: BaseService
    {
        public TenderTypesService()
            : base(false)
        {

        }

        /// <summary>
        /// Returns tender types ordered by DisplayOrder, each joined to its GL account description;
        /// the defaults of zero for both arguments give the whole list.
        /// </summary>
        public IEnumerable<TenderTypesEntity> GetAllTenderTypes(int pageNumber=0, int pageSize=0)
        {
            try
            {
                // The join uses "into temp" with DefaultIfEmpty, which makes it a left outer join,
                // so a tender type with no matching account in tblAccount still yields a row.
                var tenderTypeQuery = from tenderTypes in _dBContext.Repository<tblTenderType>().Table()
                              join account in _dBContext.Repository<tblAccount>().Table()
                              on tenderTypes.intGLNumber equals account.intGLNumber into temp
                              from merged in temp.DefaultIfEmpty()
                              select new TenderTypesEntity()
                              {
                                  Name = tenderTypes.strName,
                                  Description = tenderTypes.strDescription,
                                  GLNumber = tenderTypes.intGLNumber,
                                  DisplayOrder = tenderTypes.intDisplayOrder,
                                  IsAccount = tenderTypes.bitAccount,
                                  InActive = tenderTypes.bitInActive,
                                  IsCashbookIntegration = tenderTypes.bitCashbookIntegration,
                                  IPAddress = tenderTypes.strIPAddress,
                                  PortNumber = tenderTypes.intPortNum,
                                  AccountDesc = merged.strDesc,
                                  IsSalesInvoice = tenderTypes.bitSalesInvoice,
                                  IsLayBy=tenderTypes.bitLayBy,
                                  IsPOS =tenderTypes.bitPOS,
                                  IsCash =tenderTypes.bitCash,
                                  IsEFTIntegration = tenderTypes.bitEFTIntegration,
                                  MerchantId = tenderTypes.strMerchantId,
                                  TradeRootServer = tenderTypes.strTradeRootServer,
                                  EFTPort = tenderTypes.intEFTPort,
                                  PEDIdList = tenderTypes.strPEDId,
                                  IsPrintMerchantCopy = tenderTypes.bitPrintMerchantCopy,
                                  TimeoutPeriod = tenderTypes.intTimeoutPeriod,
                                  IsFEFTPrintMerchantCopy =tenderTypes.bitFEFTPrintMerchantCopy,
                                  IsFEFTMobileNumberRequired=tenderTypes.bitFEFTMobileNumberRequired,
                                  IsFEFTIntegration = tenderTypes.bitFEFTIntegration,
                                  FEFTMerchantId = tenderTypes.strFEFTMerchantId,
                                  FEFTTransaction = tenderTypes.intFEFTTransaction,
                                  ServerUrl = tenderTypes.strServerUrl,
                                  IsMGAIntegration = tenderTypes.bitMGAIntegration,
                                  MGAServerUrl = tenderTypes.strMGAServerUrl,
                                  MGAUsername = tenderTypes.strMGAUsername,
                                  MGAPassword =tenderTypes.strMGAPassword,
                                  IsOpenCashDrawer = tenderTypes.bitOpenCashDrawer,
                                  IsCashGuardIntegration = tenderTypes.bitCashGuardIntegration
                              };

                // Paging applies only when the arguments are not both zero; otherwise pageNumber
                // is 1-based, so pageNumber 3 with pageSize 10 skips 10 * (3 - 1) = 20 rows and
                // takes rows 21 to 30, while pageNumber 1 skips none.
                return pageNumber == 0 && pageSize == 0 ? tenderTypeQuery.OrderBy(j => j.DisplayOrder) : tenderTypeQuery.OrderBy(j => j.DisplayOrder).Skip(pageSize * (pageNumber - 1)).Take(pageSize);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts a tender type through the TenderTypesInsert procedure and returns "Done" when
        /// the call completes; any failure is rethrown and no value is returned.
        /// </summary>
        public string AddTenderType(TenderTypesEntity tenderTypesEntity)
        {
            try
            {
                // The insert and Save run inside a TransactionScope, and only transaction.Complete
                // marks the work for commit, so an exception before that line makes the scope roll
                // back on disposal.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "TenderTypesInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Name", tenderTypesEntity.Name);
                    _dBContext.AddParameters("Description", tenderTypesEntity.Description);
                    // A null value is mapped to DBNull.Value so the procedure receives SQL NULL
                    // for GLNumber rather than a null parameter value.
                    _dBContext.AddParameters("GLNumber", tenderTypesEntity.GLNumber == null ? (object)DBNull.Value : tenderTypesEntity.GLNumber);
                    _dBContext.AddParameters("InActive", tenderTypesEntity.InActive);
                    _dBContext.AddParameters("OnAccount", tenderTypesEntity.IsAccount);
                    _dBContext.AddParameters("DisplayOrder", tenderTypesEntity.DisplayOrder);
                    _dBContext.AddParameters("CashbookIntegration", tenderTypesEntity.IsCashbookIntegration);
                    // IPAddress is encrypted with no null check, while MerchantId and
                    // TradeRootServer on the following lines send NULL when unset and are
                    // encrypted only when present.
                    _dBContext.AddParameters("IPAddres", EncryptionHelper.EncryptString(tenderTypesEntity.IPAddress, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("Port", tenderTypesEntity.PortNumber);
                    _dBContext.AddParameters("EFTIntegration", tenderTypesEntity.IsEFTIntegration);
                    _dBContext.AddParameters("MerchantId", tenderTypesEntity.MerchantId == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.MerchantId, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("TradeRootServer", tenderTypesEntity.TradeRootServer == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.TradeRootServer, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("EFTPort", tenderTypesEntity.EFTPort);
                    // PEDIdList is written as given, not encrypted, with null mapped to SQL NULL.
                    _dBContext.AddParameters("PEDId", tenderTypesEntity.PEDIdList == null ? (object)DBNull.Value : tenderTypesEntity.PEDIdList);
                    _dBContext.AddParameters("ISCash", tenderTypesEntity.IsCash);
                    _dBContext.AddParameters("IsSalesInvoice", tenderTypesEntity.IsSalesInvoice);
                    _dBContext.AddParameters("IsLayBy",tenderTypesEntity.IsLayBy);
                    _dBContext.AddParameters("IsPOS", tenderTypesEntity.IsPOS);
                    _dBContext.AddParameters("IsPrintMerchantCopy", tenderTypesEntity.IsPrintMerchantCopy);
                    _dBContext.AddParameters("TimeoutPeriod", tenderTypesEntity.TimeoutPeriod);
                    _dBContext.AddParameters("IsFEFTIntegration", tenderTypesEntity.IsFEFTIntegration);
                    // FEFTMerchantId is encrypted directly with no null check and no fallback,
                    // unlike the ServerUrl and MGA fields that follow.
                    _dBContext.AddParameters("FEFTMerchantId", EncryptionHelper.EncryptString(tenderTypesEntity.FEFTMerchantId, SystemVariables.PL_EncryptKeyOwnership));
                    // If EncryptString returns null, the ?? makes the procedure receive an empty
                    // string instead; EditTenderTypes sends NULL for a null ServerUrl and null MGA
                    // fields.
                    _dBContext.AddParameters("ServerUrl", EncryptionHelper.EncryptString(tenderTypesEntity.ServerUrl, SystemVariables.PL_EncryptKeyOwnership) ?? string.Empty);
                    _dBContext.AddParameters("FEFTTransaction", tenderTypesEntity.FEFTTransaction);
                    _dBContext.AddParameters("IsFEFTPrintMerchantCopy", tenderTypesEntity.IsFEFTPrintMerchantCopy);
                    _dBContext.AddParameters("IsFEFTMobileNumberRequired", tenderTypesEntity.IsFEFTMobileNumberRequired);
                    _dBContext.AddParameters("IsMGAIntegration", tenderTypesEntity.IsMGAIntegration);
                    _dBContext.AddParameters("MGAServerUrl", EncryptionHelper.EncryptString(tenderTypesEntity.MGAServerUrl, SystemVariables.PL_EncryptKeyOwnership) ?? string.Empty);
                    _dBContext.AddParameters("MGAUsername", EncryptionHelper.EncryptString(tenderTypesEntity.MGAUsername, SystemVariables.PL_EncryptKeyOwnership) ?? string.Empty);
                    _dBContext.AddParameters("MGAPassword", EncryptionHelper.EncryptString(tenderTypesEntity.MGAPassword, SystemVariables.PL_EncryptKeyOwnership) ?? string.Empty);
                    // IsOpenCashDrawer is nullable, so an unset value is sent as false.
                    _dBContext.AddParameters("IsOpenCashDrawer", tenderTypesEntity.IsOpenCashDrawer.GetValueOrDefault(false));
                    _dBContext.AddParameters("IsCashGuardIntegration", tenderTypesEntity.IsCashGuardIntegration);


                    // Executes the procedure with the parameters collected above, then saves the
                    // context; both steps come before Complete so they belong to the same
                    // transaction.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates a tender type through the TenderTypesUpdate procedure with the same parameter
        /// set as AddTenderType and returns "Done" on success.
        /// </summary>
        public string EditTenderTypes(TenderTypesEntity tenderTypesEntity)
        {
            try
            {
                // As with the insert, the update commits only when transaction.Complete is
                // reached; an exception leaves the scope uncompleted and it rolls back.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "TenderTypesUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Name", tenderTypesEntity.Name);
                    _dBContext.AddParameters("Description", tenderTypesEntity.Description);
                    _dBContext.AddParameters("GLNumber", tenderTypesEntity.GLNumber == null ? (object)DBNull.Value : tenderTypesEntity.GLNumber);
                    _dBContext.AddParameters("InActive", tenderTypesEntity.InActive);
                    _dBContext.AddParameters("OnAccount", tenderTypesEntity.IsAccount);
                    _dBContext.AddParameters("DisplayOrder", tenderTypesEntity.DisplayOrder);
                    _dBContext.AddParameters("CashbookIntegration", tenderTypesEntity.IsCashbookIntegration);
                    _dBContext.AddParameters("IPAddres", EncryptionHelper.EncryptString(tenderTypesEntity.IPAddress, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("Port", tenderTypesEntity.PortNumber);
                    _dBContext.AddParameters("EFTIntegration", tenderTypesEntity.IsEFTIntegration);
                    _dBContext.AddParameters("MerchantId", tenderTypesEntity.MerchantId == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.MerchantId, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("TradeRootServer", tenderTypesEntity.TradeRootServer == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.TradeRootServer, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("EFTPort", tenderTypesEntity.EFTPort);
                    _dBContext.AddParameters("PEDId", tenderTypesEntity.PEDIdList == null ? (object)DBNull.Value: tenderTypesEntity.PEDIdList);
                    _dBContext.AddParameters("ISCash", tenderTypesEntity.IsCash);
                    _dBContext.AddParameters("IsSalesInvoice", tenderTypesEntity.IsSalesInvoice);
                    _dBContext.AddParameters("IsLayBy", tenderTypesEntity.IsLayBy);
                    _dBContext.AddParameters("IsPOS", tenderTypesEntity.IsPOS);
                    _dBContext.AddParameters("IsPrintMerchantCopy", tenderTypesEntity.IsPrintMerchantCopy);
                    _dBContext.AddParameters("TimeoutPeriod", tenderTypesEntity.TimeoutPeriod);
                    _dBContext.AddParameters("IsFEFTIntegration", tenderTypesEntity.IsFEFTIntegration);
                    // Unlike AddTenderType, every optional encrypted field from here through
                    // MGAPassword maps a null input to SQL NULL before encryption, so an unset
                    // value clears the column instead of writing an empty or encrypted value.
                    _dBContext.AddParameters("FEFTMerchantId", tenderTypesEntity.FEFTMerchantId == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.FEFTMerchantId, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("ServerUrl", tenderTypesEntity.ServerUrl == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.ServerUrl, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("FEFTTransaction", tenderTypesEntity.FEFTTransaction);
                    _dBContext.AddParameters("IsFEFTPrintMerchantCopy", tenderTypesEntity.IsFEFTPrintMerchantCopy);
                    _dBContext.AddParameters("IsFEFTMobileNumberRequired", tenderTypesEntity.IsFEFTMobileNumberRequired);
                    _dBContext.AddParameters("IsMGAIntegration", tenderTypesEntity.IsMGAIntegration);
                    _dBContext.AddParameters("MGAServerUrl", tenderTypesEntity.MGAServerUrl == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.MGAServerUrl, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("MGAUsername", tenderTypesEntity.MGAUsername == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.MGAUsername, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("MGAPassword", tenderTypesEntity.MGAPassword == null ? (object)DBNull.Value : EncryptionHelper.EncryptString(tenderTypesEntity.MGAPassword, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("IsOpenCashDrawer", tenderTypesEntity.IsOpenCashDrawer.GetValueOrDefault(false));
                    _dBContext.AddParameters("IsCashGuardIntegration", tenderTypesEntity.IsCashGuardIntegration);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the tender type whose key is the given name and returns true, or returns false
        /// without touching the database when no such row exists.
        /// </summary>
        public bool DeleteTenderTypes(string tenderTypeName)
        {
            try
            {
                bool isDeleted = false;
                // The GetByID lookup guards the delete, so a missing name gives false rather than
                // a repository call on an absent row.
                if (_dBContext.Repository<tblTenderType>().GetByID(tenderTypeName) != null)
                {
                    _dBContext.Repository<tblTenderType>().Delete(tenderTypeName);
                    isDeleted = true;
                    // Save runs after isDeleted is set, so if Save throws, the exception is
                    // rethrown and the caller never receives true.
                    _dBContext.Save();
                }
                else
                {
                    return isDeleted;
                }

                return isDeleted;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks the TenderTypeReferenceCount procedure how many references exist to the named
        /// tender type.
        /// </summary>
        public int GetTenderTypeReferenceCount(string tenderTypeName)
        {
            try
            {
                _dBContext.ProcedureName = "TenderTypeReferenceCount";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("Name", tenderTypeName);
                // The procedure's result set is read as int rows and only the first is used; an
                // empty result gives 0.
                var result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.Save();
                
                return result;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns only tender types with EFT integration switched on, filling just the EFT fields;
        /// every other property of each entity keeps its default.
        /// </summary>
        public IEnumerable<TenderTypesEntity> GetEFTSettings()
        {
            try
            {
                // The projection runs before the Where, so the filter is on the projected
                // IsEFTIntegration; a row with a null or false flag is excluded because the
                // comparison is to true.
                return _dBContext.Repository<tblTenderType>().Table().Select(eftSettings => new TenderTypesEntity()
                {
                    MerchantId = eftSettings.strMerchantId,
                    TradeRootServer = eftSettings.strTradeRootServer,
                    EFTPort = eftSettings.intEFTPort,
                    TimeoutPeriod = eftSettings.intTimeoutPeriod,
                    IsEFTIntegration = eftSettings.bitEFTIntegration,
                    IsPrintMerchantCopy = eftSettings.bitPrintMerchantCopy
                }).Where(q=>q.IsEFTIntegration==true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the FEFT settings of FEFT-enabled tender types, either all of them or only the
        /// one with the given name.
        /// </summary>
        public IEnumerable<TenderTypesEntity> GetFEFTSettings(string SettingName)
        {
            try
            {
                // A null or empty SettingName selects every FEFT-enabled row; whitespace-only text
                // is not empty here and goes to the name-matching branch.
                if (string.IsNullOrEmpty(SettingName))
                {
                    // The FEFT merchant id column is placed in MerchantId, not in FEFTMerchantId,
                    // so callers of this method read it from MerchantId.
                    return _dBContext.Repository<tblTenderType>().Table().Where(eftSettings => eftSettings.bitFEFTIntegration == true).Select(eftSettings => new TenderTypesEntity()
                    {
                        MerchantId = eftSettings.strFEFTMerchantId,
                        ServerUrl = eftSettings.strServerUrl,
                        IsFEFTIntegration = eftSettings.bitFEFTIntegration,
                        IsFEFTPrintMerchantCopy = eftSettings.bitFEFTPrintMerchantCopy,
                        FEFTTransaction = eftSettings.intFEFTTransaction,
                        IsFEFTMobileNumberRequired = eftSettings.bitFEFTMobileNumberRequired,
                        Name = eftSettings.strName
                    });
                }
                else
                {
                    // Only the argument is trimmed before the comparison, so " Card " matches a
                    // stored name of "Card", but a stored name with its own padding must match it
                    // exactly.
                    return _dBContext.Repository<tblTenderType>().Table().Where(eftSettings => eftSettings.bitFEFTIntegration == true && eftSettings.strName == SettingName.Trim()).Select(eftSettings => new TenderTypesEntity()
                    {
                        MerchantId = eftSettings.strFEFTMerchantId,
                        ServerUrl = eftSettings.strServerUrl,
                        IsFEFTIntegration = eftSettings.bitFEFTIntegration,
                        IsFEFTPrintMerchantCopy = eftSettings.bitFEFTPrintMerchantCopy,
                        FEFTTransaction = eftSettings.intFEFTTransaction,
                        IsFEFTMobileNumberRequired = eftSettings.bitFEFTMobileNumberRequired,
                        Name = eftSettings.strName
                    });
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns only MGA-enabled tender types with their server URL, user name and password
        /// columns as stored; other properties keep their defaults.
        /// </summary>
        public IEnumerable<TenderTypesEntity> GetMGASettings()
        {
            try
            {
                return _dBContext.Repository<tblTenderType>().Table().Select(eftSettings => new TenderTypesEntity()
                {
                    IsMGAIntegration = eftSettings.bitMGAIntegration,
                    MGAServerUrl = eftSettings.strMGAServerUrl,
                    MGAUsername = eftSettings.strMGAUsername,
                    MGAPassword = eftSettings.strMGAPassword,
                }).Where(q => q.IsMGAIntegration == true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the PED id stored on the POS drawer with the given name and returns it, or an
        /// empty string when no drawer has that name.
        /// </summary>
        public string GetPEDId(string posDrawer)
        {
            try
            {
                // Only the first matching drawer is used; if several drawers share a name, which
                // one is first is not fixed because the query has no ordering.
                var query = _dBContext.Repository<tblPOSDr>().Table().Where(eftSettings => eftSettings.strDrawerName == posDrawer).Select(eftSettings => new TenderTypesEntity()
                {
                    PEDIdList = eftSettings.strPEDID,
                });

                var firstDrawer = query == null ? null : query.FirstOrDefault();
                if (firstDrawer == null)
                {
                    // A missing drawer returns an empty string, but a found drawer whose PED id
                    // column is null returns null on the other branch.
                    return string.Empty;
                }
                else
                {
                    return firstDrawer.PEDIdList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts the tender types enabled for a document type: "SI" counts rows flagged for sales
        /// invoices and "LB" rows flagged for lay-by.
        /// </summary>
        public long GetSIAndLbCount(string docType)
        {
            try
            {
                long result = 0;
                var query = _dBContext.Repository<tblTenderType>().Table().Select(tendetTypes => tendetTypes);

                // The match is exact and case-sensitive, so "si", null or any other value skips
                // both branches and returns 0.
                if (docType == "SI")
                {
                    result = query.Where(q => q.bitSalesInvoice == true).Count();
                }
                else if (docType == "LB")
                {
                    result = query.Where(q => q.bitLayBy == true).Count();
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks the IsTenderTypeAssignedInPOSDrs procedure whether the tender type is used on any
        /// POS drawer.
        /// </summary>
        public bool IsTenderTypeAssignedInPOSDrs(string tenderType)
        {
            try
            {
                _dBContext.ProcedureName = "IsTenderTypeAssignedInPOSDrs";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("TenderTypeName", tenderType);
                IEnumerable<bool> result = _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Only the first returned bool is read; an empty result set gives false, which the
                // caller cannot tell apart from a "not assigned" answer.
                return result.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the currency of the account with the given GL number by joining the account to
        /// tblCurrency on the currency code.
        /// </summary>
        public CurrencyEntity GetAccountCurrency(string accountNumber)
        {
            try
            {

                // This is an inner join, so an account whose currency code has no row in
                // tblCurrency yields nothing, the same as an unknown account.
                var accountDetail = from account in _dBContext.Repository<tblAccount>().Table()
                                    join currency in _dBContext.Repository<tblCurrency>().Table()
                                    on account.strCurrency equals currency.strCurrency
                                    where account.intGLNumber == accountNumber
                                    select new CurrencyEntity()
                                    {
                                        CurrencyName = currency.strCurrName,
                                        CurrencyCode = currency.strCurrency,
                                        CurrencySymbol = currency.strCurrSymbol
                                    };
                // FirstOrDefault returns null when no account and currency pair matches, so
                // callers must handle a null CurrencyEntity.
                return accountDetail.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the row count reported by the GetTendorsDataCount procedure for the given active
        /// flag and search text.
        /// </summary>
        public int GetTendorsDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetTendorsDataCount";
                _dBContext.CreateParameters();

                // The isActive argument is sent under the parameter name InActive, so the
                // procedure receives the caller's boolean under that name.
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                // A null search is sent as SQL NULL; an empty string is sent as it is.
                _dBContext.AddParameters("Search", SearchText == null ? (object)DBNull.Value : SearchText);


                // The result is materialised with ToList and its first value taken, so an empty
                // result gives 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
