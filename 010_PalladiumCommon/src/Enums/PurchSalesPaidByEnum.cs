/*
 * How a document is paid: on account (0), cash, cheque, EFT or credit card (4), with display
 * labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum PurchSalesPaidByEnum
    {
        [Description("On Account")]
        OnAccount = 0,

        [Description("Cash")]
        Cash = 1,

        [Description("Cheque")]
        Cheque = 2,

        [Description("EFT")]
        EFT = 3,

        [Description("Credit Card")]
        CreditCard = 4
    }
}
