namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Określa czy współrzędna jest szerokością (Latitude) czy długością (Longitude)
    /// geograficzną
    /// </summary>
    public enum Coordinate : byte
    {
        /// <summary>
        /// szerokość
        /// </summary>
        Latitude=0,
        /// <summary>
        /// długość
        /// </summary>
        Longitude,
    }
}
