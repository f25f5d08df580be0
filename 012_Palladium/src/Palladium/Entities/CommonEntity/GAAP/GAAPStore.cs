/*
 * Identifies a store by company, region, branch and NODE, all as strings.
 */
namespace Palladium.Entities.CommonEntity.GAAP
{
   /// <summary>
   /// The numbers in the field notes give each part's position in the export key.
   /// </summary>
   public class GAAPStore
    {
        #region Property Declaration

        //Export Key
        //[Company] 1
        public string COMPANY { get; set; }

        //[Region] 2
        public string REGION { get; set; }

        //[Branch] 3
        public string BRANCH { get; set; }

        //[StoreID] 4
        public string NODE { get; set; }

        #endregion
    }
}
