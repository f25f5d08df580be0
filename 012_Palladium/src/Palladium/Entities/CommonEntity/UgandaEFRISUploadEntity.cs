/*
 * Two reply shapes: a return code with message, and a content string with return code.
 */
namespace Palladium.Entities.CommonEntity
{
    public class returnStateInfo
    {
        public string returnCode { get; set; }
        public string returnMessage { get; set; }
    }

    public class ReturnInfo
    {
        public string content { get; set; }
        public string returnCode { get; set; }
    }
}
