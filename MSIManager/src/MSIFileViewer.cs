/*
 * Shows one loaded equation file: a header with the source name and an Unload button, above a
 * panel holding at most one grid per equation type. The constructor creates each type's grid on
 * that type's first equation and feeds it every equation of that type. It then sizes the viewer to
 * its grids and stacks them. Queries from MFVContainer fan out over the grids in the panel, and
 * checkbox clicks in any grid are forwarded to OnCheckBoxCellClicked, which the container assigns.
 */
namespace MSIManager
{
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  using MoistureSorptionIsotherm;

  internal class MSIFileViewer : UserControl
  {
    private const AnchorStyles GridViewAnchorStyles = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

    private System.ComponentModel.IContainer components;

    private Label _FilenameLbl;
    private Button _UnloadBtn;
    private Panel _EquationsPnl;

    /// <summary>
    /// The container that removes and disposes this viewer when Unload is clicked.
    /// </summary>
    private readonly MFVContainer _Owner;
    private readonly DLPEquationGridView DLPGridView;
    private readonly GABEquationGridView GABGridView;
    private readonly BETEquationGridView BETGridView;
    private readonly EquationGridView NewGridView;

    internal CheckBoxCellClickedEventHandler OnCheckBoxCellClicked { get; set; }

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
      this._UnloadBtn = new System.Windows.Forms.Button();
      this._FilenameLbl = new System.Windows.Forms.Label();
      this._EquationsPnl = new System.Windows.Forms.Panel();
      System.Windows.Forms.Panel _FileNamePnl = new System.Windows.Forms.Panel();
      _FileNamePnl.SuspendLayout();
      this.SuspendLayout();
      // 
      // _FileNamePnl
      // 
      _FileNamePnl.Controls.Add(this._UnloadBtn);
      _FileNamePnl.Controls.Add(this._FilenameLbl);
      _FileNamePnl.Dock = System.Windows.Forms.DockStyle.Top;
      _FileNamePnl.Location = new System.Drawing.Point(0, 0);
      _FileNamePnl.Name = "_FileNamePnl";
      _FileNamePnl.Size = new System.Drawing.Size(561, 26);
      _FileNamePnl.TabIndex = 0;
      // 
      // _UnloadBtn
      // 
      this._UnloadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._UnloadBtn.Location = new System.Drawing.Point(490, 2);
      this._UnloadBtn.Name = "_UnloadBtn";
      this._UnloadBtn.Size = new System.Drawing.Size(70, 22);
      this._UnloadBtn.TabIndex = 1;
      this._UnloadBtn.Text = "Unload";
      this._UnloadBtn.UseVisualStyleBackColor = true;
      this._UnloadBtn.Click += new System.EventHandler(this._UnloadBtn_Click);
      // 
      // _FilenameLbl
      // 
      this._FilenameLbl.AutoSize = true;
      this._FilenameLbl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._FilenameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._FilenameLbl.Location = new System.Drawing.Point(0, 0);
      this._FilenameLbl.Name = "_FilenameLbl";
      this._FilenameLbl.Size = new System.Drawing.Size(0, 18);
      this._FilenameLbl.TabIndex = 0;
      // 
      // _EquationsPnl
      // 
      this._EquationsPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this._EquationsPnl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._EquationsPnl.Location = new System.Drawing.Point(0, 26);
      this._EquationsPnl.Name = "_EquationsPnl";
      this._EquationsPnl.Size = new System.Drawing.Size(561, 69);
      this._EquationsPnl.TabIndex = 1;
      // 
      // MSIFileViewer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Controls.Add(this._EquationsPnl);
      this.Controls.Add(_FileNamePnl);
      this.Name = "MSIFileViewer";
      this.Size = new System.Drawing.Size(561, 95);
      _FileNamePnl.ResumeLayout(false);
      _FileNamePnl.PerformLayout();
      this.ResumeLayout(false);

    }

