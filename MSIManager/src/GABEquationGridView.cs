/*
 * Grid for GAB equations. It inserts read-only c1, k and mo coefficient columns before the shared
 * Temp column (at 5, 6 and 7, moving Temp to 8), fills them after the base row is added, and
 * rebuilds GAB models from checked rows.
 */
namespace MSIManager
{
  using System.Collections.Generic;
  using System.Windows.Forms;

  using MoistureSorptionIsotherm;

  internal class GABEquationGridView : EquationGridView
  {
    private const string C1 = "c1";
    private const string K = "k";
    private const string MO = "mo";

    public GABEquationGridView()
    {
      // Insert columns
      int colInsertLoc = _ColInsertLoc;
      Columns.Insert(colInsertLoc, new DataGridViewTextBoxColumn { HeaderText = C1, Name = C1, ReadOnly = true, ValueType = typeof(double) });
      Columns[colInsertLoc++].DefaultCellStyle.Format = CoefFormat;
      Columns.Insert(colInsertLoc, new DataGridViewTextBoxColumn { HeaderText = K, Name = K, ReadOnly = true, ValueType = typeof(double) });
      Columns[colInsertLoc++].DefaultCellStyle.Format = CoefFormat;
      Columns.Insert(colInsertLoc, new DataGridViewTextBoxColumn { HeaderText = MO, Name = MO, ReadOnly = true, ValueType = typeof(double) });
      Columns[colInsertLoc++].DefaultCellStyle.Format = CoefFormat;
    }

    public List<GABModel> GetCheckedEquations()
    {
      var list = new List<GABModel>();
      GABModel equation;
      foreach (DataGridViewRow row in CheckedRows)
      {
        equation = new GABModel
        {
          C1 = (double)row.Cells[C1].Value,
          K = (double)row.Cells[K].Value,
          Mo = (double)row.Cells[MO].Value
        };

        // GetData fills the shared fields and returns the same object, so this cast is valid.
        // Results follow the click order kept in CheckedRows.
        list.Add((GABModel)GetData(equation, row));
      }
      return list;
    }

    public int AddRow(GABModel model)
    {
      // base.AddRow fills the shared cells and grows the grid before the coefficients are set.
      int rowIndex = base.AddRow(model);
      DataGridViewRow row = Rows[rowIndex];
      row.Cells[C1].Value = model.C1;
      row.Cells[K].Value = model.K;
      row.Cells[MO].Value = model.Mo;
      return rowIndex;
    }
  }
}
