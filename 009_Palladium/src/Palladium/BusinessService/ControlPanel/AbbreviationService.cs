/*
 * Manages abbreviation records and their full forms through the shared _dBContext from
 * BaseService. Reads go through the generic repository or through stored procedures, and adds and
 * edits both go through the SaveAbbreviation procedure. Each stored-procedure call follows the
 * same order on the shared context: set ProcedureName, call CreateParameters, add each parameter,
 * then build the command with GetExecuteSqlCommand and run it. The paged list and its count take
 * the same active flag and search text, so a caller pages with one and sizes the pager with the
 * other. Add and Edit report a duplicate abbreviation as a returned message rather than an
 * exception.
 */
using Palladium.Model;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.ControlPanel
{
    public class AbbreviationService : BaseService
    {
        #region Constructor
        public AbbreviationService() : base(false) { }
        #endregion
        #region Methods
        /// <summary>
        /// Select and OrderBy are deferred. The rows are read, mapped and sorted by abbreviation
        /// text only when the caller enumerates the result, which happens after this method and its
        /// catch block have returned.
        /// </summary>
        public IEnumerable<AbbreviationEntity> GetAllAbbreviations()
        {
            try
            {
                return _dBContext.Repository<tblAbbreviation>().Table().Select(abbreviation => new AbbreviationEntity
                {
                    ID = abbreviation.ID,
                    Abbreviation = abbreviation.Abbreviation,
                    FullForm = abbreviation.FullForm,
                    Inactive = abbreviation.Inactive,
                    DateAdded = abbreviation.DateAdded,
                    DateUpdated = abbreviation.DateUpdated
                }).OrderBy(j => j.Abbreviation);
            }
            catch (Exception)
            {
                throw;
            }
        }

        //This method is for using the entity framework.
        public IEnumerable<AbbreviationEntity> GetAllAbbreviationsData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // ToList reads the whole page inside the scope, before Complete and disposal. An
                // exception leaves the scope without Complete, so nothing it covers is committed.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetAllAbbreviationsData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? Convert.DBNull);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? Convert.DBNull);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? Convert.DBNull);
                    // A null searchText is sent as a database null. Parameter names must match the
                    // procedure's own: InActive, PageNumber, PageSize and Search.
                    _dBContext.AddParameters("Search", searchText ?? Convert.DBNull);
                    var result = _dBContext.ExecWithStoreProcedure<AbbreviationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Companion to the paged list. It applies the same InActive and Search filters without
        /// paging and returns the first integer the procedure yields, or 0 when it yields no rows.
        /// </summary>
        public int GetAllAbbreviationsDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetAllAbbreviationsDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? Convert.DBNull);
                _dBContext.AddParameters("Search", SearchText ?? Convert.DBNull);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public AbbreviationEntity GetAbbreviation(string abbreviation)
        {
            AbbreviationEntity abbreviationEntity = new AbbreviationEntity();
            // The string passed in is used directly as the repository key. A missing row gives
            // null rather than an empty entity.
            tblAbbreviation tblAbbreviationEntity = _dBContext.Repository<tblAbbreviation>().GetByID(abbreviation);

            if (tblAbbreviationEntity != null)
            {
                abbreviationEntity.ID = tblAbbreviationEntity.ID;
                abbreviationEntity.Abbreviation = tblAbbreviationEntity.Abbreviation;
                abbreviationEntity.FullForm = tblAbbreviationEntity.FullForm;
                abbreviationEntity.Inactive = tblAbbreviationEntity.Inactive;
                abbreviationEntity.DateAdded = tblAbbreviationEntity.DateAdded;
                abbreviationEntity.DateUpdated = tblAbbreviationEntity.DateUpdated;
                return abbreviationEntity;
            }
            else
            {
                return null;
            }
        }

        public string AddAbbreviation(AbbreviationEntity AbbreviationEntity)
        {
            string Saved;
            try
            {
                // The duplicate check is an exact equality on Abbreviation across all rows, active
                // or inactive. Any match stops the add before the procedure runs.
                List<tblAbbreviation> LabbreviationAlreadyExists = _dBContext.Repository<tblAbbreviation>().Table().Where(a => a.Abbreviation == AbbreviationEntity.Abbreviation).ToList();

                if (LabbreviationAlreadyExists.Count > 0)
                {
                    // Callers tell success from failure by the returned text, which is exactly
                    // "Done" on success and this message otherwise. This message ends with a
                    // period, unlike the one on the edit path.
                    Saved = "Abbreviation is already in use.";
                    return Saved;
                }

                _dBContext.ProcedureName = "SaveAbbreviation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Abbreviation", AbbreviationEntity.Abbreviation);
                _dBContext.AddParameters("FulForm", AbbreviationEntity.FullForm);
                _dBContext.AddParameters("Inactive", AbbreviationEntity.Inactive);
                // Id 0 marks a new record for SaveAbbreviation. EditAbbreviation sends the
                // existing ID through the same procedure with the same other parameters.
                _dBContext.AddParameters("Id", 0);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                Saved = "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Saved;
        }

        public string EditAbbreviation(AbbreviationEntity AbbreviationEntity)
        {
            string edited;
            try
            {

                // The row's own ID is excluded, so saving an unchanged abbreviation does not clash
                // with itself. Only another row with the same text blocks the edit.
                List<tblAbbreviation> LabbreviationAlreadyExists = _dBContext.Repository<tblAbbreviation>().Table().Where(a => a.Abbreviation == AbbreviationEntity.Abbreviation && a.ID != AbbreviationEntity.ID).ToList();

                if (LabbreviationAlreadyExists.Count > 0)
                {
                    edited = "Abbreviation is already in use";
                    return edited;
                }

                _dBContext.ProcedureName = "SaveAbbreviation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Abbreviation", AbbreviationEntity.Abbreviation);
                _dBContext.AddParameters("FulForm", AbbreviationEntity.FullForm);
                _dBContext.AddParameters("Inactive", AbbreviationEntity.Inactive);
                _dBContext.AddParameters("Id", AbbreviationEntity.ID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                edited = "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return edited;
        }

        public bool DeleteAbbreviation(string abbreviation)
        {
            bool DeletedAbbreviation = false;
            // The lookup and the Delete use the same string key. Save runs only when a row was
            // found, so an unknown key returns false and writes nothing.
            tblAbbreviation tblAbbreviationEntity = _dBContext.Repository<tblAbbreviation>().GetByID(abbreviation);
            if (tblAbbreviationEntity != null)
            {
                _dBContext.Repository<tblAbbreviation>().Delete(abbreviation);
                DeletedAbbreviation = true;
                _dBContext.Save();
            }
            else
            {
                return DeletedAbbreviation;
            }
            return DeletedAbbreviation;
        }
        #endregion

    }
}
