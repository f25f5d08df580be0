/*
 * Describes one workflow: its id and name, whether it is mandatory, and its job report name.
 */
namespace Palladium.Model.Zaltetro.Quotes
{
    public class WorkflowData
    {
        public int WorkflowId { get; set; }
        public string WorkflowName { get; set; }
        public bool IsMandatory { get; set; }
        public string JobReportName { get; set; }
    }
}
