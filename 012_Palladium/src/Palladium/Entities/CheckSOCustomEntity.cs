/*
 * Carries a Cleared flag and an OrderDocIDCount value, with no change notices.
 */
using System;

namespace Palladium.Entities
{
    public class CheckSOCustomEntity : BaseEntity
    {
        public Boolean Cleared { get; set; }
        public int OrderDocIDCount { get; set; }
    }
}
