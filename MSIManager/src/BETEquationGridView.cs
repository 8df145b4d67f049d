/*
 * Adds two read-only coefficient columns, c and mo, to the equation grid and converts between grid
 * rows and BETModel objects. AddRow writes a model's coefficients into a new row, and
 * GetCheckedEquations reads them back from the checked rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MoistureSorptionIsotherm;

namespace MSIManager
{
    class BETEquationGridView : EquationGridView
    {
        private const string C = "c";
        private const string MO = "mo";

        public BETEquationGridView()
        {
            // i is incremented after each insert so mo sits directly after c.
            int i = _ColInsertLoc;
            Columns.Insert(i, new DataGridViewTextBoxColumn()
                {
                    HeaderText = C,
                    Name = C,
                    ReadOnly = true,
                    ValueType = typeof(double)
                }
            );
            Columns[i++].DefaultCellStyle.Format = CoefFormat;
            Columns.Insert(i, new DataGridViewTextBoxColumn()
                {
                    HeaderText = MO,
                    Name = MO,
                    ReadOnly = true,
                    ValueType = typeof(double)
                }
            );
            Columns[i++].DefaultCellStyle.Format = CoefFormat;
        }

        public List<BETModel> GetCheckedEquations()
        {
            List <BETModel> check_models = new List<BETModel>();
            foreach (DataGridViewRow row in CheckedRows)
            {
                // The casts need the cells to hold boxed doubles, as AddRow stores them; an empty
                // cell would throw.
                BETModel m = new BETModel()
                {
                    C = (double)row.Cells[C].Value,
                    Mo = (double)row.Cells[MO].Value
                };
                // GetData fills the rest of m from the row before it is cast back.
                check_models.Add((BETModel)GetData(m, row));
            }
            return check_models;
        }

        public int AddRow(BETModel model)
        {
            // The base call creates the row and returns its index, used to fill the coefficient
            // cells.
            int i = base.AddRow(model);
            var row = Rows[i];
            row.Cells[C].Value = model.C;
            row.Cells[MO].Value = model.Mo;
            return i;
        }
    }
}
