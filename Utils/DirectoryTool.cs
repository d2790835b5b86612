/*
 * Lists files and subdirectories on disk and shows an open-file dialog. An instance keeps one
 * directory path, set from UtilSettings.Default.ApplicationPath or from the constructor, and
 * GetFileList reads that directory's file names into a caller's list. The static helpers take
 * explicit paths. GetSubDirectoryList walks the tree recursively, GetAssignFiles filters one
 * directory's files by extension, and GetSubFilesList combines the two to collect matching files
 * from a whole tree. File-system errors are swallowed, so results are left partial or empty
 * instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Utils;
using System.Windows.Forms;

namespace Utils
{
    public class DirectoryTool
    {
        #region Field
        string mPath;                   //the variable will storage the path
        #endregion

        #region Constructor
        public DirectoryTool()
        {
            Init(UtilSettings.Default.ApplicationPath);
        }
        public DirectoryTool(string inPath)
        {
            Init(inPath);
        }
        #endregion

        private void Init(string inPath)
        {
            SetDirctoryPath(inPath);
        }
        public void SetDirctoryPath(string inPath)
        {
            // A string that StringUtil.IsStrNull rejects leaves mPath unchanged, so a path set
            // earlier survives the call.
            if (StringUtil.IsStrNull(inPath))
            {
                return;
            }
            mPath = inPath;
        }

        /// <summary>
        /// As its name, fill the list with the files' name in the directory;
        /// when the directory cannot be read, the list stays empty
        /// </summary>
        public void GetFileList(ArrayList ioFileList, bool FirstNameOnly)
        {
            int i;

            if (ioFileList != null)
            {
                // The list is cleared before the read, so a directory that cannot be listed,
                // including an mPath that was never set, leaves the list empty.
                ioFileList.Clear();
            }
            string[] lFileNameArray = null;
            try
            {
                lFileNameArray = Directory.GetFiles(mPath);
            }
            catch (Exception)
            {
                return;
            }
            for (i = 0; i < lFileNameArray.Length; i++)
            {
                string[] lFileNameAry;
                // Each name is cut after mPath.Length characters of the full path, so whether
                // mPath ends with a separator decides whether the names keep a leading one.
                string lFileName = lFileNameArray[i].Substring(mPath.Length);
                if (FirstNameOnly)
                {
                    // Keeps only the segment before the first UtilSettings.Default.Dot separator.
                    lFileNameAry = lFileName.Split(UtilSettings.Default.Dot);
                    ioFileList.Add(lFileNameAry[0]);
                }
                else
                {
                    ioFileList.Add(lFileName);
                }
            }
        }
        public void GetFileList(ArrayList ioFileList)
        {
            GetFileList(ioFileList, false);
        }
        /// <summary>
        /// Appends full paths to ioFileList without clearing it first.
        /// </summary>
        public static void GetAssignFiles(string inPath, ArrayList ioFileList, params string[] inFileType)
        {
            if (StringUtil.IsStrNull(inPath))
            {
                return;
            }
            if (!Directory.Exists(inPath))
            {
                return;
            }
            string[] lFileNameArray = null;
            try
            {
                lFileNameArray = Directory.GetFiles(inPath);
            }
            catch (Exception)
            {
                return;
            }

            if (lFileNameArray == null)
            {
                return;
            }
            foreach (string iStr in lFileNameArray)
            {
                // Only an explicit null inFileType adds every file. A call that passes no types
                // gives params an empty array, so no file matches.
                if (inFileType == null)
                {
                    ioFileList.Add(iStr);
                    continue;
                }
                string[] lFileNameAry;
                string lFileName = iStr.Substring(inPath.Length);
                lFileNameAry = lFileName.Split(UtilSettings.Default.Dot);
                // A name with no separator has no extension and is skipped.
                if (lFileNameAry.Length < 2)
                {
                    continue;
                }

                // Only the second segment is compared, so for a name split into three segments the
                // middle one is used. inFileType entries must be lowercase to match.
                lFileNameAry[1] = lFileNameAry[1].ToLower(); // 对比文件后缀名小写
                foreach (string i in inFileType)
                {
                    if (i.CompareTo(lFileNameAry[1]) == 0)
                    {
                        ioFileList.Add(iStr);
                        break;
                    }
                }
            }
        }

        public static void GetSubDirectoryList(string inPath, IList ioSubDirectoryList)
        {
            // A path already in the list is skipped, so repeated calls add no duplicates.
            if (StringUtil.IsStrNull(inPath) || ioSubDirectoryList == null || !Directory.Exists(inPath) || ioSubDirectoryList.Contains(inPath))
            {
                return;
            }
            string[] lSubDirectoryAry = null;
            try
            {
                lSubDirectoryAry = Directory.GetDirectories(inPath);
            }
            catch (Exception)
            {
                return;
            }
            if (lSubDirectoryAry != null)
            {
                foreach (string i in lSubDirectoryAry)
                {
                    DirectoryInfo idi = new DirectoryInfo(i);
                    // A hidden subdirectory is skipped along with everything beneath it.
                    if ((idi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        GetSubDirectoryList(i, ioSubDirectoryList);
                    }
                }
            }
            // Adding after the recursion gives post-order: every subdirectory comes before its
            // parent, and inPath comes last. A directory that cannot be listed is never added.
            ioSubDirectoryList.Add(inPath);
        }

        public static ArrayList GetSubFilesList(string inPath, params string[] inFileType)
        {
            ArrayList lFilesList = null;
            // Returns null, not an empty list, when inPath is rejected or does not exist.
            if (StringUtil.IsStrNull(inPath) || !Directory.Exists(inPath))
            {
                return lFilesList;
            }
            ArrayList lDirectoryList = new ArrayList();
            GetSubDirectoryList(inPath, lDirectoryList);
            lFilesList = new ArrayList();
            foreach (String i in lDirectoryList)
            {
                // inFileType is passed through unchanged, so the params rule of GetAssignFiles
                // applies here too.
                GetAssignFiles(i, lFilesList, inFileType);
            }

            return lFilesList;
        }

        public static String GetFileDialogString(String initDir, String filterStr)
        {
            // Shows a modal open-file dialog that starts in initDir. FilterIndex is 1-based, so
            // the first filter in filterStr is preselected. Returns the chosen path, or an empty
            // string on cancel.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = initDir;
            ofd.Filter = filterStr;
            ofd.FilterIndex = 1;
            // RestoreDirectory makes the dialog restore the process's current directory after it
            // closes.
            ofd.RestoreDirectory = true;
            String fileLocation = "";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fileLocation = ofd.FileName;
            }
            ofd.Dispose();

            return fileLocation;
        }
    }

}
