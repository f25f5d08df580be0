/*
 * Pairs a Code with a plain IsSelected flag, which raises no change notification.
 */
namespace Palladium.Entities.Manufacturing
{
   public class JobTypeEntity
   {
        public bool IsSelected { get; set; }
        public string Code { get; set; }
       
   }
}
