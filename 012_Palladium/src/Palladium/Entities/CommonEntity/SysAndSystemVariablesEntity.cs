/*
 * Bundles the system and sys variable entities; the constructor creates both, so neither property
 * is null on a new instance.
 */
namespace Palladium.Entities.CommonEntity
{
    public class SysAndSystemVariablesEntity
    {
        public SysAndSystemVariablesEntity()
        {
            SystemVariableEntitys = new SystemVariableEntity();
            SysVariableEntitys = new SysVariableEntity();

        }
        public SystemVariableEntity SystemVariableEntitys { get; set; }
        public SysVariableEntity SysVariableEntitys { get; set; }

    }
}
