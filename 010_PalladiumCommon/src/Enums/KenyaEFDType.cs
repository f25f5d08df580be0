/*
 * Picks one of three EFD kinds by number, 0 to 2, each with a display label.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum KenyaEFDType
    {
        [Description("TSL G03 ZFP (Centralized API)")]
        TSLG03ZFP = 0,

        [Description("Pergamon Device")]
        PERGAMON = 1,

        [Description("eTIMS")]
        eTIMS = 2
    }
}