    internal MSIFileViewer(MFVContainer owner, string source, MSIModelFile equations)
    {
      _Owner = owner;
      InitializeComponent();
      _FilenameLbl.Text = source;

      if (equations == null)
      {
        // With no equations only a bare grid is created, and it is not added to the panel. The
        // panel stays empty, so every panel query reports nothing.
        NewGridView = new EquationGridView();
      }
      else
      {
        // Equation Grids:
        foreach (DLPModel m in equations.DLPEquations)
        {
          if (DLPGridView == null)
          {
            DLPGridView = new DLPEquationGridView
            {
              Anchor = GridViewAnchorStyles,
              Width = Width,
              OnCheckBoxCellClicked = OnEqGridViewRowSelected
            };
            // The grid starts at header height plus 20, and each AddRow then adds that row's
            // height.
            DLPGridView.Height = DLPGridView.ColumnHeadersHeight + 20;
            _EquationsPnl.Controls.Add(DLPGridView);
          }
          DLPGridView.AddRow(m);
        }
        foreach (GABModel m in equations.GABEquations)
        {
          if (GABGridView == null)
          {
            GABGridView = new GABEquationGridView
            {
              Anchor = GridViewAnchorStyles,
              Width = Width,
              OnCheckBoxCellClicked = OnEqGridViewRowSelected
            };
            GABGridView.Height = GABGridView.ColumnHeadersHeight + 20;
            _EquationsPnl.Controls.Add(GABGridView);
          }
          GABGridView.AddRow(m);
        }
        foreach (BETModel m in equations.BETEquations)
        {
          if (BETGridView == null)
          {
            BETGridView = new BETEquationGridView
            {
              Anchor = GridViewAnchorStyles,
              Width = Width,
              OnCheckBoxCellClicked = OnEqGridViewRowSelected
            };
            BETGridView.Height = BETGridView.ColumnHeadersHeight + 20;
            _EquationsPnl.Controls.Add(BETGridView);
          }
          BETGridView.AddRow(m);
        }
      }

      // Sizing and stacking run after all grids exist, because both walk the panel's controls.
      // Grids stack in DLP, GAB, BET order, since that is the order they are added.
      SizeToFit();
      ArrangeGridViews();
    }

    private void OnEqGridViewRowSelected(object sender, CheckBoxCellClickedEventArgs eventArgs)
    {
      // Called directly, so OnCheckBoxCellClicked must be assigned before any click;
      // MFVContainer.Add does this.
      OnCheckBoxCellClicked(sender, eventArgs);
    }

    private void ArrangeGridViews()
    {
      int top = 0;
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        dgv.Location = new Point(0, top);
        top += dgv.Height;
      }
    }

    private void SizeToFit()
    {
      int height = 0;
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        height += dgv.Height;
      }
      // Adds 5 pixels of slack, then 26 for the filename header. For example, grids of 100 and 80
      // give a 185-pixel panel and a 211-pixel viewer.
      height += 5;
      Height = height + 26; // default panel height
      _EquationsPnl.Height = height;
    }

    internal void CheckAll()
    {
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        dgv.CheckAll();
      }
    }

    internal void UncheckAll()
    {
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        dgv.UncheckAll();
      }
    }

    private void _UnloadBtn_Click(object sender, System.EventArgs e)
    {
      // The owner disposes this viewer, so nothing here should use it after this call.
      _Owner.Remove(this);
    }

    internal MSIModelFile GetCheckedEquations()
    {
      var result = new MSIModelFile();
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        // Dispatches on the grid's type to call each subclass's typed GetCheckedEquations; a plain
        // EquationGridView adds nothing.
        if (dgv is DLPEquationGridView)
        {
          result.AddRange(((DLPEquationGridView)dgv).GetCheckedEquations());
        }
        else if (dgv is GABEquationGridView)
        {
          result.AddRange(((GABEquationGridView)dgv).GetCheckedEquations());
        }
        else if (dgv is BETEquationGridView)
        {
          result.AddRange(((BETEquationGridView)dgv).GetCheckedEquations());
        }
      }
      return result;
    }

    internal int GetNumCheckedRows()
    {
      int nRows = 0;
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        // Counts CheckedRows, so the total matches what checkbox clicks and CheckAll recorded, not
        // the cell values.
        nRows += dgv.CheckedRows.Count;
      }
      return nRows;
    }

    internal List<DataGridViewRow> GetCheckedRows()
    {
      var checkedRows = new List<DataGridViewRow>();
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        checkedRows.AddRange(dgv.CheckedRows);
      }
      return checkedRows;
    }

    internal List<DataGridViewRow> GetAllRows()
    {
      var allRows = new List<DataGridViewRow>();
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        foreach (DataGridViewRow row in dgv.Rows)
        {
          allRows.Add(row);
        }
      }
      return allRows;
    }

    internal void EndEdit()
    {
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        dgv.EndEdit();
      }
    }

    public int GetNumRows()
    {
      int nRows = 0;
      foreach (EquationGridView dgv in _EquationsPnl.Controls)
      {
        nRows += dgv.Rows.Count;
      }
      return nRows;
    }
  }

  internal class CheckBoxCellClickedEventArgs : System.EventArgs
  {
    /// <summary>
    /// DGVName is the grid's Name, RowNumber is the clicked row index and IsChecked is the new
    /// state. CheckBoxCellClick sets ValueChanged to true.
    /// </summary>
    internal string DGVName;
    internal int RowNumber;
    internal bool IsChecked;
    internal bool ValueChanged;

    public CheckBoxCellClickedEventArgs()
    {
    }
  }
}
