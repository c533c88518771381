namespace Obvetor.MapaSTv3.Core.Info
{
    // Element informacyjny może być jednym z wyżej wymienionych rodzajów:
    // wartość właściwości obiektu, spację, znak nowej linii lub separator.
    public enum InfoElementKind
    {
        /// <summary>
        /// Explicit values start at 1, so 0 is not a valid kind.
        /// </summary>
        Value = 1,
        Space = 2,
        NewLine = 3,
        SeparatorLine = 4
    }
}
