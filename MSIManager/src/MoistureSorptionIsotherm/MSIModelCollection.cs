/*
 * Enumerates a model file's three typed lists as one MSIModel sequence, DLP then GAB then BET,
 * reading the lists afresh on each enumeration.
 */
namespace MoistureSorptionIsotherm
{
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;

  /// <summary>
  /// All models of a file, DLP then GAB then BET.
  /// </summary>
  public class MSIModelCollection : IEnumerable<MSIModel>
  {
    private readonly MSIModelFile _ModelFile;

    public MSIModelCollection(MSIModelFile modelFile)
    {
      _ModelFile = modelFile;
    }

    public IEnumerator<MSIModel> GetEnumerator()
    {
      // Cast lifts the DLP list to MSIModel so the other lists can be appended.
      return _ModelFile.DLPEquations.Cast<MSIModel>().Concat(_ModelFile.GABEquations).Concat(_ModelFile.BETEquations).GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
