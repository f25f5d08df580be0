/*
 * Builds Web API URLs for the data-importer utility by appending fixed paths to
 * SharedConstants.WebAPIHostURL. The properties are recomputed on every read, so a later change to
 * the host takes effect.
 */
using System.Net.Http;

namespace Palladium.Common
{
    public static partial class SharedURL
    {
        public static string SaveUtilityPervHistoryLines => SharedConstants.WebAPIHostURL + "/DataImporterUtility/SaveUtilityPervHistoryLines";
        public static string SaveUtilityPervLedgerTransactions => SharedConstants.WebAPIHostURL + "/DataImporterUtility/SaveUtilityPervLedgerTransactions";

        public static string SaveUtilityPervLedgerOpenItem => SharedConstants.WebAPIHostURL + "/DataImporterUtility/SaveUtilityPervLedgerOpenItem";

        public static string FetchPastelData => SharedConstants.WebAPIHostURL + "/DataImporterUtility/FetchPastelData";
    }
}
