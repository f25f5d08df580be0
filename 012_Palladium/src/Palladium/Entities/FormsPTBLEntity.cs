/*
 * Holds one printer setting row: a location with its description, a printer name, a user name and
 * a UseDefault flag that is false until set, all as plain auto-properties.
 */
namespace Palladium.Entities
{
    public class FormsPTBLEntity: BaseEntity
    {
        #region Constructors
        public FormsPTBLEntity()
        {
        }

        
        #endregion

        #region Properties

        
        public string Location { get; set; }

      
        public string Description { get; set; }

     
        public bool UseDefault { get; set; }
     
        public string PrinterName { get; set; }

      
        public string UserName { get; set; }

        #endregion



    }
}
