using System.IO;
using System.Runtime.Serialization;

namespace NorreLio.Obberen.Common.Tax
{
    /// <summary>
    /// Tax enums and the stored form of a tax line (the TaxObj/imgTaxObj columns).
    /// </summary>
    public static class modTxFunctions
    {
        /// <summary>
        /// Sales is 1 and Purchases 2, as tblTaxCode.intAllowedJournals and tblTax.intType hold them.
        /// Callers name the two sides in several ways; each name is the side it says.
        /// </summary>
        public enum PL_TaxType
        {
            PL_Sales = 1,
            PL_TX_CUSTOMER = 1,
            PL_TYPE_NETT_SALES = 1,
            PL_TxSales = 1,
            TxTypeSales = 1,
            TaxOnSales = 1,
            SalesType = 1,
            SalesClient = 1,
            Receivable = 1,
            Type1 = 1,
            PL_Purchases = 2,
            PL_TX_VENDOR = 2,
            PL_PURTaxCode = 2,
            PL_TxPurchase = 2,
            TxTypePurchase = 2,
            TaxOnPurchases = 2,
            Input = 2,
            Payable = 2,
        }

        /// <summary>
        /// The module a tblTax row comes from (tblTax.intModule).
        /// </summary>
        public enum PL_TaxModule
        {
            TxModuleAP = 1,
            PL_Tx_Receipt = 5,
            PL_TxGeneralJournal = 6,
            PL_Tx_BankRecPayment = 7,
        }

        public static byte[] TaxObjectSerialize(object TaxObject)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new DataContractSerializer(typeof(clTaxLine)).WriteObject(ms, (clTaxLine)TaxObject);
                return ms.ToArray();
            }
        }

        public static clTaxLine TaxObjectDeserialize(object TaxObject)
        {
            byte[] bytes = TaxObject as byte[];
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return (clTaxLine)new DataContractSerializer(typeof(clTaxLine)).ReadObject(ms);
            }
        }
    }

    /// <summary>
    /// The tax module under its other name (the values of modTxFunctions.PL_TaxModule).
    /// </summary>
    public enum clTaxModule
    {
        Payment = 3,
    }
}
