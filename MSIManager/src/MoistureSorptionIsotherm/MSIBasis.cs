namespace MoistureSorptionIsotherm
{
  /// <summary>
  /// The basis a model's moisture content is given on.
  /// </summary>
  public enum MSIBasis
  {
    Unknown,
    Dry,
    Wet
  }
}
