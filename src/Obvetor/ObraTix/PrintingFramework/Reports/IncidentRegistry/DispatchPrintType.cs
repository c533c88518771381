namespace Obvetor.ObraTix.PrintingFramework.Reports.IncidentRegistry
{
    public enum DispatchPrintType
    {
        /// <summary>
        /// Zero default prints both PrintOu and PrintSis documents.
        /// </summary>
        PrintAll = 0, // jak przy zapisie skierowania PrintOu i PrintSis
        PrintOu = 1,
        PrintSis = 2
    }
}
