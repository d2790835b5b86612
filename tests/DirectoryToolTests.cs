/*
 * Builds a folder with files, a subfolder and a dot-named folder. It then checks how DirectoryTool
 * lists names, extensions, full paths and subfolders, including with a relative folder, and that
 * the dot-named folder is left out.
 */
using System.Collections;
using System.IO;
using System.Linq;
using Utils;
using Xunit;

namespace Tests
{
    public class DirectoryToolTests
    {
        /// <summary>
        /// Ordinal order puts "C.IDX" before "a.idx", since 'C' is 67 and 'a' is 97.
        /// </summary>
        static string[] Sorted(IEnumerable list)
        {
            return list.Cast<string>().OrderBy(s => s, System.StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void ListsFilesAndSubdirectoriesButNotHiddenOnes()
        {
            string root = IndexFiles.NewFolder();
            string sub = Path.Combine(root, "sub");
            string hidden = Path.Combine(root, ".hidden");
            Directory.CreateDirectory(sub);
            Directory.CreateDirectory(hidden);
            foreach (string file in new[] { "a.idx", "C.IDX", "x.tar.gz", "sub/d.idx", ".hidden/e.idx" })
            {
                File.WriteAllText(Path.Combine(root, file), "");
            }
            ArrayList list = new ArrayList();
            DirectoryTool tool = new DirectoryTool(root + Path.DirectorySeparatorChar);

            tool.GetFileList(list);
            Assert.Equal(new[] { "C.IDX", "a.idx", "x.tar.gz" }, Sorted(list));
            // The list is not cleared before this call, yet only three names follow, so
            // GetFileList refills it. Passing true cuts each name at its first dot, so "x.tar.gz"
            // becomes "x".
            tool.GetFileList(list, true);
            Assert.Equal(new[] { "C", "a", "x" }, Sorted(list));

            list.Clear();
            DirectoryTool.GetAssignFiles(root, list, "idx");
            // The extension matches regardless of case, and the entries are full paths in the top
            // folder only.
            Assert.Equal(new[] { Path.Combine(root, "C.IDX"), Path.Combine(root, "a.idx") }, Sorted(list));

            list.Clear();
            DirectoryTool.GetSubDirectoryList(root, list);
            // The subfolder is listed before the folder itself.
            Assert.Equal(new[] { sub, root }, list.Cast<string>());

            Assert.Equal(new[] { Path.Combine(root, "C.IDX"), Path.Combine(root, "a.idx"), Path.Combine(sub, "d.idx") },
                Sorted(DirectoryTool.GetSubFilesList(root, "idx")));
            // A missing folder gives null, not an empty list.
            Assert.Null(DirectoryTool.GetSubFilesList(Path.Combine(root, "missing"), "idx"));

            // A relative folder: only its prefix is taken off the names, not every "." in them.
            string current = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(root);
            try
            {
                tool = new DirectoryTool(".");
                tool.GetFileList(list);
                // Only the leading "." is removed, which leaves a separator in front of each name.
                Assert.Equal(new[] { "/C.IDX", "/a.idx", "/x.tar.gz" }, Sorted(list));
                Assert.Equal(new[] { "./C.IDX", "./a.idx", "./sub/d.idx" }, Sorted(DirectoryTool.GetSubFilesList(".", "idx")));
            }
            finally
            {
                // Restores the working directory even when an assertion fails.
                Directory.SetCurrentDirectory(current);
            }
            Directory.Delete(root, true);
        }
    }
}
