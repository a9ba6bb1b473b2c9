namespace BulkSMSSender
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class mainFrm
    {
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.buynow_menu = new ToolStripMenuItem();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label23 = new Label();
            this.txtNumber = new TextBox();
            this.btnAddNumber = new Button();
            this.btnRemoveDuplicate = new Button();
            this.label24 = new Label();
            this.txtName = new TextBox();
            this.label5 = new Label();
            this.lblNumberCount = new Label();
            this.lstPhoneNumbers = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.label36 = new Label();
            this.cmbTemplate = new ListBox();
            this.label8 = new Label();
            this.cmbCustomField = new ListBox();
            this.label34 = new Label();
            this.cmbPrefix = new ComboBox();
            this.chkSignatureAdd = new CheckBox();
            this.btnShowField = new Button();
            this.lblVariant = new Label();
            this.panelFields = new Panel();
            this.cmbFieldName = new ComboBox();
            this.btnCloseFields = new Button();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.buynow_menu });
            this.menuStrip1.Name = "menuStrip1";
            // 
            // buynow_menu
            // 
            this.buynow_menu.Name = "buynow_menu";
            this.buynow_menu.Text = "Buy Now";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtNumber, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddNumber, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRemoveDuplicate, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label24, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNumberCount, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lstPhoneNumbers, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label36, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbTemplate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbCustomField, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label34, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmbPrefix, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkSignatureAdd, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnShowField, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblVariant, 0, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // 
            // label23
            // 
            this.label23.Anchor = AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.Text = "Mobile Number";
            // 
            // txtNumber
            // 
            this.txtNumber.Dock = DockStyle.Fill;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.KeyDown += new KeyEventHandler(this.txtNumber_KeyDown);
            this.txtNumber.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // btnAddNumber
            // 
            this.btnAddNumber.AutoSize = true;
            this.btnAddNumber.Name = "btnAddNumber";
            this.btnAddNumber.Text = "Add";
            this.btnAddNumber.Click += new System.EventHandler(this.btnAddNumber_Click);
            // 
            // btnRemoveDuplicate
            // 
            this.btnRemoveDuplicate.AutoSize = true;
            this.btnRemoveDuplicate.Name = "btnRemoveDuplicate";
            this.btnRemoveDuplicate.Text = "Remove Duplicate";
            this.btnRemoveDuplicate.Click += new System.EventHandler(this.btnRemoveDuplicate_Click);
            // 
            // label24
            // 
            this.label24.Anchor = AnchorStyles.Left;
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Dock = DockStyle.Fill;
            this.txtName.Name = "txtName";
            this.txtName.KeyPress += new KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "Numbers";
            // 
            // lblNumberCount
            // 
            this.lblNumberCount.Anchor = AnchorStyles.Left;
            this.lblNumberCount.AutoSize = true;
            this.lblNumberCount.Name = "lblNumberCount";
            this.lblNumberCount.Text = "0";
            // 
            // lstPhoneNumbers
            // 
            this.lstPhoneNumbers.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.tableLayoutPanel1.SetColumnSpan(this.lstPhoneNumbers, 4);
            this.lstPhoneNumbers.Dock = DockStyle.Fill;
            this.lstPhoneNumbers.FullRowSelect = true;
            this.lstPhoneNumbers.Name = "lstPhoneNumbers";
            this.lstPhoneNumbers.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mobile Number";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Message Preview";
            this.columnHeader3.Width = 300;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.Text = "Templates";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.Dock = DockStyle.Fill;
            this.cmbTemplate.Name = "cmbTemplate";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "Field";
            // 
            // cmbCustomField
            // 
            this.cmbCustomField.Dock = DockStyle.Fill;
            this.cmbCustomField.Name = "cmbCustomField";
            // 
            // label34
            // 
            this.label34.Anchor = AnchorStyles.Left;
            this.label34.AutoSize = true;
            this.label34.Name = "label34";
            this.label34.Text = "Country";
            // 
            // cmbPrefix
            // 
            this.cmbPrefix.Dock = DockStyle.Fill;
            this.cmbPrefix.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPrefix.Name = "cmbPrefix";
            // 
            // chkSignatureAdd
            // 
            this.chkSignatureAdd.AutoSize = true;
            this.chkSignatureAdd.Name = "chkSignatureAdd";
            this.chkSignatureAdd.Text = "Add Signature";
            // 
            // btnShowField
            // 
            this.btnShowField.AutoSize = true;
            this.btnShowField.Name = "btnShowField";
            this.btnShowField.Text = "Custom Fields";
            this.btnShowField.Click += new System.EventHandler(this.btnShowField_Click);
            // 
            // lblVariant
            // 
            this.lblVariant.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblVariant, 4);
            this.lblVariant.Name = "lblVariant";
            // 
            // panelFields
            // 
            this.panelFields.BorderStyle = BorderStyle.FixedSingle;
            this.panelFields.Controls.Add(this.cmbFieldName);
            this.panelFields.Controls.Add(this.btnCloseFields);
            this.panelFields.Location = new Point(200, 150);
            this.panelFields.Name = "panelFields";
            this.panelFields.Size = new Size(300, 80);
            this.panelFields.Visible = false;
            // 
            // cmbFieldName
            // 
            this.cmbFieldName.Location = new Point(10, 10);
            this.cmbFieldName.Name = "cmbFieldName";
            this.cmbFieldName.Size = new Size(200, 21);
            // 
            // btnCloseFields
            // 
            this.btnCloseFields.Location = new Point(10, 40);
            this.btnCloseFields.Name = "btnCloseFields";
            this.btnCloseFields.Text = "Close";
            this.btnCloseFields.Click += new System.EventHandler(this.btnCloseFields_Click);
            // 
            // mainFrm
            // 
            this.ClientSize = new Size(700, 500);
            this.Controls.Add(this.panelFields);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainFrm";
            this.Text = "Bulk SMS Sender";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelFields.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
