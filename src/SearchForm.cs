/*
 * A search window for column definitions: the user picks an environment, filters table and column
 * names with an "is" or "contains" operator, picks a data type, and the results fill a read-only
 * grid. The constructor builds the controls, then Reset fills the environment list, then
 * InitTypeComboBox loads data types for whichever environment is then selected. Search and
 * InitTypeComboBox pass control text straight to DbEngine, send any exception to ExceptionHandler,
 * and hide the busy panel in a finally block. Grid columns bind by DataPropertyName (SchemaName,
 * TableName and so on) with AutoGenerateColumns off, so search results must expose those property
 * names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DbTools.Common
{
    /// <summary>
    /// Implements a document window for searching
    /// </summary>
    public class SearchForm : LibSolteria.Windows.DocumentWindow
    {
        
        /// <summary>
        /// Owns both binding sources; Dispose releases it.
        /// </summary>
        private IContainer components = null;
        private SplitContainer uxSplitContainer;
        private DataGridView uxDataGridView;
        private Label uxEnvironmentLabel;
        private ComboBox uxEnvironmentComboBox;
        private DataGridViewTextBoxColumn schemaNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tableNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn columnNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isNullableDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isIdentityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isPkeyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn columnOrderDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn defaultValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn columnDescDataGridViewTextBoxColumn;
        /// <summary>
        /// Grid binding at design time only; Search replaces the grid's DataSource with the
        /// DbEngine result.
        /// </summary>
        private BindingSource uxColumnDefBindingSource;
        private MainDataSet uxMainDataSet;
        private Button uxResetButton;
        private Button uxSearchButton;
        private ComboBox uxTypeComboBox;
        private Label uxTypeLabel;
        private TextBox uxColumnTextBox;
        private Label uxColumnLabel;
        private TextBox uxTableTextBox;
        private Label uxTableLabel;
        /// <summary>
        /// Designer binds this to the dataset's Environment table; Reset rebinds it to
        /// Environments.DataSource.
        /// </summary>
        private BindingSource uxEnvironmentBindingSource;
        private ComboBox uxColumnNameOperatorComboBox;
        private ComboBox uxTableNameOperatorComboBox;

        /// <summary>
        /// Implements the constructor
        /// </summary>
        public SearchForm()
        {
            InitializeComponent();
            // Reset must run before InitTypeComboBox, because the type query reads the environment
            // combo's text.
            Reset();
            InitTypeComboBox();
        }

        /// <summary>
        /// Implements the handler for the search button's click event
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void uxSearchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Implements resetting the UI
        /// </summary>
        private void Reset()
        {
            try
            {
                // Stays empty when nothing was selected, which leads to the deselect branch below.
                string environment = "";

                // The selection is captured before rebinding, because changing the DataSource can
                // change the selection.
                if (uxEnvironmentComboBox.SelectedIndex >= 0)
                    environment = uxEnvironmentComboBox.Text;

                uxEnvironmentBindingSource.DataSource = Environments.DataSource;

                // ValueMember and DisplayMember are both "Name", so the captured display text can
                // be set back as SelectedValue.
                if (environment.Length > 0)
                    uxEnvironmentComboBox.SelectedValue = environment;
                else
                    uxEnvironmentComboBox.SelectedIndex = -1;

                // Items are "is" then "contains", so table names default to "is" and column names
                // to "contains".
                uxTableNameOperatorComboBox.SelectedIndex = 0;
                uxColumnNameOperatorComboBox.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                LibSolteria.Windows.ExceptionHandler.Handle(ex);
            }
        }

        /// <summary>
        /// Implements searching
        /// </summary>
        private void Search()
        {
            try
            {
                try
                {
                    LibSolteria.Windows.BusyPanel.Status = "Searching column definitions";
                    // Operator and type are passed as their displayed text, such as "contains",
                    // not as indexes.
                    uxDataGridView.DataSource = DbEngine.Search(uxEnvironmentComboBox.Text, uxTableTextBox.Text, uxTableNameOperatorComboBox.Text, uxColumnTextBox.Text, uxColumnNameOperatorComboBox.Text, uxTypeComboBox.Text);
                }
                catch (Exception ex)
                {
                    LibSolteria.Windows.ExceptionHandler.Handle(ex);
                }
            }
            finally
            {
                // Runs even after a failure, so the busy panel never stays visible.
                LibSolteria.Windows.BusyPanel.Hide();
            }
        }

        /// <summary>
        /// Implements the handler for the environment combo box's selected index changed event
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void uxEnvironmentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Implements initializing the data type combo box
        /// </summary>
        private void InitTypeComboBox()
        {
            try
            {
                try
                {
                    LibSolteria.Windows.BusyPanel.Status = "Querying data types";
                    // Kept because replacing the DataSource below resets the selection.
                    string type = uxTypeComboBox.Text;
                    List<string> types = DbEngine.GetDataTypes(uxEnvironmentComboBox.Text);
                    uxTypeComboBox.DataSource = types;

                    // The earlier type is restored only if the new environment still offers it;
                    // otherwise the list's default selection stands.
                    if (uxTypeComboBox.Items.Contains(type))
                        uxTypeComboBox.SelectedItem = type;
                }
                catch (Exception ex)
                {
                    LibSolteria.Windows.ExceptionHandler.Handle(ex);
                }
            }
            finally
            {
                LibSolteria.Windows.BusyPanel.Hide();
            }
        }

        /// <summary>
        /// Implements the handler for the reset button's click event
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void uxResetButton_Click(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Implements disposing this object
        /// </summary>
        /// <param name="disposing">Indicates whether the object is being disposed from dispose</param>
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit Dispose; on the finalizer path the managed components are left
            // alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Implements the initialization of the form
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxSplitContainer = new System.Windows.Forms.SplitContainer();
            this.uxColumnNameOperatorComboBox = new System.Windows.Forms.ComboBox();
            this.uxTableNameOperatorComboBox = new System.Windows.Forms.ComboBox();
            this.uxEnvironmentLabel = new System.Windows.Forms.Label();
            this.uxEnvironmentComboBox = new System.Windows.Forms.ComboBox();
            this.uxEnvironmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uxMainDataSet = new DbTools.Common.MainDataSet();
            this.uxResetButton = new System.Windows.Forms.Button();
            this.uxSearchButton = new System.Windows.Forms.Button();
            this.uxTypeComboBox = new System.Windows.Forms.ComboBox();
            this.uxTypeLabel = new System.Windows.Forms.Label();
            this.uxColumnTextBox = new System.Windows.Forms.TextBox();
            this.uxColumnLabel = new System.Windows.Forms.Label();
            this.uxTableTextBox = new System.Windows.Forms.TextBox();
            this.uxTableLabel = new System.Windows.Forms.Label();
            this.uxDataGridView = new System.Windows.Forms.DataGridView();
            this.schemaNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isNullableDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isIdentityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isPkeyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOrderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDescDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxColumnDefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uxSplitContainer.Panel1.SuspendLayout();
            this.uxSplitContainer.Panel2.SuspendLayout();
            this.uxSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxEnvironmentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColumnDefBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSplitContainer
            // 
            this.uxSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.uxSplitContainer.IsSplitterFixed = true;
            this.uxSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.uxSplitContainer.Name = "uxSplitContainer";
            this.uxSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // uxSplitContainer.Panel1
            // 
            this.uxSplitContainer.Panel1.Controls.Add(this.uxColumnNameOperatorComboBox);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxTableNameOperatorComboBox);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxEnvironmentLabel);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxEnvironmentComboBox);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxResetButton);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxSearchButton);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxTypeComboBox);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxTypeLabel);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxColumnTextBox);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxColumnLabel);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxTableTextBox);
            this.uxSplitContainer.Panel1.Controls.Add(this.uxTableLabel);
            // 
            // uxSplitContainer.Panel2
            // 
            this.uxSplitContainer.Panel2.Controls.Add(this.uxDataGridView);
            this.uxSplitContainer.Size = new System.Drawing.Size(709, 273);
            this.uxSplitContainer.SplitterDistance = 125;
            this.uxSplitContainer.TabIndex = 0;
            // 
            // uxColumnNameOperatorComboBox
            // 
            this.uxColumnNameOperatorComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.uxColumnNameOperatorComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.uxColumnNameOperatorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxColumnNameOperatorComboBox.FormattingEnabled = true;
            this.uxColumnNameOperatorComboBox.Items.AddRange(new object[] {
            "is",
            "contains"});
            this.uxColumnNameOperatorComboBox.Location = new System.Drawing.Point(94, 65);
            this.uxColumnNameOperatorComboBox.Name = "uxColumnNameOperatorComboBox";
            this.uxColumnNameOperatorComboBox.Size = new System.Drawing.Size(74, 21);
            this.uxColumnNameOperatorComboBox.TabIndex = 6;
            // 
            // uxTableNameOperatorComboBox
            // 
            this.uxTableNameOperatorComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.uxTableNameOperatorComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.uxTableNameOperatorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTableNameOperatorComboBox.FormattingEnabled = true;
            this.uxTableNameOperatorComboBox.Items.AddRange(new object[] {
            "is",
            "contains"});
            this.uxTableNameOperatorComboBox.Location = new System.Drawing.Point(94, 39);
            this.uxTableNameOperatorComboBox.Name = "uxTableNameOperatorComboBox";
            this.uxTableNameOperatorComboBox.Size = new System.Drawing.Size(74, 21);
            this.uxTableNameOperatorComboBox.TabIndex = 3;
            // 
            // uxEnvironmentLabel
            // 
            this.uxEnvironmentLabel.AutoSize = true;
            this.uxEnvironmentLabel.Location = new System.Drawing.Point(12, 15);
            this.uxEnvironmentLabel.Name = "uxEnvironmentLabel";
            this.uxEnvironmentLabel.Size = new System.Drawing.Size(69, 13);
            this.uxEnvironmentLabel.TabIndex = 0;
            this.uxEnvironmentLabel.Text = "&Environment:";
            // 
            // uxEnvironmentComboBox
            // 
            this.uxEnvironmentComboBox.DataSource = this.uxEnvironmentBindingSource;
            this.uxEnvironmentComboBox.DisplayMember = "Name";
            this.uxEnvironmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxEnvironmentComboBox.FormattingEnabled = true;
            this.uxEnvironmentComboBox.Location = new System.Drawing.Point(94, 12);
            this.uxEnvironmentComboBox.Name = "uxEnvironmentComboBox";
            this.uxEnvironmentComboBox.Size = new System.Drawing.Size(259, 21);
            this.uxEnvironmentComboBox.TabIndex = 1;
            this.uxEnvironmentComboBox.ValueMember = "Name";
            this.uxEnvironmentComboBox.SelectedIndexChanged += new System.EventHandler(this.uxEnvironmentComboBox_SelectedIndexChanged);
            // 
            // uxEnvironmentBindingSource
            // 
            this.uxEnvironmentBindingSource.DataMember = "Environment";
            this.uxEnvironmentBindingSource.DataSource = this.uxMainDataSet;
            // 
            // uxMainDataSet
            // 
            this.uxMainDataSet.DataSetName = "MainDataSet";
            this.uxMainDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uxResetButton
            // 
            this.uxResetButton.Location = new System.Drawing.Point(359, 41);
            this.uxResetButton.Name = "uxResetButton";
            this.uxResetButton.Size = new System.Drawing.Size(75, 23);
            this.uxResetButton.TabIndex = 11;
            this.uxResetButton.Text = "&Reset";
            this.uxResetButton.UseVisualStyleBackColor = true;
            this.uxResetButton.Click += new System.EventHandler(this.uxResetButton_Click);
            // 
            // uxSearchButton
            // 
            this.uxSearchButton.Location = new System.Drawing.Point(359, 12);
            this.uxSearchButton.Name = "uxSearchButton";
            this.uxSearchButton.Size = new System.Drawing.Size(75, 23);
            this.uxSearchButton.TabIndex = 10;
            this.uxSearchButton.Text = "&Search";
            this.uxSearchButton.UseVisualStyleBackColor = true;
            this.uxSearchButton.Click += new System.EventHandler(this.uxSearchButton_Click);
            // 
            // uxTypeComboBox
            // 
            this.uxTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.uxTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.uxTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTypeComboBox.FormattingEnabled = true;
            this.uxTypeComboBox.Location = new System.Drawing.Point(94, 91);
            this.uxTypeComboBox.Name = "uxTypeComboBox";
            this.uxTypeComboBox.Size = new System.Drawing.Size(259, 21);
            this.uxTypeComboBox.TabIndex = 9;
            // 
            // uxTypeLabel
            // 
            this.uxTypeLabel.AutoSize = true;
            this.uxTypeLabel.Location = new System.Drawing.Point(12, 94);
            this.uxTypeLabel.Name = "uxTypeLabel";
            this.uxTypeLabel.Size = new System.Drawing.Size(60, 13);
            this.uxTypeLabel.TabIndex = 8;
            this.uxTypeLabel.Text = "&Data Type:";
            // 
            // uxColumnTextBox
            // 
            this.uxColumnTextBox.Location = new System.Drawing.Point(174, 65);
            this.uxColumnTextBox.Name = "uxColumnTextBox";
            this.uxColumnTextBox.Size = new System.Drawing.Size(179, 20);
            this.uxColumnTextBox.TabIndex = 7;
            // 
            // uxColumnLabel
            // 
            this.uxColumnLabel.AutoSize = true;
            this.uxColumnLabel.Location = new System.Drawing.Point(12, 68);
            this.uxColumnLabel.Name = "uxColumnLabel";
            this.uxColumnLabel.Size = new System.Drawing.Size(76, 13);
            this.uxColumnLabel.TabIndex = 5;
            this.uxColumnLabel.Text = "&Column Name:";
            // 
            // uxTableTextBox
            // 
            this.uxTableTextBox.Location = new System.Drawing.Point(174, 39);
            this.uxTableTextBox.Name = "uxTableTextBox";
            this.uxTableTextBox.Size = new System.Drawing.Size(179, 20);
            this.uxTableTextBox.TabIndex = 4;
            // 
            // uxTableLabel
            // 
            this.uxTableLabel.AutoSize = true;
            this.uxTableLabel.Location = new System.Drawing.Point(12, 42);
            this.uxTableLabel.Name = "uxTableLabel";
            this.uxTableLabel.Size = new System.Drawing.Size(68, 13);
            this.uxTableLabel.TabIndex = 2;
            this.uxTableLabel.Text = "&Table Name:";
            // 
            // uxDataGridView
            // 
            this.uxDataGridView.AllowUserToAddRows = false;
            this.uxDataGridView.AllowUserToDeleteRows = false;
            this.uxDataGridView.AllowUserToOrderColumns = true;
            this.uxDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.uxDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uxDataGridView.AutoGenerateColumns = false;
            this.uxDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uxDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.schemaNameDataGridViewTextBoxColumn,
            this.tableNameDataGridViewTextBoxColumn,
            this.columnNameDataGridViewTextBoxColumn,
            this.dataTypeDataGridViewTextBoxColumn,
            this.isNullableDataGridViewTextBoxColumn,
            this.isIdentityDataGridViewTextBoxColumn,
            this.isPkeyDataGridViewTextBoxColumn,
            this.columnOrderDataGridViewTextBoxColumn,
            this.defaultValueDataGridViewTextBoxColumn,
            this.columnDescDataGridViewTextBoxColumn});
            this.uxDataGridView.DataSource = this.uxColumnDefBindingSource;
            this.uxDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxDataGridView.Location = new System.Drawing.Point(0, 0);
            this.uxDataGridView.Name = "uxDataGridView";
            this.uxDataGridView.ReadOnly = true;
            this.uxDataGridView.Size = new System.Drawing.Size(709, 144);
            this.uxDataGridView.TabIndex = 0;
            // 
            // schemaNameDataGridViewTextBoxColumn
            // 
            this.schemaNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.schemaNameDataGridViewTextBoxColumn.DataPropertyName = "SchemaName";
            this.schemaNameDataGridViewTextBoxColumn.HeaderText = "Schema";
            this.schemaNameDataGridViewTextBoxColumn.Name = "schemaNameDataGridViewTextBoxColumn";
            this.schemaNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.schemaNameDataGridViewTextBoxColumn.Width = 71;
            // 
            // tableNameDataGridViewTextBoxColumn
            // 
            this.tableNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tableNameDataGridViewTextBoxColumn.DataPropertyName = "TableName";
            this.tableNameDataGridViewTextBoxColumn.HeaderText = "Table";
            this.tableNameDataGridViewTextBoxColumn.Name = "tableNameDataGridViewTextBoxColumn";
            this.tableNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.tableNameDataGridViewTextBoxColumn.Width = 59;
            // 
            // columnNameDataGridViewTextBoxColumn
            // 
            this.columnNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.columnNameDataGridViewTextBoxColumn.DataPropertyName = "ColumnName";
            this.columnNameDataGridViewTextBoxColumn.HeaderText = "Column";
            this.columnNameDataGridViewTextBoxColumn.Name = "columnNameDataGridViewTextBoxColumn";
            this.columnNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.columnNameDataGridViewTextBoxColumn.Width = 67;
            // 
            // dataTypeDataGridViewTextBoxColumn
            // 
            this.dataTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataTypeDataGridViewTextBoxColumn.DataPropertyName = "DataType";
            this.dataTypeDataGridViewTextBoxColumn.HeaderText = "Type";
            this.dataTypeDataGridViewTextBoxColumn.Name = "dataTypeDataGridViewTextBoxColumn";
            this.dataTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.dataTypeDataGridViewTextBoxColumn.Width = 56;
            // 
            // isNullableDataGridViewTextBoxColumn
            // 
            this.isNullableDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.isNullableDataGridViewTextBoxColumn.DataPropertyName = "IsNullable";
            this.isNullableDataGridViewTextBoxColumn.HeaderText = "Null";
            this.isNullableDataGridViewTextBoxColumn.Name = "isNullableDataGridViewTextBoxColumn";
            this.isNullableDataGridViewTextBoxColumn.ReadOnly = true;
            this.isNullableDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isNullableDataGridViewTextBoxColumn.ToolTipText = "Nullability";
            this.isNullableDataGridViewTextBoxColumn.Width = 50;
            // 
            // isIdentityDataGridViewTextBoxColumn
            // 
            this.isIdentityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.isIdentityDataGridViewTextBoxColumn.DataPropertyName = "IsIdentity";
            this.isIdentityDataGridViewTextBoxColumn.HeaderText = "Ident";
            this.isIdentityDataGridViewTextBoxColumn.Name = "isIdentityDataGridViewTextBoxColumn";
            this.isIdentityDataGridViewTextBoxColumn.ReadOnly = true;
            this.isIdentityDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isIdentityDataGridViewTextBoxColumn.ToolTipText = "Identity Column";
            this.isIdentityDataGridViewTextBoxColumn.Width = 56;
            // 
            // isPkeyDataGridViewTextBoxColumn
            // 
            this.isPkeyDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.isPkeyDataGridViewTextBoxColumn.DataPropertyName = "IsPkey";
            this.isPkeyDataGridViewTextBoxColumn.HeaderText = "PK";
            this.isPkeyDataGridViewTextBoxColumn.Name = "isPkeyDataGridViewTextBoxColumn";
            this.isPkeyDataGridViewTextBoxColumn.ReadOnly = true;
            this.isPkeyDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isPkeyDataGridViewTextBoxColumn.ToolTipText = "Primary Key";
            this.isPkeyDataGridViewTextBoxColumn.Width = 46;
            // 
            // columnOrderDataGridViewTextBoxColumn
            // 
            this.columnOrderDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.columnOrderDataGridViewTextBoxColumn.DataPropertyName = "ColumnOrder";
            this.columnOrderDataGridViewTextBoxColumn.HeaderText = "Order";
            this.columnOrderDataGridViewTextBoxColumn.Name = "columnOrderDataGridViewTextBoxColumn";
            this.columnOrderDataGridViewTextBoxColumn.ReadOnly = true;
            this.columnOrderDataGridViewTextBoxColumn.Width = 58;
            // 
            // defaultValueDataGridViewTextBoxColumn
            // 
            this.defaultValueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.defaultValueDataGridViewTextBoxColumn.DataPropertyName = "DefaultValue";
            this.defaultValueDataGridViewTextBoxColumn.HeaderText = "Default";
            this.defaultValueDataGridViewTextBoxColumn.Name = "defaultValueDataGridViewTextBoxColumn";
            this.defaultValueDataGridViewTextBoxColumn.ReadOnly = true;
            this.defaultValueDataGridViewTextBoxColumn.Width = 66;
            // 
            // columnDescDataGridViewTextBoxColumn
            // 
            this.columnDescDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.columnDescDataGridViewTextBoxColumn.DataPropertyName = "ColumnDesc";
            this.columnDescDataGridViewTextBoxColumn.HeaderText = "Description";
            this.columnDescDataGridViewTextBoxColumn.Name = "columnDescDataGridViewTextBoxColumn";
            this.columnDescDataGridViewTextBoxColumn.ReadOnly = true;
            this.columnDescDataGridViewTextBoxColumn.Width = 85;
            // 
            // uxColumnDefBindingSource
            // 
            this.uxColumnDefBindingSource.DataMember = "ColumnDef";
            this.uxColumnDefBindingSource.DataSource = this.uxMainDataSet;
            // 
            // SearchForm
            // 
            this.AcceptButton = this.uxSearchButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 273);
            this.Controls.Add(this.uxSplitContainer);
            this.Name = "SearchForm";
            this.Text = "Search";
            this.uxSplitContainer.Panel1.ResumeLayout(false);
            this.uxSplitContainer.Panel1.PerformLayout();
            this.uxSplitContainer.Panel2.ResumeLayout(false);
            this.uxSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxEnvironmentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColumnDefBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
