using System;
using System.Windows.Forms;
using LibSolteria.Windows;


namespace DbTools.Common
{
	/// <summary>
	/// EnvironmentsForm.cs
	/// The Environments Form is used to edit the application's user environment configuration. 
    /// This is used to set up database connections internally that the user can select for 
    /// use.  The user can edit this at runtime.
	/// </summary>
    public partial class EnvironmentsForm : DocumentWindow, ISaveableFile
    {
        #region constructor(s)
        /// <summary>
        /// Default constructor for the EnvironmentsForm class.
        /// </summary>
        public 
        EnvironmentsForm()
        {
            // Binding source is pointed at the shared Environments data after InitializeComponent,
            // replacing the designer's empty MainDataSet, so edits here change the same rows the
            // rest of the program reads.
            InitializeComponent();
            uxBindingSource.DataSource = Environments.DataSource;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Get the entity type used for saving files in this window.
        /// </summary>
        public string EntityType 
        {
            get { return "Environments"; }
        }
        #endregion
        #region Button Events
        /// <summary>
        /// Event handler for the Save button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 
        cmdSaveCommand_Click(object sender, EventArgs e)
        {
            // fileName is ignored by DoSave, so an empty string is enough here.
            DoSave("");
        }
        #endregion
        #region DataGridView Events
        /// <summary>
        /// uxDataGridView "cell edit" event handler.  Used to tell the 
        /// framework that this window has changes that should eventually 
        /// be saved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 
        uxDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only a finished cell edit or a row deletion marks the window dirty. Rows added
            // without an edit do not.
            IsDirty = true;
        }
        /// <summary>
        /// Event handler raised after the user deletes a row of data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 
        uxDataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            IsDirty = true;
        }
        #endregion
        #region ISaveableFile Implementation
        /// <summary>
        /// There really isn't a "file" behind this window, but the framework 
        /// needs a filename in order to execute a save operation.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public DialogResult 
        GetFileForSave(out string fileName)
        {
            // The per-user settings file is returned every time, so no file dialog is shown and
            // the result is always OK.
            fileName = Helper.UserConfigFile();
            return DialogResult.OK;
        }
        /// <summary>
        /// Save the "file" portion of the document to disk.
        /// </summary>
        /// <param name="fileName"></param>
        public bool
        DoSave(string fileName)
        {
            // Environments persists its own data and reports a failure itself. IsDirty is cleared
            // only after a save that succeeded, so a failed save leaves the window marked dirty.
            if (!Environments.Save())
                return false;
            IsDirty = false;
            return true;
        }
        #region Save Method
        /// <summary>
        /// Save method for the document window's data.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public DialogResult
        Save(SaveAsMode mode)
        {
            string fileName = FileName;
            // The file name is cleared only for the base save call and restored afterwards, so the
            // window keeps the name it had before.
            SetFileName("");
            DialogResult result = base.Save(mode, this);
            SetFileName(fileName);
            return result;
        }
        #endregion
        #endregion
    }
}
