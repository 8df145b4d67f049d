/*
 * Scrollable panel that stacks one MSIFileViewer per loaded file from top to bottom and combines
 * their queries, gathering checked equations, row counts and row lists viewer by viewer in control
 * order. Each viewer's checkbox clicks come back through OnFileViewerRowSelected, which reports
 * the overall selection through one of three selection handlers. OnEmpty fires when the last
 * viewer is removed. Every handler is called directly, so all four must be set before viewers are
 * added or removed. Controls must hold only MSIFileViewer instances, because the loops cast each
 * one.
 */
namespace MSIManager
{
  using System.Collections.Generic;
  using System.Windows.Forms;

  using MoistureSorptionIsotherm;

  internal class MFVContainer : UserControl
  {
    private System.ComponentModel.IContainer components;

    public StandardHandler OnEmpty { get; set; }
    public StandardHandler OnNotAllSelected { get; set; }
    public StandardHandler OnNothingSelected { get; set; }
    public StandardHandler OnAllSelected { get; set; }

    public MFVContainer()
    {
      InitializeComponent();
    }

    internal void Remove(MSIFileViewer fileViewer)
    {
      // The viewer is removed before it is disposed, so the count check below already sees it
      // gone; the remaining viewers are restacked to close the gap.
      Controls.Remove(fileViewer);
      fileViewer.Dispose();
      if (Controls.Count == 0)
      {
        OnEmpty();
      }
      else
      {
        ArrangeFileViewers();
      }
    }

    internal MSIFileViewer Add(string source, MSIModelFile equations)
    {
      var fileViewer = new MSIFileViewer(this, source, equations)
      {
        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
        Width = Width,
        OnCheckBoxCellClicked = OnFileViewerRowSelected,
      };

      Controls.Add(fileViewer);
      ArrangeFileViewers();
      return fileViewer;
    }

    private void OnFileViewerRowSelected(
      object sender, 
      CheckBoxCellClickedEventArgs eventArgs)
    {
      // Compares totals across all files. With 5 rows and 0 checked, the nothing-selected handler
      // runs; with all 5 checked, the all-selected one runs; otherwise the not-all handler runs.
      // When there are no rows at all, the first branch wins.
      if (GetNumCheckedRows() == 0)
      {
        OnNothingSelected();
      }
      else if (GetNumRows() == GetNumCheckedRows())
      {
        OnAllSelected();
      }
      else
      {
        OnNotAllSelected();
      }
    }

    private void ArrangeFileViewers()
    {
      // AutoScrollPosition.Y is zero or negative once the panel is scrolled, so starting from it
      // places viewers in scrolled coordinates.
      int top = AutoScrollPosition.Y;
      foreach (Control control in Controls)
      {
        control.Location = new System.Drawing.Point(0, top);
        top += control.Height;
      }
    }

    internal void CheckAll()
    {
      foreach (MSIFileViewer fileViewer in Controls)
      {
        fileViewer.CheckAll();
      }
    }

    internal void UncheckAll()
    {
      foreach (MSIFileViewer fileViewer in Controls)
      {
        fileViewer.UncheckAll();
      }
    }

    internal void RemoveAll()
    {
      // The viewers are copied first because Clear empties the collection. OnEmpty fires even when
      // nothing was loaded.
      var fileViewers = new Control[Controls.Count];
      Controls.CopyTo(fileViewers, 0);
      Controls.Clear();
      foreach (Control fileViewer in fileViewers)
      {
        fileViewer.Dispose();
      }
      OnEmpty();
    }

    internal MSIModelFile GetCheckedEquations()
    {
      MSIModelFile list = new MSIModelFile();
      MSIModelFile file;
      foreach (MSIFileViewer fileViewer in Controls)
      {
        file = fileViewer.GetCheckedEquations();
        list.AddRange(file.DLPEquations);
        list.AddRange(file.GABEquations);
        list.AddRange(file.BETEquations);
      }
      return list;
    }

    internal int GetNumCheckedRows()
    {
      int nRows = 0;
      foreach (MSIFileViewer fileViewer in Controls)
      {
        nRows += fileViewer.GetNumCheckedRows();
      }
      return nRows;
    }

    internal int GetNumRows()
    {
      int nRows = 0;
      foreach (MSIFileViewer fileViewer in Controls)
      {
        nRows += fileViewer.GetNumRows();
      }
      return nRows;
    }

    internal List<DataGridViewRow> GetCheckedRows()
    {
      var checkedRows = new List<DataGridViewRow>();
      foreach (MSIFileViewer fileViewer in Controls)
      {
        checkedRows.AddRange(fileViewer.GetCheckedRows());
      }
      return checkedRows;
    }

    internal List<DataGridViewRow> GetAllRows()
    {
      var allRows = new List<DataGridViewRow>();
      foreach (MSIFileViewer fileViewer in Controls)
      {
        allRows.AddRange(fileViewer.GetAllRows());
      }
      return allRows;
    }

    internal void EndEdit()
    {
      foreach (MSIFileViewer fileViewer in Controls)
      {
        fileViewer.EndEdit();
      }
    }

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
      SuspendLayout();
      // 
      // MFVContainer
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      AutoScroll = true;
      BorderStyle = BorderStyle.FixedSingle;
      Name = "MFVContainer";
      Size = new System.Drawing.Size(676, 404);
      ResumeLayout(false);
    }
  }
}
