/*
 * Holds one setup grid row: a question, a use value and five level strings, strLvl1 to strLvl5,
 * all plain strings with no notification on set.
 */
using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities.Business.Projects
{
    public class ProjectsAddSetupGridEntity : BaseEntity
    {
        #region Properties

        public string Question { get; set; }

        public string Use { get; set; }

        public string strLvl1 { get; set; }

        public string strLvl2 { get; set; }

        public string strLvl3 { get; set; }
        public string strLvl4 { get; set; }
        public string strLvl5 { get; set; }

        #endregion
    }
}
