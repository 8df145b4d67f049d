using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MSIManager.Tests
{
    /// <summary>
    /// Starts the program's window and uses it as a person would, and writes the files it opens.
    /// </summary>
    internal static class Ui
    {
        internal static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MSIManager.Tests", Guid.NewGuid().ToString())).FullName;

        private const string DLP = "<DLP Created='2024-03-01T10:15:00' Basis='Dry' Direction='Adsorption' Temperature='25' SSE='0.0012' RSquared='0.998' B0='0.05' B1='0.12' B2='-0.03' B3='0.004'/>";
        private const string GAB = "<GAB Created='2024-03-02T11:00:30' Basis='Wet' Direction='Desorption' Temperature='20' SSE='0.002' RSquared='0.99' C1='8.2' K='0.91' Mo='0.065'/>";
        private const string BET = "<BET Created='2024-03-03T12:45:00' Basis='Unknown' Direction='Working' Temperature='30' SSE='0.0035' RSquared='0.97' C='12.5' Mo='0.058'/>";
        internal const string Analysis = "<Analysis>" + DLP + GAB + BET + "</Analysis>";
        internal const string Merge = "<Merge><Analysis>" + DLP + "</Analysis><Analysis>" + GAB + BET + "</Analysis></Merge>";

        /// <summary>
        /// Writes a file in the tests' folder and gives its path.
        /// </summary>
        internal static string Write(string name, string text)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Starts the main window as Program does.
        /// </summary>
        internal static MainForm Start()
        {
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A private field, of the object's class or of a base class.
        /// </summary>
        internal static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
        }

        internal static ToolStripButton Button(MainForm form, string name)
        {
            return Field<ToolStripButton>(form, name);
        }

        internal static List<MSIFileViewer> Viewers(MainForm form)
        {
            return Field<MFVContainer>(form, "_MFVContainer").Controls.Cast<MSIFileViewer>().ToList();
        }

        internal static List<EquationGridView> Grids(MSIFileViewer viewer)
        {
            return Field<Panel>(viewer, "_EquationsPnl").Controls.Cast<EquationGridView>().ToList();
        }

        /// <summary>
        /// Opens the files through Open File, typing them into the file dialog, and answers the
        /// message boxes that follow with OK.
        /// </summary>
        internal static List<string> Open(MainForm form, params string[] paths)
        {
            string typed = string.Join(" ", paths.Select(path => "\"" + path + "\""));
            return Answer(Button(form, "_OpenFileBtn").PerformClick, new[] { typed, "OK", "OK", "OK", "OK" });
        }

        /// <summary>
        /// Clicks a cell as the mouse does: the cell becomes current and, where the grid lets it,
        /// starts editing; the grid raises CellClick, then CellContentClick.
        /// </summary>
        internal static void Click(EquationGridView grid, int row, int column = 0)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(false);
            var args = new DataGridViewCellEventArgs(column, row);
            foreach (string handler in new[] { "OnCellClick", "OnCellContentClick" })
            {
                typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { args });
            }
        }

        /// <summary>
        /// Runs the action and answers each modal dialog that it opens, in turn: a file dialog
        /// gets the answer typed as its file name and accepted, a message box gets the button of
        /// that name clicked. Gives each message box's caption and text.
        /// </summary>
        internal static List<string> Answer(Action action, params string[] answers)
        {
            var shown = new List<string>();
            var pending = new Queue<string>(answers);
            Form answered = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null || dialog == answered) { return; }
                answered = dialog;
                string answer = pending.Count > 0 ? pending.Dequeue() : "Cancel";
                ComboBox fileName = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (fileName != null)
                {
                    fileName.Text = answer;
                    ((Button)dialog.AcceptButton).PerformClick();
                    return;
                }
                IEnumerable<object> texts = dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog));
                shown.Add((dialog.Text + ": " + string.Join(" ", texts)).Trim());
                Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                if (button != null) { button.PerformClick(); } else { dialog.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }
    }
}
