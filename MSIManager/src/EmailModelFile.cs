/*
 * Collects an attachment name, two addresses, a subject, a message and a binary-or-XML format
 * choice in a modal form, and the caller reads the public fields once it closes. Load prefills the
 * sender from application settings. Send copies every box into the public fields, checks the three
 * required ones, writes the sender back to settings and closes with DialogResult.OK. Cancel, also
 * reached by Escape through CancelButton, closes with DialogResult.Cancel, and with ControlBox off
 * these two buttons are the only ways out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MSIManager
{
    /// <summary>
    /// Modal dialog that only gathers input. The caller reads the public fields after it closes.
    /// They stay unset unless Send passes validation.
    /// </summary>
    public class EmailModelFile : Form
    {
        /// <summary>
        /// Each string is copied from a TextBox or RichTextBox Text, so it is empty rather than
        /// null once Send has run.
        /// </summary>
        public string FileName;
        public string RecipientAddress;
        public string SenderAddress;
        public string Subject;
        public string Message;
        /// <summary>
        /// Taken from the binary option, which the designer starts checked, so it is true unless
        /// the user picks XML.
        /// </summary>
        public bool CreateBinary;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox _AttachmentNameTxt;
        private TextBox _SenderAddressTxt;
        private TextBox _SubjectTxt;
        private TextBox _RecipientAddressTxt;
        private RichTextBox _MessageTxt;        
        private Button _SendBtn;
        private Button _CancelBtn;
        private RadioButton _CreateBinaryOpt;
        private RadioButton _CreateXMLOpt;

        public EmailModelFile()
        {
            InitializeComponent();
        }

        #region " BUTTON HANDLERS "

        /// <summary>
        /// Also runs when the user presses Enter, because the form's AcceptButton is this button.
        /// </summary>
        private void SendBtn_Click(object sender, EventArgs e)
        {
            FileName = _AttachmentNameTxt.Text;
            Subject = _SubjectTxt.Text;
            RecipientAddress = _RecipientAddressTxt.Text;
            SenderAddress = _SenderAddressTxt.Text;
            Message = _MessageTxt.Text;
            // The two radio buttons share one panel, so false here means the XML option is
            // selected.
            CreateBinary = _CreateBinaryOpt.Checked;

            // Only attachment name, recipient and sender are required. Subject and message may be
            // empty. The fields are already copied when this check fails.
            if (FileName == String.Empty
                || RecipientAddress == String.Empty
                || SenderAddress == String.Empty)
            {
                // The form is the owner of the message box, and the dialog stays open so the user
                // can fix the fields. An entry of only spaces passes, because the test is exact
                // equality with String.Empty.
                MessageBox.Show(this, "All required fields must be filled before sending email." ,"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // This assigns the setting in memory. It persists across runs only if
            // Settings.Default.Save is called.
            Properties.Settings.Default.SenderEmailAddress = SenderAddress;
            // Setting DialogResult on a modal form already ends ShowDialog, and Close follows it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closing comes from the button's DialogResult of Cancel, so this handler needs no body.
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {

        }

        #endregion
        #region " EVENT HANDLERS "

        private void EmailModelFile_Load(object sender, EventArgs e)
        {
            // Prefills the sender with the address stored by the last successful Send.
            _SenderAddressTxt.Text = Properties.Settings.Default.SenderEmailAddress;
        }

        #endregion
        #region " GENERATED "

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The labels and the panel are local variables but belong to Controls, so base.Dispose
            // releases them with the form.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._AttachmentNameTxt = new System.Windows.Forms.TextBox();
            this._SenderAddressTxt = new System.Windows.Forms.TextBox();
            this._SubjectTxt = new System.Windows.Forms.TextBox();
            this._RecipientAddressTxt = new System.Windows.Forms.TextBox();
            this._MessageTxt = new System.Windows.Forms.RichTextBox();
            this._SendBtn = new System.Windows.Forms.Button();
            this._CancelBtn = new System.Windows.Forms.Button();
            this._CreateBinaryOpt = new System.Windows.Forms.RadioButton();
            this._CreateXMLOpt = new System.Windows.Forms.RadioButton();
            System.Windows.Forms.Label _AttachmentNameLbl = new System.Windows.Forms.Label();
            System.Windows.Forms.Label _RecipientAddressLbl = new System.Windows.Forms.Label();
            System.Windows.Forms.Label _SenderAddressLbl = new System.Windows.Forms.Label();
            System.Windows.Forms.Label _SubjectLbl = new System.Windows.Forms.Label();
            System.Windows.Forms.Label _MessageLbl = new System.Windows.Forms.Label();
            System.Windows.Forms.Panel _FileFormatPnl = new System.Windows.Forms.Panel();
            _FileFormatPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _AttachmentNameLbl
            // 
            _AttachmentNameLbl.AutoSize = true;
            _AttachmentNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _AttachmentNameLbl.Location = new System.Drawing.Point(10, 10);
            _AttachmentNameLbl.Name = "_AttachmentName";
            _AttachmentNameLbl.Size = new System.Drawing.Size(135, 17);
            _AttachmentNameLbl.TabIndex = 1;
            _AttachmentNameLbl.Text = "Attachment Name";
            // 
            // _RecipientAddressLbl
            // 
            _RecipientAddressLbl.AutoSize = true;
            _RecipientAddressLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _RecipientAddressLbl.Location = new System.Drawing.Point(320, 10);
            _RecipientAddressLbl.Name = "_RecipientAddressLbl";
            _RecipientAddressLbl.Size = new System.Drawing.Size(196, 17);
            _RecipientAddressLbl.TabIndex = 2;
            _RecipientAddressLbl.Text = "Recipient\'s Email Address";
            // 
            // _SenderAddressLbl
            // 
            _SenderAddressLbl.AutoSize = true;
            _SenderAddressLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _SenderAddressLbl.Location = new System.Drawing.Point(320, 60);
            _SenderAddressLbl.Name = "_SenderAddressLbl";
            _SenderAddressLbl.Size = new System.Drawing.Size(180, 17);
            _SenderAddressLbl.TabIndex = 3;
            _SenderAddressLbl.Text = "Sender\'s Email Address";
            // 
            // _SubjectLbl
            // 
            _SubjectLbl.AutoSize = true;
            _SubjectLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _SubjectLbl.Location = new System.Drawing.Point(10, 60);
            _SubjectLbl.Name = "_SubjectLbl";
            _SubjectLbl.Size = new System.Drawing.Size(62, 17);
            _SubjectLbl.TabIndex = 4;
            _SubjectLbl.Text = "Subject";
            // 
            // _MessageLbl
            // 
            _MessageLbl.AutoSize = true;
            _MessageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _MessageLbl.Location = new System.Drawing.Point(10, 110);
            _MessageLbl.Name = "_MessageLbl";
            _MessageLbl.Size = new System.Drawing.Size(72, 17);
            _MessageLbl.TabIndex = 5;
            _MessageLbl.Text = "Message";
            // 
            // _AttachmentNameTxt
            // 
            this._AttachmentNameTxt.Location = new System.Drawing.Point(10, 30);
            this._AttachmentNameTxt.Name = "_AttachmentNameTxt";
            this._AttachmentNameTxt.Size = new System.Drawing.Size(300, 20);
            this._AttachmentNameTxt.TabIndex = 0;
            // 
            // _SenderAddressTxt
            // 
            this._SenderAddressTxt.Location = new System.Drawing.Point(320, 80);
            this._SenderAddressTxt.Name = "_SenderAddressTxt";
            this._SenderAddressTxt.Size = new System.Drawing.Size(300, 20);
            this._SenderAddressTxt.TabIndex = 6;
            // 
            // _SubjectTxt
            // 
            this._SubjectTxt.Location = new System.Drawing.Point(10, 80);
            this._SubjectTxt.Name = "_SubjectTxt";
            this._SubjectTxt.Size = new System.Drawing.Size(300, 20);
            this._SubjectTxt.TabIndex = 7;
            // 
            // _RecipientAddressTxt
            // 
            this._RecipientAddressTxt.Location = new System.Drawing.Point(320, 30);
            this._RecipientAddressTxt.Name = "_RecipientAddressTxt";
            this._RecipientAddressTxt.Size = new System.Drawing.Size(300, 20);
            this._RecipientAddressTxt.TabIndex = 8;
            // 
            // _MessageTxt
            // 
            this._MessageTxt.Location = new System.Drawing.Point(10, 130);
            this._MessageTxt.Name = "_MessageTxt";
            this._MessageTxt.Size = new System.Drawing.Size(610, 150);
            this._MessageTxt.TabIndex = 9;
            this._MessageTxt.Text = "";
            // 
            // _SendBtn
            // 
            this._SendBtn.Location = new System.Drawing.Point(450, 290);
            this._SendBtn.Name = "_SendBtn";
            this._SendBtn.Size = new System.Drawing.Size(80, 23);
            this._SendBtn.TabIndex = 10;
            this._SendBtn.Text = "Send";
            this._SendBtn.UseVisualStyleBackColor = true;
            this._SendBtn.Click += new System.EventHandler(this.SendBtn_Click);
            // 
            // _CancelBtn
            // 
            this._CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelBtn.Location = new System.Drawing.Point(540, 290);
            this._CancelBtn.Name = "_CancelBtn";
            this._CancelBtn.Size = new System.Drawing.Size(80, 23);
            this._CancelBtn.TabIndex = 11;
            this._CancelBtn.Text = "Cancel";
            this._CancelBtn.UseVisualStyleBackColor = true;
            this._CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // _CreateBinaryOpt
            // 
            this._CreateBinaryOpt.AutoSize = true;
            this._CreateBinaryOpt.Checked = true;
            this._CreateBinaryOpt.Location = new System.Drawing.Point(0, 0);
            this._CreateBinaryOpt.Name = "_CreateBinaryOpt";
            this._CreateBinaryOpt.Size = new System.Drawing.Size(139, 17);
            this._CreateBinaryOpt.TabIndex = 12;
            this._CreateBinaryOpt.TabStop = true;
            this._CreateBinaryOpt.Text = "Create Binary Model File";
            this._CreateBinaryOpt.UseVisualStyleBackColor = true;
            // 
            // _CreateXMLOpt
            // 
            this._CreateXMLOpt.AutoSize = true;
            this._CreateXMLOpt.Location = new System.Drawing.Point(150, 0);
            this._CreateXMLOpt.Name = "_CreateXMLOpt";
            this._CreateXMLOpt.Size = new System.Drawing.Size(132, 17);
            this._CreateXMLOpt.TabIndex = 13;
            this._CreateXMLOpt.Text = "Create XML Model File";
            this._CreateXMLOpt.UseVisualStyleBackColor = true;
            // 
            // _FileFormatPnl
            // 
            _FileFormatPnl.Controls.Add(this._CreateBinaryOpt);
            _FileFormatPnl.Controls.Add(this._CreateXMLOpt);
            _FileFormatPnl.Location = new System.Drawing.Point(10, 290);
            _FileFormatPnl.Name = "_FileFormatPnl";
            _FileFormatPnl.Size = new System.Drawing.Size(290, 20);
            _FileFormatPnl.TabIndex = 14;
            // 
            // EmailModelFile
            // 
            this.AcceptButton = this._SendBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelBtn;
            this.ClientSize = new System.Drawing.Size(633, 323);
            this.ControlBox = false;
            this.Controls.Add(_FileFormatPnl);
            this.Controls.Add(this._CancelBtn);
            this.Controls.Add(this._SendBtn);
            this.Controls.Add(this._MessageTxt);
            this.Controls.Add(this._RecipientAddressTxt);
            this.Controls.Add(this._SubjectTxt);
            this.Controls.Add(this._SenderAddressTxt);
            this.Controls.Add(_MessageLbl);
            this.Controls.Add(_SubjectLbl);
            this.Controls.Add(_SenderAddressLbl);
            this.Controls.Add(_RecipientAddressLbl);
            this.Controls.Add(_AttachmentNameLbl);
            this.Controls.Add(this._AttachmentNameTxt);
            this.Name = "EmailModelFile";
            this.Text = "Email Model File";
            this.Load += new System.EventHandler(this.EmailModelFile_Load);
            _FileFormatPnl.ResumeLayout(false);
            _FileFormatPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
