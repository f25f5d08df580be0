/*
 * Maintains the parcel type list. Reads go through the tblParcelType repository, inserts and
 * updates go through the ParcelTypeInsert and ParcelTypeUpdate procedures, and deletes go through
 * the repository by key. Every write calls Save on the shared _dBContext after it runs and returns
 * "Done" when no exception is thrown. None of these methods opens a TransactionScope, so each
 * write stands on its own.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class ParcelTypesService: BaseService
    {
        public ParcelTypesService() : base(false)
        {
        }

        #region Get All ParcelTypes
        public IEnumerable<InvoiceDocParcelsEntity> GetAllParcelTypes()
        {
            try
            {
                // The projection is deferred like any LINQ Select, so the table is read when the
                // caller enumerates the result, outside this try block, and read again on each
                // enumeration.
                return _dBContext.Repository<tblParcelType>().Table().Select(parcelType => new InvoiceDocParcelsEntity
                {
                    ParcelType = parcelType.strParcelType,
                    ParcelTypeDescription = parcelType.strParcelTypeDescription,
                    Mass = parcelType.decMass,
                    Height =parcelType.decHeight,
                    Length = parcelType.decLength,
                    Width = parcelType.decWidth,
                    IsInactive= parcelType.bitInactive
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Add ParcelType
        /// <summary>
        /// Add Parceltype
        /// </summary>
        /// <param name="invoiceDocParcelsEntity"> InvoiceDocParcelsEntity</param>
        public string AddParcelType(InvoiceDocParcelsEntity invoiceDocParcelsEntity)
        {
            try
            {
                // The order matters: the procedure name and a fresh parameter set must be in place
                // before AddParameters, because GetExecuteSqlCommand and Parameters are read from
                // the same context state afterwards.
                _dBContext.ProcedureName = "ParcelTypeInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ParcelType", invoiceDocParcelsEntity.ParcelType);
                _dBContext.AddParameters("ParcelTypeDesc", invoiceDocParcelsEntity.ParcelTypeDescription);
                _dBContext.AddParameters("Mass", invoiceDocParcelsEntity.Mass);
                _dBContext.AddParameters("Height", invoiceDocParcelsEntity.Height);
                _dBContext.AddParameters("Length", invoiceDocParcelsEntity.Length);
                _dBContext.AddParameters("Width", invoiceDocParcelsEntity.Width);
                _dBContext.AddParameters("IsInactive", invoiceDocParcelsEntity.IsInactive);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Edit parcelType
        /// <summary>
        /// Edit parcel types
        /// </summary>
        /// <param name="invoiceDocParcelsEntity"> Input Document Parcels entity</param>
        /// <param name="oldParcelType"> Old parcel type </param>
        public string EditParcelType(InvoiceDocParcelsEntity invoiceDocParcelsEntity, string oldParcelType)
        {
            try
            {
                _dBContext.ProcedureName = "ParcelTypeUpdate";
                _dBContext.CreateParameters();
                // When oldParcelType is null, the new code doubles as the key, so the row is
                // updated in place. For example, old "BOX" with new "CRATE" renames BOX, while a
                // null old value with new "BOX" updates BOX itself.
                _dBContext.AddParameters("ParcelTypeOld", oldParcelType ?? invoiceDocParcelsEntity.ParcelType);
                _dBContext.AddParameters("ParcelType", invoiceDocParcelsEntity.ParcelType);
                _dBContext.AddParameters("ParcelTypeDesc", invoiceDocParcelsEntity.ParcelTypeDescription);
                _dBContext.AddParameters("Mass", invoiceDocParcelsEntity.Mass);
                _dBContext.AddParameters("Height", invoiceDocParcelsEntity.Height);
                _dBContext.AddParameters("Length", invoiceDocParcelsEntity.Length);
                _dBContext.AddParameters("Width", invoiceDocParcelsEntity.Width);
                _dBContext.AddParameters("IsInactive", invoiceDocParcelsEntity.IsInactive);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Edit parcelType

        #region Delete ParcelTypes
        /// <summary>
        /// Delete parcel type
        /// </summary>
        /// <returns>Done</returns>
        public string DeleteParcelType(string parcelType)
        {
            try
            {
                // Passes the parcel type code straight to the repository's Delete as the key; the
                // deletion only takes effect when Save runs on the next line.
                _dBContext.Repository<tblParcelType>().Delete(parcelType);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
