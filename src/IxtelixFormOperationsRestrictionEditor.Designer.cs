using TalnoTor.ComponentModel.Security;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    partial class IxtelixFormOperationsRestrictionEditor
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlOkCancel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxOperation = new System.Windows.Forms.GroupBox();
            this.ixtelixOperationListBox = new System.Windows.Forms.ListBox();
            this.ixtelixOperationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gbxFunction = new System.Windows.Forms.GroupBox();
            this.ixtelixFunctionListBox = new System.Windows.Forms.ListBox();
            this.ixtelixFunctionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tableLayoutPanel.SuspendLayout();
            this.pnlOkCancel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixtelixOperationBindingSource)).BeginInit();
            this.gbxFunction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixtelixFunctionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(309, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(390, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel.Controls.Add(this.pnlOkCancel, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.panel1, 1, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(478, 431);
            this.tableLayoutPanel.TabIndex = 17;
            // 
            // pnlOkCancel
            // 
            this.pnlOkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOkCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlOkCancel.Controls.Add(this.btnCancel);
            this.pnlOkCancel.Controls.Add(this.btnOk);
            this.pnlOkCancel.Location = new System.Drawing.Point(5, 397);
            this.pnlOkCancel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOkCancel.Name = "pnlOkCancel";
            this.pnlOkCancel.Size = new System.Drawing.Size(468, 29);
            this.pnlOkCancel.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbxOperation);
            this.panel1.Controls.Add(this.gbxFunction);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 386);
            this.panel1.TabIndex = 19;
            // 
            // gbxOperation
            // 
            this.gbxOperation.Controls.Add(this.ixtelixOperationListBox);
            this.gbxOperation.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbxOperation.Location = new System.Drawing.Point(229, 0);
            this.gbxOperation.Name = "gbxOperation";
            this.gbxOperation.Size = new System.Drawing.Size(233, 386);
            this.gbxOperation.TabIndex = 2;
            this.gbxOperation.TabStop = false;
            this.gbxOperation.Text = "Operações da Função";
            // 
            // ixtelixOperationListBox
            // 
            this.ixtelixOperationListBox.DataSource = this.ixtelixOperationBindingSource;
            this.ixtelixOperationListBox.DisplayMember = "Name";
            this.ixtelixOperationListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ixtelixOperationListBox.FormattingEnabled = true;
            this.ixtelixOperationListBox.Location = new System.Drawing.Point(3, 16);
            this.ixtelixOperationListBox.Name = "ixtelixOperationListBox";
            this.ixtelixOperationListBox.Size = new System.Drawing.Size(227, 367);
            this.ixtelixOperationListBox.TabIndex = 0;
            this.ixtelixOperationListBox.ValueMember = "Key";
            // 
            // ixtelixOperationBindingSource
            // 
            this.ixtelixOperationBindingSource.DataSource = typeof(IIxtelixKeyName);
            // 
            // gbxFunction
            // 
            this.gbxFunction.Controls.Add(this.ixtelixFunctionListBox);
            this.gbxFunction.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxFunction.Location = new System.Drawing.Point(0, 0);
            this.gbxFunction.Name = "gbxFunction";
            this.gbxFunction.Size = new System.Drawing.Size(229, 386);
            this.gbxFunction.TabIndex = 3;
            this.gbxFunction.TabStop = false;
            this.gbxFunction.Text = "Funções do Módulo";
            // 
            // ixtelixFunctionListBox
            // 
            this.ixtelixFunctionListBox.DataSource = this.ixtelixFunctionBindingSource;
            this.ixtelixFunctionListBox.DisplayMember = "Name";
            this.ixtelixFunctionListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ixtelixFunctionListBox.FormattingEnabled = true;
            this.ixtelixFunctionListBox.Location = new System.Drawing.Point(3, 16);
            this.ixtelixFunctionListBox.Name = "ixtelixFunctionListBox";
            this.ixtelixFunctionListBox.Size = new System.Drawing.Size(223, 367);
            this.ixtelixFunctionListBox.TabIndex = 0;
            this.ixtelixFunctionListBox.ValueMember = "Key";
            // 
            // ixtelixFunctionBindingSource
            // 
            this.ixtelixFunctionBindingSource.DataSource = typeof(IIxtelixKeyName);
            this.ixtelixFunctionBindingSource.CurrentChanged += new System.EventHandler(this.ixtelixFunctionBindingSource_CurrentChanged);
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewComboBoxColumn1.DataPropertyName = "Function";
            this.dataGridViewComboBoxColumn1.HeaderText = "Função";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.ReadOnly = true;
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // IxtelixFormOperationsRestrictionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 431);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "IxtelixFormRestrictionEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Funções e Operações do Módulo de Sistema";
            this.Load += new System.EventHandler(this.IxtelixFormRestrictionEditor_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.pnlOkCancel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbxOperation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ixtelixOperationBindingSource)).EndInit();
            this.gbxFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ixtelixFunctionBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel pnlOkCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.GroupBox gbxOperation;
        private System.Windows.Forms.GroupBox gbxFunction;
        private System.Windows.Forms.ListBox ixtelixOperationListBox;
        private System.Windows.Forms.BindingSource ixtelixOperationBindingSource;
        private System.Windows.Forms.ListBox ixtelixFunctionListBox;
        private System.Windows.Forms.BindingSource ixtelixFunctionBindingSource;
    }
}
