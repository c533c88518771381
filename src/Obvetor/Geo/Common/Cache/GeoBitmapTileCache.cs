using System;
using System.Linq;
using System.Collections.Generic;

namespace Obvetor.Geo.Common.Cache
{
  /// <summary>
  /// Cache kafelków bitmapowych
  /// </summary>
  public class GeoBitmapTileCache : IGeoBitmapTileCache
  {
    // Domyślna pojemność cache 
    public const long MIN_SIZE_DEFAULT = 1024 * 1024 * 100;
    // Kontener na kafelki
    private Dictionary<string, GeoBitmapTile> tiles;
    // Kontener z czasami ostatniego wyciągnięcia kafelka z cache
    private Dictionary<string, DateTime> tilesTouchTime;
    // Rozmiar zajmowanej pamięci
    private long size;
    // Max rozmiar zajmowanej pamięci
    private long maxSize = MIN_SIZE_DEFAULT;
    // Obiekt do synchronizacji
    private object syncRoot = new object();

    /// <summary>
    /// Tworzy pusty obiekt cache
    /// </summary>
    public GeoBitmapTileCache() 
      : this(MIN_SIZE_DEFAULT)
    {
    }

    /// <summary>
    /// Tworzy pusty obiekt cache z informacją o max. dostępnej pamięci
    /// </summary>
    /// <param name="maxSize">max. dostępna pamięć</param>
    protected GeoBitmapTileCache(long maxSize)
    {
      // Both dictionaries always hold the same keys; every add and remove touches both so the
      // least-recently-used ordering can join them by key.
      this.tiles = new Dictionary<string, GeoBitmapTile>(100);
      this.tilesTouchTime = new Dictionary<string, DateTime>(100);
      // The value is taken as is; zero or a negative limit makes every later add trim the whole
      // cache first.
      this.maxSize = maxSize;
    }

    #region IGeoTileCache Members

    /// <summary>
    /// Rozmiar w bajtach zajmowany przez cache
    /// </summary>
    public long Size
    {
      get
      {
        lock (this.syncRoot)
        {
          return this.size;
        }
      }
    }

    /// <summary>
    /// Max rozmiar w bajtach zajmowany przez cache
    /// </summary>
    /// <remarks>
    /// Gdy podana wartość jest mniejsza niż aktualny rozmiar cache, 
    /// cache jest "przycinany". Usuwane są najstarsze kafelki.
    /// </remarks>
    public long MaxSize
    {
      get
      {
        lock (this.syncRoot)
        {
          return this.maxSize;
        }
      }
      set
      {
        lock (this.syncRoot)
        {
          if (this.maxSize != value)
          {
            this.maxSize = value;
            // Trimming to the new limit removes least recently read tiles until the size fits, as
            // the remarks describe.
            this.Trim(value);
          }
        }
      }
    }

    /// <summary>
    /// Sprawdza, czy kafelek o zadanym Id znajduje się już w cache
    /// </summary>
    /// <param name="uniqueId"></param>
    /// <returns></returns>
    public bool ContainsTile(string uniqueId)
    {
      lock (this.syncRoot)
      {
        return this.tiles.ContainsKey(uniqueId);
      }
    }

    /// <summary>
    /// Dodaje kafelek do cache
    /// </summary>
    /// <param name="uniqueId">Id kafelka</param>
    /// <param name="tile">kafelek</param>
    public void AddTile(string uniqueId, GeoBitmapTile tile)
    {
      lock (this.syncRoot)
      {
        // Gdy nie ma takiego kafelka
        if (!this.ContainsTile(uniqueId))
        {
          // Gdy jest za dużo kafelków w cache
          if (this.size >= this.maxSize)
          {
            // Re-entering the lock from Trim works because Monitor locks are reentrant on the same
            // thread.
            this.Trim(this.maxSize);
          }

          this.AddTileCore(uniqueId, tile);
        }
      }
    }

    /// <summary>
    /// Dodaje kafelki do cache
    /// </summary>
    /// <param name="tiles">kafelki</param>
    public void AddTiles(Dictionary<string, GeoBitmapTile> tiles)
    {
      // Sprawdzamy, czy nie powstalo przypadkiem - po zmianie skali - za duzo kafelkow w cache
      lock (this.syncRoot)
      {
        // The limit is checked once before the batch, so a large batch can push the size well past
        // the limit.
        if (this.size >= this.maxSize)
        {
          this.Trim(this.maxSize);
        }

        foreach (var tile in tiles)
        {
          // A duplicate key is skipped without updating the stored tile or its touch time.
          if (!this.ContainsTile(tile.Key))
          {
            this.AddTileCore(tile.Key, tile.Value);
          }
        }
      }
    }
    
    /// <summary>
    /// Usuwa kafelek z cache
    /// </summary>
    /// <param name="uniqueId">Id kafelka</param>
    public void RemoveTiles(string uniqueId)
    {
      lock (this.syncRoot)
      {
        // Matches by prefix, so one root id removes every tile whose key starts with it; an empty
        // root removes all tiles.
        var tilesToRemove = this.tiles
          .Where(item => item.Key.StartsWith(uniqueId))
          .ToArray();

        foreach (var item in tilesToRemove)
        {
          this.RemoveTileCore(item.Key, item.Value);
        }
      }
    }

