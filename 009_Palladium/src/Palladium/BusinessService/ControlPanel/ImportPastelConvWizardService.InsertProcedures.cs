/*
 * Runs the conversion wizard's import steps by calling stored procedures that each load one kind
 * of record (general ledger history and accounts, vendors, tax codes, salespersons, inventory,
 * customers, projects, currencies, account sets) or handle duplicates, returning the result rows
 * as entities. GeneralLedgerTransactionHistory builds its own SqlParameter list and goes through
 * ADONetOperations with the connection string, reading a DataTable that is converted to a list.
 * Every other method sets ProcedureName on the shared _dBContext, calls CreateParameters, adds
 * named parameters, then executes. Since the procedure name and parameters live on that shared
 * context instance rather than in locals, overlapping calls on one service instance would share
 * that state.
 */
namespace Palladium.BusinessService.ControlPanel
{
    #region References

    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Transactions;
    using Palladium.Model.DBContext;
    using Palladium.Common;
    using System.Data.SqlClient;

    using Palladium.Entities;
    using Palladium.Entities.ControlPanel;
    using Palladium.Entities.CommonEntity;
    using Palladium.BusinessService.HelperService;
    using Palladium.BusinessService;

    #endregion

    public partial class ImportPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Grid column identifiers for general ledger account mapping; values follow declaration
        /// order from 0, so Col0 is 0, ConvAcc is 1 and AccClass is 9, and inserting or reordering
        /// a member changes the value of every member after it.
        /// </summary>
        public enum GLAccGridCols
        {
            Col0, ConvAcc, ConvAccDesc, ConvAccClass, ConvSubAcc, PalAccType, PalAcc, AccType, PalAccClass, AccClass           
        };
        #region GetAll        
        /// <summary>
        /// Unlike the other methods, this one never touches the context's ProcedureName or
        /// Parameters; it passes the connection string and its own parameter list to
        /// ADONetOperations.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> GeneralLedgerTransactionHistory(bool Evo, string UserName, int GLType, string APControlAcc, string ARControlAcc)
        {
            try
            {
                // Parameter names must match the stored procedure's parameter names; GLType is
                // narrowed to a 16-bit integer, so a value outside -32768 to 32767, such as 70000,
                // makes Convert.ToInt16 throw an OverflowException that the catch below rethrows.
                List<SqlParameter> arParameters = new List<SqlParameter> 
                    { 
                        new SqlParameter{ ParameterName = "Evo", Value = Evo },
                        new SqlParameter{ ParameterName = "UserName", Value = UserName },
                        new SqlParameter{ ParameterName = "GLType", Value = Convert.ToInt16(GLType) },
                        new SqlParameter{ ParameterName = "APControlAcc", Value = APControlAcc },
                        new SqlParameter{ ParameterName = "ARControlAcc", Value = ARControlAcc }
                    };

                // The procedure's result set is first read into a DataTable, then ConvertToList
                // maps its rows onto OpenItemCustomersInsertEntity.
                return ADONetOperations.ConvertToList<OpenItemCustomersInsertEntity>((ADONetOperations.GetDataInDataTable(this._dBContext.ConnectionString, "prConv_GeneralLedgerTransactionHistory_Insert", arParameters)));

            }
            catch (Exception ex)
            {
                // Every method in this file rethrows to its caller, so a failed procedure call
                // surfaces to the wizard rather than returning an empty sequence.
                throw ex;
            }          
        }

        public IEnumerable<OpenItemCustomersInsertEntity> VendorInvoiceHistory_Insert(bool Evo, string UserName)
        {
            try
            {
                // The procedure name is stored on the shared context before the parameters are
                // built, and GetExecuteSqlCommand is only read after both are set.
                this._dBContext.ProcedureName = "prConv_VendorInvoiceHistory_Insert";
                // CreateParameters comes before any AddParameters in every method here, so the
                // parameters for this call are added only after it runs.
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("Evo", Evo);
                this._dBContext.AddParameters("UserName", UserName);
                // The parameter collection is handed to ExecWithStoreProcedure as an object array,
                // and each result row is mapped to OpenItemCustomersInsertEntity.
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no inputs; it still goes through the same set-name, CreateParameters, execute
        /// sequence, passing whatever the parameter collection holds after CreateParameters.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> Vendors_Insert()
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_Vendors_Insert";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Name and the three integer codes are passed through unchanged as procedure parameters;
        /// no range or null check is made here.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> TaxCodes_Insert(string Name, int Taxable, int Exempt, int NonTaxable)
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_TaxCodes_Insert";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("Name", Name);
                this._dBContext.AddParameters("Taxable", Taxable);
                this._dBContext.AddParameters("Exempt", Exempt);
                this._dBContext.AddParameters("NonTaxable", NonTaxable);                
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameterless sequence as Vendors_Insert, for the salesperson import procedure.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> SalesPersons_Insert()
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_SalesPersons_Insert";
                this._dBContext.CreateParameters();                
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameterless sequence, for the inventory import procedure.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> Inventory_Insert()
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_Inventory_Insert";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Five values are passed to the general ledger accounts procedure in the order Bank,
        /// AssetCash, Currency, Evo, ExpType; a null Currency is passed as given.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> GeneralLedgerAccounts_Insert(int Bank, int AssetCash, string Currency, bool Evo, int ExpType)
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_GeneralLedgerAccounts_Insert";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("Bank", Bank);
                this._dBContext.AddParameters("AssetCash", AssetCash);
                this._dBContext.AddParameters("Currency", Currency);
                this._dBContext.AddParameters("Evo", Evo);
                this._dBContext.AddParameters("ExpType", ExpType);
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes a single NationalAccount integer to the customer import procedure.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> Customers_Insert(int NationalAccount)
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_Customers_Insert";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("NationalAccount", NationalAccount);
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Submitted is passed as a DateTime parameter alongside the project type and the active
        /// and inactive status codes.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> Projects_Insert(int ProjType, int StatusActive, int StatusInactive, DateTime Submitted)
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_Projects_Insert";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("ProjType", ProjType);
                this._dBContext.AddParameters("StatusActive", StatusActive);
                this._dBContext.AddParameters("StatusInactive", StatusInactive);
                this._dBContext.AddParameters("Submitted", Submitted);
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parameterless call to the currency codes import procedure.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> CurrencyCodes_Insert()
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_CurrencyCodes_Insert";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parameterless call to the account sets import procedure.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> AccountSets_Insert()
        {
            try
            {
                this._dBContext.ProcedureName = "prConv_AccountSets_Insert";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls a procedure without the prConv_ prefix; results still map to
        /// OpenItemCustomersInsertEntity.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> DuplicationLoadWizard()
        {
            try
            {
                this._dBContext.ProcedureName = "DuplicationLoadWizard";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parameterless call to the item duplicate procedure, mapping results to
        /// OpenItemCustomersInsertEntity like the import steps.
        /// </summary>
        public IEnumerable<OpenItemCustomersInsertEntity> ItemDuplicateFix()
        {
            try
            {
                this._dBContext.ProcedureName = "SPDataExtractorItemDuplicateFix";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<OpenItemCustomersInsertEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The one context-based method whose result rows map to UtilityEvolutionTaxCodesEntity
        /// instead of OpenItemCustomersInsertEntity; it takes no parameters.
        /// </summary>
        public IEnumerable<UtilityEvolutionTaxCodesEntity> EvolutionTaxCodes()
        {
            try
            {
                this._dBContext.ProcedureName = "EvolutionTaxCodes";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<UtilityEvolutionTaxCodesEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       

        #endregion
    }
}
