/*
 * Loads and updates the account legend, which pairs each account type with a From/To GL number
 * range, and loads the GL segment format setup. Legend rows can be read three ways: through stored
 * procedures on the shared _dBContext, or through a plain ADO.NET DataTable that is converted to
 * entities. UpdateAccountsLegend writes new ranges for each account type in the list. When the
 * legend-defined option is checked, it also runs UpdateUDFinCat. All of that work shares one
 * TransactionScope.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class AccountsGLLegendService : BaseService
    {
        /// <summary>
        /// The flag is passed to BaseService, which decides how the underlying data access is set
        /// up.
        /// </summary>
        public AccountsGLLegendService(bool isFromAdoNet = false) : base(isFromAdoNet) { }

        /// <summary>
        /// Gets account legend loaded from tblAccountsLegend table
        /// </summary>
        /// <returns>List of AccountsLegendEntity</returns>
        public IEnumerable<AccountsLegendEntity> GetAccountLegend()
        {
            try
            {
                _dBContext.ProcedureName = "LoadAccountLegend";
                _dBContext.CreateParameters();

                // ToList reads the rows at once, so database errors are raised inside this try
                // block.
                return _dBContext.ExecWithStoreProcedure<AccountsLegendEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets segment format setup data for account legend
        /// </summary>
        /// <returns>List of GLSegmentFormatSetupEntity</returns>
        public IEnumerable<GLSegmentFormatSetupEntity> GetSegmentsList()
        {
            try
            {
                // Each tblGLSegmentFormatSetup row is mapped to one entity: ten segment name,
                // format and length triples plus IsUsed. The projection is not materialised, so
                // the database is read only when the caller enumerates the result.
                return _dBContext.Repository<tblGLSegmentFormatSetup>().Table().Select(segment =>
                        new GLSegmentFormatSetupEntity
                        {
                            GLAccountSegment = segment.strGLAccountSegment,
                            Seg1Name = segment.strSeg1Name,
                            Seg1Format = segment.intSeg1Format,
                            Seg1Length = segment.intSeg1Length,
                            Seg2Name = segment.strSeg2Name,
                            Seg2Format = segment.intSeg2Format,
                            Seg2Length = segment.intSeg2Length,
                            Seg3Name = segment.strSeg3Name,
                            Seg3Format = segment.intSeg3Format,
                            Seg3Length = segment.intSeg3Length,
                            Seg4Name = segment.strSeg4Name,
                            Seg4Format = segment.intSeg4Format,
                            Seg4Length = segment.intSeg4Length,
                            Seg5Name = segment.strSeg5Name,
                            Seg5Format = segment.intSeg5Format,
                            Seg5Length = segment.intSeg5Length,
                            Seg6Name = segment.strSeg6Name,
                            Seg6Format = segment.intSeg6Format,
                            Seg6Length = segment.intSeg6Length,
                            Seg7Name = segment.strSeg7Name,
                            Seg7Format = segment.intSeg7Format,
                            Seg7Length = segment.intSeg7Length,
                            Seg8Name = segment.strSeg8Name,
                            Seg8Format = segment.intSeg8Format,
                            Seg8Length = segment.intSeg8Length,
                            Seg9Name = segment.strSeg9Name,
                            Seg9Format = segment.intSeg9Format,
                            Seg9Length = segment.intSeg9Length,
                            Seg10Name = segment.strSeg10Name,
                            Seg10Format = segment.intSeg10Format,
                            Seg10Length = segment.intSeg10Length,
                            IsUsed = segment.bitIsUsed
                        });

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<AccountsLegendEntity> GetAllAccountsLegend()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllAccountsLegend";
                // The result is returned without copying it into a list.
                return _dBContext.ExecWithStoreProcedure<AccountsLegendEntity>(_dBContext.GetExecuteSqlCommand());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Account Legend data
        /// </summary>
        /// <returns>enumerator of Account Legend</returns>
        public IEnumerable<AccountsLegendEntity> GetAllAccountsLegendADO()
        {
            try
            {
                // GetDataInDataTable runs the GetAllAccountsLegend procedure with no parameters on
                // the connection from manageConnectionString. ConvertToList then maps each
                // DataTable row to an AccountsLegendEntity.
                return ADONetOperations.ConvertToList<AccountsLegendEntity>(
                            ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(""), "GetAllAccountsLegend", null)
                    );

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update Account Legend changes of numeric ranges (From/To) in database
        /// </summary>
        /// <param name="accountLegendList"></param>
        /// <param name="IsLegendDefinedChecked"></param>
        /// <returns>string</returns>
        public string UpdateAccountsLegend(ObservableCollection<AccountsLegendEntity> accountLegendList, bool IsLegendDefinedChecked)
        {
            try
            {

                // One scope covers every range update and every UpdateUDFinCat call, so an
                // exception anywhere commits none of them.
                using (TransactionScope scope = new TransactionScope())
                {
                    //Update value in AccountsLegend table
                    foreach (AccountsLegendEntity accountLegend in accountLegendList)
                    {
                        // Every tblAccountsLegend row with the entity's account type gets that
                        // entity's range. If the list holds two entries for the same type, the
                        // later one wins. For example, type 1 with 1000–1999 and then type 1 with
                        // 1000–2999 leaves 1000–2999.
                        _dBContext.Repository<tblAccountsLegend>().GetAll().Where(s => s.intAccType == accountLegend.AccType).ToList().ForEach(s =>
                        {
                            s.intGLNumberFrom = accountLegend.GLNumberFrom;
                            s.intGLNumberTo = accountLegend.GLNumberTo;
                        });

                        // Save runs once per list entry, but the writes stay inside the open
                        // transaction until Complete.
                        _dBContext.Save();
                    }

                    // When the box is unchecked, only the ranges change and tblCoOpt is left
                    // untouched.
                    if (IsLegendDefinedChecked)
                    {
                        //Update isUDFin field of tblCoOpt
                        var companyList = _dBContext.Repository<tblCoOpt>().GetAll().ToList();
                        // The procedure runs once per tblCoOpt row. The only parameter sent is
                        // IsUDFinCat, so three companies mean three calls with the same value.
                        foreach (var company in companyList)
                        {
                            _dBContext.ProcedureName = "UpdateUDFinCat";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("IsUDFinCat", IsLegendDefinedChecked);
                            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        }
                    }
                    scope.Complete();

                    // "Done" is returned only after the scope is completed. Any failure propagates
                    // as an exception instead of a return value.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
