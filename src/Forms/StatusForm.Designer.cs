using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace SvnShelve.Forms
{
    public partial class StatusForm
    {
        private System.ComponentModel.BackgroundWorker _worker;
        private ListView _log;
        private ColumnHeader _action;
        private ColumnHeader _path;
        private Button _close;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this._worker = new System.ComponentModel.BackgroundWorker();
            this._log = new System.Windows.Forms.ListView();
            this._action = new System.Windows.Forms.ColumnHeader();
            this._path = new System.Windows.Forms.ColumnHeader();
            this._close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _worker
            // 
            this._worker.WorkerReportsProgress = true;
            this._worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._worker_DoWork);
            this._worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
            // 
            // _log
            // 
            this._log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._log.AutoArrange = false;
            this._log.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._action,
            this._path});
            this._log.Location = new System.Drawing.Point(12, 12);
            this._log.Name = "_log";
            this._log.Size = new System.Drawing.Size(773, 332);
            this._log.TabIndex = 0;
            this._log.UseCompatibleStateImageBehavior = false;
            this._log.View = System.Windows.Forms.View.Details;
            // 
            // _action
            // 
            this._action.Text = "Action";
            this._action.Width = 100;
            // 
            // _path
            // 
            this._path.Text = "Path";
            this._path.Width = 654;
            // 
            // _close
            // 
            this._close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._close.Enabled = false;
            this._close.Location = new System.Drawing.Point(710, 350);
            this._close.Name = "_close";
            this._close.Size = new System.Drawing.Size(75, 23);
            this._close.TabIndex = 1;
            this._close.Text = "Close";
            this._close.UseVisualStyleBackColor = true;
            // 
            // StatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._close;
            this.ClientSize = new System.Drawing.Size(797, 382);
            this.ControlBox = false;
            this.Controls.Add(this._close);
            this.Controls.Add(this._log);
            this.Name = "StatusForm";
            this.Text = "StatusForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
