using SvnShelve.Forms;
using SvnShelve.Model;
using System;
using System.ComponentModel;

namespace SvnShelve.Example
{
    /// <summary>
    /// svn status /abs/wc | mono Example.exe /abs/wc PREFIX "description"
    /// lists the working copy's changes in the status window, then commits it as the shelf.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            SVN.ShelveLocation = args[0];
            StatusForm form = new StatusForm();
            // An exception here ends the window with "Failed" and its message.
            form.DoWork += delegate(object o, DoWorkEventArgs ev)
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    FileStatusInfo info = FileStatusInfo.ParseConsoleLine(SVN.ShelveLocation, line);
                    if (info.State != FileStatusInfo.StatusEnum.None)
                        form.Add(info.State.ToString(), info.FilePath);
                }
                form.Commit(args[1], args[2]);
                form.Add("Complete", "");
            };
            form.ShowDialog();
        }
    }
}
