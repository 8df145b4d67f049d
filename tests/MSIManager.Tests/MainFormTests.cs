/*
 * Drives MainForm as a user would. It covers the start state, window placement kept across starts,
 * opening files into one viewer per file, checking rows and the buttons that follow, unloading and
 * closing. It also covers saving checked models in either format, the warnings before a save and
 * the email dialog. Models are read back through MSIFile and compared with MSIFileTests.Values, so
 * a test fails on any changed member, not just on a count.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorvinex;
using MoistureSorptionIsotherm;
using Xunit;

namespace MSIManager.Tests
{
    /// <summary>
    /// What the program does, through MainForm as Program starts it.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Buttons that stay disabled while no model is open or checked.
        /// </summary>
        private static readonly string[] NeedModels = { "_SelectAllImportedBtn", "_UnselectAllImportedBtn", "_CloseAllBtn", "_SaveModelFileBtn" };

        [Fact]
        public void StartShowsProductAndVersionWithOnlyOpenFileEnabled()
        {
            using (MainForm form = Ui.Start())
            {
                Assembly program = typeof(MainForm).Assembly;
                // The title is the assembly's product name, a space and its informational version.
                Assert.Equal(program.GetCustomAttribute<AssemblyProductAttribute>().Product + " " + program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, form.Text);
                Assert.True(Ui.Button(form, "_OpenFileBtn").Enabled);
                Assert.All(NeedModels, name => Assert.False(Ui.Button(form, name).Enabled));
                // These buttons are hidden, not merely disabled.
                Assert.All(new[] { "_AddToLibraryBtn", "_CreateNewBtn", "_EmailModelFileBtn" }, name => Assert.False(Ui.Button(form, name).Available));
                Assert.False(Ui.Field<SplitContainer>(form, "_LibraryViewerPnl").Panel1.Enabled);
            }
        }

        [Fact]
        public void WindowPlacementIsSavedOnCloseAndRestoredAtTheNextStart()
        {
            string key;
            using (MainForm form = Ui.Start())
            {
                // Bounds are set before Close, which saves them to a file named by _NameID in the
                // user's local application data.
                form.Bounds = new Rectangle(40, 50, 600, 400);
                key = Ui.Field<string>(form, "_NameID");
                form.Close();
            }
            Assert.True(File.Exists(Path.Combine(Application.LocalUserAppDataPath, key)));

            // A new process finds the key free; in this one only the form's finalizer frees it.
            ((FormList)typeof(AldatorForm).GetField("_FormList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Remove(key);
            // With the key freed, the second form takes the same _NameID and restores the saved
            // bounds in the Normal state.
            using (MainForm form = Ui.Start())
            {
                Assert.Equal(key, Ui.Field<string>(form, "_NameID"));
                Assert.Equal(new Rectangle(40, 50, 600, 400), form.Bounds);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }

        [Fact]
        public void OpenFileShowsEachFileWithAGridPerModelType()
        {
            using (MainForm form = Ui.Start())
            {
                // One analysis file and one merge file, both valid, open with nothing reported.
                Assert.Empty(Ui.Open(form, Ui.Write("wheat.axd", Ui.Analysis), Ui.Write("corn.mxd", Ui.Merge)));

                var viewers = Ui.Viewers(form);
                Assert.Equal(2, viewers.Count);
                foreach (MSIFileViewer viewer in viewers)
                {
                    var grids = Ui.Grids(viewer);
                    // Every viewer holds three grids in DLP, GAB, BET order, the same order
                    // MSIModelCollection gives.
                    Assert.Equal(new[] { typeof(DLPEquationGridView), typeof(GABEquationGridView), typeof(BETEquationGridView) }, grids.Select(grid => grid.GetType()));
                    // Analysis and merge models take their file's name, so each grid's first row
                    // shows "wheat" or "corn".
                    Assert.All(grids, grid => Assert.Equal(viewer == viewers[0] ? "wheat" : "corn", grid.Rows[0].Cells["name"].Value));
                }
                DataGridViewRow gab = Ui.Grids(viewers[0])[1].Rows[0];
                // Basis and direction show as their enum names; the coefficients and temperature
                // keep their double values.
                Assert.Equal(new object[] { "Wet", "Desorption", 8.2, 0.91, 0.065, 20.0 }, new[] { "basis", "direction", "c1", "k", "mo", "temp" }.Select(column => gab.Cells[column].Value));
                Assert.True(Ui.Button(form, "_SelectAllImportedBtn").Enabled && Ui.Button(form, "_CloseAllBtn").Enabled);
            }
        }

        [Fact]
        public void OpenFileReportsEachFileThatFailsAndLoadsTheRest()
        {
            using (MainForm form = Ui.Start())
            {
                var shown = Ui.Open(
                    form,
                    Ui.Write("broken.mdlx", "<Models>\n  <DLP Name='a'\n</Models>"),
                    Ui.Write("text.mdl", "not a model file"),
                    Ui.Write("empty.axd", "<Analysis/>"),
                    Ui.Write("a_very_long_analysis_name.axd", Ui.Analysis),
                    Ui.Write("long.mdlx", "<Models><BET Name='a model name over twenty' /></Models>"));

                Assert.Collection(
                    shown,
                    text => Assert.StartsWith("Corrupt File: Could not open the file 'broken.mdlx' because of an error at line 3 position", text),
                    text => Assert.StartsWith("Open File Error: Could not open the file 'text.mdl'", text),
                    text => Assert.EndsWith("empty.axd' contained no models.", text),
                    text => Assert.Matches("(?s)^Names too long: .*\ta_very_long_analysis_name\n\ta model name over twenty\n", text));
                // The two files with long names still load; the other three do not.
                Assert.Equal(2, Ui.Viewers(form).Count);
            }
        }

        [Fact]
        public void CheckingRowsOneByOneOrAllAtOnceMovesTheButtons()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Open(form, Ui.Write("check.axd", Ui.Analysis));
                var grids = Ui.Grids(Ui.Viewers(form)[0]);
                ToolStripButton selectAll = Ui.Button(form, "_SelectAllImportedBtn"), unselectAll = Ui.Button(form, "_UnselectAllImportedBtn"), save = Ui.Button(form, "_SaveModelFileBtn");

                // Column 0 is the check box; toggling it updates CheckedRows and enables Save and
                // Unselect All.
                Ui.Click(grids[0], 0);
                Assert.Equal(true, grids[0].Rows[0].Cells[0].Value);
                Assert.Single(grids[0].CheckedRows);
                Assert.True(save.Enabled && unselectAll.Enabled && selectAll.Enabled);

                Ui.Click(grids[1], 0);
                Ui.Click(grids[2], 0);
                // Once every grid's only row is checked nothing is left to select, so Select All
                // disables.
                Assert.False(selectAll.Enabled);

                // Unchecking a row gives Select All something to do again.
                Ui.Click(grids[0], 0);
                Assert.Equal(false, grids[0].Rows[0].Cells[0].Value);
                Assert.Empty(grids[0].CheckedRows);
                Assert.True(selectAll.Enabled);

                // Unselect All clears every grid, leaving nothing to save or unselect.
                unselectAll.PerformClick();
                Assert.All(grids, grid => Assert.Equal(false, grid.Rows[0].Cells[0].Value));
                Assert.False(save.Enabled || unselectAll.Enabled);

                // Select All checks every row and then disables itself.
                selectAll.PerformClick();
                Assert.All(grids, grid => Assert.Equal(true, grid.Rows[0].Cells[0].Value));
                Assert.True(save.Enabled && unselectAll.Enabled && !selectAll.Enabled);
            }
        }

        [Fact]
        public void UnloadRemovesOneFileAndCloseAllTheRest()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Open(form, Ui.Write("first.axd", Ui.Analysis), Ui.Write("second.mxd", Ui.Merge));

                // Unloading the first viewer leaves only the second file, shown by its full path.
                Ui.Field<Button>(Ui.Viewers(form)[0], "_UnloadBtn").PerformClick();
                Assert.Equal(Path.Combine(Ui.Folder, "second.mxd"), Ui.Field<Label>(Ui.Viewers(form).Single(), "_FilenameLbl").Text);

                // Close All removes every viewer and disables the buttons that need open models.
                Ui.Button(form, "_CloseAllBtn").PerformClick();
                Assert.Empty(Ui.Viewers(form));
                Assert.False(Ui.Button(form, "_SelectAllImportedBtn").Enabled || Ui.Button(form, "_CloseAllBtn").Enabled);
            }
        }

        [Fact]
        public void SaveModelFileWritesTheCheckedModelsWithTheirEditedNames()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Open(form, Ui.Write("save.axd", Ui.Analysis));
                var grids = Ui.Grids(Ui.Viewers(form)[0]);
                Ui.Click(grids[0], 0);
                Ui.Click(grids[2], 0);
                // The DLP row's name cell is still being edited when Save runs; the saved name
                // must be the text in the editing control.
                Ui.Click(grids[0], 0, 1);
                grids[0].EditingControl.Text = "save dlp";

                var dialog = Ui.Field<SaveFileDialog>(form, "_SaveFileDialog");
                // FilterIndex is 1-based: 2 picks the XML .mdlx format, 1 the binary .mdl one.
                dialog.FilterIndex = 2;
                Assert.Empty(Ui.Answer(Ui.Button(form, "_SaveModelFileBtn").PerformClick, Path.Combine(Ui.Folder, "saved.mdlx")));
                dialog.FilterIndex = 1;
                Assert.Empty(Ui.Answer(Ui.Button(form, "_SaveModelFileBtn").PerformClick, Path.Combine(Ui.Folder, "saved.mdl")));

                // The expectation re-reads the source analysis and applies the edited name; GAB
                // was never checked, so it must be absent from both saved files.
                MSIModelFile expected = MSIFile.ParseAXDFile(Path.Combine(Ui.Folder, "save.axd"));
                expected.DLPEquations[0].Name = "save dlp";
                foreach (MSIModelFile saved in new[] { MSIFile.ParseXMLMDLFile(Path.Combine(Ui.Folder, "saved.mdlx")), MSIFile.ParseBinaryMDLFile(Path.Combine(Ui.Folder, "saved.mdl")) })
                {
                    Assert.Empty(saved.GABEquations);
                    Assert.Equal(MSIFileTests.Values(new MSIModelCollection(expected).Where(model => !(model is GABModel))), MSIFileTests.Values(new MSIModelCollection(saved)));
                }
            }
        }

        [Fact]
        public void SaveModelFileWarnsOnceOfDuplicateOrLongNamesAndOnNoWritesNothing()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Open(form, Ui.Write("warn.axd", Ui.Analysis));
                Ui.Button(form, "_SelectAllImportedBtn").PerformClick();
                // DLP and GAB keep the file's name "warn" and so are duplicates, while BET gets a
                // 24-character name.
                Ui.Grids(Ui.Viewers(form)[0])[2].Rows[0].Cells["name"].Value = "a model name over twenty";
                string path = Path.Combine(Ui.Folder, "warned.mdl");

                // Answering No to the single combined warning cancels the save and writes nothing.
                var shown = Ui.Answer(Ui.Button(form, "_SaveModelFileBtn").PerformClick, path, "No");
                Assert.Matches("(?s)^Model Name Constraint Warning: The following model names are duplicates.*\twarn\n.*longer than 20.*\ta model name over twenty\n", Assert.Single(shown));
                Assert.False(File.Exists(path));

                // One warning again, then Yes saves all three checked models despite it.
                Assert.Single(Ui.Answer(Ui.Button(form, "_SaveModelFileBtn").PerformClick, path, "Yes"));
                Assert.Equal(3, MSIFile.ParseBinaryMDLFile(path).Count);
            }
        }

        [Fact]
        public void EmailModelFileSendWithTheRequiredFieldsClosesWithOK()
        {
            // The dialog gets a sender address from settings plus an attachment name and a
            // recipient before Send closes it with OK.
            Properties.Settings.Default.SenderEmailAddress = "sender@mail.example";
            using (var dialog = new EmailModelFile())
            {
                Ui.Field<TextBox>(dialog, "_AttachmentNameTxt").Text = "models";
                Ui.Field<TextBox>(dialog, "_RecipientAddressTxt").Text = "recipient@mail.example";
                DialogResult result = DialogResult.None;
                Ui.Answer(() => result = dialog.ShowDialog(), "Send");
                Assert.Equal(DialogResult.OK, result);
            }
        }
    }
}
