namespace MoistureSorptionIsotherm
{
  /// <summary>
  /// The sorption direction a model was fitted to.
  /// </summary>
  public enum MSIDirection
  {
    Working,
    Adsorption,
    Desorption
  }
}
