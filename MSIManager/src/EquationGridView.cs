/*
 * Base grid for one kind of isotherm equation. It builds a checkbox column and the common columns
 * (name, created time, basis, direction, temperature, fit statistics), fills one row per model,
 * and records which rows the user has checked in CheckedRows. Subclasses insert their coefficient
 * columns at _ColInsertLoc, then use AddRow and GetData to move model data into and out of rows.
 * Checkbox clicks are handled here instead of by the grid's own editing: a click toggles the row's
 * membership in CheckedRows, writes the cell and raises OnCheckBoxCellClicked.
 */
namespace MSIManager
{
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Windows.Forms;

  using MoistureSorptionIsotherm;

  internal class EquationGridView : DataGridView
  {
    private const string DateTimeFormat = @"MM/dd/yyyy HH:mm:ss";
    protected const string CoefFormat = @"F2";
    private const string EqFitFormat = @"F3";

    private const string NAME = "name";
    private const string CREATED = "created";
    private const string CREATOR = "creator";
    private const string CATEGORY = "category";
    private const string SUBCATEGORY = "subcategory";
    private const string DESCRIPTION = "description";
    private const string BASIS = "basis";
    private const string DIRECTION = "direction";
    private const string TEMPERATURE = "temp";
    private const string SSE = "sse";
    private const string RSQUARED = "rsquared";
    private const string DETAILS = "details";
    private const string COMMENT = "comment";

    private System.ComponentModel.IContainer components;

    // ReSharper disable InconsistentNaming
    protected readonly int _ColInsertLoc;
    /// <summary>
    /// This is never assigned, so it stays 0. That matches the checkbox column, which is added
    /// first, and every checkbox read and write here relies on it.
    /// </summary>
    protected readonly int _CheckboxColIndex;
    // ReSharper restore InconsistentNaming

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      RowHeadersVisible = false;
      AllowUserToAddRows = false;
    }

    /// <summary>
    /// CheckBoxCellClick invokes this directly, so it must be set before the user can click a
    /// checkbox cell.
    /// </summary>
    internal CheckBoxCellClickedEventHandler OnCheckBoxCellClicked { get; set; }

    private readonly List<MSIModel> _Equations = new List<MSIModel>();
    /// <summary>
    /// Holds rows in click order. CheckAll clears it before refilling, so a row never appears
    /// twice.
    /// </summary>
    internal readonly List<DataGridViewRow> CheckedRows = new List<DataGridViewRow>();

    internal EquationGridView()
    {
      InitializeComponent();

      AllowUserToAddRows = false;
      AllowUserToDeleteRows = false;
      AllowUserToOrderColumns = true;
      AllowUserToResizeColumns = false;
      AllowUserToResizeRows = false;
      ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      AutoSize = false;
      VirtualMode = false;
      AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

      CellClick += CheckBoxCellClick;
      CellValueChanged += CheckBoxCellValueChanged;

      // Name, Created, Basis, Dir, T
      // The checkbox column is read-only, so the grid itself never edits or toggles it and
      // CheckBoxCellClick alone sets its value.
      int colIndex = Columns.Add(new DataGridViewCheckBoxColumn {ReadOnly = true});

      colIndex = Columns.Add(NAME, "Name");
      Columns[colIndex].ReadOnly = false;

      colIndex = Columns.Add(CREATED, "Created");
      Columns[colIndex].ReadOnly = true;
      Columns[colIndex].ValueType = typeof(System.DateTime);
      Columns[colIndex].DefaultCellStyle.Format = DateTimeFormat;

      colIndex = Columns.Add(BASIS, "Basis");
      Columns[colIndex].ReadOnly = true;

      colIndex = Columns.Add(DIRECTION, "Direction");
      Columns[colIndex].ReadOnly = true;

      // Columns.Add returns the new index, 5 here, so this records the Temp position where
      // subclasses insert their coefficient columns ahead of Temp.
      colIndex = _ColInsertLoc = Columns.Add(TEMPERATURE, "Temp");
      Columns[colIndex].ReadOnly = true;
      Columns[colIndex].ValueType = typeof(double);

      colIndex = Columns.Add(SSE, SSE);
      Columns[colIndex].DefaultCellStyle.Format = EqFitFormat;
      Columns[colIndex].ReadOnly = true;
      Columns[colIndex].ValueType = typeof(double);

      colIndex = Columns.Add(RSQUARED, "r²");
      Columns[colIndex].DefaultCellStyle.Format = EqFitFormat;
      Columns[colIndex].ReadOnly = true;
      Columns[colIndex].ValueType = typeof(double);
    }

