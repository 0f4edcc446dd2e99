using System.Drawing;
using System.Windows.Forms;
namespace TalnoTor.Windows.Forms.ComponentModel
{
    partial class IxtelixFormPickerEditor
    {
        /// <summary>
        /// Clean in use resources.
        /// </summary> 
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean in use resources.
        /// </summary>
        /// <param name="disposing"></param>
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
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.grdComponents = new System.Windows.Forms.DataGridView();
            this.ComponentNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NamespaceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsComponents = new System.Windows.Forms.BindingSource(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsComponents)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "Arquivos dll (*.dll)|*.dll|Arquivos executáveis (*.exe)|*.exe";
            this.openFileDialog.FilterIndex = 2;
            // 
            // grdComponents
            // 
            this.grdComponents.AllowUserToAddRows = false;
            this.grdComponents.AllowUserToDeleteRows = false;
            this.grdComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdComponents.AutoGenerateColumns = false;
            this.grdComponents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdComponents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdComponents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ComponentNameColumn,
            this.NamespaceColumn,
            this.LocationColumn});
            this.grdComponents.DataSource = this.bsComponents;
            this.grdComponents.Location = new System.Drawing.Point(12, 25);
            this.grdComponents.MultiSelect = false;
            this.grdComponents.Name = "grdComponents";
            this.grdComponents.ReadOnly = true;
            this.grdComponents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdComponents.Size = new System.Drawing.Size(414, 250);
            this.grdComponents.TabIndex = 0;
            // 
            // ComponentNameColumn
            // 
            this.ComponentNameColumn.HeaderText = "Nome do Componente";
            this.ComponentNameColumn.Name = "ComponentNameColumn";
            this.ComponentNameColumn.ReadOnly = true;
            this.ComponentNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // NamespaceColumn
            // 
            this.NamespaceColumn.HeaderText = "Namespace";
            this.NamespaceColumn.Name = "NamespaceColumn";
            this.NamespaceColumn.ReadOnly = true;
            // 
            // LocationColumn
            // 
            this.LocationColumn.HeaderText = "Local";
            this.LocationColumn.Name = "LocationColumn";
            this.LocationColumn.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(269, 281);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(351, 281);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(274, 13);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Especifique o formulário a ser utilizado pelo componente:";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(188, 281);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Procurar";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // IxtelixFormPickerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 316);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grdComponents);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IxtelixFormPickerEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seletor de formulário";
            this.Load += new System.EventHandler(this.FormPicker_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsComponents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private OpenFileDialog openFileDialog;
        private DataGridView grdComponents;
        private Button btnOK;
        private Button btnCancel;
        private Label lblTitle;
        private Button btnBrowse;
        private BindingSource bsComponents;
        private DataGridViewTextBoxColumn ComponentNameColumn;
        private DataGridViewTextBoxColumn NamespaceColumn;
        private DataGridViewTextBoxColumn LocationColumn;

    }
}
