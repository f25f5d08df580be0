/*
 * Five field value kinds, numbered 0 to 4 in declared order.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public enum FieldTypes
    {
        String = 0,
        Int = 1,
        Decimal = 2,
        Date = 3,
        Bool = 4,
    }
}
