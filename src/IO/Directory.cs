/*
 * Copies a directory tree recursively, reporting progress as the fraction of files started. The
 * public entry counts every file beneath the source first, then the recursive overload copies a
 * folder's files before its subfolders, sharing one counter by reference.
 */
using System;
using System.IO;
namespace DarkNet20.System.IO
{
    public static class Directory
    {
        public static void Copy(string sourcePath, string destinationPath, Action<string, float> onProgress = null)
        {
            if (String.IsNullOrWhiteSpace(sourcePath) || String.IsNullOrWhiteSpace(destinationPath))
            {
                return;
            }
            
            var sourceDirectoryInfo = new DirectoryInfo(sourcePath);
            int currentFile = 0;

            if (onProgress != null)
            {
                // Progress is bracketed by calls with a null path at 0 and 1, so the callback must
                // accept a null path.
                onProgress(null, 0f);
            }
            
            Copy(sourcePath, destinationPath, sourceDirectoryInfo.GetFiles("*", SearchOption.AllDirectories).Length, ref currentFile, onProgress);

            if (onProgress != null)
            {
                onProgress(null, 1f);
            }
        }

        public static void Copy(string sourcePath, string destinationPath, int totalFilesAmount, ref int currentFile, Action<string, float> onProgress = null)
        {
            if (String.IsNullOrWhiteSpace(sourcePath) || String.IsNullOrWhiteSpace(destinationPath))
            {
                return;
            }

            // make sure dir exists
            global::System.IO.Directory.CreateDirectory(destinationPath);

            // copy
            var sourceDirectoryInfo = new DirectoryInfo(sourcePath);
            FileInfo[] fileInfos = sourceDirectoryInfo.GetFiles();
            for (int i = 0; i < fileInfos.Length; ++i)
            {
                FileInfo fileInfo = fileInfos[i];

                if (onProgress != null)
                {
                    // Reported before each copy, so with 4 files the third reports 2/4 = 0.5, and
                    // 1 is reached only by the closing call.
                    onProgress(fileInfo.FullName, (float)currentFile / totalFilesAmount);
                }
                
                currentFile++;

                // File.Copy without overwrite throws if the target file already exists, which
                // stops the whole copy.
                global::System.IO.File.Copy(fileInfo.FullName, Path.Combine(destinationPath, fileInfo.Name));
            }
            DirectoryInfo[] subDirectoryInfos = sourceDirectoryInfo.GetDirectories();
            for (int i = 0; i < subDirectoryInfos.Length; ++i)
            {
                DirectoryInfo subDirectoryInfo = subDirectoryInfos[i];

                // Passing currentFile by ref keeps the count running across subfolders, so the
                // fraction grows over the whole tree.
                Copy(subDirectoryInfo.FullName, Path.Combine(destinationPath, subDirectoryInfo.Name), totalFilesAmount, ref currentFile, onProgress);
            }
        }
    }
}
