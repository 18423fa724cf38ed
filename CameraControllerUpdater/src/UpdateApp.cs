/*
 * Lets the user pick a folder, downloads a setup executable from a given URL into it, and reports
 * each stage through a MessageForm whose label, picture and button it rewrites. The constructor
 * drives everything: cancelling the folder dialog closes the form, otherwise it shows the form and
 * starts an async download. Download runs the WebClient transfer alongside a watcher that probes
 * the network once a second, and the first of them to finish sets a shared result. Both the
 * watcher and the Cancel button cancel one shared CancellationTokenSource. A separate routine
 * extracts a zip, copies its Release folder over the working directory and restarts a program
 * after the user confirms.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CameraControllerUpdater
{
    class UpdateApp
    {
        /// <summary>
        /// Every notice writes straight into this form's controls, and the failure path reads
        /// label1.Text back to tell a user cancel from a real failure.
        /// </summary>
        private MessageForm messageForm;
        private string Cancel_Download = "Download cancel.";
        private string Downloading = "Downloading......\nDon't turn off the software.";
        private string Download_Complete = "Download successful.";
        private string Cancel = "Cancel";
        private string Close = "Done";
        private string Software_Name = "Camera Controller Setup.EXE";
        private string Download_Fail = "Software download failed.";

        /// <summary>
        /// Once cancelled it is never reset, so one UpdateApp instance serves a single download.
        /// </summary>
        CancellationTokenSource taskCanceled = new CancellationTokenSource();
        Action<object, EventArgs> closeForm, cancelDownload;

        /// <summary>
        /// Only UpdateRun reads this; the download itself writes to the chosen folder plus
        /// Software_Name.
        /// </summary>
        string filePath = "";
        /// <summary>
        /// Captured when the instance is created, so it reflects the working directory at that
        /// moment.
        /// </summary>
        string destPath = Directory.GetCurrentDirectory();
        string url = "";

        public UpdateApp(string url, MessageForm messageForm)
        {
            this.messageForm = messageForm;
            this.url = url;

            // Shown modally inside the constructor, so construction blocks until the user picks a
            // folder or cancels.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel)
            {
                messageForm.Close();
                return;
            }
            filePath = Path.Combine( folderBrowserDialog.SelectedPath , "Software.zip");

            messageForm.Show();

            // execute is async void, so the constructor returns at the first await, and failures
            // are reported on the form rather than thrown to the caller.
            execute(folderBrowserDialog.SelectedPath);
        }
        private void Change_Language_Pack(string language)
        {
        }

        private async void execute(string path)
        {
            await DownloadFileAsync(path);
        }

        private async Task DownloadFileAsync(string path)
        {
            Information_Notice(Downloading, Cancel,true,true);
            try
            {
                // Removing an older copy first means a leftover file can't pass for the new
                // download.
                if (File.Exists(path + "/" + Software_Name))
                {
                    File.Delete(path + "/" + Software_Name);
                }

                bool response = await Download(path);
                if (!response)
                {
                    // A false result (failed, cancelled or network lost) becomes an exception so
                    // the one catch below handles every bad outcome.
                    throw new Exception();
                }

                DownloadFileCompleted("Complete");
            }
            catch (Exception)
            {
                // A download the user cancelled keeps its cancel notice.
                if (messageForm.label1.Text != Cancel_Download)
                    Information_Notice(Download_Fail,Close, true, false);
            }

        }

        /// <summary>
        /// Returns the TaskCompletionSource's task rather than t, so whichever of the transfer or
        /// the watcher sets a result first decides it, and later TrySetResult calls are ignored.
        /// </summary>
        private Task<bool> Download(string path)
        {
            WebClient wc = new WebClient();
            // Cancelling the token stops the transfer under way.
            taskCanceled.Token.Register(wc.CancelAsync);

            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();

            Task t = new Task(() =>
            {
                try
                {

                    // Waiting inside the task turns a cancelled or failed transfer into an
                    // exception, which becomes false.
                    wc.DownloadFileTaskAsync(new Uri(url), path + "/" + Software_Name).Wait();
                    tcs.TrySetResult(true);
                }
                catch (Exception)
                {
                    tcs.TrySetResult(false);
                }
            }, taskCanceled.Token);

            // Each round sleeps 1 s, then probes a fixed test URL with a 1 s timeout; a success
            // resets the counter and a failure adds one. Failures 1 to 60 bring the counter to 60
            // and the 61st ends the loop, so about 61 straight failures (roughly one to two
            // minutes) mean the network is lost.
            Task.Delay(0).ContinueWith((_) =>
            {
                bool isNetwork = true;
                string TestWebUrl = "http://www.google.com";
                int checkNetworkTimeOut = 0;

                while (isNetwork && !tcs.Task.IsCompleted)
                {
                    try
                    {
                        Thread.Sleep(1000);
                        WebRequest request = WebRequest.Create(TestWebUrl);
                        request.Timeout = 1000;
                        request.GetResponse().Dispose();
                        
                            checkNetworkTimeOut = 0;
                    }
                    catch (Exception)
                    {
                        if (checkNetworkTimeOut >= 60)
                        {
                            isNetwork = false;
                        }
                        else
                        {
                            checkNetworkTimeOut++;
                        }
                    }
                }

                // Reached both after the transfer finishes and after the network is lost;
                // cancelling also fires wc.CancelAsync through the registration, and false only
                // counts if the transfer had not set its result yet.
                taskCanceled.Cancel();
                tcs.TrySetResult(false);
            });
            t.Start();
            return tcs.Task;
        }

        /// <summary>
        /// Any status other than "Complete" shows the failure notice instead.
        /// </summary>
        private void DownloadFileCompleted(string status)
        {
            if (status != "Complete")
            {

                Information_Notice(Download_Fail, Close, true, false);
                return;
            }

            Information_Notice(Download_Complete, Close, true, false);

        }
        private void Information_Notice(string information, string close_Button_Text = "Done", bool close_Visible = true, bool picture_Visible = true)
        {
            messageForm.TopMost = true;
            messageForm.CancelBtn.Text = close_Button_Text;
            messageForm.CancelBtn.Visible = close_Visible;
            messageForm.label1.Text = information;

            messageForm.pictureBox1.Visible = picture_Visible;

            // The handlers are kept, so the same ones come off the button again.
            closeForm ??= (x, y) =>
            {
                messageForm.Close();
            };

            cancelDownload ??= (x, y) =>
            {
                taskCanceled.Cancel();
                // The button becomes Done; the pending download then fails, and the catch in
                // DownloadFileAsync sees this notice and leaves it in place.
                Information_Notice(Cancel_Download, Close, true, false);

            };

            // The button text picks the mode: "Done" wires closing, any other text such as
            // "Cancel" wires cancelling, and the opposite handler is detached first.
            if (close_Button_Text == Close)
            {

                messageForm.CancelBtn.Click -= cancelDownload.Invoke;
                messageForm.CancelBtn.Click += closeForm.Invoke;
            }
            else
            {
                messageForm.CancelBtn.Click -= closeForm.Invoke;
                messageForm.CancelBtn.Click += cancelDownload.Invoke;
            }

        }

        /// <summary>
        /// Expects the zip at filePath to hold a Release folder. On Yes it stops the program,
        /// copies Release over destPath, deletes Release and starts the program; on No it only
        /// deletes the extracted Release.
        /// </summary>
        private void UpdateRun()
        {
            if (!File.Exists(filePath))
            {
                MessageBox.Show("更新檔案下載失敗，請檢查網路環境", "TeltavexDeploymentTools2.0");
                Console.WriteLine("更新檔案下載失敗，請檢查網路環境");
                return;
            }
            Console.WriteLine("解壓縮中，請稍後");
            // Without an overwrite flag, extraction throws if a file it writes already exists in
            // destPath.
            ZipFile.ExtractToDirectory(filePath, destPath);

            File.Delete(filePath);

            var res = MessageBox.Show("進行更新前，需關閉主程式才能繼續進行更新，請問要繼續更新嗎?", "TeltavexDeploymentTools2.0", MessageBoxButtons.YesNo);

            if (res == DialogResult.Yes)
            {

                KillProcess("TeltavexDeploymentTools2.0");

                MessageBox.Show("更新中，請稍後", "TeltavexDeploymentTools2.0");
                Console.WriteLine("更新中，請稍後");

                CopyAll(Path.Combine(destPath, "Release"), destPath);

                Directory.Delete(Path.Combine(destPath, "Release"), true);

                MessageBox.Show("更新完成", "TeltavexDeploymentTools2.0");

                Console.WriteLine("更新完成");

                Process.Start("TeltavexDeploymentTools2.0.exe");

            }
            else if (res == DialogResult.No)
            {
                Directory.Delete(Path.Combine(destPath, "Release"), true);

                MessageBox.Show("已取消更新", "TeltavexDeploymentTools2.0");
                Console.WriteLine("已取消更新");

            }

        }

        /// <summary>
        /// Recurses one folder level at a time, overwriting files in place and creating subfolders
        /// only when they are absent.
        /// </summary>
        private void CopyAll(string SourcePath, string destPath)
        {
            DirectoryInfo dir = new DirectoryInfo(SourcePath);

            foreach (FileInfo fi in dir.GetFiles())
            {
                File.Copy(fi.FullName, Path.Combine(destPath, fi.Name), true);
            }

            foreach (DirectoryInfo sdir in dir.GetDirectories())
            {
                string destSubDir = Path.Combine(destPath, sdir.Name);

                if (!Directory.Exists(destSubDir))
                {
                    Directory.CreateDirectory(destSubDir);
                }

                CopyAll(sdir.FullName, destSubDir);
            }

        }
        /// <summary>
        /// ProcessName has no ".exe" extension, so the name must match exactly; every match is
        /// killed without waiting for it to exit.
        /// </summary>
        private void KillProcess(string ProcessName)
        {
            var process = Process.GetProcesses();
            foreach (var item in process)
            {
                if (item.ProcessName == ProcessName)
                {
                    item.Kill();
                }
            }
        }
    }
}
