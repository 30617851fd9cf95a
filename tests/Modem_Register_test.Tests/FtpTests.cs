/*
 * Drives the connected form's FTP menu actions and checks the results directly in the server's
 * folder tree under Root. It also calls the Ftp client once without the form. Each UI test first
 * registers Ui.Answer steps and only then invokes a menu handler. The handler blocks in a modal
 * dialog inside Ui.Run, and the answer timer works from within that modal loop. xUnit builds a new
 * FtpTests for every test, so the constructor reruns the FTP start script before each one. The
 * ConnectedForm fixture stays shared across the class.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I;
using Xunit;

namespace Modem_Register_test.Tests
{
    /// <summary>
    /// Report upload and definition import against the FTP server of stubs/ftp, started here.
    /// </summary>
    public class FtpTests : IClassFixture<ConnectedForm>
    {
        /// <summary>
        /// Local folder the tests read and write as the server's files; Upload, Download/tcd and
        /// Download/tcd2 are expected beneath it.
        /// </summary>
        const string Root = "/srv/vendor-ftp";
        readonly ConnectedForm app;

        public FtpTests(ConnectedForm app)
        {
            this.app = app;
            // WaitForExit blocks until the start script returns, so the test does not begin before
            // the script has finished.
            Process.Start("bash", Path.Combine(SimulatedModem.Root, "stubs", "ftp", "start-ftp.sh")).WaitForExit();
        }

        [Fact]
        public void ReportIsUploadedToTheServersUploadFolder()
        {
            string message = null;
            Ui.Run(() =>
            {
                // Takes the first label's text, or the dialog title when there is no label, then
                // presses OK so the handler can return.
                Ui.Answer(dialog => { message = dialog.Controls.OfType<Label>().FirstOrDefault()?.Text ?? dialog.Text; return Ui.Click("OK")(dialog); });
                // Invokes the private handler by reflection with the form and EventArgs.Empty; the
                // call stays in the modal loop until the answer step clicks OK.
                app.Click("toolStripMenuItemReportUpload_Click");
            });
            // The newest matching zip is taken by last write time; 40817 is the simulator's serial
            // number, and Last throws if no report was uploaded.
            string uploaded = Directory.GetFiles(Path.Combine(Root, "Upload"), "NORVEVO telemetry 40817 report *.zip").OrderBy(File.GetLastWriteTime).Last();
            // Requiring a write within the last minute rules out a zip left by an earlier run.
            Assert.True(File.GetLastWriteTime(uploaded) > System.DateTime.Now.AddMinutes(-1));
            using (var zip = System.IO.Compression.ZipFile.OpenRead(uploaded))
            {
                Assert.Contains(zip.Entries, e => e.Name.EndsWith(".csv"));
            }
        }

        [Fact]
        public void ImportKeepsDefinitionsThatParseAndReportsTheOthers()
        {
            // A definition with no sections, placed on the server so the import meets one file
            // that cannot be parsed.
            File.WriteAllText(Path.Combine(Root, "Download", "tcd", "CORRUPT.tcd"), "Selection ID:\tBROKEN\r\nno sections here\r\n");
            // File.Delete does not throw for a missing file, so these lines only ensure neither
            // definition exists locally before the import.
            File.Delete(TCD_File_Provider.GetDefinitionPathFromName("SIM-DH-1"));
            File.Delete(TCD_File_Provider.GetDefinitionPathFromName("CORRUPT"));
            string[] listed = null;
            string problems = null;
            Ui.Run(() =>
            {
                Ui.Answer(dialog =>
                {
                    var list = Ui.Get<ListBox>(dialog, "listBoxFoundFiles");
                    // Returning false makes the timer try again on its next tick until the file
                    // list has been filled from the server.
                    if (list.Items.Count == 0) return false;
                    listed = list.Items.Cast<string>().ToArray();
                    list.SelectedItems.Add("SIM-DH-1.tcd");
                    list.SelectedItems.Add("CORRUPT.tcd");
                    return Ui.Click("Import")(dialog);
                }, dialog => { problems = dialog.Text; return Ui.Click("OK")(dialog); });
                app.Click("toolStripMenuItemFTPFile_Click");
            });
            // The corrupt file is removed from the server before any assert can fail, so later
            // tests list only the stub files.
            File.Delete(Path.Combine(Root, "Download", "tcd", "CORRUPT.tcd"));
            // Expects the listing in name order, with both stub definitions already on the server.
            Assert.Equal(new[] { "CORRUPT.tcd", "SIM-DH-1.tcd", "SIM-TS-1.tcd" }, listed);
            Assert.Equal("Problems downloading files", problems);
            Assert.False(File.Exists(TCD_File_Provider.GetDefinitionPathFromName("CORRUPT")));
            // The imported text is parsed as SimulatedModem.Connect parses definitions, which
            // shows it is a usable definition file.
            var imported = new TCD_File(File.ReadAllText(TCD_File_Provider.GetDefinitionPathFromName("SIM-DH-1")), new[] { 0, 1, 2 });
            Assert.Equal(Modem.WirelineEnd.Downhole, imported.WirelineEnd);
            // The combo box belongs to the form, so it is read on the UI thread through Ui.Run.
            Ui.Run(() => Assert.Contains("SIM-DH-1", app.Get<ComboBox>("comboBoxSelectUnit").Items.Cast<string>()));
            File.Delete(TCD_File_Provider.GetDefinitionPathFromName("SIM-DH-1"));
        }

        [Fact]
        public void ImportListsOneFolderWhenTheOtherIsMissingAndSkipsShortNames()
        {
            string second = Path.Combine(Root, "Download", "tcd2");
            // Moving tcd2 aside makes that folder missing on the server; the finally block moves
            // it back even when the test fails.
            Directory.Move(second, second + ".off");
            // An empty file with a two-character name, which the listing is expected to skip.
            File.WriteAllText(Path.Combine(Root, "Download", "tcd", "ab"), "");
            string[] listed = null;
            try
            {
                Ui.Run(() =>
                {
                    Ui.Answer(dialog =>
                    {
                        listed = Ui.Get<ListBox>(dialog, "listBoxFoundFiles").Items.Cast<string>().ToArray();
                        return Ui.Click("Cancel")(dialog);
                    });
                    app.Click("toolStripMenuItemFTPFile_Click");
                });
            }
            finally
            {
                Directory.Move(second + ".off", second);
                File.Delete(Path.Combine(Root, "Download", "tcd", "ab"));
            }
            // The assert runs after the finally block, so the server folders are restored whatever
            // its result.
            Assert.Equal(new[] { "SIM-TS-1.tcd" }, listed);
        }

        [Fact]
        public void FailedDownloadsAreReportedAsFailures()
        {
            var ftp = new NORVEVO.IxvaNex.FTP.Ftp(FtpConfig.host, FtpConfig.user, FtpConfig.pass);
            string local = Path.Combine(Path.GetTempPath(), "ftp-download-" + System.Guid.NewGuid());
            // A missing remote file gives null from both in-memory downloads and false from the
            // download to disk.
            Assert.Null(ftp.DownloadFileAsByteArray(FtpConfig.dirDownload + "/MISSING.tcd"));
            Assert.Null(ftp.DownloadFileAsAsciiString(FtpConfig.dirDownload + "/MISSING.tcd"));
            Assert.False(ftp.DownloadFile(FtpConfig.dirDownload + "/MISSING.tcd", local));
            Assert.True(ftp.DownloadFile(FtpConfig.dirDownload + "/SIM-TS-1.tcd", local));
            // The server's SIM-TS-1.tcd must match the simulator's stub definition byte for byte
            // as text.
            Assert.Equal(File.ReadAllText(SimulatedModem.StubDefinition), File.ReadAllText(local));
            File.Delete(local);
        }
    }
}
