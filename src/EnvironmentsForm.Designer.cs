namespace DbTools.Common
{
	partial class EnvironmentsForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvironmentsForm));
            this.uxDataGridView = new System.Windows.Forms.DataGridView();
            this.uxNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxServerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxDatabaseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxTrustedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.uxUsernameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxPasswordColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxActiveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.uxBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uxMainDataSet = new MainDataSet();
            this.uxMainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMainToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxSaveButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainDataSet)).BeginInit();
            this.uxMainMenuStrip.SuspendLayout();
            this.uxMainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxDataGridView
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.uxDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uxDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxDataGridView.AutoGenerateColumns = false;
            this.uxDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uxDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxNameColumn,
            this.uxServerColumn,
            this.uxDatabaseColumn,
            this.uxTrustedColumn,
            this.uxUsernameColumn,
            this.uxPasswordColumn,
            this.uxActiveColumn});
            this.uxDataGridView.DataSource = this.uxBindingSource;
            this.uxDataGridView.Location = new System.Drawing.Point(0, 28);
            this.uxDataGridView.Name = "uxDataGridView";
            this.uxDataGridView.Size = new System.Drawing.Size(761, 209);
            this.uxDataGridView.TabIndex = 0;
            this.uxDataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.uxDataGridView_UserDeletedRow);
            this.uxDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxDataGridView_CellEndEdit);
            // 
            // uxNameColumn
            // 
            this.uxNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uxNameColumn.DataPropertyName = "Name";
            this.uxNameColumn.HeaderText = "Name";
            this.uxNameColumn.Name = "uxNameColumn";
            this.uxNameColumn.Width = 60;
            // 
            // uxServerColumn
            // 
            this.uxServerColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uxServerColumn.DataPropertyName = "Server";
            this.uxServerColumn.HeaderText = "Server";
            this.uxServerColumn.Name = "uxServerColumn";
            this.uxServerColumn.Width = 63;
            // 
            // uxDatabaseColumn
            // 
            this.uxDatabaseColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uxDatabaseColumn.DataPropertyName = "Database";
            this.uxDatabaseColumn.HeaderText = "Database";
            this.uxDatabaseColumn.Name = "uxDatabaseColumn";
            this.uxDatabaseColumn.Width = 78;
            // 
            // uxTrustedColumn
            // 
            this.uxTrustedColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uxTrustedColumn.DataPropertyName = "Trusted";
            this.uxTrustedColumn.HeaderText = "Trusted";
            this.uxTrustedColumn.Name = "uxTrustedColumn";
            this.uxTrustedColumn.Width = 49;
            // 
            // uxUsernameColumn
            // 
            this.uxUsernameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uxUsernameColumn.DataPropertyName = "Username";
            this.uxUsernameColumn.HeaderText = "Username";
            this.uxUsernameColumn.Name = "uxUsernameColumn";
            this.uxUsernameColumn.Width = 80;
            // 
            // uxPasswordColumn
            // 
            this.uxPasswordColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uxPasswordColumn.DataPropertyName = "Password";
            this.uxPasswordColumn.HeaderText = "Password";
            this.uxPasswordColumn.Name = "uxPasswordColumn";
            this.uxPasswordColumn.Width = 78;
            // 
            // uxActiveColumn
            // 
            this.uxActiveColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uxActiveColumn.DataPropertyName = "Active";
            this.uxActiveColumn.HeaderText = "Active";
            this.uxActiveColumn.Name = "uxActiveColumn";
            this.uxActiveColumn.Width = 43;
            // 
            // uxBindingSource
            // 
            this.uxBindingSource.DataMember = "Environment";
            this.uxBindingSource.DataSource = this.uxMainDataSet;
            // 
            // uxMainDataSet
            // 
            this.uxMainDataSet.DataSetName = "MainDataSet";
            this.uxMainDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uxMainMenuStrip
            // 
            this.uxMainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionToolStripMenuItem});
            this.uxMainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.uxMainMenuStrip.Name = "uxMainMenuStrip";
            this.uxMainMenuStrip.Size = new System.Drawing.Size(761, 24);
            this.uxMainMenuStrip.TabIndex = 1;
            this.uxMainMenuStrip.Text = "menuStrip1";
            this.uxMainMenuStrip.Visible = false;
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxSaveMenuItem});
            this.actionToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.actionToolStripMenuItem.Text = "&Action";
            // 
            // uxSaveMenuItem
            // 
            this.uxSaveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uxSaveMenuItem.Image")));
            this.uxSaveMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uxSaveMenuItem.Name = "uxSaveMenuItem";
            this.uxSaveMenuItem.Size = new System.Drawing.Size(98, 22);
            this.uxSaveMenuItem.Text = "&Save";
            this.uxSaveMenuItem.Click += new System.EventHandler(this.cmdSaveCommand_Click);
            // 
            // uxMainToolStrip
            // 
            this.uxMainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxMainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxSaveButton});
            this.uxMainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.uxMainToolStrip.Name = "uxMainToolStrip";
            this.uxMainToolStrip.Size = new System.Drawing.Size(761, 25);
            this.uxMainToolStrip.TabIndex = 2;
            this.uxMainToolStrip.Text = "toolStrip1";
            // 
            // uxSaveButton
            // 
            this.uxSaveButton.Image = ((System.Drawing.Image)(resources.GetObject("uxSaveButton.Image")));
            this.uxSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxSaveButton.Name = "uxSaveButton";
            this.uxSaveButton.Size = new System.Drawing.Size(51, 22);
            this.uxSaveButton.Text = "Save";
            this.uxSaveButton.Click += new System.EventHandler(this.cmdSaveCommand_Click);
            // 
            // EnvironmentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 237);
            this.Controls.Add(this.uxMainToolStrip);
            this.Controls.Add(this.uxDataGridView);
            this.Controls.Add(this.uxMainMenuStrip);
            this.MainMenuStrip = this.uxMainMenuStrip;
            this.Name = "EnvironmentsForm";
            this.Text = "Environments";
            ((System.ComponentModel.ISupportInitialize)(this.uxDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainDataSet)).EndInit();
            this.uxMainMenuStrip.ResumeLayout(false);
            this.uxMainMenuStrip.PerformLayout();
            this.uxMainToolStrip.ResumeLayout(false);
            this.uxMainToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.DataGridView uxDataGridView;
        private System.Windows.Forms.MenuStrip uxMainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxSaveMenuItem;
        private System.Windows.Forms.ToolStrip uxMainToolStrip;
        private System.Windows.Forms.ToolStripButton uxSaveButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxServerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxDatabaseColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn uxTrustedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxUsernameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxPasswordColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn uxActiveColumn;
        private System.Windows.Forms.BindingSource uxBindingSource;
        private MainDataSet uxMainDataSet;
	}
}
