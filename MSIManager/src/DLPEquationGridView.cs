/*
 * Shows DLP equations by adding four read-only coefficient columns, b0 to b3, to the shared
 * equation grid. Each model's coefficients are written into its row after the base class fills the
 * common cells, and DLP models are rebuilt from the rows the user has checked.
 */
namespace MSIManager
{
  using System.Collections.Generic;
  using System.Windows.Forms;

  using MoistureSorptionIsotherm;

  internal class DLPEquationGridView : EquationGridView
  {
    private const string B0 = "b0";
    private const string B1 = "b1";
    private const string B2 = "b2";
    private const string B3 = "b3";

    public DLPEquationGridView()
    {
      // Inserting at the base's Temp index pushes Temp and every later column right: with Temp at
      // 5, b0 to b3 land at 5 to 8 and Temp moves to 9. The post-increment formats the column just
      // inserted, then moves the slot on.
      int colInsertLoc = _ColInsertLoc;
      Columns.Insert(colInsertLoc, new DataGridViewTextBoxColumn { HeaderText = B0, Name = B0, ReadOnly = true, ValueType = typeof(double) });
      Columns[colInsertLoc++].DefaultCellStyle.Format = CoefFormat;
      Columns.Insert(colInsertLoc, new DataGridViewTextBoxColumn { HeaderText = B1, Name = B1, ReadOnly = true, ValueType = typeof(double) });
      Columns[colInsertLoc++].DefaultCellStyle.Format = CoefFormat;
      Columns.Insert(colInsertLoc, new DataGridViewTextBoxColumn { HeaderText = B2, Name = B2, ReadOnly = true, ValueType = typeof(double) });
      Columns[colInsertLoc++].DefaultCellStyle.Format = CoefFormat;
      Columns.Insert(colInsertLoc, new DataGridViewTextBoxColumn { HeaderText = B3, Name = B3, ReadOnly = true, ValueType = typeof(double) });
      Columns[colInsertLoc++].DefaultCellStyle.Format = CoefFormat;
    }

    public int AddRow(DLPModel model)
    {
      int rowIndex = base.AddRow(model);
      DataGridViewRow row = Rows[rowIndex];
      row.Cells[B0].Value = model.B0;
      row.Cells[B1].Value = model.B1;
      row.Cells[B2].Value = model.B2;
      row.Cells[B3].Value = model.B3;
      return rowIndex;
    }

    public List<DLPModel> GetCheckedEquations()
    {
      var list = new List<DLPModel>();
      DLPModel equation;
      foreach (DataGridViewRow row in CheckedRows)
      {
        equation = new DLPModel
        {
          B0 = (double)row.Cells[B0].Value,
          B1 = (double)row.Cells[B1].Value,
          B2 = (double)row.Cells[B2].Value,
          B3 = (double)row.Cells[B3].Value
        };

        // GetData fills the shared fields and returns this same instance, so the cast holds. The
        // list follows the click order kept in CheckedRows, not the row order.
        list.Add((DLPModel)GetData(equation, row));
      }
      return list;
    }
  }
}
