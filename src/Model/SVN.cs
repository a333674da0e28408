using System;
using System.Diagnostics;
using System.Threading.Tasks;
namespace SvnShelve.Model
{
    /// <summary>
    /// The Subversion session shared by the forms: who commits, and where the shelf is.
    /// </summary>
    public static class SVN
    {
        private static string _userName = string.Empty;
        private static string _password = string.Empty;
        private static string _shelveLocation = null;

        /// <summary>
        /// Empty until the login dialog sets it.
        /// </summary>
        public static string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public static string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// The shelf folder, a Subversion working copy
        /// </summary>
        public static string ShelveLocation
        {
            get { return _shelveLocation; }
            set { _shelveLocation = value; }
        }

        /// <summary>
        /// Runs "svn commit" on path as UserName and returns the lines svn printed, its errors
        /// included.
        /// </summary>
        public static string[] Commit(string path, string comment)
        {
            ProcessStartInfo psi = new ProcessStartInfo("svn", string.Format(
                "commit {0} -m {1} --username {2} --password {3} --non-interactive",
                Quote(path), Quote(comment), Quote(UserName), Quote(Password)));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                Task<string> error = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return (output + error.Result).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        private static string Quote(string argument)
        {
            return "\"" + argument.Replace("\"", "\\\"") + "\"";
        }
    }
}
