/*
 * Two tax options: Taxable is 48 and Exempted follows as 49.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization.Json;

namespace Palladium.Entities.CommonEntity
{
    #region Document Type
    public enum OptionTaxable
    {
        Taxable = 48,
        Exempted
    }
    #endregion
}
