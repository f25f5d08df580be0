/*
 * Loads a company's tax codes for one side, sales or purchases, into a flat list with one detail
 * line per tax row, so a code with several taxes appears several times. Both constructors end in
 * Load, which maps each row's columns and picks the sales or purchase account by side. Lookups
 * match codes ignoring case, and TaxesOf returns copies so callers can set amounts without
 * touching the stored list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace NorreLio.Obberen.Common.Tax
{
    /// <summary>
    /// The company's tax codes for one side (sales or purchases), each with its taxes.
    /// </summary>
    [Serializable]
    public class clTaxCodes
    {
        /// <summary>
        /// Filled by Load at construction or by JSON deserialization; no shown member removes
        /// entries.
        /// </summary>
        [JsonProperty]
        private List<clTaxDetailLine> Taxes = new List<clTaxDetailLine>();

        //the clients post tax codes as JSON; they are read back through this constructor
        [JsonConstructor]
        private clTaxCodes()
        {
        }

        public clTaxCodes(modTxFunctions.PL_TaxType TaxType, ref SqlConnection Connection)
        {
            //codes allowed in this side's journals, or in all journals (0)
            SqlCommand cmd = new SqlCommand("SELECT c.strTaxCode, e.strTaxName, e.intStatus, e.decRate, e.bitIncluded, e.bitRefundable, d.intSalesAcct, d.intPurchAcct " +
                "FROM tblTaxCode c INNER JOIN tblTaxCodeExt e ON e.strTaxCode = c.strTaxCode LEFT JOIN tblTaxDef d ON d.strTaxName = e.strTaxName " +
                "WHERE c.intAllowedJournals = @Type OR c.intAllowedJournals = 0 ORDER BY c.strTaxCode", Connection);
            // Passes the enum's number, 1 for sales or 2 for purchases, to match
            // intAllowedJournals.
            cmd.Parameters.AddWithValue("@Type", (int)TaxType);
            DataTable codes = new DataTable();
            new SqlDataAdapter(cmd).Fill(codes);
            this.Load(TaxType, codes);
        }

        internal clTaxCodes(modTxFunctions.PL_TaxType TaxType, DataTable Codes)
        {
            this.Load(TaxType, Codes);
        }

        private void Load(modTxFunctions.PL_TaxType TaxType, DataTable Codes)
        {
            foreach (DataRow row in Codes.Rows)
            {
                clTaxDetailLine tax = new clTaxDetailLine();
                tax.TaxCode = Convert.ToString(row["strTaxCode"]);
                tax.DefinitionName = Convert.ToString(row["strTaxName"]);
                tax.Status = Convert.ToInt32(row["intStatus"]);
                tax.Rate = Convert.ToDecimal(row["decRate"]);
                tax.Included = Convert.ToBoolean(row["bitIncluded"]);
                tax.Refundable = Convert.ToBoolean(row["bitRefundable"]);
                //sales post tax to the definition's sales account, purchases to its purchase account
                tax.LinkedAccount = Convert.ToString(TaxType == modTxFunctions.PL_TaxType.PL_Sales ? row["intSalesAcct"] : row["intPurchAcct"]);
                this.Taxes.Add(tax);
            }
        }

        public bool TaxNotSetup
        {
            // Also true when the query found no codes allowed for this side.
            get { return this.Taxes.Count == 0; }
        }

        public bool CodeExists(string TaxCode)
        {
            return this.Taxes.Exists(t => string.Equals(t.TaxCode, TaxCode, StringComparison.OrdinalIgnoreCase));
        }

        internal List<clTaxDetailLine> TaxesOf(string TaxCode)
        {
            // An unknown code gives an empty list, and each match is a copy, so amounts set on it
            // stay out of the shared list.
            return this.Taxes.FindAll(t => string.Equals(t.TaxCode, TaxCode, StringComparison.OrdinalIgnoreCase)).ConvertAll(t => t.Copy());
        }
    }
}
