namespace MoistureSorptionIsotherm
{
  using System;

  /// <summary>
  /// Base of the fitted isotherm models: what every model type has besides its coefficients.
  /// </summary>
  [Serializable]
  public abstract class MSIModel
  {
    public string Name { get; set; }
    public DateTime Created { get; set; }
    public MSIBasis Basis { get; set; }
    public MSIDirection Direction { get; set; }
    public double Temperature { get; set; }
    public double SSE { get; set; }
    public double RSquared { get; set; }
  }
}
