/*
 * Names 15 fields, numbered 0 to 14 in listing order, each labelled with its member name.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum OIEnum
    {
        [Description("Fixed")]
        Fixed = 0,

        [Description("Number")]
        Number = 1,

        [Description("Location")]
        Location = 2,

        [Description("Quantity")]
        Quantity = 3,

        /// <summary>
        /// A member named Description sits under a [Description] attribute. This compiles because
        /// an attribute name resolves only to types, never to enum members.
        /// </summary>
        [Description("Description")]
        Description = 4,

        [Description("UnitWeight")]
        UnitWeight = 5,

        [Description("TotalWeight")]
        TotalWeight = 6,

        [Description("UnitCost")]
        UnitCost = 7,

        [Description("Amount")]
        Amount = 8,

        [Description("SerialLot")]
        SerialLot = 9,

        [Description("ISerialNumber")]
        ISerialNumber = 10,

        [Description("Project")]
        Project = 11,

        [Description("MultiplyQty")]
        MultiplyQty = 12,

        [Description("SerDimExist")]
        SerDimExist = 13,

        [Description("BinCode")]
        BinCode = 14
    }
}