    /// <summary>
    /// Usuwa z cache "count" kafelków
    /// </summary>
    /// <param name="count"></param>
    public void RemoveTiles(int count)
    {
      lock(this.syncRoot)
      {
        // Clamps count to the number of tiles, e.g. count 50 with 20 tiles removes 20; a count of
        // zero or below removes nothing.
        count = this.tiles.Count < count ? this.tiles.Count : count;

        // UWAGA: .ToList() jest istotne, by wykonać operację przed wykonaniem Clear lub przed modyfikacja kolekcji                
        var itemsToRemove = (from tile in this.tiles
                             join tileTouchTime in this.tilesTouchTime
                             on tile.Key equals tileTouchTime.Key
                             select new { TileId = tile.Key, Tile = tile.Value, TouchTime = tileTouchTime.Value })
                            .OrderBy(item => item.TouchTime)
                            .ToList();

        for (var i = 0; i < count; ++i)
        {
          this.RemoveTileCore(itemsToRemove[i].TileId, itemsToRemove[i].Tile);
        }
      }
    }
    
    /// <summary>
    /// Usuwa wszystkie elementy z cache
    /// </summary>
    public void ClearTiles()
    {
      lock(this.syncRoot)
      {
        // Zwalniamy pamięć zajmowaną przez obiekty Bitmap
        foreach (var tile in this.tiles.Values)
        {
          // Cached tiles are private copies, so disposing them here does not affect tiles handed
          // out by GetTile.
          tile.Dispose();
        }

        // Czyścimy cache i licznik rozmiaru
        this.tiles.Clear();
        this.tilesTouchTime.Clear();
        this.size = 0;
      }
    }

    /// <summary>
    /// Zmniejsza rozmiar cache o wskazaną liczbę bajtów
    /// </summary>
    /// <param name="bytes"></param>
    public void Trim(long bytes)
    {
      lock (this.syncRoot)
      {
        // The amount in bytes over the given target: size 120 MB and target 100 MB leaves 20 MB to
        // free.
        var documentsToClear = this.size - bytes;

        if (documentsToClear > 0)
        {
          // UWAGA: .ToList() jest istotne, by wykonać operację przed wykonaniem Clear lub przed modyfikacja kolekcji                
          var tilesToRemove = (from tile in this.tiles
                              join tileTouchTime in this.tilesTouchTime
                              on tile.Key equals tileTouchTime.Key
                              select new {TileId = tile.Key, Tile = tile.Value, TouchTime = tileTouchTime.Value})
                              .OrderBy(item => item.TouchTime)
                              .ToList();

          // Removes oldest first and stops once enough bytes are freed, so it may free more than
          // asked by up to one tile.
          foreach (var item in tilesToRemove)
          {
            documentsToClear -= this.GetTileSize(item.Tile);
            this.RemoveTileCore(item.TileId, item.Tile);

            if (documentsToClear <= 0)
              break;
          }
        }
      }
    }

    /// <summary>
    /// Wypisuje kafelki w cache na dysk
    /// </summary>
    /// <param name="directory">katalog, gdzie powinny byc zapisane kafelki</param>
    public void Dump(string directory)
    {
      // The directory is created outside the lock; only reading the tiles needs it.
      if (!System.IO.Directory.Exists(directory))
      {
        System.IO.Directory.CreateDirectory(directory);
      }

      lock (this.syncRoot)
      {
        foreach (var item in this.tiles.Values)
        {
          // The tile id is used directly as the file name, so it must be a valid file name.
          string fileName = System.IO.Path.Combine(directory, item.UniqueId);
          item.Bitmap.SaveToFile(fileName, System.Drawing.Imaging.ImageFormat.Png);
        }
      }
    }

    /// <summary>
    /// Zwraca kafelek o wskazanym klucz
    /// </summary>
    /// <param name="uniqueId">Id kafelka</param>
    /// <returns></returns>
    public GeoBitmapTile GetTile(string uniqueId)
    {
      lock(this.syncRoot)
      {
        // Gdy jest taki kafelek w cache
        if (this.ContainsTile(uniqueId))
        {
          // Aktualizujemy jego czas dostępności
          var currentTime = DateTime.Now;
          // Only reads refresh the touch time; ContainsTile does not, so it leaves the eviction
          // order alone.
          this.tilesTouchTime[uniqueId] = currentTime;

          // Zwracamy kopię kafelka z cache
          return this.tiles[uniqueId].CloneDeep() as GeoBitmapTile;
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Returns copies of the tiles found; ids not in the cache are left out, so the list may be
    /// shorter than the input.
    /// </summary>
    public List<GeoBitmapTile> GetTiles(IEnumerable<string> uniqueIds)
    {
      lock (this.syncRoot)
      {
        var tilesInUniqueIds = (from item in this.tiles
                                join tileId in uniqueIds
                                on item.Key equals tileId
                                select item)
                              .ToArray();

        foreach (var item in tilesInUniqueIds)
        {
          this.tilesTouchTime[item.Key] = DateTime.Now;
        }

        return tilesInUniqueIds.Select(item => item.Value.CloneDeep() as GeoBitmapTile).ToList();
      }
    }

    #endregion

    #region Private Methods

    protected void AddTileCore(string uniqueId, GeoBitmapTile tile)
    {
      // Stores a copy, so the caller keeps ownership of the tile it passed in.
      this.tiles.Add(uniqueId, tile.CloneDeep() as GeoBitmapTile);
      this.tilesTouchTime.Add(uniqueId, DateTime.Now);
      // Size is taken from the caller's tile, so the copy is assumed to report the same byte size.
      this.size += this.GetTileSize(tile);
    }

    protected void RemoveTileCore(string uniqueId, GeoBitmapTile tile)
    {
      this.tiles.Remove(uniqueId);
      this.tilesTouchTime.Remove(uniqueId);
      this.size -= this.GetTileSize(tile);
      // Disposes the stored copy; size and both dictionaries are updated first so the counters
      // stay consistent.
      tile.Dispose();
    }
    
    private int GetTileSize(GeoBitmapTile tile)
    {
      return tile.Bitmap.ByteSize;
    }

    #endregion
  }
}
