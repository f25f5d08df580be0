/*
 * Reads the attachments stored for a document number and looks up a customer's invoice email, both
 * over the inherited _dBContext.
 */
using Palladium.Entities;
using System.Collections.Generic;
using System.Linq;
using System;
using Palladium.Model.DBContext;
using Palladium.Common.Shared;
using Palladium.Entities.PartialEntities;

namespace Palladium.BusinessService
{
    public class PODViewerService : BaseService
    {
        public PODViewerService() : base(false) { }

        public IEnumerable<DocumentsEntity> GetDocuments(string documentNumber, string type = "")
        {
            try
            {
                // Matches the document number exactly and keeps rows whose strType equals type or
                // is null; with the default empty type only empty-typed or untyped rows come back,
                // while type "POD" would return POD rows plus untyped ones.
                return _dBContext.Repository<Model.tblDocument>().Table().Where(d => d.strDocumentNumber == documentNumber && (d.strType == type || d.strType == null)).Select(document => new DocumentsEntity
                {
                    FileName = document.strFileName,
                    File = document.varFile,
                    ItemLine = document.bitItemLine,
                    LineNo = document.intLineNo,
                    Posted = document.bitPosted
                });
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string GetCustomerEmail(string customerName, string UserName)
        {
            _dBContext.ProcedureName = "CustomersSearch";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("UserName", UserName);
            _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsMode);
            _dBContext.AddParameters("CustName", customerName);

            // Takes the first customer CustomersSearch returns for this name, user and BPTools
            // mode; no match yields string.Empty, while a match whose EmailInv is null returns
            // null.
            CustomerEntity customer = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            if (customer != null)
            {
                return customer.EmailInv;
            }
            return string.Empty;
        }
    }
}
