/*
 * Shows StatusForm modally through Ui.Run and checks the "action|path" rows its log holds at the
 * end, its title, and what Commit does to a throwaway repository from Ui.WorkingCopy. The answer
 * callback acts as the user on every other dialog: it presses Yes or No on the question Commit
 * asks, and fills in LoginForm when SVN.UserName is empty. SVN's static fields are set before each
 * run and read by the form during it.
 */
using SvnShelve.Example;
using SvnShelve.Forms;
using SvnShelve.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SvnShelve.Tests
{
    public class StatusFormTests
    {
        /// <summary>
        /// Shows a StatusForm whose DoWork handler calls work, then adds "Complete".
        /// </summary>
        private static List<string> Show(Action<StatusForm> work, Action<Form> answer)
        {
            StatusForm form = new StatusForm();
            // Complete is added after work returns, so it follows every row work adds, and Ui.Run
            // collects rows only once Close is enabled.
            form.DoWork += delegate(object o, DoWorkEventArgs e)
            {
                work(form);
                form.Add("Complete", "");
            };
            return Ui.Run(() => form.ShowDialog(), answer);
        }

        /// <summary>
        /// Closes a dialog that no test expects, so that the rows show what went wrong.
        /// </summary>
        private static void Unexpected(Form dialog)
        {
            dialog.Close();
        }

        [Fact]
        public void RowsAppearAndCloseUnlocksOnlyOnComplete()
        {
            StatusForm form = new StatusForm();
            form.Text = "Shelve";
            form.DoWork += delegate(object o, DoWorkEventArgs e)
            {
                form.Add("Added", "a.txt");
                // Gives the timer time to find Close unlocked too early.
                Thread.Sleep(500);
                form.Add("Complete", "");
            };

            List<string> rows = Ui.Run(() => form.ShowDialog(), Unexpected);

            Assert.Equal(new[] { "Added|a.txt", "Complete|" }, rows);
            Assert.Equal("Completed - Shelve", form.Text);

            // A handler that throws ends with its message, so Close unlocks.
            StatusForm failing = new StatusForm();
            failing.DoWork += delegate(object o, DoWorkEventArgs e) { throw new InvalidOperationException("svn failed"); };
            // The thrown message becomes the single Failed row.
            Assert.Equal(new[] { "Failed|svn failed" }, Ui.Run(() => failing.ShowDialog(), Unexpected));
        }

        [Fact]
        public void PrintSvnResultNamesTheCodesAndKeepsOtherLinesWhole()
        {
            // Seven lines give six rows before Complete: the codes A, D, U, C and G become words,
            // the empty line gives no row, and an unrecognised line goes whole into the path
            // column.
            List<string> rows = Show(f => f.PrintSvnResult(new[] {
                "A  a.txt", "D  d.txt", "U  u.txt", "C  c.txt", "G  g.txt", "", "Sending        s.txt" }), Unexpected);

            Assert.Equal(new[] { "Added|a.txt", "Deleted|d.txt", "Updated|u.txt", "Conflict|c.txt",
                "Merged|g.txt", "|Sending        s.txt", "Complete|" }, rows);
        }

        [Fact]
        public void CommitAsksThenCommitsTheShelfWithThePrefixedComment()
        {
            string url;
            SVN.ShelveLocation = Ui.WorkingCopy(out url, "a.txt");
            SVN.UserName = "bob";
            SVN.Password = "secret";

            // Answering No to the question commits nothing and adds no row of its own.
            List<string> rows = Show(f => f.Commit("TASK", "work in progress"), d => Ui.Press(d, "No"));
            Assert.Equal(new[] { "Complete|" }, rows);
            Assert.DoesNotContain("r1", Ui.Command("svn", "log", url));

            rows = Show(f => f.Commit("TASK", "work in progress"), d => Ui.Press(d, "Yes"));
            // After Yes, the form writes a blank row, a Final Step row of 66 asterisks and a
            // Commit row, then svn's output lines with an empty action.
            Assert.Equal(new[] { "|", "Final Step|" + new string('*', 66), "Commit|" }, rows.GetRange(0, 3));
            Assert.Contains("|Committed revision 1.", rows);
            string log = Ui.Command("svn", "log", url);
            Assert.Contains("r1 | bob |", log);
            // The message is the prefix, a colon and a space, then the comment.
            Assert.Contains("TASK: work in progress", log);
        }

        [Fact]
        public void CommitListsSvnErrors()
        {
            // The temp folder is not a working copy, so svn fails, and its error lines, read from
            // standard error, still reach the rows.
            SVN.ShelveLocation = Path.GetTempPath();
            SVN.UserName = "bob";

            List<string> rows = Show(f => f.Commit("TASK", "wip"), d => Ui.Press(d, "Yes"));

            Assert.Contains(rows, r => r.StartsWith("|svn: E155007"));
        }

        [Fact]
        public void CommitSignsInFirstAndSkipsWithoutAUserName()
        {
            string url;
            SVN.ShelveLocation = Ui.WorkingCopy(out url, "a.txt");
            SVN.UserName = "";
            // Cancel with a name typed, then OK with no name: neither commits.
            string typed = "carol";
            string pressed = "Cancel";
            // typed and pressed are captured, so changing them between runs changes how the next
            // LoginForm is answered; any other dialog gets Yes.
            Action<Form> answer = delegate(Form d)
            {
                if (!(d is LoginForm))
                    Ui.Press(d, "Yes");
                else
                {
                    d.Controls["_userName"].Text = typed;
                    d.Controls["_password"].Text = "secret";
                    Ui.Press(d, pressed);
                }
            };

            // With no user name, Commit shows LoginForm first, and Cancel ends the work with only
            // Complete.
            Assert.Equal(new[] { "Complete|" }, Show(f => f.Commit(null, "wip"), answer));
            pressed = "OK";
            typed = "";
            // OK with an empty name leaves UserName empty, so the commit is still skipped.
            Assert.Equal(new[] { "Complete|" }, Show(f => f.Commit(null, "wip"), answer));
            Assert.DoesNotContain("r1", Ui.Command("svn", "log", url));

            typed = "carol";
            Assert.Contains("|Committed revision 1.", Show(f => f.Commit(null, "wip"), answer));
            string log = Ui.Command("svn", "log", url);
            Assert.Contains("r1 | carol |", log);
            // With a null prefix, the message is the comment alone on its line.
            Assert.Contains("\nwip\n", log);
        }

        [Fact]
        public void ExampleListsTheWorkingCopyAndCommitsIt()
        {
            string url;
            string wc = Ui.WorkingCopy(out url, "a.txt", "b.txt");
            SVN.UserName = "dave";
            string[] args = new[] { wc, "TASK", "work in progress" };

            // Program.Main reads its status lines from Console.In, so the real svn status of the
            // new working copy is fed in.
            Console.SetIn(new StringReader(Ui.Command("svn", "status", wc)));
            List<string> rows = Ui.Run(() => Program.Main(args), d => Ui.Press(d, "Yes"));

            Assert.Equal(new[] { "Added|a.txt", "Added|b.txt" }, rows.GetRange(0, 2));
            Assert.Contains("|Committed revision 1.", rows);
            Assert.Equal("Complete|", rows[rows.Count - 1]);
            Assert.Contains("TASK: work in progress", Ui.Command("svn", "log", url));

            Console.SetIn(new StringReader("I       " + Path.Combine(wc, "a.txt")));
            rows = Ui.Run(() => Program.Main(args), Unexpected);
            Assert.Equal(new[] { "Failed|File status 'I' is not supported" }, rows);
        }
    }
}
