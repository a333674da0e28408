using System;
using System.Windows.Forms;
namespace SvnShelve.Forms
{
    public partial class LoginForm
    {
        private Label _userNameLabel;
        private TextBox _userName;
        private Label _passwordLabel;
        private TextBox _password;
        private Button _ok;
        private Button _cancel;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._userNameLabel = new System.Windows.Forms.Label();
            this._userName = new System.Windows.Forms.TextBox();
            this._passwordLabel = new System.Windows.Forms.Label();
            this._password = new System.Windows.Forms.TextBox();
            this._ok = new System.Windows.Forms.Button();
            this._cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _userNameLabel
            // 
            this._userNameLabel.AutoSize = true;
            this._userNameLabel.Location = new System.Drawing.Point(12, 15);
            this._userNameLabel.Name = "_userNameLabel";
            this._userNameLabel.Text = "User name";
            // 
            // _userName
            // 
            this._userName.Location = new System.Drawing.Point(90, 12);
            this._userName.Name = "_userName";
            this._userName.Size = new System.Drawing.Size(200, 20);
            this._userName.TabIndex = 0;
            // 
            // _passwordLabel
            // 
            this._passwordLabel.AutoSize = true;
            this._passwordLabel.Location = new System.Drawing.Point(12, 41);
            this._passwordLabel.Name = "_passwordLabel";
            this._passwordLabel.Text = "Password";
            // 
            // _password
            // 
            this._password.Location = new System.Drawing.Point(90, 38);
            this._password.Name = "_password";
            this._password.Size = new System.Drawing.Size(200, 20);
            this._password.TabIndex = 1;
            this._password.UseSystemPasswordChar = true;
            // 
            // _ok
            // 
            this._ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._ok.Location = new System.Drawing.Point(134, 70);
            this._ok.Name = "_ok";
            this._ok.Size = new System.Drawing.Size(75, 23);
            this._ok.TabIndex = 2;
            this._ok.Text = "OK";
            this._ok.UseVisualStyleBackColor = true;
            this._ok.Click += new System.EventHandler(this._ok_Click);
            // 
            // _cancel
            // 
            this._cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancel.Location = new System.Drawing.Point(215, 70);
            this._cancel.Name = "_cancel";
            this._cancel.Size = new System.Drawing.Size(75, 23);
            this._cancel.TabIndex = 3;
            this._cancel.Text = "Cancel";
            this._cancel.UseVisualStyleBackColor = true;
            // 
            // LoginForm
            // 
            this.AcceptButton = this._ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancel;
            this.ClientSize = new System.Drawing.Size(302, 105);
            this.Controls.Add(this._userNameLabel);
            this.Controls.Add(this._userName);
            this.Controls.Add(this._passwordLabel);
            this.Controls.Add(this._password);
            this.Controls.Add(this._ok);
            this.Controls.Add(this._cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
