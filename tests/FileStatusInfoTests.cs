/*
 * Checks how FileStatusInfo.ParseConsoleLine reads one line of svn status output for a working
 * copy root. Each case builds a line from a status code and a path under the temp folder, then
 * compares the State, text, FilePath or IsFolder that come back.
 */
using SvnShelve.Model;
using System;
using System.IO;
using Xunit;

namespace SvnShelve.Tests
{
    public class FileStatusInfoTests
    {
        private static readonly string Root = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);

        private static FileStatusInfo Parse(string code, string name)
        {
            // The code plus seven spaces fills eight columns, so the path starts where svn status
            // puts it; with a Root of /tmp, Parse("A", "a.txt") reads "A       /tmp/a.txt", and
            // its text shows the path relative to Root.
            return FileStatusInfo.ParseConsoleLine(Root, code + "       " + Path.Combine(Root, name));
        }

        [Fact]
        public void CodesGiveTheirStatesAndText()
        {
            Assert.Equal("(A) - a.txt", Parse("A", "a.txt").ToString());
            Assert.Equal("(D) - d.txt", Parse("D", "d.txt").ToString());
            Assert.Equal("(M) - m.txt", Parse("M", "m.txt").ToString());
            Assert.Equal(FileStatusInfo.StatusEnum.Conflicted, Parse("C", "c.txt").State);
            Assert.Equal("(C) - c.txt", Parse("C", "c.txt").ToString());
            // Unversioned and unchanged items both get State None and no text.
            Assert.Equal(FileStatusInfo.StatusEnum.None, Parse("?", "u.txt").State);
            Assert.Null(Parse("?", "u.txt").ToString());
            Assert.Null(Parse(" ", "p.txt").ToString());
            // A replaced item is a change of its own; an external is not part of this working copy.
            Assert.Equal("(M) - r.txt", Parse("R", "r.txt").ToString());
            Assert.Null(Parse("X", "x").ToString());
        }

        [Fact]
        public void TheRootIsNamedAndFoldersAreKnown()
        {
            // A real folder is created so IsFolder has something on disk; Name keeps only its last
            // part, for Parse to join to Root.
            string folder = Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"))).Name;

            FileStatusInfo root = FileStatusInfo.ParseConsoleLine(Root, "M       " + Root);
            Assert.Equal("(root)", root.FilePath);
            Assert.True(root.IsFolder);
            Assert.True(Parse("A", folder).IsFolder);
            // A path with nothing on disk is not a folder.
            Assert.False(Parse("A", "no such file").IsFolder);
        }

        [Fact]
        public void OtherCodesAreNotSupported()
        {
            Assert.Throws<NotSupportedException>(() => Parse("I", "i.txt"));
        }
    }
}
