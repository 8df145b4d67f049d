namespace MoistureSorptionIsotherm
{
  using System;

  /// <summary>
  /// Brunauer-Emmett-Teller model, coefficients c and mo.
  /// </summary>
  [Serializable]
  public class BETModel : MSIModel
  {
    public double C { get; set; }
    public double Mo { get; set; }
  }
}
