namespace MoistureSorptionIsotherm
{
  using System;

  /// <summary>
  /// Guggenheim-Anderson-de Boer model, coefficients c1, k and mo.
  /// </summary>
  [Serializable]
  public class GABModel : MSIModel
  {
    public double C1 { get; set; }
    public double K { get; set; }
    public double Mo { get; set; }
  }
}
