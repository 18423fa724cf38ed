/*
 * Downloads an update archive from a fixed server address into the application folder, unpacks it,
 * and copies the contents of its Release folder over the installed files. Each stage is reported
 * in a message box. Constructing the object starts the whole sequence, and the constructor returns
 * while the download is still running. The archive must hold a top-level Release folder, because
 * the copy step reads from there.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace CameraController
{
    class UpdateApp
    {
        private string filePath = Path.Combine(Application.StartupPath, "Release.zip");
        private string destPath = Application.StartupPath;

        public UpdateApp()
        {
            execute();
        }
        /// <summary>
        /// UpdateRun runs even after a failed download, so its File.Exists check is what stops the
        /// update when no archive was written.
        /// </summary>
        async void execute()
        {
            await DownloadFileAsync();
            UpdateRun();
        }

        async Task DownloadFileAsync()
        {
            MessageBox.Show("下載中，請勿關閉程式!");
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // This handler only reports success or the error. The awaited task below is
                    // what orders the later steps.
                    wc.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCompleted);
                    await wc.DownloadFileTaskAsync(new Uri("https://updates.example:2021/CameraControler/Release.zip"), filePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            
        }

        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else
            {
                MessageBox.Show("下載完成");
            }
        }

        private void UpdateRun()
        {
            if (!File.Exists(filePath))
            {
                MessageBox.Show("在本機中找不到更新檔，請再試一次");
                return;
            }

            MessageBox.Show("解壓縮中，請稍後");
            // A folder left by an interrupted update would make the extraction fail.
            if (Directory.Exists(Path.Combine(destPath, "Release"))) Directory.Delete(Path.Combine(destPath, "Release"), true);
            // Extracts next to the executable, where the archive's top-level Release folder is
            // expected to appear.
            ZipFile.ExtractToDirectory(filePath, destPath);
            File.Delete(filePath);

            MessageBox.Show("更新中，請稍後");
            var dir = new DirectoryInfo(Path.Combine(destPath, "Release"));
            foreach (FileInfo file in dir.GetFiles())
            {
                File.Copy(file.FullName, Path.Combine(destPath, file.Name), true);
            }

            foreach (DirectoryInfo subDirectory in dir.GetDirectories())
            {
                string destSubDirPath = Path.Combine(destPath, subDirectory.Name);
                Directory.CreateDirectory(destSubDirPath);

                // Files at every depth keep their place below the folder.
                foreach (FileInfo file in subDirectory.GetFiles("*", SearchOption.AllDirectories))
                {
                    // Strips the subfolder path and its separator. For example,
                    // Release\plugins\x\y.dll under Release\plugins leaves x\y.dll, which is
                    // copied to plugins\x\y.dll beside the executable.
                    string destFilePath = Path.Combine(destSubDirPath, file.FullName.Substring(subDirectory.FullName.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(destFilePath));
                    File.Copy(file.FullName, destFilePath, true);
                }
            }

            // The extracted folder is removed only after every copy has finished, and the archive
            // itself was deleted earlier.
            dir.Delete(true);
            MessageBox.Show("更新完成，請重新啟動應用程式");
        }
    }
}
