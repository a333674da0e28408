using SvnShelve.Model;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SvnShelve.Forms
{
    /// <summary>
    /// <code>
    /// StatusForm form = new StatusForm();
    /// form.DoWork += delegate(object o, DoWorkEventArgs ev)
    /// {
    ///     form.Add("Action", "Path");
    /// };
    /// form.ShowDialog(this); 
    /// </code>
    /// </summary>
    public partial class StatusForm : FormBase
    {
        /// <summary>
        /// Implements an SVN action (Copy, Rename, Delete, Create Folder, etc.)
        /// </summary>
        public event EventHandler<DoWorkEventArgs> DoWork;

        public StatusForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The worker starts only once the form is visible, so progress lines have a list to land
        /// in; calling it from the constructor would report before the window exists.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            _worker.RunWorkerAsync();
            base.OnShown(e);            
        }

        /// <summary>
        /// Adds an item to the status listbox (using "ListView").
        /// Action is executed in a separate thread
        /// </summary>
        /// <param name="action">Action { Error, OK, Deleted, Added, Modified, Updated, Conflict, Merged, Moved, Complete, Failed, Canceled }</param>
        /// <param name="path">Relative path to file</param>
        public void Add(string action, string path)
        {
            // ReportProgress marshals the item to the UI thread, so Add is callable from the
            // DoWork handler; percent is unused and always 0.
            _worker.ReportProgress(0, new LineItem(action, path));
        }

        /// <summary>
        /// Converts lines returned from a SVN command to a user friendly string and
        /// prints it to the status window 
        /// </summary>
        /// <param name="lines">result from SVN command</param>
        public void PrintSvnResult(string[] lines)
        {
            // Each line is expected to carry a two-character status code before the path; a
            // non-empty line shorter than two characters makes Remove and Substring throw.
            string path;
            foreach (string line in lines)
            {
                if (line.Length > 0)
                {
                    path = line.Remove(0, 2).Trim();
                    switch (line.Substring(0, 2).Trim())
                    {
                        case "A": Add("Added", path); break;
                        case "D": Add("Deleted", path); break;
                        case "U": Add("Updated", path); break;
                        case "C": Add("Conflict", path); break;
                        case "G": Add("Merged", path); break;
                        // Unrecognised codes keep the whole line as the path with an empty action,
                        // so nothing returned by the command is dropped.
                        default: Add(string.Empty, line); break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. Only "Complete", "Failed" and "Canceled" unlock Close, and Close
        /// is the only way out because the control box is hidden, so DoWork handlers must end with
        /// one of those actions.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LineItem li = e.UserState as LineItem;
            ListViewItem lvi = new ListViewItem(new string[] { li.Action, li.Path });
            _log.Items.Add(lvi);
            switch (li.Action)
            {
                case "Complete":                    
                case "Failed":
                case "Canceled":
                    this.Cursor = Cursors.Default;
                    // Prepends on every terminal action, so two terminal lines give "Completed -
                    // Completed - ...".
                    this.Text = "Completed - " + this.Text;
                    _close.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Asks first, then signs in; declining either step skips the commit without a log entry.
        /// </summary>
        public void Commit(string prefix, string description)
        {
            // Asked on the form's thread, so that the dialog is not painted beside it from a worker.
            DialogResult r = (DialogResult)Invoke(new Func<DialogResult>(() => System.Windows.Forms.MessageBox.Show(
                string.Format("'{0}' is under SVN control\nDo you want to commit your new shelf?", SVN.ShelveLocation),
                "Shelf folder under SVN control",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)));
            if (r == DialogResult.Yes)
            {
                if (IsAuthenticated)
                {
                    // Rechecks the name after a possible login dialog that may have been
                    // dismissed.
                    if (SVN.UserName.Length > 0)
                    {
                        Add("", "");
                        Add("Final Step", "******************************************************************");
                        Add("Commit", "");
                        string comment = description;
                        // With prefix "TASK" and description "wip" the commit comment becomes
                        // "TASK: wip"; a null or empty prefix leaves the description alone.
                        if ((prefix != null) && (prefix.Length > 0))
                            comment = prefix + ": " + description;

                        string[] lines = SVN.Commit(SVN.ShelveLocation, comment);
                        PrintSvnResult(lines);
                    }
                }
            }
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The handler receives fresh args, not e, so its Result and Cancel never reach the
            // worker. A handler that throws ends with "Failed" and its message, so Close unlocks.
            try
            {
                if (DoWork != null)
                    DoWork(this, new DoWorkEventArgs(null));
            }
            catch (Exception ex)
            {
                Add("Failed", ex.Message);
            }

        }

        private class LineItem
        {
            private string _action;
            private string _path;

            public LineItem(string action, string path)
            {
                _action = action;
                _path = path;
            }

            public string Action
            {
                get { return _action; }
            }

            public string Path
            {
                get { return _path; }
            }
        }
    }
}
