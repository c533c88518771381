namespace Obvetor.Geo.Common.Search
{
  /// <summary>
  /// Values start at 1, so zero is never a valid condition; the ordering conditions suit comparable
  /// values.
  /// </summary>
  public enum SearchCondition
  {
    /// <summary>
    /// Zaczyna się
    /// </summary>
    [EnumItem("Zaczyna się")]
    BeginsWith = 1,
    /// <summary>
    /// Zawiera
    /// </summary>
    [EnumItem("Zawiera")]
    Contains = 2,
    /// <summary>
    /// Równy
    /// </summary>
    [EnumItem("Równy")]
    IsEquals = 3,
    /// <summary>
    /// Różny
    /// </summary>
    [EnumItem("Różny")]
    NotEquals = 4,
    /// <summary>
    /// Większy
    /// </summary>
    [EnumItem("Większy")]
    Greater = 5,
    /// <summary>
    /// Większy lub równy
    /// </summary>
    [EnumItem("Większy lub równy")]
    GreaterOrEqual = 6,
    /// <summary>
    /// Mniejszy
    /// </summary>
    [EnumItem("Mniejszy")]
    Less = 7,
    /// <summary>
    /// Mniejszy lub równy
    /// </summary>
    [EnumItem("Mniejszy lub równy")]
    LessOrEqual = 8,

  }
}
