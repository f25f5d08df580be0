/*
 * Plain record pairing a category name with a user name and an int count; InvCategorySaveEntity
 * carries a list of these.
 */
namespace Palladium.Entities
{
    public class InvCatSecCustomEntity : BaseEntity
    {
        #region Constructor

        public InvCatSecCustomEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string CatName { get; set; }
        public string UserName { get; set; }
        public int Count { get; set; }

        #endregion Properties

        #region Private members

        #endregion Private members
    }
}
