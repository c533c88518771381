using System.Collections.Generic;

namespace Obvetor.Geo.Common.Cache
{
  /// <summary>
  /// Cache kafelków bitmapowych
  /// </summary>
  public interface IGeoBitmapTileCache
  {
    /// <summary>
    /// Rozmiar cache w bajtach
    /// </summary>
    long Size { get; }
    /// <summary>
    /// Max rozmiar w bajtach zajmowany przez cache
    /// </summary>
    /// <remarks>
    /// Gdy podana wartość jest mniejsza niż aktualny rozmiar cache, 
    /// cache jest "przycinany". Usuwane są najstarsze kafelki.
    /// </remarks>
    long MaxSize { get; set; }

    /// <summary>
    /// Sprawdza, czy kafelek o zadanym Id znajduje się już w cache
    /// </summary>
    /// <param name="uniqueId"></param>
    /// <returns></returns>
    bool ContainsTile(string uniqueId);

    /// <summary>
    /// Dodaje kafelek do cache
    /// </summary>
    /// <param name="uniqueId">Id kafelka</param>
    /// <param name="tile">kafelek</param>
    void AddTile(string uniqueId, GeoBitmapTile tile);

    /// <summary>
    /// Dodaje kafelki do cache
    /// </summary>
    /// <param name="tiles">kafelki</param>
    void AddTiles(Dictionary<string, GeoBitmapTile> tiles);
    
    /// <summary>
    /// Usuwa z cache "count" kafelków
    /// </summary>
    /// <param name="count"></param>
    void RemoveTiles(int count);

    /// <summary>
    /// Usuwa kafelek z cache
    /// </summary>
    /// <param name="uniqueIdRoot">Id kafelka</param>
    void RemoveTiles(string uniqueIdRoot);
    
    /// <summary>
    /// Usuwa wszystkie elementy z cache
    /// </summary>
    void ClearTiles();
    
    /// <summary>
    /// Wypisuje kafelki w cache na dysk
    /// </summary>
    /// <param name="directory">katalog, gdzie powinny byc zapisane kafelki</param>
    void Dump(string directory);

    /// <summary>
    /// Zwraca kafelek o wskazanym przez Id
    /// </summary>
    /// <param name="uniqueId">Id kafelka</param>
    /// <returns></returns>
    GeoBitmapTile GetTile(string uniqueId);
    /// <summary>
    /// Returns copies of the cached tiles whose ids are given; missing ids are skipped, and found
    /// tiles count as recently used.
    /// </summary>
    List<GeoBitmapTile> GetTiles(IEnumerable<string> uniqueIds);
  }
}
