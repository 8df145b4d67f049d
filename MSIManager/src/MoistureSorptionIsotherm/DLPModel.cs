namespace MoistureSorptionIsotherm
{
  using System;

  /// <summary>
  /// Double log polynomial model, coefficients b0 to b3.
  /// </summary>
  [Serializable]
  public class DLPModel : MSIModel
  {
    public double B0 { get; set; }
    public double B1 { get; set; }
    public double B2 { get; set; }
    public double B3 { get; set; }
  }
}
