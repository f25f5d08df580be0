/*
 * Describes one cell of a dimension grid, addressed by LineNo and ColNo within DocumentID, with
 * its value, heading, visibility and edit flag.
 */
namespace MELRONIX.Application.DTOs.Requests.Common.Shared
{
    /// <summary>
    /// Dimension profile for document dimension capture.
    /// </summary>
    public class DimensionsDto
    {
        public int LineNo { get; set; }
        public int ColNo { get; set; }
        public decimal Value { get; set; }
        public string ColHeading { get; set; }
        public bool Visible { get; set; }
        public bool AllowEditing { get; set; }
        public string DocumentID { get; set; }
    }
}
