namespace Palladium.Entities
{
    /// <summary>
    /// A label form set: its name, form file, printer and flags (tblLabelFormsDocs).
    /// </summary>
    public class FormLabelDocsEntity
    {
        public bool GlobalDoc { get; set; }
        public string Name { get; set; }
        public string Form { get; set; }
        public string Printer { get; set; }
        public bool DocDefault { get; set; }
    }
}
