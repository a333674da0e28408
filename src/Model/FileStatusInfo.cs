using System;
using System.IO;
namespace SvnShelve.Model
{
    public class FileStatusInfo
    {
        public enum StatusEnum
        {
            None,
            Added,
            Deleted,
            Modified,
            Conflicted
        }

        private string _filePath = null;
        private bool _isFolder = false;
        private StatusEnum _state = StatusEnum.None;

        public FileStatusInfo()
        {
        }

        /// <summary>
        /// consoleLine is one line of status output: six status columns, then the full path. path
        /// is the root that is cut off to make FilePath relative.
        /// </summary>
        public static FileStatusInfo ParseConsoleLine(string path, string consoleLine)
        {
            FileStatusInfo result = new FileStatusInfo();
            string statusText = consoleLine.Substring(0, 6);
            char status = statusText[0];
            result.FilePath = consoleLine.Remove(0, 6).Trim();// Must strip out 6 columns status text

            // Checked before the root is removed, while FilePath is still the full path that
            // exists on disk.
            if (System.IO.Directory.Exists(result.FilePath))
            {
                result.IsFolder = true;
            }

            // Replace removes every occurrence of path, not just the leading one.
            result.FilePath = result.FilePath.Replace(path, string.Empty);
            if (result.FilePath.StartsWith(Path.DirectorySeparatorChar.ToString()))
                result.FilePath = result.FilePath.Remove(0, 1);

            // The root folder itself reduces to an empty string, so it gets a readable name
            // instead.
            if (result.FilePath.Length == 0)
            {
                result.FilePath = "(root)";
            }

            result.State = StatusEnum.None;
            switch (status)
            {
                case 'A':
                    result.State = StatusEnum.Added;
                    break;
                case 'D':
                    result.State = StatusEnum.Deleted;
                    break;
                // Items with a blank first column or an external keep State None, as do the
                // unversioned, missing, obstructed and type-changed codes below.
                case ' ':
                case 'X':
                    // no need to actually check these files, they are in the same state
                    // and should have been deleted
                    break;
                case 'M':
                case 'R':
                    // A replaced item was deleted and added again in its place: changed content.
                    result.State = StatusEnum.Modified;
                    break;
                case 'C':
                    result.State = StatusEnum.Conflicted;
                    break;
                case '?':
                case '!':
                case '-':
                case '~':
                    // those are all suitable items for deletion
                    break;
                // Any other first-column code, for example 'I', throws, so one such line
                // aborts the parse of that status.
                default:
                    throw new System.NotSupportedException(
                        string.Format("File status '{0}' is not supported", status)
                    );
            }
            return result;
        }

        /// <summary>
        /// Relative file path from root folder
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }


        public bool IsFolder
        {
            get { return _isFolder; }
            set { _isFolder = value; }
        }


        public StatusEnum State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Returns null for State None, so callers listing items must skip those or handle null.
        /// </summary>
        public override string ToString()
        {
            string result = null;
            switch (this.State)
            {
                case StatusEnum.Added:
                    result = string.Format("(A) - {0}", this.FilePath);
                    break;
                case StatusEnum.Deleted:
                    result = string.Format("(D) - {0}", this.FilePath);
                    break;
                case StatusEnum.Modified:
                    result = string.Format("(M) - {0}", this.FilePath);
                    break;
                case StatusEnum.Conflicted:
                    result = string.Format("(C) - {0}", this.FilePath);
                    break;
            }
            return result;
        }

    }
}
