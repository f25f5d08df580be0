/*
 * Reads and changes provinces in tblProvince. Listing and inserting go through the repository.
 * Renaming and deleting go through the ProvinceUpdate and ProvinceDelete stored procedures, keyed
 * by province name. Each change runs inside a TransactionScope that completes only after Save, and
 * returns "Done" on success.
 */
using Palladium.Entities;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class ProvinceService : BaseService
    {
        public ProvinceService() : base(false) { }

        public IEnumerable<ProvinceEntity> GetAllProvinces()
        {
            try
            {
                // The sorted query is returned without running. It runs when the caller enumerates
                // it, so database errors surface there, outside this try block. ProvinceOld is
                // filled with the current name, which EditProvince passes as the key of the row to
                // rename.
                return _dBContext.Repository<tblProvince>().Table().Select(country => new ProvinceEntity
                {
                    Province = country.strProvince,
                    ProvinceId = country.lngID,
                    ProvinceOld = country.strProvince
                }).OrderBy(j => j.Province);              
            }
            catch (Exception)
            {
                throw;
            }

        }

        public string AddProvince(ProvinceEntity provinceEntity)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // Only strProvince is set on the new row, and no check for an existing
                    // province with the same name is made here.
                    var province = new tblProvince
                    {
                        strProvince = provinceEntity.Province
                    };
                    _dBContext.Repository<tblProvince>().Insert(province);
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string EditProvince(ProvinceEntity provinceEntity)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ProvinceUpdate";
                    _dBContext.CreateParameters();
                    // Province is the new name and ProvinceOld is the name now stored, the same
                    // value GetAllProvinces puts in ProvinceOld.
                    _dBContext.AddParameters("Province", provinceEntity.Province);
                    _dBContext.AddParameters("ProvinceOld", provinceEntity.ProvinceOld);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public string DeleteProvince(string provinceName)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ProvinceDelete";
                    _dBContext.CreateParameters();
                    // The row to delete is found by its name, not by lngID.
                    _dBContext.AddParameters("Province", provinceName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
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
