/*
 * Wraps one nullable flag, so the alert setting can be true, false or unset.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class EmailAlertEntity
    {
        public Nullable<bool> emailAlert { get; set; }
    }
}
