namespace Obvetor.Geo.Common
{
  /// <summary>
  /// Interfejs do kopiowania obiektów
  /// </summary>
  /// <typeparam name="ItemType"></typeparam>
  public interface ICloneableDeep<ItemType>
  {
    /// <summary>
    /// Tworzy głęboką kopię obiektu i zwraca wskazanie na nią
    /// </summary>
    /// <returns></returns>
    ItemType CloneDeep();
  }
}
