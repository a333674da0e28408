using SvnShelve.Model;
using System;
using System.Windows.Forms;

namespace SvnShelve.Forms
{
    /// <summary>
    /// Asks who commits. OK stores the user name and password in SVN; Cancel changes nothing.
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void _ok_Click(object sender, EventArgs e)
        {
            SVN.UserName = _userName.Text;
            SVN.Password = _password.Text;
        }
    }
}
