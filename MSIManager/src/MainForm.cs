/*
 * Opens analysis, merge and model files, shows their models in an MFVContainer, and saves or
 * emails the models the user has checked. OpenFileBtn_Click picks an MSIFile parser by file
 * extension, adds each non-empty result to the container, and collects over-long names into one
 * warning. The container's four callbacks and the Select All and Unselect All handlers both set
 * the same toolbar Enabled flags, so the button states depend on whichever ran last. Save and
 * email follow the same order: EndEdit, then GetCheckedEquations, then ContinueCreation, and only
 * then an MSIFile write.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using Dorvinex;
using MoistureSorptionIsotherm;
using Application = System.Windows.Forms.Application;

namespace MSIManager
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Will inherit a Project class.")]
	internal class MainForm : AldatorForm
	{
		/// <summary>
		/// Stays null until the first email click creates it, then that one instance is shown on
		/// every later click.
		/// </summary>
		EmailModelFile _EmailMdlForm;
		private System.ComponentModel.IContainer components;
		private SplitContainer _LibraryViewerPnl;
		private DataGridView _MainLibraryDGV;
		private OpenFileDialog _OpenFileDialog;
		private SaveFileDialog _SaveFileDialog;
		private ToolStrip toolStrip2;
		private ToolStripButton _RemoveLibBtn;
		private ToolStripButton _SelectAllLibBtn;
		private ToolStrip toolStrip3;
		private ToolStripButton _EmailModelFileBtn;
		private ToolStripButton _SaveModelFileBtn;
		private ToolStrip toolStrip1;
		private ToolStripButton _OpenFileBtn;
		private ToolStripButton _AddToLibraryBtn;
		private ToolStripButton _CreateNewBtn;
		private ToolStripButton _SelectAllImportedBtn;
		private ToolStripButton _CloseAllBtn;
		private ToolStripButton _UnselectAllImportedBtn;
		private ToolStripButton _UnselectAllLibBtn;
		/// <summary>
		/// Holds every opened file and the check state of its models. Save, email, select and close
		/// all act on it, and it reports check-state changes back through the four callbacks set in
		/// the constructor.
		/// </summary>
		private MFVContainer _MFVContainer;

		#region Constructor
		internal MainForm()
		{
			InitializeComponent();
			// These callbacks are wired after InitializeComponent because the designer code sets
			// all four to null.
			_MFVContainer.OnEmpty = OnMFVContainerEmpty;
			_MFVContainer.OnNotAllSelected = OnNotAllChecked;
			_MFVContainer.OnNothingSelected = OnNothingChecked;
			_MFVContainer.OnAllSelected = OnAllChecked;
			// A splitter distance of 0 collapses Panel1, so only the imported-file panel in Panel2
			// is shown.
			_LibraryViewerPnl.SplitterDistance = 0;// hide the MSI library panel, we aren't using it in this version
			// Disabling Panel1 also blocks input to its grid and toolbar if the splitter is later
			// dragged open.
			_LibraryViewerPnl.Panel1.Enabled = false;
			// The chained assignment hides all three buttons. Other handlers still toggle their
			// Enabled flags, but the user never sees those changes.
			_AddToLibraryBtn.Visible = _CreateNewBtn.Visible = _EmailModelFileBtn.Visible = false;//hide while not implimented
		}
		#endregion

		#region Event Method Overrides

		/// <summary>
		/// Every action that needs loaded or checked models starts disabled. Opening a file or
		/// changing the check state turns them back on.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			Text = Application.ProductName + " " + Application.ProductVersion;
			//disable
			_SaveModelFileBtn.Enabled =
				_SelectAllImportedBtn.Enabled =
				_UnselectAllImportedBtn.Enabled =
				_EmailModelFileBtn.Enabled =
				_AddToLibraryBtn.Enabled =
				_CreateNewBtn.Enabled =
				_CloseAllBtn.Enabled =
					false;
		}
		#endregion

		/// <summary>
		/// Runs when the container has no files left. Save and Email are not touched here;
		/// OnNothingChecked handles them.
		/// </summary>
		internal void OnMFVContainerEmpty()
		{
			_AddToLibraryBtn.Enabled =
				_CloseAllBtn.Enabled =
				_SelectAllImportedBtn.Enabled =
				_UnselectAllImportedBtn.Enabled =
					false;
		}

		/// <summary>
		/// Any checked model enables saving, and Select All stays available because some models are
		/// still unchecked.
		/// </summary>
		internal void OnNotAllChecked()
		{
			_UnselectAllImportedBtn.Enabled =
				_SelectAllImportedBtn.Enabled =
				_AddToLibraryBtn.Enabled =
				_SaveModelFileBtn.Enabled =
				_EmailModelFileBtn.Enabled =
					true;
		}

		/// <summary>
		/// Select All is left as it was, so it keeps whatever state the last handler or callback
		/// gave it.
		/// </summary>
		internal void OnNothingChecked()
		{
			_UnselectAllImportedBtn.Enabled =
				_AddToLibraryBtn.Enabled =
				_SaveModelFileBtn.Enabled =
				_EmailModelFileBtn.Enabled =
					false;
		}

		/// <summary>
		/// Only Select All changes here. The other buttons keep the state that OnNotAllChecked gave
		/// them.
		/// </summary>
		internal void OnAllChecked()
		{
			_SelectAllImportedBtn.Enabled = false;
		}

#pragma warning disable 1591
		private void RemoveBtn_Click(object sender, EventArgs e)
		{
		}

		private void SelectAllMainLibBtn_Click(object sender, EventArgs e)
		{
		}

		private void UnselectAllMainLibBtn_Click(object sender, EventArgs e)
		{

		}

		private void OpenFileBtn_Click(object sender, EventArgs e)
		{
			// Cancel returns before any file is read. Any other result goes on to process every
			// selected file.
			if (_OpenFileDialog.ShowDialog(this) == DialogResult.Cancel)
			{
				return;
			}
			// Gets one tab-indented line per over-long name across all selected files. For
			// example, two such names give "\tname1\n\tname2\n".
			var longModelNames = string.Empty;
			foreach (var file in _OpenFileDialog.FileNames)
			{
				MSIModelFile mFile = null;
				// The extension is lowercased so that ".AXD" and ".axd" match the same case.
				string extension = Path.GetExtension(file).ToLower();
				try
				{
					switch (extension)
					{
						case ".axd":
							mFile = MSIFile.ParseAXDFile(file);
							break;
						case ".mxd":
							mFile = MSIFile.ParseMXDFile(file);
							break;
						case ".mdl":
							mFile = MSIFile.ParseBinaryMDLFile(file);
							break;
						case ".mdlx":
							mFile = MSIFile.ParseXMLMDLFile(file);
							break;
					}
				}
				catch (XmlException xe)
				{
					MessageBox.Show(this, "Could not open the file '" + Path.GetFileName(file) + "' because of an error at line " + xe.LineNumber + " position " + xe.LinePosition + ".\nPlease fix this issue in the file and open it again.", "Corrupt File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (SerializationException)
				{
					MessageBox.Show(this, "Could not open the file '" + Path.GetFileName(file) + "'\nFile is either not a model file or has been corrupted.", "Open File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// mFile stays null when the extension matches no case or a caught parse error was
				// shown, so the file is skipped. Other exception types are not caught here and
				// leave the handler.
				if (mFile == null) { continue; }
				// A file that parses but holds no models gets a message with no owner window and
				// is not added to the container.
				if (mFile.Count == 0)
				{
					MessageBox.Show("The file '" + file + "' contained no models.");
					continue;
				}
				// The file is added before the name-length check, so long names only warn and
				// never block loading.
				_MFVContainer.Add(file, mFile);
				// Only the four recognised extensions reach this point, because any other
				// extension leaves mFile null and the file was skipped above.
				switch (extension)
				{
					// For analysis and merge files the file name is checked against the
					// 20-character limit, not the model names inside.
					case ".axd":
					case ".mxd":
						string filename = Path.GetFileNameWithoutExtension(file);
						// Only names over 20 characters are listed. A name of exactly 20 passes,
						// and one of 21 is added.
						if (filename.Length > 20)
						{
							longModelNames += "\t" + filename + "\n";
						}
						break;
					case ".mdl":
					case ".mdlx":
						// Model files are checked name by name across the DLP, GAB and BET lists.
						foreach (MSIModel dlp in mFile.DLPEquations)
						{
							if (dlp.Name.Length > 20)
							{
								longModelNames += "\t" + dlp.Name + "\n";
							}
						}
						foreach (MSIModel gab in mFile.GABEquations)
						{
							if (gab.Name.Length > 20)
							{
								longModelNames += "\t" + gab.Name + "\n";
							}
						}
						foreach (MSIModel bet in mFile.BETEquations)
						{
							if (bet.Name.Length > 20)
							{
								longModelNames += "\t" + bet.Name + "\n";
							}
						}
						break;
				}
				//enable
				_AddToLibraryBtn.Enabled =
					_SelectAllImportedBtn.Enabled =
					_CloseAllBtn.Enabled =
						true;
			}
			// A single warning covers all opened files and appears only if at least one name was
			// too long.
			if (!string.Empty.Equals(longModelNames))
			{
				// The number 20 is joined into the text, giving "longer than 20 characters". It
				// must match the limit used in the checks above.
				MessageBox.Show(this, "The following model names are longer than " + 20 + " characters\n\n" + longModelNames +
									  "\nPlease consider shortening the name before creating a model file.\n"
					, "Names too long", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void CreateNew_Click(object sender, EventArgs e)
		{
		}

		private void AddToMainLibBtn_Click(object sender, EventArgs e)
		{
		}
#pragma warning restore 1591
		private void SelectAllImportedLibBtn_Click(object sender, EventArgs e)
		{
			// The button states are set here directly. They match the state OnNotAllChecked
			// followed by OnAllChecked would leave.
			_MFVContainer.CheckAll();
			//enable
			_SaveModelFileBtn.Enabled =
				_EmailModelFileBtn.Enabled =
				_UnselectAllImportedBtn.Enabled =
					true;
			//disable
			_SelectAllImportedBtn.Enabled = false;
		}

		private void UnselectAllImportedLibBtn_Click(object sender, EventArgs e)
		{
			// This mirrors OnNothingChecked and also turns Select All back on, because every model
			// is now unchecked.
			_MFVContainer.UncheckAll();
			//disable
			_SaveModelFileBtn.Enabled =
				_EmailModelFileBtn.Enabled =
				_UnselectAllImportedBtn.Enabled =
					false;
			//enable
			_SelectAllImportedBtn.Enabled = true;
		}

		private void CloseAllBtn_Click(object sender, EventArgs e)
		{
			_MFVContainer.RemoveAll();
			//disable
			_SelectAllImportedBtn.Enabled =
				_UnselectAllLibBtn.Enabled =
					false;
		}

		private void SaveMdlBtn_Click(object sender, EventArgs e)
		{
			// Pending edits in the container are committed first so GetCheckedEquations reads the
			// edited names.
			_MFVContainer.EndEdit();
			// Edits were already committed by EndEdit, so cancelling still keeps them. No model
			// list is built and nothing is written.
			if (_SaveFileDialog.ShowDialog(this) == DialogResult.Cancel) { return; }
			// The checked models are wrapped in an MSIModelCollection so ContinueCreation can
			// enumerate them as MSIModel for the name checks.
			MSIModelFile modelFile = _MFVContainer.GetCheckedEquations();
			// The name check runs after the path is chosen, and answering No still leaves no file
			// written.
			if (!ContinueCreation(new MSIModelCollection(modelFile))) { return; }
			// FilterIndex is 1-based and follows the filter order. 1 is "*.mdl" (binary) and 2 is
			// "*.mdlx" (XML).
			switch (_SaveFileDialog.FilterIndex)
			{
				case 1:
					// The dialog's OverwritePrompt setting is passed through as the third
					// argument.
					MSIFile.CreateBinaryMDLFile(modelFile, _SaveFileDialog.FileName, _SaveFileDialog.OverwritePrompt);
					break;
				// The save filter has only two entries, so no other FilterIndex value is expected.
				// Any other value would write nothing.
				case 2:
					MSIFile.CreateXMLMDLFile(modelFile, _SaveFileDialog.FileName, _SaveFileDialog.OverwritePrompt);
					break;
			}
		}

		/// <summary>
		/// The steps run in a fixed order: commit edits, ask for the email details, write the file
		/// to the temp folder, warn about names, then send. Cancelling the form or answering No
		/// stops before anything is sent.
		/// </summary>
		private void EmailMdlBtn_Click(object sender, EventArgs e)
		{
			//set up form, show to user, return if cancel
			_MFVContainer.EndEdit();
			// The form is created once and reused, so its fields keep their values between sends.
			if (_EmailMdlForm == null) { _EmailMdlForm = new EmailModelFile(); }
			if (_EmailMdlForm.ShowDialog(this) == DialogResult.Cancel) { return; }
			//save MSI file
			string filename = Path.Combine(Path.GetTempPath(), _EmailMdlForm.FileName);
			MSIModelFile modelFile = _MFVContainer.GetCheckedEquations();
			if (!ContinueCreation(new MSIModelCollection(modelFile))) { return; }
			if (_EmailMdlForm.CreateBinary)
			{
				// This passes true as the third argument, where save passes the dialog's
				// OverwritePrompt.
				MSIFile.CreateBinaryMDLFile(modelFile, filename, true);
			}
			else
			{
				MSIFile.CreateXMLMDLFile(modelFile, filename, true);
			}
			//send email
			var message = new MailMessage(_EmailMdlForm.SenderAddress, _EmailMdlForm.RecipientAddress)
			{
				Subject = _EmailMdlForm.Subject,
				Body = _EmailMdlForm.Message
			};
			// The attachment reads the temp file just written, so the file must exist before this
			// line. Disposing the message in finally also disposes its attachments.
			message.Attachments.Add(new Attachment(filename));
			// UseDefaultCredentials is false and no Credentials are set, so the client sends
			// without Windows credentials.
			var client = new SmtpClient { Host = "mail.vendor.example", UseDefaultCredentials = false };
			// Only exceptions from Send land in this catch and get the generic message. A failure
			// while writing the file or building the MailMessage happens before this try and
			// leaves the handler.
			try
			{
				client.Send(message);
			}
			catch (Exception)
			{
				MessageBox.Show(this, "Could not send email.\nPlease try again after checking that all fields are correct.", "Email model file failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				message.Dispose();
				client.Dispose();
			}
		}

		/// <summary>
		/// Returns true when there is nothing to warn about, or when the user answers Yes to the
		/// combined warning.
		/// </summary>
		private bool ContinueCreation(System.Collections.Generic.IEnumerable<MSIModel> models)
		{
			// This stays true when neither check finds anything, so callers go on without a
			// dialog.
			bool doContinue = true;

			// Names are grouped with the default string comparer, which is case-sensitive. "Apple"
			// and "apple" are not reported, but two models named "Apple" are reported once.
			var duplicateNames = from model in models
								 group model by model.Name into g
								 where g.Count() > 1
								 select g.Key;
			string msg = string.Empty;
			// These LINQ queries are deferred, so models is enumerated again by Count and again by
			// the foreach.
			if (duplicateNames.Count() > 0)
			{
				msg += "The following model names are duplicates and\nmay cause some confusion for the user of the model file.\n\n";
				foreach (string name in duplicateNames)
				{
					msg += "\t" + name + "\n";
				}
				msg += "\n";
			}

			// Distinct lists a long name shared by several models only once. For example, three
			// models named with the same 25-character name give one line here and also one line in
			// the duplicates section.
			var longNames = (from model in models
							 where model.Name.Length > 20
							 select model.Name).Distinct();
			if (longNames.Count() > 0)
			{
				msg += "The following model names are longer than 20 characters\nand cannot be fully displayed on the AquaLab's display.\n\n";
				foreach (string name in longNames)
				{
					msg += "\t" + name + "\n";
				}
				msg += "\n";
			}

			// An empty msg means neither section was added, so no dialog is shown.
			if (!string.Empty.Equals(msg))
			{
				msg += "You may want to consider editing these names before creating a model file.\n" +
					   "Do you want to continue creation of the model file?";
				// Yes returns true. No returns false, and both callers then return without writing
				// a file.
				doContinue = MessageBox.Show(this, msg, "Model Name Constraint Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
			}
			return doContinue;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only components held in the designer container are disposed here. The dialogs and
			// toolbar items are released through the form's own control disposal in base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._LibraryViewerPnl = new System.Windows.Forms.SplitContainer();
			this._MainLibraryDGV = new System.Windows.Forms.DataGridView();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this._RemoveLibBtn = new System.Windows.Forms.ToolStripButton();
			this._SelectAllLibBtn = new System.Windows.Forms.ToolStripButton();
			this._UnselectAllLibBtn = new System.Windows.Forms.ToolStripButton();
			this._MFVContainer = new MSIManager.MFVContainer();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this._EmailModelFileBtn = new System.Windows.Forms.ToolStripButton();
			this._SaveModelFileBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this._OpenFileBtn = new System.Windows.Forms.ToolStripButton();
			this._AddToLibraryBtn = new System.Windows.Forms.ToolStripButton();
			this._CreateNewBtn = new System.Windows.Forms.ToolStripButton();
			this._SelectAllImportedBtn = new System.Windows.Forms.ToolStripButton();
			this._UnselectAllImportedBtn = new System.Windows.Forms.ToolStripButton();
			this._CloseAllBtn = new System.Windows.Forms.ToolStripButton();
			this._OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this._SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this._LibraryViewerPnl.Panel1.SuspendLayout();
			this._LibraryViewerPnl.Panel2.SuspendLayout();
			this._LibraryViewerPnl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._MainLibraryDGV)).BeginInit();
			this.toolStrip2.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _LibraryViewerPnl
			// 
			this._LibraryViewerPnl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._LibraryViewerPnl.Location = new System.Drawing.Point(0, 0);
			this._LibraryViewerPnl.Name = "_LibraryViewerPnl";
			this._LibraryViewerPnl.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// _LibraryViewerPnl.Panel1
			// 
			this._LibraryViewerPnl.Panel1.Controls.Add(this._MainLibraryDGV);
			this._LibraryViewerPnl.Panel1.Controls.Add(this.toolStrip2);
			this._LibraryViewerPnl.Panel1MinSize = 0;
			// 
			// _LibraryViewerPnl.Panel2
			// 
			this._LibraryViewerPnl.Panel2.AutoScroll = true;
			this._LibraryViewerPnl.Panel2.Controls.Add(this._MFVContainer);
			this._LibraryViewerPnl.Panel2.Controls.Add(this.toolStrip3);
			this._LibraryViewerPnl.Panel2.Controls.Add(this.toolStrip1);
			this._LibraryViewerPnl.Panel2MinSize = 0;
			this._LibraryViewerPnl.Size = new System.Drawing.Size(897, 719);
			this._LibraryViewerPnl.SplitterDistance = 170;
			this._LibraryViewerPnl.SplitterIncrement = 10;
			this._LibraryViewerPnl.TabIndex = 1;
			// 
			// _MainLibraryDGV
			// 
			this._MainLibraryDGV.AllowUserToAddRows = false;
			this._MainLibraryDGV.AllowUserToDeleteRows = false;
			this._MainLibraryDGV.AllowUserToResizeColumns = false;
			this._MainLibraryDGV.AllowUserToResizeRows = false;
			this._MainLibraryDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._MainLibraryDGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this._MainLibraryDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this._MainLibraryDGV.Dock = System.Windows.Forms.DockStyle.Fill;
			this._MainLibraryDGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this._MainLibraryDGV.Location = new System.Drawing.Point(0, 25);
			this._MainLibraryDGV.MultiSelect = false;
			this._MainLibraryDGV.Name = "_MainLibraryDGV";
			this._MainLibraryDGV.ReadOnly = true;
			this._MainLibraryDGV.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this._MainLibraryDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
			this._MainLibraryDGV.Size = new System.Drawing.Size(897, 145);
			this._MainLibraryDGV.TabIndex = 0;
			// 
			// toolStrip2
			// 
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._RemoveLibBtn,
            this._SelectAllLibBtn,
            this._UnselectAllLibBtn});
			this.toolStrip2.Location = new System.Drawing.Point(0, 0);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.ShowItemToolTips = false;
			this.toolStrip2.Size = new System.Drawing.Size(897, 25);
			this.toolStrip2.TabIndex = 2;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// _RemoveLibBtn
			// 
			this._RemoveLibBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._RemoveLibBtn.Image = ((System.Drawing.Image)(resources.GetObject("_RemoveLibBtn.Image")));
			this._RemoveLibBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._RemoveLibBtn.Name = "_RemoveLibBtn";
			this._RemoveLibBtn.Size = new System.Drawing.Size(50, 22);
			this._RemoveLibBtn.Text = "Remove";
			this._RemoveLibBtn.Click += new System.EventHandler(this.RemoveBtn_Click);
			// 
			// _SelectAllLibBtn
			// 
			this._SelectAllLibBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._SelectAllLibBtn.Image = ((System.Drawing.Image)(resources.GetObject("_SelectAllLibBtn.Image")));
			this._SelectAllLibBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._SelectAllLibBtn.Name = "_SelectAllLibBtn";
			this._SelectAllLibBtn.Size = new System.Drawing.Size(54, 22);
			this._SelectAllLibBtn.Text = "Select All";
			this._SelectAllLibBtn.Click += new System.EventHandler(this.SelectAllMainLibBtn_Click);
			// 
			// _UnselectAllLibBtn
			// 
			this._UnselectAllLibBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._UnselectAllLibBtn.Image = ((System.Drawing.Image)(resources.GetObject("_UnselectAllLibBtn.Image")));
			this._UnselectAllLibBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._UnselectAllLibBtn.Name = "_UnselectAllLibBtn";
			this._UnselectAllLibBtn.Size = new System.Drawing.Size(66, 22);
			this._UnselectAllLibBtn.Text = "Unselect All";
			this._UnselectAllLibBtn.Click += new System.EventHandler(this.UnselectAllMainLibBtn_Click);
			// 
			// _MFVContainer
			// 
			this._MFVContainer.AutoScroll = true;
			this._MFVContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._MFVContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._MFVContainer.Location = new System.Drawing.Point(0, 25);
			this._MFVContainer.Name = "_MFVContainer";
			this._MFVContainer.OnAllSelected = null;
			this._MFVContainer.OnEmpty = null;
			this._MFVContainer.OnNotAllSelected = null;
			this._MFVContainer.OnNothingSelected = null;
			this._MFVContainer.Size = new System.Drawing.Size(897, 495);
			this._MFVContainer.TabIndex = 2;
			// 
			// toolStrip3
			// 
			this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._EmailModelFileBtn,
            this._SaveModelFileBtn});
			this.toolStrip3.Location = new System.Drawing.Point(0, 520);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStrip3.ShowItemToolTips = false;
			this.toolStrip3.Size = new System.Drawing.Size(897, 25);
			this.toolStrip3.TabIndex = 1;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// _EmailModelFileBtn
			// 
			this._EmailModelFileBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this._EmailModelFileBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._EmailModelFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("_EmailModelFileBtn.Image")));
			this._EmailModelFileBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._EmailModelFileBtn.Name = "_EmailModelFileBtn";
			this._EmailModelFileBtn.Size = new System.Drawing.Size(85, 22);
			this._EmailModelFileBtn.Text = "Email Model File";
			this._EmailModelFileBtn.Click += new System.EventHandler(this.EmailMdlBtn_Click);
			// 
			// _SaveModelFileBtn
			// 
			this._SaveModelFileBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this._SaveModelFileBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._SaveModelFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("_SaveModelFileBtn.Image")));
			this._SaveModelFileBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._SaveModelFileBtn.Name = "_SaveModelFileBtn";
			this._SaveModelFileBtn.Size = new System.Drawing.Size(85, 22);
			this._SaveModelFileBtn.Text = "Save Model File";
			this._SaveModelFileBtn.Click += new System.EventHandler(this.SaveMdlBtn_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._OpenFileBtn,
            this._AddToLibraryBtn,
            this._CreateNewBtn,
            this._SelectAllImportedBtn,
            this._UnselectAllImportedBtn,
            this._CloseAllBtn});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.ShowItemToolTips = false;
			this.toolStrip1.Size = new System.Drawing.Size(897, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// _OpenFileBtn
			// 
			this._OpenFileBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._OpenFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("_OpenFileBtn.Image")));
			this._OpenFileBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._OpenFileBtn.Name = "_OpenFileBtn";
			this._OpenFileBtn.Size = new System.Drawing.Size(56, 22);
			this._OpenFileBtn.Text = "Open File";
			this._OpenFileBtn.Click += new System.EventHandler(this.OpenFileBtn_Click);
			// 
			// _AddToLibraryBtn
			// 
			this._AddToLibraryBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._AddToLibraryBtn.Image = ((System.Drawing.Image)(resources.GetObject("_AddToLibraryBtn.Image")));
			this._AddToLibraryBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._AddToLibraryBtn.Name = "_AddToLibraryBtn";
			this._AddToLibraryBtn.Size = new System.Drawing.Size(81, 22);
			this._AddToLibraryBtn.Text = "Add To Library";
			this._AddToLibraryBtn.Click += new System.EventHandler(this.AddToMainLibBtn_Click);
			// 
			// _CreateNewBtn
			// 
			this._CreateNewBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._CreateNewBtn.Image = ((System.Drawing.Image)(resources.GetObject("_CreateNewBtn.Image")));
			this._CreateNewBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._CreateNewBtn.Name = "_CreateNewBtn";
			this._CreateNewBtn.Size = new System.Drawing.Size(68, 22);
			this._CreateNewBtn.Text = "Create New";
			this._CreateNewBtn.Click += new System.EventHandler(this.CreateNew_Click);
			// 
			// _SelectAllImportedBtn
			// 
			this._SelectAllImportedBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._SelectAllImportedBtn.Image = ((System.Drawing.Image)(resources.GetObject("_SelectAllImportedBtn.Image")));
			this._SelectAllImportedBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._SelectAllImportedBtn.Name = "_SelectAllImportedBtn";
			this._SelectAllImportedBtn.Size = new System.Drawing.Size(54, 22);
			this._SelectAllImportedBtn.Text = "Select All";
			this._SelectAllImportedBtn.Click += new System.EventHandler(this.SelectAllImportedLibBtn_Click);
			// 
			// _UnselectAllImportedBtn
			// 
			this._UnselectAllImportedBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._UnselectAllImportedBtn.Image = ((System.Drawing.Image)(resources.GetObject("_UnselectAllImportedBtn.Image")));
			this._UnselectAllImportedBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._UnselectAllImportedBtn.Name = "_UnselectAllImportedBtn";
			this._UnselectAllImportedBtn.Size = new System.Drawing.Size(66, 22);
			this._UnselectAllImportedBtn.Text = "Unselect All";
			this._UnselectAllImportedBtn.Click += new System.EventHandler(this.UnselectAllImportedLibBtn_Click);
			// 
			// _CloseAllBtn
			// 
			this._CloseAllBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._CloseAllBtn.Image = ((System.Drawing.Image)(resources.GetObject("_CloseAllBtn.Image")));
			this._CloseAllBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._CloseAllBtn.Name = "_CloseAllBtn";
			this._CloseAllBtn.Size = new System.Drawing.Size(51, 22);
			this._CloseAllBtn.Text = "Close All";
			this._CloseAllBtn.Click += new System.EventHandler(this.CloseAllBtn_Click);
			// 
			// _OpenFileDialog
			// 
			this._OpenFileDialog.Filter = "AquaSorp Analysis File (*.axd)|*.axd|AquaSorp Merge File (*.mxd)|*.mxd|Binary Mode" +
				"l File (*.mdl)|*.mdl|XML Model File (*.mdlx)|*.mdlx";
			this._OpenFileDialog.Multiselect = true;
			this._OpenFileDialog.Title = "Open File";
			// 
			// _SaveFileDialog
			// 
			this._SaveFileDialog.DefaultExt = "msi";
			this._SaveFileDialog.Filter = "Binary Model File (*.mdl)|*.mdl|XML Model File (*.mdlx)|*.mdlx";
			this._SaveFileDialog.Title = "Save Model File";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(897, 719);
			this.Controls.Add(this._LibraryViewerPnl);
			this.MinimumSize = new System.Drawing.Size(500, 350);
			this.Name = "MainForm";
			this.Text = "MSI Manager";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this._LibraryViewerPnl.Panel1.ResumeLayout(false);
			this._LibraryViewerPnl.Panel1.PerformLayout();
			this._LibraryViewerPnl.Panel2.ResumeLayout(false);
			this._LibraryViewerPnl.Panel2.PerformLayout();
			this._LibraryViewerPnl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._MainLibraryDGV)).EndInit();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
