using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// Goods received vouchers (GR- documents in tblOrderDocPG) as the GRV receiving screen reads
    /// them: who created one, and the lines of its revisions (kept under the GreenGRV module).
    /// </summary>
    public class GRVReceivingService : BaseService
    {
        public GRVReceivingService() : base(false)
        {
        }

        /// <summary>
        /// Creator and creation date of a GRV; null when no GRV has that number.
        /// </summary>
        public OrderDocEntity GetUserDataGRV(string docNumber)
        {
            try
            {
                return _dBContext.Repository<tblOrderDocPG>().Table().Where(i => i.strOrdPGDocID == docNumber).Select(grvDoc => new OrderDocEntity
                {
                    SystemDate = grvDoc.dteSystemDate,
                    UserName = grvDoc.strUserName
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Revision lines of a GRV at one location; showAll 1 also lists the lines already fully
        /// received.
        /// </summary>
        public IEnumerable<InvoiceDocREVDTEntity> GetInvoiceDocREVDTGRV(string receivingDocId, int locationId, int showAll)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocREVDTGRV";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", (object)receivingDocId ?? DBNull.Value);
                _dBContext.AddParameters("LocationID", locationId);
                _dBContext.AddParameters("ShowAll", showAll);
                _dBContext.AddParameters("Module", (int)mEntEnums.PL_RevisionDocumentModuleType.GreenGRV);
                List<InvoiceDocREVDTEntity> lines = _dBContext.ExecWithStoreProcedure<InvoiceDocREVDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return lines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
