/*
 * Plain record of a branch's identifiers, location parts and manager contact strings, with no base
 * class and no logic.
 */
namespace Palladium.Entities
{
    public class InvLocationBranchEntity
    {
        #region Constructor

        public InvLocationBranchEntity()
        {

        }


        #endregion Constructor

        #region Properties

        public string Tin { get; set; }

        public string BranchID { get; set; }

        public string BranchName { get; set; }

        public string BranchStatusCode { get; set; }

        public string ProvinceCode { get; set; }

        public string DistrictName { get; set; }

        public string SectorName { get; set; }

        /// <summary>
        /// Typed as object, unlike the string members around it, so callers must check its runtime
        /// type before treating it as text.
        /// </summary>
        public object LocationDescription { get; set; }

        public string ManagerName { get; set; }

        public string ManagerTelePhone { get; set; }

        public string ManagerEmail { get; set; }

        public string HeadquaterIndicator { get; set; }
        #endregion Properties

    }
}
