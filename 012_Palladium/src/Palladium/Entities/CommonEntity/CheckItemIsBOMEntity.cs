/*
 * Holds three build-related flags for an item, alongside whatever BaseEntity supplies.
 */
namespace Palladium.Entities.CommonEntity
{
    public class CheckItemIsBOMEntity : BaseEntity
    {
        public bool AutoBuild { get; set; }
        public bool AutoBuildSameLoc { get; set; }
        public bool AllowAdjustKitCompOnDoc { get; set; }
    }
}