    internal void CheckBoxCellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // Commits an in-progress edit on a checkbox cell at once, instead of when focus leaves the
      // cell.
      if (CurrentCell is DataGridViewCheckBoxCell)
      {
        EndEdit(DataGridViewDataErrorContexts.Commit);
      }
    }

    internal void CheckBoxCellClick(object sender, DataGridViewCellEventArgs e)
    {
      // Clicks on the column header report a row index of -1.
      if (e.RowIndex < 0) return;

      DataGridViewRow row = Rows[e.RowIndex];
      // Only clicks in the checkbox column count; for any other cell the as cast yields null.
      var cell = row.Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
      if (cell != null)
      {
        // The checked state is read from CheckedRows, not from the cell value, so the list decides
        // and the cell is only redrawn from it.
        bool isChecked = CheckedRows.Contains(row);
        if (isChecked)
        {
          CheckedRows.Remove(row);
        }
        else
        {
          CheckedRows.Add(row);
        }

        row.Cells[_CheckboxColIndex].Value = !isChecked;

        var args = new CheckBoxCellClickedEventArgs
        {
          DGVName = Name,
          IsChecked = !isChecked,
          RowNumber = e.RowIndex,
          ValueChanged = true,
        };
        OnCheckBoxCellClicked(sender, args);
      }
    }

    internal int AddRow(MSIModel model)
    {
      _Equations.Add(model);
      int rowIndex = Rows.Add();
      DataGridViewRow row = Rows[rowIndex];
      row.Cells[NAME].Value = model.Name;
      row.Cells[CREATED].Value = model.Created;
      row.Cells[BASIS].Value = model.Basis.ToString();
      row.Cells[DIRECTION].Value = model.Direction.ToString();
      row.Cells[TEMPERATURE].Value = model.Temperature;
      row.Cells[SSE].Value = model.SSE;
      row.Cells[RSQUARED].Value = model.RSquared;
      // Each row grows the grid by its own height, so every row shows without an inner scrollbar;
      // MSIFileViewer sizes its panel from these heights.
      Height += row.Height;
      return rowIndex;
    }

    internal void CheckAll()
    {
      // Clearing first keeps each row in the list only once, even if some were already checked.
      // Neither this method nor UncheckAll raises OnCheckBoxCellClicked.
      CheckedRows.Clear();
      foreach (DataGridViewRow row in Rows)
      {
        CheckedRows.Add(row);
        row.Cells[_CheckboxColIndex].Value = true;
      }
    }

    internal void UncheckAll()
    {
      foreach (DataGridViewRow row in CheckedRows)
      {
        row.Cells[_CheckboxColIndex].Value = false;
      }
      CheckedRows.Clear();
    }

    /// <summary>
    /// Copies the shared columns back into the given model and returns that same instance, so
    /// callers can cast it to their subclass. Name may hold a user edit, because that column is
    /// editable. Basis and Direction are parsed from the strings AddRow wrote with ToString; any
    /// other text fails Trace.Assert and leaves the model's field unchanged. The casts need
    /// DateTime and double cell values, which is how AddRow stores them.
    /// </summary>
    internal static MSIModel GetData(MSIModel model, DataGridViewRow row)
    {
      model.Name = row.Cells[NAME].Value.ToString();
      model.Created = (System.DateTime)row.Cells[CREATED].Value;
      model.RSquared = (double)row.Cells[RSQUARED].Value;
      model.SSE = (double)row.Cells[SSE].Value;
      model.Temperature = (double)row.Cells[TEMPERATURE].Value;
      var temp = row.Cells[BASIS].Value.ToString();
      switch (temp)
      {
        case "Unknown": model.Basis = MSIBasis.Unknown; break;
        case "Dry": model.Basis = MSIBasis.Dry; break;
        case "Wet": model.Basis = MSIBasis.Wet; break;
        default: Trace.Assert(false); break;
      }

      temp = row.Cells[DIRECTION].Value.ToString();
      switch (temp)
      {
        case "Working": model.Direction = MSIDirection.Working; break;
        case "Adsorption": model.Direction = MSIDirection.Adsorption; break;
        case "Desorption": model.Direction = MSIDirection.Desorption; break;
        default: Trace.Assert(false); break;
      }

      return model;
    }

    internal bool IsRowChecked(DataGridViewRow row)
    {
      return CheckedRows.Contains(row);
    }
  }
}
