/*
 * Reads part-number mapping rows and applies new part numbers to them through stored procedures on
 * the shared _dBContext. The read methods copy the procedure results into lists before returning.
 * The update calls one procedure per entity and then AlterInvoiceDocPDT, all inside one
 * TransactionScope, so the whole batch commits or rolls back together.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using Palladium.Entities.Inventory;


namespace Palladium.BusinessService.Inventory
{
    public class InvNumberRenameMapService : BaseService
    {
        public InvNumberRenameMapService() : base(false)
        {
        }

        #region Read PDT for P Document


        /// <summary>
        /// Gets the inv number rename map item details.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvNumberRenameMapEntity> GetMapItemDetails()
        {
            try
            {
                _dBContext.ProcedureName = "GetMapItemDetails";
                _dBContext.CreateParameters();
                // ToList reads all rows now, so the caller gets a complete list.
                return _dBContext.ExecWithStoreProcedure<InvNumberRenameMapEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }

            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Gets the InvoiceDocP details for the part number.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="type">The type.</param>
        /// <param name="formTypes">The form types.</param>
        /// <returns></returns>
        public IEnumerable<InvNumberRenameMapEntity> GetInvoiceDocPDetailsForPartNumber(string partNumber, int type, string formTypes)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocPDetailsForPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Type", type);
                // formTypes is passed as a single string parameter next to the part number and the
                // integer type.
                _dBContext.AddParameters("FormTypes", formTypes);
                return _dBContext.ExecWithStoreProcedure<InvNumberRenameMapEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }

            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Gets the map invoice details for the part number.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <returns></returns>
        public IEnumerable<InvNumberRenameMapEntity> GetMapInvoiceDetails(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetMapInvoiceDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvNumberRenameMapEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }

            catch (Exception ex)
            {
                throw ex;

            }

        }

        /// <summary>
        /// Updates the InvoiceDocPDT map items.
        /// </summary>
        /// <param name="itemEntities">The item entities.</param>
        /// <returns></returns>
        public string UpdateInvoiceDocPDTMapItems(ObservableCollection<InvNumberRenameMapEntity> itemEntities)
        {
            try
            {
                // The per-item updates and the alter call share this scope. A failure in any of
                // them rolls back the updates already made.
                using (TransactionScope transaction = new TransactionScope())
                {
                    // Entities are processed in collection order, and parameters are rebuilt for
                    // each one. With an empty collection no update runs, but AlterInvoiceDocPDT
                    // still does.
                    for (int i = 0; i <= itemEntities.Count - 1; i++)
                    {
                        _dBContext.ProcedureName = "UpdateInvoiceDocPDTMapItems";
                        _dBContext.CreateParameters();
                        // PartNumberNew, Type and PartNumber are taken from each entity and passed
                        // unchanged.
                        _dBContext.AddParameters("PartNumberNew", itemEntities.ElementAt(i).PartNumberNew);
                        _dBContext.AddParameters("Type", itemEntities.ElementAt(i).Type);
                        _dBContext.AddParameters("PartNumber", itemEntities.ElementAt(i).PartNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    //Alter tblInvoiceDocPDT query
                    AlterInvoiceDocPDT();
                    // Complete is reached only after the alter call succeeds, so the updates
                    // commit only together with it.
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
        /// Alters the invoice document PDT.
        /// </summary>
        public void AlterInvoiceDocPDT()
        {
            // There is no try block and no Save here. Called from UpdateInvoiceDocPDTMapItems it
            // runs inside that caller's scope. Called directly, no transaction is opened by this
            // class.
            _dBContext.ProcedureName = "AlterInvoiceDocPDT";
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }
        #endregion
    }
}
