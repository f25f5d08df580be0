/*
 * Moves fixed-asset records between the tblAsset table and AssetsEntity objects for import and
 * export. Export reads the active rows through the repository and copies each column into an
 * entity property. Import sends each entity's fields as named parameters to the ImportAssets
 * stored procedure through the inherited _dBContext, and works out the depreciable value along the
 * way. The batch import runs every row inside one TransactionScope and counts the status strings
 * the procedure returns, while the single-row import hands that string back unchanged. Two lookups
 * report, as the strings "true" or "false", whether an asset type code or a depreciation code
 * exists.
 */
using System.Collections.Generic;
using System.Transactions;
using System.Linq;
using System.Linq.Expressions;
using System;
using Palladium.Model;
using Palladium.Entities;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Holds no fields of its own. Every query and procedure call goes through _dBContext,
    /// inherited from BaseService, so the import methods share its ProcedureName and parameter
    /// list.
    /// </summary>
    public class AssetsImpExpService : BaseService
    {
        public AssetsImpExpService(): base(false) { }

        /// <summary>
        /// Returns only rows whose bitInactive is false, so IsInactive is false on every returned
        /// entity, sorted by asset code. DepreciableValue, RemainingValue and the other stored
        /// figures are read back as saved; nothing is recalculated here.
        /// </summary>
        public IEnumerable<AssetsEntity> GetAssets()
        {
            // Where, Select and OrderBy use deferred execution, so this try only covers building
            // the query. Database errors surface later, when the caller enumerates the result.
            try
            {
                // The sort runs on the projected AssetCode, which is copied from strAssetCode, so
                // ordering matches the table column. For example, codes "B2", "A1" and "A10" come
                // out as "A1", "A10", "B2".
                return _dBContext.Repository<tblAsset>().Table().Where(x => x.bitInactive == false).Select(Assets => new AssetsEntity
                {
                    AssetCode = Assets.strAssetCode,
                    AssetDescription = Assets.strAssetDesc,
                    AssetTypeCode = Assets.strAssetTypeCode,
                    CenterID = Assets.uidCenterID,
                    ProjNumber = Assets.strProjNumber,
                    Quantity = Assets.decQuantity,
                    DepreciateFrom = Assets.dteDepreciateFrom,
                    SerialNumber = Assets.strSerialNumber,
                    TagNumber = Assets.strTagNumber,
                    DisposalDate = Assets.dteDisposalDate,
                    DisposalCode = Assets.strDisposalCode,
                    DisposalAmount = Assets.decDisposalAmount,
                    VendNumber = Assets.strVendNumber,
                    PurchaseDate = Assets.dtePurchaseDate,
                    FinanceMethod = Assets.strFinanceMethod,
                    Rate = Assets.decIntRate,
                    Period = Assets.intPeriod,
                    AccountNumber = Assets.strAccNumber,
                    CapexOrder = Assets.strCapexOrder,
                    PurchasePrice = Assets.decPurchasePrice,
                    ResidualValue = Assets.decResidualValue,
                    InsuredValue = Assets.decInsuredValue,
                    SalvageValue = Assets.decSalvageValue,
                    ReplacementValue = Assets.decReplacementValue,
                    DepreciableValue = Assets.decDepreciableValue,
                    LastDeprecationDate = Assets.dteLastDeprecationDate,
                    RemainingValue = Assets.decRemainingValue,
                    Field1 = Assets.strField1,
                    Field2 = Assets.strField2,
                    Field3 = Assets.strField3,
                    Field4 = Assets.strField4,
                    Field5 = Assets.strField5,
                    Field6 = Assets.strField6,
                    Field7 = Assets.strField7,
                    Field8 = Assets.strField8,
                    Field9 = Assets.strField9,
                    Field10 = Assets.strField10,
                    Field11 = Assets.strField11,
                    Field12 = Assets.strField12,
                    Notes = Assets.strNotes,
                    IsInactive = Assets.bitInactive,
                    IsSubAsset = Assets.bitIsSubAsset,
                    JourID = Assets.lngJourID,
                    RevaluationValue = Assets.decRevaluationValue,
                    IsRevaluationValueActive = Assets.bitIsRevaluationValueActive,
                    ProfitOrLossOnSale = Assets.decProfitOrLossOnSale,
                    OpeningAccumulatedDepreciation1 = Assets.decOpeningAccumulatedDepreciation1,
                    OpeningAccumulatedDepreciation2 = Assets.decOpeningAccumulatedDepreciation2,
                    OpeningAccumulatedDepreciation3 = Assets.decOpeningAccumulatedDepreciation3,
                    OpeningAccumulatedDepreciation4 = Assets.decOpeningAccumulatedDepreciation4,
                    OpeningAccumulatedDepreciation5 = Assets.decOpeningAccumulatedDepreciation5,
                    BarCode = Assets.strBarCode,
                    VendorInvoiceNumber = Assets.strVendorInvoiceNumber,
                    DepreciationCode1=Assets.strDepreciationCode1,
                    DepreciationCode2=Assets.strDepreciationCode2,
                    DepreciationCode3=Assets.strDepreciationCode3,
                    DepreciationCode4=Assets.strDepreciationCode4,
                    DepreciationCode5=Assets.strDepreciationCode5
                }).OrderBy(j => j.AssetCode);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Imports a batch row by row through the ImportAssets procedure. On full success it
        /// returns "Success: &lt;errorCount&gt;, &lt;successCount&gt;". As soon as a row's result
        /// contains "Error", it returns that text with the 1-based row number appended instead.
        /// </summary>
        public string ImportAssets(IEnumerable<AssetsEntity> assetsEntities)
        {
            // All rows and their Save calls run inside this scope. Leaving the using block without
            // reaching Complete, through an early return or an exception, rolls back the work
            // enlisted in it.
            using (var scope = new TransactionScope())
            {
                try
                {
                    // Counts rows from 1, so after the first iteration i is 1. It is appended to
                    // an error message to point at the failing row.
                    var i = 0;
                    int successCount = 0, errorCount = 0;
                    var result = string.Empty;
                    foreach (var assets in assetsEntities)
                    {
                        i++;
                        // Set again and the parameters recreated on every iteration, so each row's
                        // call starts with an empty list instead of stacking onto the previous
                        // row's parameters.
                        _dBContext.ProcedureName = "ImportAssets";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("AssetCode", assets.AssetCode);
                        _dBContext.AddParameters("AssetDesc", assets.AssetDescription);
                        _dBContext.AddParameters("AssetTypeCode", assets.AssetTypeCode);
                        // For a nullable with no value, ToString returns an empty string, so the
                        // missing value goes to the procedure as DBNull. A value that is present
                        // is boxed and sent as is.
                        _dBContext.AddParameters("CenterID", string.IsNullOrEmpty(assets.CenterID.ToString()) ? DBNull.Value : (object)assets.CenterID);
                        // Casting a null string or an empty nullable to object gives null, so ??
                        // replaces it with DBNull.Value.
                        _dBContext.AddParameters("ProjNumber", (object)assets.ProjNumber ?? DBNull.Value);
                        _dBContext.AddParameters("Quantity", (object)assets.Quantity ?? DBNull.Value);
                        _dBContext.AddParameters("DepreciateFrom", (object)assets.DepreciateFrom ?? DBNull.Value);
                        _dBContext.AddParameters("SerialNumber", (object)assets.SerialNumber ?? DBNull.Value);
                        _dBContext.AddParameters("TagNumber", (object)assets.TagNumber ?? DBNull.Value);
                        _dBContext.AddParameters("DisposalDate", string.IsNullOrEmpty(assets.DisposalDate.ToString()) ? DBNull.Value : (object)assets.DisposalDate);
                        // Unlike the fields around it, an empty DisposalCode also becomes DBNull,
                        // not just a null one.
                        _dBContext.AddParameters("DisposalCode", !string.IsNullOrEmpty(assets.DisposalCode) ? (object)assets.DisposalCode : DBNull.Value);
                        _dBContext.AddParameters("DisposalAmount", (object)assets.DisposalAmount ?? DBNull.Value);
                        // These values are passed straight through with no DBNull substitution.
                        _dBContext.AddParameters("VendNumber", assets.VendNumber);
                        _dBContext.AddParameters("PurchaseDate", assets.PurchaseDate);
                        _dBContext.AddParameters("FinanceMethod", assets.FinanceMethod);
                        _dBContext.AddParameters("Rate", assets.Rate);
                        _dBContext.AddParameters("Period", assets.Period);
                        _dBContext.AddParameters("AccNumber", assets.AccountNumber);
                        _dBContext.AddParameters("CapexOrder", assets.CapexOrder);
                        _dBContext.AddParameters("PurchasePrice", assets.PurchasePrice);
                        _dBContext.AddParameters("ResidualValue", assets.ResidualValue);
                        _dBContext.AddParameters("InsuredValue", assets.InsuredValue);
                        _dBContext.AddParameters("SalvageValue", assets.SalvageValue);
                        _dBContext.AddParameters("ReplacementValue", assets.ReplacementValue);
                        _dBContext.AddParameters("LastDeprecationDate", string.IsNullOrEmpty(assets.LastDeprecationDate.ToString()) ? DBNull.Value : (object)assets.LastDeprecationDate);
                        _dBContext.AddParameters("RemainingValue", string.IsNullOrEmpty(assets.RemainingValue.ToString()) ? DBNull.Value : (object)assets.RemainingValue);
                        _dBContext.AddParameters("Field1", assets.Field1);
                        _dBContext.AddParameters("Field2", assets.Field2);
                        _dBContext.AddParameters("Field3", assets.Field3);
                        _dBContext.AddParameters("Field4", assets.Field4);
                        _dBContext.AddParameters("Field5", assets.Field5);
                        _dBContext.AddParameters("Field6", assets.Field6);
                        _dBContext.AddParameters("Field7", assets.Field7);
                        _dBContext.AddParameters("Field8", assets.Field8);
                        _dBContext.AddParameters("Field9", assets.Field9);
                        _dBContext.AddParameters("Field10", assets.Field10);
                        _dBContext.AddParameters("Field11", assets.Field11);
                        _dBContext.AddParameters("Field12", assets.Field12);
                        _dBContext.AddParameters("Notes", assets.Notes);
                        _dBContext.AddParameters("IsInactive", assets.IsInactive);
                        _dBContext.AddParameters("IsSubAsset", assets.IsSubAsset);
                        _dBContext.AddParameters("JourID", string.IsNullOrEmpty(assets.JourID.ToString()) ? DBNull.Value : (object)assets.JourID);
                        _dBContext.AddParameters("RevaluationValue", (object)assets.RevaluationValue ?? DBNull.Value);
                        _dBContext.AddParameters("IsRevaluationValueActive", (object)assets.IsRevaluationValueActive ?? DBNull.Value);
                        _dBContext.AddParameters("ProfitOrLossOnSale", (object)assets.ProfitOrLossOnSale ?? DBNull.Value);
                        // Checks HasValue directly, so an absent opening depreciation goes as
                        // DBNull and a present one, zero included, is sent as its value.
                        _dBContext.AddParameters("OpeningAccumulatedDepreciation1", !assets.OpeningAccumulatedDepreciation1.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation1);
                        _dBContext.AddParameters("OpeningAccumulatedDepreciation2", !assets.OpeningAccumulatedDepreciation2.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation2);
                        _dBContext.AddParameters("OpeningAccumulatedDepreciation3", !assets.OpeningAccumulatedDepreciation3.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation3);
                        _dBContext.AddParameters("OpeningAccumulatedDepreciation4", !assets.OpeningAccumulatedDepreciation4.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation4);
                        _dBContext.AddParameters("OpeningAccumulatedDepreciation5", !assets.OpeningAccumulatedDepreciation5.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation5);
                        _dBContext.AddParameters("BarCode", (object)assets.BarCode ?? DBNull.Value);
                        _dBContext.AddParameters("VendorInvoiceNumber", (object)assets.VendorInvoiceNumber ?? DBNull.Value);
                        // A missing depreciation code is sent as an empty string, not DBNull.
                        _dBContext.AddParameters("DepreciationCode1", assets.DepreciationCode1 ?? "");
                        _dBContext.AddParameters("DepreciationCode2", assets.DepreciationCode2 ?? "");
                        _dBContext.AddParameters("DepreciationCode3", assets.DepreciationCode3 ?? "");
                        _dBContext.AddParameters("DepreciationCode4", assets.DepreciationCode4 ?? "");
                        _dBContext.AddParameters("DepreciationCode5", assets.DepreciationCode5 ?? "");
                        // Any DepreciableValue supplied by the caller is ignored and replaced on
                        // the passed entity itself. When revaluation is active the base is
                        // RevaluationValue, otherwise PurchasePrice, minus ResidualValue in both
                        // cases. Example: price 1000, residual 100 gives 900. Convert.ToBoolean of
                        // a null object is false, and Convert.ToDecimal of a null object is 0, so
                        // a missing operand yields 0.
                        assets.DepreciableValue = decimal.Zero;
                        if (Convert.ToBoolean(assets.IsRevaluationValueActive))
                            assets.DepreciableValue = Convert.ToDecimal((assets.RevaluationValue - assets.ResidualValue));
                        else
                            assets.DepreciableValue = Convert.ToDecimal((assets.PurchasePrice - assets.ResidualValue));
                        // Clamps negatives to zero. Example: revaluation 800 with residual 1000
                        // gives -200, which is stored as 0.
                        if (assets.DepreciableValue < decimal.Zero)
                            assets.DepreciableValue = decimal.Zero;
                        // Added after all the other parameters because its value depends on the
                        // calculation above.
                        _dBContext.AddParameters("DepreciableValue", assets.DepreciableValue);
                        // Takes the first string the procedure returns, or null when it returns no
                        // rows. A null result makes the Contains call below throw, which rolls
                        // back the whole batch.
                        result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        // An error text stops the batch at once. Example: a failure on the third
                        // row returns the procedure's text followed by "3". Complete is never
                        // called, so earlier rows in this call are rolled back too.
                        if (result.Contains("Error"))
                        {
                            return result + i.ToString();
                        }
                        else if (result.Substring((result.IndexOf(":") + 2)) == "1")
                        {
                            // Reached when the text starting two characters after the first colon
                            // is exactly "1". Example: "Status: 1" has its colon at index 6, so
                            // the substring from index 8 is "1". Without a colon IndexOf gives -1,
                            // and the substring starts at index 1.
                            successCount++;
                        }
                        else
                        {
                            // Any other status is counted as a rejected row, but unlike an "Error"
                            // text it does not stop the loop or roll anything back.
                            errorCount++;
                        }
                        // Saved after each row, still inside the scope, so these saves are undone
                        // with everything else if the batch later fails.
                        _dBContext.Save();
                    }
                    // Reached only after every row has gone through without an "Error" result. An
                    // empty input reaches it at once and returns "Success: 0, 0".
                    scope.Complete();
                    // The error count comes first. Example: 2 rejected and 5 accepted rows give
                    // "Success: 2, 5".
                    return "Success: " + errorCount.ToString() + ", " + successCount.ToString();
                }
                catch (Exception ex)
                {
                    // The exception leaves the using block before Complete, so the transaction is
                    // rolled back before the caller sees it.
                    throw ex;
                }
            }
            
        }

        /// <summary>
        /// Sends one entity with the same parameter mapping and depreciable-value rule as the batch
        /// overload, but with no TransactionScope and no parsing of the result. Changes to
        /// parameters in one overload must be copied to the other.
        /// </summary>
        public string ImportAssets(AssetsEntity assets)
        {
            try
            {
                // The parameter names and null handling below match the batch loop one for one, so
                // both overloads call the procedure with the same set of parameters.
                _dBContext.ProcedureName = "ImportAssets";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AssetCode", assets.AssetCode);
                _dBContext.AddParameters("AssetDesc", assets.AssetDescription);
                _dBContext.AddParameters("AssetTypeCode", assets.AssetTypeCode);
                _dBContext.AddParameters("CenterID", string.IsNullOrEmpty(assets.CenterID.ToString()) ? DBNull.Value : (object)assets.CenterID);
                _dBContext.AddParameters("ProjNumber", (object)assets.ProjNumber ?? DBNull.Value);
                _dBContext.AddParameters("Quantity", (object)assets.Quantity ?? DBNull.Value);
                _dBContext.AddParameters("DepreciateFrom", (object)assets.DepreciateFrom ?? DBNull.Value);
                _dBContext.AddParameters("SerialNumber", (object)assets.SerialNumber ?? DBNull.Value);
                _dBContext.AddParameters("TagNumber", (object)assets.TagNumber ?? DBNull.Value);
                _dBContext.AddParameters("DisposalDate", string.IsNullOrEmpty(assets.DisposalDate.ToString()) ? DBNull.Value : (object)assets.DisposalDate);
                _dBContext.AddParameters("DisposalCode", !string.IsNullOrEmpty(assets.DisposalCode) ? (object)assets.DisposalCode : DBNull.Value);
                _dBContext.AddParameters("DisposalAmount", (object)assets.DisposalAmount ?? DBNull.Value);
                _dBContext.AddParameters("VendNumber", assets.VendNumber);
                _dBContext.AddParameters("PurchaseDate", assets.PurchaseDate);
                _dBContext.AddParameters("FinanceMethod", assets.FinanceMethod);
                _dBContext.AddParameters("Rate", assets.Rate);
                _dBContext.AddParameters("Period", assets.Period);
                _dBContext.AddParameters("AccNumber", assets.AccountNumber);
                _dBContext.AddParameters("CapexOrder", assets.CapexOrder);
                _dBContext.AddParameters("PurchasePrice", assets.PurchasePrice);
                _dBContext.AddParameters("ResidualValue", assets.ResidualValue);
                _dBContext.AddParameters("InsuredValue", assets.InsuredValue);
                _dBContext.AddParameters("SalvageValue", assets.SalvageValue);
                _dBContext.AddParameters("ReplacementValue", assets.ReplacementValue);
                _dBContext.AddParameters("LastDeprecationDate", string.IsNullOrEmpty(assets.LastDeprecationDate.ToString()) ? DBNull.Value : (object)assets.LastDeprecationDate);
                _dBContext.AddParameters("RemainingValue", string.IsNullOrEmpty(assets.RemainingValue.ToString()) ? DBNull.Value : (object)assets.RemainingValue);
                _dBContext.AddParameters("Field1", assets.Field1);
                _dBContext.AddParameters("Field2", assets.Field2);
                _dBContext.AddParameters("Field3", assets.Field3);
                _dBContext.AddParameters("Field4", assets.Field4);
                _dBContext.AddParameters("Field5", assets.Field5);
                _dBContext.AddParameters("Field6", assets.Field6);
                _dBContext.AddParameters("Field7", assets.Field7);
                _dBContext.AddParameters("Field8", assets.Field8);
                _dBContext.AddParameters("Field9", assets.Field9);
                _dBContext.AddParameters("Field10", assets.Field10);
                _dBContext.AddParameters("Field11", assets.Field11);
                _dBContext.AddParameters("Field12", assets.Field12);
                _dBContext.AddParameters("Notes", assets.Notes);
                _dBContext.AddParameters("IsInactive", assets.IsInactive);
                _dBContext.AddParameters("IsSubAsset", assets.IsSubAsset);
                _dBContext.AddParameters("JourID", string.IsNullOrEmpty(assets.JourID.ToString()) ? DBNull.Value : (object)assets.JourID);
                _dBContext.AddParameters("RevaluationValue", (object)assets.RevaluationValue ?? DBNull.Value);
                _dBContext.AddParameters("IsRevaluationValueActive", (object)assets.IsRevaluationValueActive ?? DBNull.Value);
                _dBContext.AddParameters("ProfitOrLossOnSale", (object)assets.ProfitOrLossOnSale ?? DBNull.Value);
                _dBContext.AddParameters("OpeningAccumulatedDepreciation1", !assets.OpeningAccumulatedDepreciation1.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation1);
                _dBContext.AddParameters("OpeningAccumulatedDepreciation2", !assets.OpeningAccumulatedDepreciation2.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation2);
                _dBContext.AddParameters("OpeningAccumulatedDepreciation3", !assets.OpeningAccumulatedDepreciation3.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation3);
                _dBContext.AddParameters("OpeningAccumulatedDepreciation4", !assets.OpeningAccumulatedDepreciation4.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation4);
                _dBContext.AddParameters("OpeningAccumulatedDepreciation5", !assets.OpeningAccumulatedDepreciation5.HasValue ? DBNull.Value : (object)assets.OpeningAccumulatedDepreciation5);
                _dBContext.AddParameters("BarCode", (object)assets.BarCode ?? DBNull.Value);
                _dBContext.AddParameters("VendorInvoiceNumber", (object)assets.VendorInvoiceNumber ?? DBNull.Value);
                _dBContext.AddParameters("DepreciationCode1", assets.DepreciationCode1 ?? "");
                _dBContext.AddParameters("DepreciationCode2", assets.DepreciationCode2 ?? "");
                _dBContext.AddParameters("DepreciationCode3", assets.DepreciationCode3 ?? "");
                _dBContext.AddParameters("DepreciationCode4", assets.DepreciationCode4 ?? "");
                _dBContext.AddParameters("DepreciationCode5", assets.DepreciationCode5 ?? "");
                // Same calculation as in the batch import. It also overwrites DepreciableValue on
                // the caller's entity, and a negative difference is stored as 0.
                assets.DepreciableValue = decimal.Zero;
                if (Convert.ToBoolean(assets.IsRevaluationValueActive))
                    assets.DepreciableValue = Convert.ToDecimal((assets.RevaluationValue - assets.ResidualValue));
                else
                    assets.DepreciableValue = Convert.ToDecimal((assets.PurchasePrice - assets.ResidualValue));
                if (assets.DepreciableValue < decimal.Zero)
                    assets.DepreciableValue = decimal.Zero;
                _dBContext.AddParameters("DepreciableValue", assets.DepreciableValue);
                // The procedure's first returned string, or null, goes back to the caller
                // unchanged. Checking for "Error" and reading the status after the colon is left
                // to whoever calls this overload.
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Runs right after execution, with no surrounding transaction in this method, so a
                // failure here does not undo the procedure call.
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the string "true" when at least one asset type has exactly this code, otherwise
        /// "false", so callers compare strings rather than test a bool.
        /// </summary>
        public string CheckAssetTypeCode(string assetTypeCode)
        {
            try
            {
                // Count() counts every matching row before the comparison, so duplicate codes
                // still give "true".
                return _dBContext.Repository<tblAssetType>().Table().Where(x => x.strCode == assetTypeCode).Count() > 0 ? "true" : "false";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Works the same way as CheckAssetTypeCode, but against the depreciation methods table. It
        /// answers "true" or "false" for whether a code such as DepreciationCode1 exists.
        /// </summary>
        public string CheckDepreciationCodeType(string depreciationTypeCode)
        {
            try
            {
                // Compares strCode for exact equality with the argument. Any match, however many,
                // gives "true".
                return _dBContext.Repository<tblDepreciationMethod>().Table().Where(x => x.strCode == depreciationTypeCode).Count() > 0 ? "true" : "false";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
