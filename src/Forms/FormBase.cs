using SvnShelve.Model;
namespace SvnShelve.Forms
{
    public class FormBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Getter with a side effect: when no user name is set it opens the login dialog modally
        /// before answering, so reading it may block on user input.
        /// </summary>
        protected bool IsAuthenticated
        {
            get
            {
                if (SVN.UserName.Length == 0)
                {
                    // The dialog is owned by this form, so it opens on this form's thread.
                    Invoke(new System.Windows.Forms.MethodInvoker(delegate
                    {
                        LoginForm lf = new LoginForm();
                        lf.ShowDialog(this);
                    }));
                }
                return SVN.UserName.Length != 0;
            }
        }
    }
}
