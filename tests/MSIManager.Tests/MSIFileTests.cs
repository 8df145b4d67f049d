/*
 * Checks MSIFile's rules through files on disk. XML model files round-trip every value under a
 * comma-decimal culture. Saving without overwrite leaves an existing file alone, and a bad
 * attribute value is reported at its line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using MoistureSorptionIsotherm;
using Xunit;

namespace MSIManager.Tests
{
    /// <summary>
    /// The rules of the model file kinds that Open File and Save Model File rest on.
    /// </summary>
    public class MSIFileTests
    {
        /// <summary>
        /// Each model's type and members, to compare models by value.
        /// </summary>
        internal static List<string> Values(IEnumerable<MSIModel> models)
        {
            // Properties are sorted by name and formatted invariantly, so two models compare equal
            // exactly when the type and every value match, in any culture.
            return models.Select(model => model.GetType().Name + string.Concat(
                model.GetType().GetProperties().OrderBy(property => property.Name).Select(property => " " + property.Name + "=" + Convert.ToString(property.GetValue(model, null), CultureInfo.InvariantCulture)))).ToList();
        }

        [Fact]
        public void XmlModelFileKeepsEveryValueWhateverTheCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                MSIModelFile models = MSIFile.ParseMXDFile(Ui.Write("culture.mxd", Ui.Merge));
                string path = Path.Combine(Ui.Folder, "culture.mdlx");
                MSIFile.CreateXMLMDLFile(models, path, true);

                // Under de-DE the file still holds '.' decimals and the fixed date format, and the
                // common members come before the GAB coefficients.
                Assert.Contains("Created=\"2024-03-02T11:00:30\" Basis=\"Wet\" Direction=\"Desorption\" Temperature=\"20\" SSE=\"0.002\" RSquared=\"0.99\" C1=\"8.2\"", File.ReadAllText(path));
                Assert.Equal(Values(new MSIModelCollection(models)), Values(new MSIModelCollection(MSIFile.ParseXMLMDLFile(path))));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WithoutOverwriteAnExistingFileIsNotReplaced()
        {
            string path = Ui.Write("existing.mdl", "kept");
            var models = new MSIModelFile();
            models.AddRange(new[] { new BETModel { Name = "bet" } });

            // CreateNew refuses the existing file for both writers.
            Assert.Throws<IOException>(() => MSIFile.CreateBinaryMDLFile(models, path, false));
            Assert.Throws<IOException>(() => MSIFile.CreateXMLMDLFile(models, path, false));
            Assert.Equal("kept", File.ReadAllText(path));

            // With overwrite the file is replaced and reads back.
            MSIFile.CreateXMLMDLFile(models, path, true);
            Assert.Equal("bet", MSIFile.ParseXMLMDLFile(path).BETEquations.Single().Name);
        }

        [Fact]
        public void AValueThatDoesNotParseIsReportedAtItsLine()
        {
            string path = Ui.Write("value.axd", "<Analysis>\n  <GAB K='0.9' Mo='none'/>\n</Analysis>");

            XmlException error = Assert.Throws<XmlException>(() => MSIFile.ParseAXDFile(path));
            // Mo='none' fails to parse as a double on the second line; SetLineInfo at load lets
            // the XmlException carry that line.
            Assert.Equal(2, error.LineNumber);
        }
    }
}
