namespace MELRONIX.Domain.Models.Common.TrackUserLocation;

/// <summary>
/// Where and by whom a document was captured, saved with the document.
/// </summary>
public sealed class SaveUserLocation
{
    public string UserName { get; set; } = string.Empty;
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string Email { get; set; } = string.Empty;
    public string DocumentId { get; set; } = string.Empty;
}
