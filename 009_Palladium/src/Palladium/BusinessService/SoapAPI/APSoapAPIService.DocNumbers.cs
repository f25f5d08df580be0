/*
 * Reads the number after the last hyphen of a document number, or the whole string if it has no
 * hyphen, and returns 0 when that part is not a valid long.
 */
using System;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        public static readonly DateTime DefaultDate = new DateTime(1999, 1, 1);

        #region AUXILIARY FUNCTION API
        public long ExtractLastIDFromDocNumber(string docNumber)
        {
            long returnValue = 0;
            try
            {
                if (!string.IsNullOrEmpty(docNumber))
                {
                    var splitted = docNumber.Split('-');
                    if (splitted.Length > 1)
                    {
                        // For "INV-7-42" the last part "42" gives 42; a non-numeric last part such
                        // as "42A" gives 0, since TryParse writes 0 when it fails.
                        long.TryParse(splitted[splitted.Length - 1], out returnValue);
                    }
                    else
                    {
                        // With no hyphen the whole string must be numeric, so "17" gives 17.
                        long.TryParse(docNumber, out returnValue);
                    }

                }
            }
            catch (Exception)
            {
                returnValue = 0;
            }

            return returnValue;
        }
        #endregion
    }
}
