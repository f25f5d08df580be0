/*
 * Holds six independent boolean options, each false until set; no code here relates one option to
 * another.
 */
namespace Palladium.Entities.Inventory
{
    public class InvAdjustCoOptsEntity
    {
        public bool IsInvAdjustWHTransferCost { get; set; }

        public bool IsManPromtekRead { get; set; }

        public bool IsPCJournal { get; set; }

        public bool IsJELinked { get; set; }

        public bool IsProjJournal { get; set; }

        public bool IsPCAllocPerc { get; set; }
    }
}
