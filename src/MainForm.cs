/*
 * Splits a chosen file into parts of a set size in kilobytes, can first compress it and split the
 * archive, and joins parts found in a folder back together, all from one borderless window. Click
 * handlers on the UI thread collect paths and the part size and then start background threads for
 * the slow work. Those threads read and write controls only through Invoke and call FileProcessor
 * to copy, split and merge. During a split, a second thread polls the output folder once a second
 * and updates the found-parts label. The watchFolder field passes the output folder from the
 * worker to that polling thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using System.IO.Compression;

public class MainForm : Form
{
    /// <summary>
    /// Set by a mouse press on the title bar panel or the title label, and cleared on release, so
    /// that mouse moves drag the window only while the button is held.
    /// </summary>
    private bool isDragging = false;
    /// <summary>
    /// Cursor position inside the pressed control at mouse down, in the same coordinates as the
    /// later move events.
    /// </summary>
    private Point dragOffset = new Point(0,0);
    /// <summary>
    /// Shared between threads: a split worker writes the folder it is filling, and WatchSplitOutput
    /// waits until it is non-empty and then lists that folder.
    /// </summary>
    private string watchFolder = "";
    /// <summary>
    /// Counts part-size edits made while no file is chosen. The first edit shows the notice and
    /// sets the text to "1", which raises TextChanged again and brings the count to 2, so the count
    /// goes back to 0.
    /// </summary>
    private int missingFileNotices = 0;
    /// <summary>
    /// Only ever set to 0 here; ArchiveAndSplit goes on to its split step only while it is 0.
    /// </summary>
    private int splitState = 0;
    private FileProcessor fileProcessor = new FileProcessor();
    /// <summary>
    /// Last path taken from the file dialog. The file text box falls back to it whenever its text
    /// does not name an existing file.
    /// </summary>
    private string selectedFilePath;
    private string selectedFolderPath;
    /// <summary>
    /// Part count read from partCountLabel by WatchSplitOutput and shown again by
    /// ShowExpectedPartCount once that many parts are found.
    /// </summary>
    private int expectedPartCount;
    private IContainer components = null;

    private Panel titleBarPanel;
    private Label titleLabel;
    private Button minimizeButton;
    private Button closeButton;
    private Panel splitPanel;
    private Button startButton;
    private PictureBox loadingPicture;
    private Label fileSizeLabel;
    private Button splitButton;
    private Label foundPartsLabel;
    private Label foundPartsCaptionLabel;
    private Label partCountLabel;
    private Label previewCaptionLabel;
    private Label partCountCaptionLabel;
    private Button selectFolderButton;
    private TextBox folderTextBox;
    private Label folderCaptionLabel;
    private CheckBox autoComputeCheckBox;
    private Label recommendedLabel;
    private TextBox partSizeTextBox;
    private Label partSizeCaptionLabel;
    private Button selectFileButton;
    private TextBox fileTextBox;
    private Label fileCaptionLabel;
    private PictureBox compressingPicture;
    private Button showJoinButton;
    private Panel joinPanel;
    private Label joinFolderCaptionLabel;
    private Label joinOutputCaptionLabel;
    private TextBox joinFolderTextBox;
    private Button browseJoinFolderButton;
    private Button startJoinButton;
    private PictureBox joinLoadingPicture;
    private Button backButton;
    private Label joinFileCountLabel;
    private Label joinFileCountCaptionLabel;
    private Label joinTotalSizeLabel;
    private Label joinTotalSizeCaptionLabel;
    private Label joinResultLabel;
    private ToolTip toolTip;
    private Label joinStatusLabel;
    private Button aboutButton;
    private Panel aboutPanel;
    private RichTextBox aboutTextBox;
    private Button closeAboutButton;

    public MainForm()
    {
        InitializeComponent();
    }

    private void TitleBar_MouseDown(object sender, MouseEventArgs e)
    {
        isDragging = true;
        // e.X and e.Y are relative to whichever control raised the event, either the panel or the
        // label.
        dragOffset = new Point(e.X, e.Y);
    }

    private void TitleBar_MouseUp(object sender, MouseEventArgs e)
    {
        isDragging = false;
    }
    private void TitleBar_MouseMove(object sender, MouseEventArgs e)
    {
        if (isDragging)
        {
            // The form has no border, so PointToScreen just adds Location. The new Location is the
            // old one moved by how far the cursor has left the pressed point. For example, a press
            // at (10,5) followed by a move event at (14,5) shifts the window 4 pixels to the
            // right.
            Point screenPoint = this.PointToScreen(e.Location);
            this.Location = new Point(screenPoint.X - dragOffset.X, screenPoint.Y - dragOffset.Y);
        }
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        // The worker threads are background threads, so they do not keep the process alive after
        // the message loop ends.
        Application.Exit();
    }

    private void MinimizeButton_Click(object sender, EventArgs e)
    {
        WindowState = FormWindowState.Minimized;
    }

    private void SelectFileButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog fileDialog = new OpenFileDialog();
        try
        {
            // The dialog result is not checked; a cancelled dialog leaves FileName empty and
            // reaches the notice below.
            fileDialog.ShowDialog();
            long fileSize = 0;
            if (fileDialog.FileName != null && fileDialog.FileName != "")
            {
                // This fires FileTextBox_TextChanged before selectedFilePath is updated. The file
                // exists, so the handler keeps the new text.
                fileTextBox.Text = fileDialog.FileName;
                if (fileDialog.FileName != "")
                {
                    fileSize = new FileInfo(fileDialog.FileName).Length;
                }
                fileSizeLabel.Text = fileProcessor.FormatByteSize(fileSize);
                selectedFilePath = fileDialog.FileName;
                // Emptying the box runs PartSizeTextBox_TextChanged, which puts "1" back and so
                // recomputes the part count for the new file.
                partSizeTextBox.Text = "";
            }
            else
            {
                MessageBox.Show(AppStrings.ᝑ, AppStrings.i, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        finally
        {
            if (fileDialog != null)
            {
                fileDialog.Dispose();
            }
        }
        GC.Collect();
    }

    private void SelectFolderButton_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog folderDialog = new FolderBrowserDialog();
        try
        {
            folderDialog.ShowDialog();
            if (folderDialog.SelectedPath != null && folderDialog.SelectedPath != "")
            {
                // Setting the text runs FolderTextBox_TextChanged first. If the suffixed text is
                // not an existing directory, it is replaced by selectedFolderPath, which at that
                // moment still holds the previous choice.
                folderTextBox.Text =folderDialog.SelectedPath + AppStrings.k;
                selectedFolderPath = folderDialog.SelectedPath + AppStrings.l;
            }
            else
            {
                MessageBox.Show(AppStrings.n, AppStrings.p, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        finally
        {
            if (folderDialog != null)
            {
                folderDialog.Dispose();
            }
        }
        GC.Collect();
    }

    private void FileTextBox_TextChanged(object sender, EventArgs e)
    {
        // Any edit that does not name an existing file is undone, back to the last dialog choice.
        bool fileExists = fileProcessor.FileExists(fileTextBox.Text);
        if (!fileExists)
        {
            fileTextBox.Text = selectedFilePath;
        }
    }

    private void FolderTextBox_TextChanged(object sender, EventArgs e)
    {
        // Same rule for the output folder, checked with Directory.Exists and undone to
        // selectedFolderPath.
        bool folderExists = Directory.Exists(folderTextBox.Text);
        if (!folderExists)
        {
         folderTextBox.Text = selectedFolderPath;
        }
    }

    private void PartSizeTextBox_TextChanged(object sender, EventArgs e)
    {
        try
        {
            // Removes whatever the pattern in AppStrings.r matches. Writing the result raises
            // TextChanged again, and an unchanged value raises no further event. Any regex error
            // is ignored.
            string cleanedText = Regex.Replace(partSizeTextBox.Text,AppStrings.r, "");
            partSizeTextBox.Text = cleanedText;
        }
        catch
        {
            
        }

        // Ensures the Convert calls below always get text.
        if (partSizeTextBox.Text == "")
            {
                partSizeTextBox.Text = "1";
            }
        bool fileExists = fileProcessor.FileExists(fileTextBox.Text);
        if (fileExists)
        {
            // The part size is in KB. For example, a 2,500,000-byte file with part size 1000 gives
            // parts of 1,024,000 bytes, and Ceiling(2.44) = 3 parts. A part larger than the whole
            // file resets the size to 1.
            if ((Convert.ToInt64(partSizeTextBox.Text) * 1024) > new FileInfo(selectedFilePath).Length)
            {
                MessageBox.Show(AppStrings.s);
                partSizeTextBox.Text = "1";
            }
            else
            {
                double fileLength = new FileInfo(selectedFilePath).Length;
                int partCount = (int)Math.Ceiling(fileLength / (Convert.ToInt64(partSizeTextBox.Text) * 1024));
                partCountLabel.Text = partCount.ToString();
            }
        }
        else
        {
            missingFileNotices = missingFileNotices + 1;
            if(missingFileNotices == 1)
                {
                    MessageBox.Show(AppStrings.ᝡ, AppStrings.ᝣ, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    partSizeTextBox.Text = "1";
                }
                if (missingFileNotices > 1)
                {
                    missingFileNotices = 0;
                    GC.Collect();
                }
        }

    } 

    /// <summary>
    /// Runs on its own thread next to a split worker and counts files in watchFolder whose path
    /// contains the source file's name up to its first dot, updating foundPartsLabel as it goes.
    /// The loop ends once the count reaches expectedPartCount; if either input was empty, it does
    /// not poll at all.
    /// </summary>
    private void WatchSplitOutput()
    {
        int foundCount = 0;
        string outputFolder = "";
        string sourcePath = "";
        expectedPartCount = 0; 
        // Invoke blocks until the UI thread has run the delegate, so these three values are filled
        // in before they are used below.
        folderTextBox.Invoke(new Action(delegate
        {
            sourcePath = fileTextBox.Text;
            outputFolder = folderTextBox.Text;
            expectedPartCount = Convert.ToInt32(partCountLabel.Text);
        })); 

        // Spins on this thread until a worker assigns watchFolder. The split button clears it
        // before each run, so the loop waits for this run's folder.
        while (watchFolder == "")
        {

        }

        if (outputFolder != "" && sourcePath != "")
        {
            while (expectedPartCount > foundCount)
            {
                // The count starts from zero on each pass. For a source named movie.part.mkv the
                // base name is movie, and every path returned by GetFiles that contains movie is
                // counted.
                foundCount = 0;
                string[] files = Directory.GetFiles(watchFolder); 
                FileInfo sourceFile = new FileInfo(sourcePath);
                string baseName = "";
                foreach (string file in files)
                { 
                    int dotIndex = sourceFile.Name.IndexOf(".");
                    baseName = dotIndex >= 0 ? sourceFile.Name.Substring(0, dotIndex) : sourceFile.Name;
                    if (file.Contains(baseName))
                    {
                        foundCount = foundCount + 1 ;
                        foundPartsLabel.Invoke(new Action(delegate{foundPartsLabel.Text = foundCount.ToString();}));
                    }
                }
                Thread.Sleep(1000);
                // Only an exact match shows the final count and ends the loop. A count that passes
                // the expected number ends the loop through its own condition.
                if (expectedPartCount == foundCount)
                {
                    foundPartsLabel.Invoke(new Action(delegate{ShowExpectedPartCount();}));
                    break;
                }
            }
        }
        
    }

    /// <summary>
    /// Worker for a plain split. It disables the inputs, creates a fresh folder under the output
    /// folder, publishes that folder in watchFolder, and calls SplitFile with the part size. It
    /// then reports the number of parts and enables the inputs again. When the file or folder text
    /// is empty, it shows ShowMissingInput instead.
    /// </summary>
    private void SplitIntoNewFolder ()
    {
        string sourcePath = "";
        string outputFolder = "";
        string partSize = "";
        fileTextBox.Invoke(new Action(delegate{ 
            loadingPicture.Visible = true;
            sourcePath = fileTextBox.Text;
            outputFolder = folderTextBox.Text;
            partSize = partSizeTextBox.Text;
            fileTextBox.Enabled = false;
            folderTextBox.Enabled = false;
            partSizeTextBox.Enabled = false;
            autoComputeCheckBox.Enabled = false;
            startButton.Enabled = false;
            splitButton.Enabled = false;
            selectFileButton.Enabled = false;
            selectFolderButton.Enabled = false;
        }));

        if (outputFolder != "" && sourcePath != "")
        {
            try
            {
                // The folder name combines the output folder, a timestamp in the format
                // AppStrings.ᝧ and the part size, so repeated runs with the same settings get
                // separate folders when their timestamps differ.
                string targetFolder = outputFolder + AppStrings.ᝥ + DateTime.Now.ToString(AppStrings.ᝧ) + AppStrings.ᝩ + partSize + AppStrings.ᝫ;
                Directory.CreateDirectory(targetFolder);
                // Assigned only after the directory exists, because the watcher calls
                // Directory.GetFiles on it as soon as the value is non-empty.
                watchFolder = targetFolder;
                // The part size is passed as an int in KB. Text that is not numeric throws here, on
                // the worker thread, and the catch below shows it and gives the controls back.
                int partTotal = fileProcessor.SplitFile(sourcePath, targetFolder, Convert.ToInt32(partSize));
                loadingPicture.Invoke(new Action(delegate{
                    // Resetting to 0 allows ArchiveAndSplit to reach its split step.
                    splitState = 0;
                    loadingPicture.Visible = false;
                    MessageBox.Show(AppStrings.ᝃ + partTotal.ToString(), AppStrings.ᝅ, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    startButton.Enabled = true;
                    splitButton.Enabled = true;
                    selectFileButton.Enabled = true;
                    selectFolderButton.Enabled = true;
                    fileTextBox.Enabled = true;
                    folderTextBox.Enabled = true;
                    partSizeTextBox.Enabled = true;
                    autoComputeCheckBox.Enabled = true;
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                loadingPicture.Invoke(new Action(RestoreSplitControls));
            }
        }
        else
        {
            loadingPicture.Invoke(new Action(ShowMissingInput));
        }

        GC.Collect();
    }
    /// <summary>
    /// Background worker for joining. It counts files matching AppStrings.t in the chosen folder
    /// and its subfolders, then hands that count to MergeFiles, with the same folder as both source
    /// and destination. On success, joinResultLabel gets a path that a click opens.
    /// </summary>
    private void JoinParts()
    {
        try
        {
            string joinFolder = "";
            joinFolderTextBox.Invoke(new Action(delegate{
                joinFolder = joinFolderTextBox.Text;
                joinLoadingPicture.Visible = true;
                startJoinButton.Enabled = false;
                joinFolderTextBox.Enabled = false;
                browseJoinFolderButton.Enabled = false;
            }));
            DirectoryInfo folder = new DirectoryInfo(joinFolder);         
            // This count includes subfolders, while the count shown by
            // BrowseJoinFolderButton_Click looks at the top folder only.
            int partCount = folder.GetFiles(AppStrings.t, SearchOption.AllDirectories).Length;

            bool hasParts = partCount >= 1; 
            if (!hasParts)
            {
                MessageBox.Show(AppStrings.ᝯ);
                joinFolderTextBox.Invoke(new Action(HideJoinLoading));
            }
            else
            {
                Thread.Sleep(2000);
                fileProcessor.MergeFiles(joinFolder, joinFolder, partCount);
                joinFolderTextBox.Invoke(new Action(delegate{
                    joinLoadingPicture.Visible = false;
                    startJoinButton.Enabled = true;
                    joinFolderTextBox.Enabled = true;
                    // JoinResultLabel_Click passes this text to Process.Start.
                    joinResultLabel.Text = joinFolder + AppStrings.ᝇ;
                    browseJoinFolderButton.Enabled = true;
                }));
                MessageBox.Show(AppStrings.v + Environment.NewLine + joinFolder + Environment.NewLine + AppStrings.w, AppStrings.ឃ, MessageBoxButtons.OK, MessageBoxIcon.Information);                  
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(AppStrings.ច + ex.Message);
            joinFolderTextBox.Invoke(new Action(HideJoinLoading));
        }
    }

    /// <summary>
    /// Background worker for compress-then-split. It copies the source into the output folder with
    /// CopyFileToFolder and zips the folder that holds the copy. It then deletes the copy, points
    /// the form at the archive and splits the archive while a watcher thread counts parts. It
    /// deletes the archive at the end. The finally block gives the controls back on every path.
    /// </summary>
    private void ArchiveAndSplit()
    {
        try
        {
            string sourcePath = "";
            string outputFolder = "";
            string partSize = "";

            fileTextBox.Invoke(new Action(delegate
            {
                loadingPicture.Visible = true;
                compressingPicture.Visible = true;
                partSize = partSizeTextBox.Text;
                sourcePath = fileTextBox.Text;
                outputFolder = folderTextBox.Text;
                startButton.Enabled = false;
                splitButton.Enabled = false;
                selectFileButton.Enabled = false;
                selectFolderButton.Enabled = false;
                fileTextBox.Enabled = false;
                folderTextBox.Enabled = false;
                partSizeTextBox.Enabled = false;
                autoComputeCheckBox.Enabled = false;
            }));
            string archivePath = fileProcessor.CopyFileToFolder(sourcePath, outputFolder, "", partSize);

            // A returned string containing both AppStrings.ជ and AppStrings.ញ, or an empty one,
            // skips all the work. A non-empty string that is not an existing file is shown to the
            // user as it is.
            if (!(archivePath.Contains(AppStrings.ជ) && archivePath.Contains(AppStrings.ញ)))
            {
                if (archivePath != "")
                {
                    bool copied = fileProcessor.FileExists(archivePath);
                    if (copied)
                    {
                        try
                        {
                            string archiveName = Path.GetFileNameWithoutExtension(archivePath);
                            // Zips the whole directory holding the copy. A failure here is ignored
                            // and the run goes on to delete the copy.
                            ZipFile.CreateFromDirectory(Path.GetDirectoryName(archivePath), Path.GetDirectoryName(archivePath) + AppStrings.ឋ + archiveName + AppStrings.ឍ);
                        }
                        catch
                        {
                        }
                        FileInfo copiedFile = new FileInfo(archivePath);
                        copiedFile.Delete();

                        if (splitState == 0)
                        {
                            fileTextBox.Invoke(new Action(delegate
                            {
                                // From here on, the file box names the archive, so
                                // FinishArchiveSplit deletes the archive rather than the source.
                                fileTextBox.Text = Path.GetDirectoryName(archivePath) + AppStrings.ᝉ + Path.GetFileNameWithoutExtension(archivePath) + AppStrings.ᝋ;
                                long archiveSize = new FileInfo(fileTextBox.Text).Length;
                                fileSizeLabel.Text = fileProcessor.FormatByteSize(archiveSize);
                                // Writing "1" and then partSize forces a TextChanged event even
                                // when partSize equals the current text, so the size checks run
                                // against the archive.
                                partSizeTextBox.Text = "1";
                                partSizeTextBox.Text = partSize;
                                double archiveLength = new FileInfo(fileTextBox.Text).Length;
                                int partCount = (int)Math.Ceiling(archiveLength / (Convert.ToInt64(partSizeTextBox.Text) * 1024));
                                partCountLabel.Text = partCount.ToString();
                                compressingPicture.Visible = false;
                                folderTextBox.Text = outputFolder + AppStrings.ᝍ + Path.GetFileName(archivePath) + AppStrings.ᝏ;
                                // Set before the watcher starts, so it does not wait and polls
                                // this directory.
                                watchFolder = Path.GetDirectoryName(archivePath);
                            }));

                            Thread watcher = new Thread(WatchSplitOutput);
                            try
                            {
                                watcher.IsBackground = true;                    
                                watcher.Start();
                            }
                            catch
                            {
                                watcher.Abort();
                            }

                            // Splits the archive into a folder named from the output folder, the
                            // copy's file name and the part size.
                            int partTotal = fileProcessor.SplitFile(Path.GetDirectoryName(archivePath) + AppStrings.ត + Path.GetFileNameWithoutExtension(archivePath) + AppStrings.ទ, outputFolder + AppStrings.ន + Path.GetFileName(archivePath) + "-" + partSize + AppStrings.ផ, Convert.ToInt32(partSize));
                            fileTextBox.Invoke(new Action(FinishArchiveSplit));
                            MessageBox.Show(AppStrings.ភ + partTotal.ToString() + AppStrings.ឳ);
                        }
                    }
                    else
                    {
                        MessageBox.Show(archivePath);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        finally
        {
            fileTextBox.Invoke(new Action(RestoreSplitControls));
        }
    }

    private void StartButton_Click(object sender, EventArgs e)
    {
        // The handler returns at once; ArchiveAndSplit disables and re-enables the controls
        // itself.
        Thread worker = new Thread(ArchiveAndSplit);
        worker.IsBackground = true;
        try
        {
            worker.Start();
        }
        catch (Exception ex)
        {
            worker.Abort();
            RestoreSplitControls();
            MessageBox.Show(AppStrings.ល + ex.Message, AppStrings.ឝ, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void SplitButton_Click(object sender, EventArgs e)
    {
        // The worker and the watcher run at the same time. The watcher's expected count comes from
        // partCountLabel as PartSizeTextBox_TextChanged last set it.
        Thread worker = new Thread(SplitIntoNewFolder);
        Thread watcher = new Thread(WatchSplitOutput);
        worker.IsBackground = true;
        watcher.IsBackground = true;
        watchFolder = "";
        try
        {
            worker.Start();
            watcher.Start();

        }
        catch (Exception ex)
        {            
            loadingPicture.Visible = false;
            worker.Abort();
            watcher.Abort();
            MessageBox.Show(AppStrings.ស + ex.Message, AppStrings.ឡ, MessageBoxButtons.OK, MessageBoxIcon.Hand);            
            startButton.Enabled = true;
            splitButton.Enabled = true;
            selectFileButton.Enabled = true;
            selectFolderButton.Enabled = true;
            fileTextBox.Enabled = true;
            folderTextBox.Enabled = true;
            partSizeTextBox.Enabled = true;
            autoComputeCheckBox.Enabled = true;
        }
    }

    private void AutoComputeCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool isChecked = autoComputeCheckBox.Checked;
        if (isChecked)
        {
            // Writing the text runs PartSizeTextBox_TextChanged, which cleans and checks the value
            // like any typed entry. Unchecking sets 1 KB.
            partSizeTextBox.Text = AppStrings.ឣ;

        }

        isChecked = autoComputeCheckBox.Checked;
        if (!isChecked)
        {
            partSizeTextBox.Text = "1";
        }

    }

    private void ShowJoinButton_Click(object sender, EventArgs e)
    {
        // joinPanel was added to Controls before splitPanel, so it lies on top. splitPanel is
        // disabled rather than hidden.
        splitPanel.Enabled = false;
        joinPanel.Visible = true;
    }

    private void BackButton_Click(object sender, EventArgs e)
    {
        splitPanel.Enabled = true;
        joinPanel.Visible = false;
    }
    
    /// <summary>
    /// Sums the lengths of files in the top folder only that match AppStrings.ឥ. An empty folder
    /// gives 0.
    /// </summary>
    private static long GetFolderSize(string folderPath)
    {
        string[] files = Directory.GetFiles(folderPath, AppStrings.ឥ);
        long totalSize = 0;
        foreach (string file in files)
        {
            FileInfo fileInfo = new FileInfo(file);
            totalSize += fileInfo.Length;
        }
        return totalSize;
    }

    private void BrowseJoinFolderButton_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog folderDialog = new FolderBrowserDialog();
        try
        {
            folderDialog.ShowDialog();
            try
            {
                if (folderDialog.SelectedPath != null && folderDialog.SelectedPath != "")
                {
                    // JoinParts later reads this text, including the suffix, as the folder to
                    // merge.
                    joinFolderTextBox.Text =folderDialog.SelectedPath + AppStrings.ឧ;
                    int fileCount = Directory.GetFiles(folderDialog.SelectedPath, AppStrings.ឩ, SearchOption.TopDirectoryOnly).Length;
                    // StartJoinButton_Click refuses to start while this label reads "0".
                    joinFileCountLabel.Text = fileCount.ToString();
                    long folderSize = GetFolderSize(folderDialog.SelectedPath);
                    joinTotalSizeLabel.Text = fileProcessor.FormatByteSize(folderSize);
                }
                else
                {
                    MessageBox.Show(AppStrings.ឫ, AppStrings.ឭ, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(AppStrings.ឯ + ex.Message);
            }
        }
        finally
        {
            if (folderDialog != null)
            {
                folderDialog.Dispose();
            }
        }
        GC.Collect();
    }

    private void StartJoinButton_Click(object sender, EventArgs e)
    {

        // "0" is also the designer's starting text, so a join is refused until a folder has been
        // browsed.
        if (joinFileCountLabel.Text == "0")
        {
            MessageBox.Show(AppStrings.ឱ);
        }
        else
        {
            Thread worker = new Thread(JoinParts);
            worker.IsBackground = true;
            try
            {
                worker.Start();
            }
            catch (Exception ex)
            {
                worker.Abort();
                startJoinButton.Enabled = true;
                MessageBox.Show(AppStrings.z + ex.Message);
            }
        }
    }

    private void JoinResultLabel_Click(object sender, EventArgs e)
    {
        try
        {
            if (joinResultLabel.Text != null && joinResultLabel.Text != "")
            {
                // The label holds the folder path built by JoinParts, which the system shell
                // opens.
                System.Diagnostics.Process.Start(joinResultLabel.Text); 
            }
        }
        catch(Exception ex) {
            MessageBox.Show(AppStrings.ab + ex.Message);
        }
    }

    private void AboutButton_Click(object sender, EventArgs e)
    {
        aboutPanel.Visible = true;
    }

    private void CloseAboutButton_Click(object sender, EventArgs e)
    {
        aboutPanel.Visible = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.titleBarPanel = new System.Windows.Forms.Panel();
        this.minimizeButton = new System.Windows.Forms.Button();
        this.closeButton = new System.Windows.Forms.Button();
        this.titleLabel = new System.Windows.Forms.Label();
        this.splitPanel = new System.Windows.Forms.Panel();
        this.showJoinButton = new System.Windows.Forms.Button();
        this.compressingPicture = new System.Windows.Forms.PictureBox();
        this.startButton = new System.Windows.Forms.Button();
        this.loadingPicture = new System.Windows.Forms.PictureBox();
        this.fileSizeLabel = new System.Windows.Forms.Label();
        this.splitButton = new System.Windows.Forms.Button();
        this.foundPartsLabel = new System.Windows.Forms.Label();
        this.foundPartsCaptionLabel = new System.Windows.Forms.Label();
        this.partCountLabel = new System.Windows.Forms.Label();
        this.previewCaptionLabel = new System.Windows.Forms.Label();
        this.partCountCaptionLabel = new System.Windows.Forms.Label();
        this.selectFolderButton = new System.Windows.Forms.Button();
        this.folderTextBox = new System.Windows.Forms.TextBox();
        this.folderCaptionLabel = new System.Windows.Forms.Label();
        this.autoComputeCheckBox = new System.Windows.Forms.CheckBox();
        this.recommendedLabel = new System.Windows.Forms.Label();
        this.partSizeTextBox = new System.Windows.Forms.TextBox();
        this.partSizeCaptionLabel = new System.Windows.Forms.Label();
        this.selectFileButton = new System.Windows.Forms.Button();
        this.fileTextBox = new System.Windows.Forms.TextBox();
        this.fileCaptionLabel = new System.Windows.Forms.Label();
        this.joinPanel = new System.Windows.Forms.Panel();
        this.joinResultLabel = new System.Windows.Forms.Label();
        this.joinTotalSizeLabel = new System.Windows.Forms.Label();
        this.joinTotalSizeCaptionLabel = new System.Windows.Forms.Label();
        this.joinFileCountLabel = new System.Windows.Forms.Label();
        this.joinFileCountCaptionLabel = new System.Windows.Forms.Label();
        this.backButton = new System.Windows.Forms.Button();
        this.startJoinButton = new System.Windows.Forms.Button();
        this.joinLoadingPicture = new System.Windows.Forms.PictureBox();
        this.browseJoinFolderButton = new System.Windows.Forms.Button();
        this.joinFolderCaptionLabel = new System.Windows.Forms.Label();
        this.joinOutputCaptionLabel = new System.Windows.Forms.Label();
        this.joinFolderTextBox = new System.Windows.Forms.TextBox();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.joinStatusLabel = new System.Windows.Forms.Label();
        this.aboutButton = new System.Windows.Forms.Button();
        this.aboutPanel = new System.Windows.Forms.Panel();
        this.aboutTextBox = new System.Windows.Forms.RichTextBox();
        this.closeAboutButton = new System.Windows.Forms.Button();
        this.titleBarPanel.SuspendLayout();
        this.splitPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.compressingPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.loadingPicture)).BeginInit();
        this.joinPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.joinLoadingPicture)).BeginInit();
        this.aboutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // titleBarPanel
        // 
        this.titleBarPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(162)))), ((int)(((byte)(205)))));
        this.titleBarPanel.Controls.Add(this.aboutButton);
        this.titleBarPanel.Controls.Add(this.minimizeButton);
        this.titleBarPanel.Controls.Add(this.closeButton);
        this.titleBarPanel.Controls.Add(this.titleLabel);
        this.titleBarPanel.Location = new System.Drawing.Point(-3, 0);
        this.titleBarPanel.Name = AppStrings.ad;
        this.titleBarPanel.Size = new System.Drawing.Size(516, 28);
        this.titleBarPanel.TabIndex = 0;
        this.titleBarPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseDown);
        this.titleBarPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseMove);
        this.titleBarPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseUp);
        // 
        // minimizeButton
        // 
        this.minimizeButton.BackColor = System.Drawing.Color.Transparent;
        this.minimizeButton.FlatAppearance.BorderSize = 0;
        this.minimizeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        this.minimizeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
        this.minimizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.minimizeButton.Font = new System.Drawing.Font(AppStrings.af, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.minimizeButton.ForeColor = System.Drawing.Color.White;
        this.minimizeButton.Location = new System.Drawing.Point(473, 3);
        this.minimizeButton.Name = AppStrings.ah;
        this.minimizeButton.Size = new System.Drawing.Size(13, 22);
        this.minimizeButton.TabIndex = 20;
        this.minimizeButton.Text = "-";
        this.minimizeButton.UseVisualStyleBackColor = false;
        this.minimizeButton.Click += new System.EventHandler(this.MinimizeButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.BackColor = System.Drawing.Color.Transparent;
        this.closeButton.FlatAppearance.BorderSize = 0;
        this.closeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
        this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.closeButton.Font = new System.Drawing.Font(AppStrings.aj, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.closeButton.ForeColor = System.Drawing.Color.White;
        this.closeButton.Location = new System.Drawing.Point(494, 3);
        this.closeButton.Name = AppStrings.al;
        this.closeButton.Size = new System.Drawing.Size(13, 22);
        this.closeButton.TabIndex = 19;
        this.closeButton.Text = "X";
        this.closeButton.UseVisualStyleBackColor = false;
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new System.Drawing.Font(AppStrings.an, 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.ForeColor = System.Drawing.Color.White;
        this.titleLabel.Location = new System.Drawing.Point(6, 5);
        this.titleLabel.Name = AppStrings.ap;
        this.titleLabel.Size = new System.Drawing.Size(106, 17);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = AppStrings.ar;
        this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseDown);
        this.titleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseMove);
        this.titleLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseUp);
        // 
        // splitPanel
        // 
        this.splitPanel.Controls.Add(this.showJoinButton);
        this.splitPanel.Controls.Add(this.compressingPicture);
        this.splitPanel.Controls.Add(this.startButton);
        this.splitPanel.Controls.Add(this.loadingPicture);
        this.splitPanel.Controls.Add(this.fileSizeLabel);
        this.splitPanel.Controls.Add(this.splitButton);
        this.splitPanel.Controls.Add(this.foundPartsLabel);
        this.splitPanel.Controls.Add(this.foundPartsCaptionLabel);
        this.splitPanel.Controls.Add(this.partCountLabel);
        this.splitPanel.Controls.Add(this.previewCaptionLabel);
        this.splitPanel.Controls.Add(this.partCountCaptionLabel);
        this.splitPanel.Controls.Add(this.selectFolderButton);
        this.splitPanel.Controls.Add(this.folderTextBox);
        this.splitPanel.Controls.Add(this.folderCaptionLabel);
        this.splitPanel.Controls.Add(this.autoComputeCheckBox);
        this.splitPanel.Controls.Add(this.recommendedLabel);
        this.splitPanel.Controls.Add(this.partSizeTextBox);
        this.splitPanel.Controls.Add(this.partSizeCaptionLabel);
        this.splitPanel.Controls.Add(this.selectFileButton);
        this.splitPanel.Controls.Add(this.fileTextBox);
        this.splitPanel.Controls.Add(this.fileCaptionLabel);
        this.splitPanel.Location = new System.Drawing.Point(3, 29);
        this.splitPanel.Name = AppStrings.au;
        this.splitPanel.Size = new System.Drawing.Size(504, 179);
        this.splitPanel.TabIndex = 1;
        // 
        // showJoinButton
        // 
        this.showJoinButton.BackColor = System.Drawing.Color.Transparent;
        this.showJoinButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.showJoinButton.Font = new System.Drawing.Font(AppStrings.ៗ, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.showJoinButton.ForeColor = System.Drawing.Color.White;
        this.showJoinButton.Location = new System.Drawing.Point(0, 153);
        this.showJoinButton.Name = AppStrings.ax;
        this.showJoinButton.Size = new System.Drawing.Size(165, 22);
        this.showJoinButton.TabIndex = 43;
        this.showJoinButton.Text = AppStrings.az;
        this.showJoinButton.UseVisualStyleBackColor = false;
        this.showJoinButton.Click += new System.EventHandler(this.ShowJoinButton_Click);
        // 
        // compressingPicture
        // 
        this.compressingPicture.Image = global::SplitBoss.Properties.Resources.Compressing;
        this.compressingPicture.Location = new System.Drawing.Point(280, 88);
        this.compressingPicture.Name = AppStrings.bb;
        this.compressingPicture.Size = new System.Drawing.Size(109, 16);
        this.compressingPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.compressingPicture.TabIndex = 42;
        this.compressingPicture.TabStop = false;
        this.compressingPicture.Visible = false;
        // 
        // startButton
        // 
        this.startButton.BackColor = System.Drawing.Color.Transparent;
        this.startButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.startButton.Font = new System.Drawing.Font(AppStrings.bd, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startButton.ForeColor = System.Drawing.Color.White;
        this.startButton.Location = new System.Drawing.Point(328, 117);
        this.startButton.Name = AppStrings.bf;
        this.startButton.Size = new System.Drawing.Size(165, 22);
        this.startButton.TabIndex = 41;
        this.startButton.Text = AppStrings.bh;
        this.startButton.UseVisualStyleBackColor = false;
        this.startButton.Click += new System.EventHandler(this.StartButton_Click);
        // 
        // loadingPicture
        // 
        this.loadingPicture.Image = global::SplitBoss.Properties.Resources.loading_bar;
        this.loadingPicture.Location = new System.Drawing.Point(396, 86);
        this.loadingPicture.Name = AppStrings.bj;
        this.loadingPicture.Size = new System.Drawing.Size(109, 20);
        this.loadingPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.loadingPicture.TabIndex = 40;
        this.loadingPicture.TabStop = false;
        this.loadingPicture.Visible = false;
        // 
        // fileSizeLabel
        // 
        this.fileSizeLabel.AutoSize = true;
        this.fileSizeLabel.Font = new System.Drawing.Font(AppStrings.bl, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fileSizeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(162)))), ((int)(((byte)(205)))));
        this.fileSizeLabel.Location = new System.Drawing.Point(179, 90);
        this.fileSizeLabel.Name = AppStrings.bn;
        this.fileSizeLabel.Size = new System.Drawing.Size(11, 12);
        this.fileSizeLabel.TabIndex = 39;
        this.fileSizeLabel.Text = "0";
        // 
        // splitButton
        // 
        this.splitButton.BackColor = System.Drawing.Color.Transparent;
        this.splitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.splitButton.Font = new System.Drawing.Font(AppStrings.bp, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.splitButton.ForeColor = System.Drawing.Color.White;
        this.splitButton.Location = new System.Drawing.Point(328, 153);
        this.splitButton.Name = AppStrings.br;
        this.splitButton.Size = new System.Drawing.Size(165, 22);
        this.splitButton.TabIndex = 38;
        this.splitButton.Text = AppStrings.bt;
        this.splitButton.UseVisualStyleBackColor = false;
        this.splitButton.Click += new System.EventHandler(this.SplitButton_Click);
        // 
        // foundPartsLabel
        // 
        this.foundPartsLabel.AutoSize = true;
        this.foundPartsLabel.Font = new System.Drawing.Font(AppStrings.bv, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.foundPartsLabel.ForeColor = System.Drawing.Color.White;
        this.foundPartsLabel.Location = new System.Drawing.Point(179, 137);
        this.foundPartsLabel.Name = AppStrings.ᠵ;
        this.foundPartsLabel.Size = new System.Drawing.Size(11, 12);
        this.foundPartsLabel.TabIndex = 37;
        this.foundPartsLabel.Text = "0";
        // 
        // foundPartsCaptionLabel
        // 
        this.foundPartsCaptionLabel.AutoSize = true;
        this.foundPartsCaptionLabel.Font = new System.Drawing.Font(AppStrings.bz, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.foundPartsCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.foundPartsCaptionLabel.Location = new System.Drawing.Point(-3, 134);
        this.foundPartsCaptionLabel.Name = AppStrings.cb;
        this.foundPartsCaptionLabel.Size = new System.Drawing.Size(186, 15);
        this.foundPartsCaptionLabel.TabIndex = 36;
        this.foundPartsCaptionLabel.Text = AppStrings.cd;
        // 
        // partCountLabel
        // 
        this.partCountLabel.AutoSize = true;
        this.partCountLabel.Font = new System.Drawing.Font(AppStrings.cf, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.partCountLabel.ForeColor = System.Drawing.Color.White;
        this.partCountLabel.Location = new System.Drawing.Point(179, 113);
        this.partCountLabel.Name = AppStrings.ch;
        this.partCountLabel.Size = new System.Drawing.Size(11, 12);
        this.partCountLabel.TabIndex = 35;
        this.partCountLabel.Text = "0";
        // 
        // previewCaptionLabel
        // 
        this.previewCaptionLabel.AutoSize = true;
        this.previewCaptionLabel.Font = new System.Drawing.Font(AppStrings.cj, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.previewCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.previewCaptionLabel.Location = new System.Drawing.Point(-3, 87);
        this.previewCaptionLabel.Name = AppStrings.ck;
        this.previewCaptionLabel.Size = new System.Drawing.Size(173, 15);
        this.previewCaptionLabel.TabIndex = 34;
        this.previewCaptionLabel.Text = AppStrings.cm;
        // 
        // partCountCaptionLabel
        // 
        this.partCountCaptionLabel.AutoSize = true;
        this.partCountCaptionLabel.Font = new System.Drawing.Font(AppStrings.co, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.partCountCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.partCountCaptionLabel.Location = new System.Drawing.Point(-3, 110);
        this.partCountCaptionLabel.Name = AppStrings.cq;
        this.partCountCaptionLabel.Size = new System.Drawing.Size(141, 15);
        this.partCountCaptionLabel.TabIndex = 33;
        this.partCountCaptionLabel.Text = AppStrings.cs;
        // 
        // selectFolderButton
        // 
        this.selectFolderButton.BackColor = System.Drawing.Color.Transparent;
        this.selectFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.selectFolderButton.Font = new System.Drawing.Font(AppStrings.ᠳ, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.selectFolderButton.ForeColor = System.Drawing.Color.White;
        this.selectFolderButton.Location = new System.Drawing.Point(409, 59);
        this.selectFolderButton.Name = AppStrings.cv;
        this.selectFolderButton.Size = new System.Drawing.Size(84, 22);
        this.selectFolderButton.TabIndex = 32;
        this.selectFolderButton.Text = AppStrings.cx;
        this.selectFolderButton.UseVisualStyleBackColor = false;
        this.selectFolderButton.Click += new System.EventHandler(this.SelectFolderButton_Click);
        // 
        // folderTextBox
        // 
        this.folderTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.folderTextBox.Location = new System.Drawing.Point(169, 64);
        this.folderTextBox.Name = AppStrings.cy;
        this.folderTextBox.Size = new System.Drawing.Size(232, 13);
        this.folderTextBox.TabIndex = 31;
        this.folderTextBox.TextChanged += new System.EventHandler(this.FolderTextBox_TextChanged);
        // 
        // folderCaptionLabel
        // 
        this.folderCaptionLabel.AutoSize = true;
        this.folderCaptionLabel.Font = new System.Drawing.Font(AppStrings.ᠡ, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.folderCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.folderCaptionLabel.Location = new System.Drawing.Point(-3, 62);
        this.folderCaptionLabel.Name = AppStrings.ᠣ;
        this.folderCaptionLabel.Size = new System.Drawing.Size(164, 15);
        this.folderCaptionLabel.TabIndex = 30;
        this.folderCaptionLabel.Text = AppStrings.ᠥ;
        // 
        // autoComputeCheckBox
        // 
        this.autoComputeCheckBox.AutoSize = true;
        this.autoComputeCheckBox.Font = new System.Drawing.Font(AppStrings.ᠧ, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.autoComputeCheckBox.ForeColor = System.Drawing.Color.White;
        this.autoComputeCheckBox.Location = new System.Drawing.Point(409, 36);
        this.autoComputeCheckBox.Name = AppStrings.ᠩ;
        this.autoComputeCheckBox.Size = new System.Drawing.Size(92, 16);
        this.autoComputeCheckBox.TabIndex = 29;
        this.autoComputeCheckBox.Text = AppStrings.ᠫ;
        this.autoComputeCheckBox.UseVisualStyleBackColor = true;
        this.autoComputeCheckBox.CheckedChanged += new System.EventHandler(this.AutoComputeCheckBox_CheckedChanged);
        // 
        // recommendedLabel
        // 
        this.recommendedLabel.AutoSize = true;
        this.recommendedLabel.Font = new System.Drawing.Font(AppStrings.ᠭ, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.recommendedLabel.ForeColor = System.Drawing.Color.White;
        this.recommendedLabel.Location = new System.Drawing.Point(193, 37);
        this.recommendedLabel.Name = AppStrings.ᠯ;
        this.recommendedLabel.Size = new System.Drawing.Size(204, 12);
        this.recommendedLabel.TabIndex = 28;
        this.recommendedLabel.Text = AppStrings.ᠱ;
        // 
        // partSizeTextBox
        // 
        this.partSizeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.partSizeTextBox.Location = new System.Drawing.Point(102, 37);
        this.partSizeTextBox.Name = AppStrings.ᡵ;
        this.partSizeTextBox.Size = new System.Drawing.Size(85, 13);
        this.partSizeTextBox.TabIndex = 27;
        this.toolTip.SetToolTip(this.partSizeTextBox, AppStrings.ᡃ);
        this.partSizeTextBox.TextChanged += new System.EventHandler(this.PartSizeTextBox_TextChanged);
        // 
        // partSizeCaptionLabel
        // 
        this.partSizeCaptionLabel.AutoSize = true;
        this.partSizeCaptionLabel.Font = new System.Drawing.Font(AppStrings.ᡅ, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.partSizeCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.partSizeCaptionLabel.Location = new System.Drawing.Point(-3, 35);
        this.partSizeCaptionLabel.Name = AppStrings.ᡇ;
        this.partSizeCaptionLabel.Size = new System.Drawing.Size(102, 15);
        this.partSizeCaptionLabel.TabIndex = 26;
        this.partSizeCaptionLabel.Text = AppStrings.ᡉ;
        // 
        // selectFileButton
        // 
        this.selectFileButton.BackColor = System.Drawing.Color.Transparent;
        this.selectFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.selectFileButton.Font = new System.Drawing.Font(AppStrings.ᡋ, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.selectFileButton.ForeColor = System.Drawing.Color.White;
        this.selectFileButton.Location = new System.Drawing.Point(409, 6);
        this.selectFileButton.Name = AppStrings.ᡍ;
        this.selectFileButton.Size = new System.Drawing.Size(84, 22);
        this.selectFileButton.TabIndex = 25;
        this.selectFileButton.Text = AppStrings.ᡏ;
        this.selectFileButton.UseVisualStyleBackColor = false;
        this.selectFileButton.Click += new System.EventHandler(this.SelectFileButton_Click);
        // 
        // fileTextBox
        // 
        this.fileTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.fileTextBox.Location = new System.Drawing.Point(101, 11);
        this.fileTextBox.Name = AppStrings.ᡑ;
        this.fileTextBox.Size = new System.Drawing.Size(300, 13);
        this.fileTextBox.TabIndex = 24;
        this.fileTextBox.TextChanged += new System.EventHandler(this.FileTextBox_TextChanged);
        // 
        // fileCaptionLabel
        // 
        this.fileCaptionLabel.AutoSize = true;
        this.fileCaptionLabel.Font = new System.Drawing.Font(AppStrings.ᡓ, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fileCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.fileCaptionLabel.Location = new System.Drawing.Point(-3, 9);
        this.fileCaptionLabel.Name = AppStrings.ᡕ;
        this.fileCaptionLabel.Size = new System.Drawing.Size(107, 15);
        this.fileCaptionLabel.TabIndex = 23;
        this.fileCaptionLabel.Text = AppStrings.ᡗ;
        // 
        // joinPanel
        // 
        this.joinPanel.Controls.Add(this.joinStatusLabel);
        this.joinPanel.Controls.Add(this.joinResultLabel);
        this.joinPanel.Controls.Add(this.joinTotalSizeLabel);
        this.joinPanel.Controls.Add(this.joinTotalSizeCaptionLabel);
        this.joinPanel.Controls.Add(this.joinFileCountLabel);
        this.joinPanel.Controls.Add(this.joinFileCountCaptionLabel);
        this.joinPanel.Controls.Add(this.backButton);
        this.joinPanel.Controls.Add(this.startJoinButton);
        this.joinPanel.Controls.Add(this.joinLoadingPicture);
        this.joinPanel.Controls.Add(this.browseJoinFolderButton);
        this.joinPanel.Controls.Add(this.joinFolderCaptionLabel);
        this.joinPanel.Controls.Add(this.joinOutputCaptionLabel);
        this.joinPanel.Controls.Add(this.joinFolderTextBox);
        this.joinPanel.Location = new System.Drawing.Point(0, 29);
        this.joinPanel.Name = AppStrings.ᡳ;
        this.joinPanel.Size = new System.Drawing.Size(508, 180);
        this.joinPanel.TabIndex = 44;
        this.joinPanel.Visible = false;
        // 
        // joinResultLabel
        // 
        this.joinResultLabel.AutoSize = true;
        this.joinResultLabel.Font = new System.Drawing.Font(AppStrings.ᡛ, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.joinResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(162)))), ((int)(((byte)(205)))));
        this.joinResultLabel.Location = new System.Drawing.Point(4, 102);
        this.joinResultLabel.Name = AppStrings.ᡝ;
        this.joinResultLabel.Size = new System.Drawing.Size(0, 12);
        this.joinResultLabel.TabIndex = 50;
        this.joinResultLabel.Click += new System.EventHandler(this.JoinResultLabel_Click);
        // 
        // joinTotalSizeLabel
        // 
        this.joinTotalSizeLabel.AutoSize = true;
        this.joinTotalSizeLabel.Font = new System.Drawing.Font(AppStrings.ᡟ, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.joinTotalSizeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(162)))), ((int)(((byte)(205)))));
        this.joinTotalSizeLabel.Location = new System.Drawing.Point(198, 78);
        this.joinTotalSizeLabel.Name = AppStrings.ᡡ;
        this.joinTotalSizeLabel.Size = new System.Drawing.Size(11, 12);
        this.joinTotalSizeLabel.TabIndex = 49;
        this.joinTotalSizeLabel.Text = "0";
        // 
        // joinTotalSizeCaptionLabel
        // 
        this.joinTotalSizeCaptionLabel.AutoSize = true;
        this.joinTotalSizeCaptionLabel.Font = new System.Drawing.Font(AppStrings.ᡣ, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.joinTotalSizeCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.joinTotalSizeCaptionLabel.Location = new System.Drawing.Point(3, 74);
        this.joinTotalSizeCaptionLabel.Name = AppStrings.ᡥ;
        this.joinTotalSizeCaptionLabel.Size = new System.Drawing.Size(180, 15);
        this.joinTotalSizeCaptionLabel.TabIndex = 48;
        this.joinTotalSizeCaptionLabel.Text = AppStrings.ᡧ;
        // 
        // joinFileCountLabel
        // 
        this.joinFileCountLabel.AutoSize = true;
        this.joinFileCountLabel.Font = new System.Drawing.Font(AppStrings.ᡩ, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.joinFileCountLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(162)))), ((int)(((byte)(205)))));
        this.joinFileCountLabel.Location = new System.Drawing.Point(198, 56);
        this.joinFileCountLabel.Name = AppStrings.ᡫ;
        this.joinFileCountLabel.Size = new System.Drawing.Size(11, 12);
        this.joinFileCountLabel.TabIndex = 47;
        this.joinFileCountLabel.Text = "0";
        // 
        // joinFileCountCaptionLabel
        // 
        this.joinFileCountCaptionLabel.AutoSize = true;
        this.joinFileCountCaptionLabel.Font = new System.Drawing.Font(AppStrings.ᡭ, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.joinFileCountCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.joinFileCountCaptionLabel.Location = new System.Drawing.Point(3, 52);
        this.joinFileCountCaptionLabel.Name = AppStrings.ᡯ;
        this.joinFileCountCaptionLabel.Size = new System.Drawing.Size(171, 15);
        this.joinFileCountCaptionLabel.TabIndex = 46;
        this.joinFileCountCaptionLabel.Text = AppStrings.ᡱ;
        // 
        // backButton
        // 
        this.backButton.BackColor = System.Drawing.Color.Transparent;
        this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.backButton.Font = new System.Drawing.Font(AppStrings.ᢵ, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.backButton.ForeColor = System.Drawing.Color.White;
        this.backButton.Location = new System.Drawing.Point(6, 128);
        this.backButton.Name = AppStrings.ᢃ;
        this.backButton.Size = new System.Drawing.Size(165, 31);
        this.backButton.TabIndex = 45;
        this.backButton.Text = AppStrings.db;
        this.backButton.UseVisualStyleBackColor = false;
        this.backButton.Click += new System.EventHandler(this.BackButton_Click);
        // 
        // startJoinButton
        // 
        this.startJoinButton.BackColor = System.Drawing.Color.Transparent;
        this.startJoinButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.startJoinButton.Font = new System.Drawing.Font(AppStrings.ᢇ, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startJoinButton.ForeColor = System.Drawing.Color.White;
        this.startJoinButton.Location = new System.Drawing.Point(331, 128);
        this.startJoinButton.Name = AppStrings.ᢉ;
        this.startJoinButton.Size = new System.Drawing.Size(165, 31);
        this.startJoinButton.TabIndex = 44;
        this.startJoinButton.Text = AppStrings.ᢋ;
        this.startJoinButton.UseVisualStyleBackColor = false;
        this.startJoinButton.Click += new System.EventHandler(this.StartJoinButton_Click);
        // 
        // joinLoadingPicture
        // 
        this.joinLoadingPicture.Image = global::SplitBoss.Properties.Resources.loading_bar;
        this.joinLoadingPicture.Location = new System.Drawing.Point(399, 73);
        this.joinLoadingPicture.Name = AppStrings.ᢍ;
        this.joinLoadingPicture.Size = new System.Drawing.Size(109, 20);
        this.joinLoadingPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.joinLoadingPicture.TabIndex = 41;
        this.joinLoadingPicture.TabStop = false;
        this.joinLoadingPicture.Visible = false;
        // 
        // browseJoinFolderButton
        // 
        this.browseJoinFolderButton.BackColor = System.Drawing.Color.Transparent;
        this.browseJoinFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.browseJoinFolderButton.Font = new System.Drawing.Font(AppStrings.ᢏ, 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.browseJoinFolderButton.ForeColor = System.Drawing.Color.White;
        this.browseJoinFolderButton.Location = new System.Drawing.Point(413, 49);
        this.browseJoinFolderButton.Name = AppStrings.ᢑ;
        this.browseJoinFolderButton.Size = new System.Drawing.Size(84, 22);
        this.browseJoinFolderButton.TabIndex = 28;
        this.browseJoinFolderButton.Text = AppStrings.ᢓ;
        this.browseJoinFolderButton.UseVisualStyleBackColor = false;
        this.browseJoinFolderButton.Click += new System.EventHandler(this.BrowseJoinFolderButton_Click);
        // 
        // joinFolderCaptionLabel
        // 
        this.joinFolderCaptionLabel.AutoSize = true;
        this.joinFolderCaptionLabel.Font = new System.Drawing.Font(AppStrings.ᢕ, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.joinFolderCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.joinFolderCaptionLabel.Location = new System.Drawing.Point(3, 7);
        this.joinFolderCaptionLabel.Name = AppStrings.ᢗ;
        this.joinFolderCaptionLabel.Size = new System.Drawing.Size(106, 15);
        this.joinFolderCaptionLabel.TabIndex = 27;
        this.joinFolderCaptionLabel.Text = AppStrings.ᢳ;
        // 
        // joinOutputCaptionLabel
        // 
        this.joinOutputCaptionLabel.AutoSize = true;
        this.joinOutputCaptionLabel.Font = new System.Drawing.Font(AppStrings.ᢛ, 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.joinOutputCaptionLabel.ForeColor = System.Drawing.Color.White;
        this.joinOutputCaptionLabel.Location = new System.Drawing.Point(3, 27);
        this.joinOutputCaptionLabel.Name = AppStrings.ᢝ;
        this.joinOutputCaptionLabel.Size = new System.Drawing.Size(191, 15);
        this.joinOutputCaptionLabel.TabIndex = 26;
        this.joinOutputCaptionLabel.Text = AppStrings.ᢟ;
        // 
        // joinFolderTextBox
        // 
        this.joinFolderTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.joinFolderTextBox.Location = new System.Drawing.Point(200, 30);
        this.joinFolderTextBox.Name = AppStrings.ᢡ;
        this.joinFolderTextBox.Size = new System.Drawing.Size(297, 13);
        this.joinFolderTextBox.TabIndex = 25;
        // 
        // toolTip
        // 
        this.toolTip.AutoPopDelay = 8000;
        this.toolTip.InitialDelay = 500;
        this.toolTip.ReshowDelay = 100;
        // 
        // joinStatusLabel
        // 
        this.joinStatusLabel.AutoSize = true;
        this.joinStatusLabel.Font = new System.Drawing.Font(AppStrings.ᢣ, 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.joinStatusLabel.ForeColor = System.Drawing.Color.White;
        this.joinStatusLabel.Location = new System.Drawing.Point(331, 164);
        this.joinStatusLabel.Name = AppStrings.ᢥ;
        this.joinStatusLabel.Size = new System.Drawing.Size(172, 12);
        this.joinStatusLabel.TabIndex = 21;
        this.joinStatusLabel.Text = AppStrings.ᢧ;
        // 
        // aboutButton
        // 
        this.aboutButton.BackColor = System.Drawing.Color.Transparent;
        this.aboutButton.FlatAppearance.BorderSize = 0;
        this.aboutButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        this.aboutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
        this.aboutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.aboutButton.Font = new System.Drawing.Font(AppStrings.dc, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.aboutButton.ForeColor = System.Drawing.Color.White;
        this.aboutButton.Location = new System.Drawing.Point(454, 3);
        this.aboutButton.Name = AppStrings.de;
        this.aboutButton.Size = new System.Drawing.Size(13, 22);
        this.aboutButton.TabIndex = 21;
        this.aboutButton.Text = AppStrings.dg;
        this.aboutButton.UseVisualStyleBackColor = false;
        this.aboutButton.Click += new System.EventHandler(this.AboutButton_Click);
        // 
        // aboutPanel
        // 
        this.aboutPanel.BackColor = System.Drawing.Color.DimGray;
        this.aboutPanel.Controls.Add(this.closeAboutButton);
        this.aboutPanel.Controls.Add(this.aboutTextBox);
        this.aboutPanel.Location = new System.Drawing.Point(0, 28);
        this.aboutPanel.Name = AppStrings.dh;
        this.aboutPanel.Size = new System.Drawing.Size(508, 182);
        this.aboutPanel.TabIndex = 51;
        this.aboutPanel.Visible = false;
        // 
        // aboutTextBox
        // 
        this.aboutTextBox.Location = new System.Drawing.Point(8, 2);
        this.aboutTextBox.Name = AppStrings.ᢱ;
        this.aboutTextBox.ReadOnly = true;
        this.aboutTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
        this.aboutTextBox.Size = new System.Drawing.Size(491, 155);
        this.aboutTextBox.TabIndex = 0;
        this.aboutTextBox.Text = resources.GetString(AppStrings.ᣵ);
        // 
        // closeAboutButton
        // 
        this.closeAboutButton.BackColor = System.Drawing.Color.Transparent;
        this.closeAboutButton.FlatAppearance.BorderSize = 0;
        this.closeAboutButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        this.closeAboutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
        this.closeAboutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.closeAboutButton.Font = new System.Drawing.Font(AppStrings.ᣃ, 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.closeAboutButton.ForeColor = System.Drawing.Color.White;
        this.closeAboutButton.Location = new System.Drawing.Point(417, 158);
        this.closeAboutButton.Name = AppStrings.ᣅ;
        this.closeAboutButton.Size = new System.Drawing.Size(79, 22);
        this.closeAboutButton.TabIndex = 22;
        this.closeAboutButton.Text = AppStrings.ᣇ;
        this.closeAboutButton.UseVisualStyleBackColor = false;
        this.closeAboutButton.Click += new System.EventHandler(this.CloseAboutButton_Click);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
        this.ClientSize = new System.Drawing.Size(508, 210);
        this.Controls.Add(this.aboutPanel);
        this.Controls.Add(this.joinPanel);
        this.Controls.Add(this.splitPanel);
        this.Controls.Add(this.titleBarPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(AppStrings.ᣉ)));
        this.MaximumSize = new System.Drawing.Size(508, 210);
        this.MinimumSize = new System.Drawing.Size(508, 210);
        this.Name = AppStrings.ᣋ;
        this.Text = AppStrings.ᣍ;
        this.titleBarPanel.ResumeLayout(false);
        this.titleBarPanel.PerformLayout();
        this.splitPanel.ResumeLayout(false);
        this.splitPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.compressingPicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.loadingPicture)).EndInit();
        this.joinPanel.ResumeLayout(false);
        this.joinPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.joinLoadingPicture)).EndInit();
        this.aboutPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Run on the UI thread through Invoke from WatchSplitOutput when the found count equals the
    /// expected count.
    /// </summary>
    private void ShowExpectedPartCount()
    {
        foundPartsLabel.Text = expectedPartCount.ToString();
    }

    /// <summary>
    /// Run through Invoke when the file or folder text was empty. It clears the busy picture and
    /// enables the inputs that SplitIntoNewFolder disabled.
    /// </summary>
    private void ShowMissingInput()
    {
        loadingPicture.Visible = false;
        MessageBox.Show(AppStrings.ᣏ, AppStrings.ᣑ, MessageBoxButtons.OK, MessageBoxIcon.Information);
        startButton.Enabled = true;
        splitButton.Enabled = true;
        selectFileButton.Enabled = true;
        selectFolderButton.Enabled = true;
        fileTextBox.Enabled = true;
        folderTextBox.Enabled = true;
        partSizeTextBox.Enabled = true;
        autoComputeCheckBox.Enabled = true;
    }

    /// <summary>
    /// Gives back the join controls after a join that found no parts or failed.
    /// </summary>
    private void HideJoinLoading()
    {
        joinLoadingPicture.Visible = false;
        startJoinButton.Enabled = true;
        joinFolderTextBox.Enabled = true;
        browseJoinFolderButton.Enabled = true;
    }

    /// <summary>
    /// Gives back every control disabled at the start of a split or a compress and split, whether
    /// it ended or failed.
    /// </summary>
    private void RestoreSplitControls()
    {
        loadingPicture.Visible = false;
        compressingPicture.Visible = false;
        startButton.Enabled = true;
        splitButton.Enabled = true;
        selectFileButton.Enabled = true;
        selectFolderButton.Enabled = true;
        fileTextBox.Enabled = true;
        folderTextBox.Enabled = true;
        partSizeTextBox.Enabled = true;
        autoComputeCheckBox.Enabled = true;
    }

    /// <summary>
    /// Run through Invoke after the archive split. It deletes the file the file box now names,
    /// which is the archive. The finally block in ArchiveAndSplit runs RestoreSplitControls
    /// afterwards as well.
    /// </summary>
    private void FinishArchiveSplit()
    {
        FileInfo archiveFile = new FileInfo(fileTextBox.Text);
        archiveFile.Delete();
        loadingPicture.Visible = false;
        startButton.Enabled = true;
        splitButton.Enabled = true;
        selectFileButton.Enabled = true;
        selectFolderButton.Enabled = true;
        fileTextBox.Enabled = true;
        folderTextBox.Enabled = true;
        partSizeTextBox.Enabled = true;
        autoComputeCheckBox.Enabled = true;
    }
}
