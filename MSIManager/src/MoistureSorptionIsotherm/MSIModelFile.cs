namespace MoistureSorptionIsotherm
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// The models of one file, a list per model type.
  /// </summary>
  [Serializable]
  public class MSIModelFile
  {
    public readonly List<DLPModel> DLPEquations = new List<DLPModel>();
    public readonly List<GABModel> GABEquations = new List<GABModel>();
    public readonly List<BETModel> BETEquations = new List<BETModel>();

    /// <summary>
    /// All models of every type.
    /// </summary>
    public int Count
    {
      get { return DLPEquations.Count + GABEquations.Count + BETEquations.Count; }
    }

    /// <summary>
    /// Adds each model to its own type's list.
    /// </summary>
    public void AddRange(IEnumerable<MSIModel> models)
    {
      foreach (MSIModel model in models)
      {
        if (model is DLPModel)
        {
          DLPEquations.Add((DLPModel)model);
        }
        else if (model is GABModel)
        {
          GABEquations.Add((GABModel)model);
        }
        else if (model is BETModel)
        {
          BETEquations.Add((BETModel)model);
        }
      }
    }
  }
}
