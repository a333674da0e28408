using SvnShelve.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// SVN's state is static, and the dialogs are found through Application.OpenForms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SvnShelve.Tests
{
    internal static class Ui
    {
        /// <summary>
        /// Calls show, which shows a StatusForm modally on this thread; a timer hands every other
        /// visible dialog to answer, and presses Close once it unlocks. Returns the rows as
        /// "action|path", or null when Close stays locked for a minute.
        /// </summary>
        public static List<string> Run(Action show, Action<Form> answer)
        {
            List<string> rows = null;
            DateTime deadline = DateTime.Now.AddMinutes(1);
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (!(f is StatusForm))
                        answer(f);
                    else if (f.Controls["_close"].Enabled)
                    {
                        timer.Stop();
                        rows = ((ListView)f.Controls["_log"]).Items.Cast<ListViewItem>()
                            .Select(i => i.Text + "|" + i.SubItems[1].Text).ToList();
                        ((Button)f.Controls["_close"]).PerformClick();
                    }
                    else if (DateTime.Now > deadline)
                        f.DialogResult = DialogResult.Abort;
                }
            };
            timer.Start();
            show();
            timer.Dispose();
            return rows;
        }

        public static void Press(Form dialog, string button)
        {
            dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// Runs svn or svnadmin and returns what it printed.
        /// </summary>
        public static string Command(string program, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, string.Join(" ", args.Select(a => "\"" + a + "\"")));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// A new repository and a working copy with the files added; returns the working copy.
        /// </summary>
        public static string WorkingCopy(out string url, params string[] files)
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            url = new Uri(Path.Combine(root, "repo")).AbsoluteUri;
            string wc = Path.Combine(root, "shelf folder");
            Directory.CreateDirectory(root);
            Command("svnadmin", "create", Path.Combine(root, "repo"));
            Command("svn", "checkout", "-q", url, wc);
            foreach (string file in files)
            {
                File.WriteAllText(Path.Combine(wc, file), file);
                Command("svn", "add", "-q", Path.Combine(wc, file));
            }
            return wc;
        }
    }
}
