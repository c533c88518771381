namespace Obvetor.ObraTix.PrintingFramework.Reports.Contacts
{
    /// <summary>
    /// One contact value of the address book print. Property names are the FieldName values of the
    /// report's grid columns; rows of one contact (same ContactObjectId) are merged in the grid.
    /// </summary>
    public class AddressBookPrintRow
    {
        public long ContactObjectId { get; set; }
        public string Name { get; set; }
        public string Function { get; set; }
        public string Type { get; set; }
        public string Subtype { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public string Group { get; set; }
    }
}
