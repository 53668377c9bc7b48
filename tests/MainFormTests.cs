/*
 * Drives MainForm through reflection: it reads and sets private fields, calls private event
 * handlers with the form as sender, and runs the split, compress and join workers directly on the
 * test thread. Message boxes shown by those workers are closed by a Windows Forms timer so each
 * call returns, and the number of closed boxes tells whether the expected error appeared. Tests
 * run one at a time because they share Application.OpenForms and the timer closes any modal form
 * that is open, whichever test opened it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    static T Field<T>(MainForm form, string name)
    {
        // GetField returns null for a misspelled name, so a wrong name ends in a
        // NullReferenceException rather than a failed assertion.
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static void Call(MainForm form, string handler, EventArgs e)
    {
        // Handlers take (sender, e); the form itself stands in as the sender.
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
    }

    // What the select-file and select-folder dialogs leave behind.
    static void Choose(MainForm form, string file, string folder)
    {
        typeof(MainForm).GetField("selectedFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
        typeof(MainForm).GetField("selectedFolderPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, folder);
        Field<TextBox>(form, "fileTextBox").Text = file;
        Field<TextBox>(form, "folderTextBox").Text = folder;
    }

    // Runs one of the form's worker methods on this thread, closes each message box that it shows
    // and returns how many there were.
    static int RunClosingMessages(MainForm form, string worker)
    {
        int shown = 0;
        // A Windows Forms timer ticks on this thread, so Tick runs only while the worker's modal
        // loop is pumping messages; a worker that shows no box lets the method return 0 without
        // any tick.
        using (Timer timer = new Timer { Interval = 200 })
        {
            timer.Tick += delegate
            {
                // The list is copied first, because closing a form removes it from
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    shown++;
                    // Closing ends the modal loop, and the worker carries on past its message
                    // call.
                    box.Close();
                }
            };
            timer.Start();
            // The worker takes no parameters, hence the null argument list.
            typeof(MainForm).GetMethod(worker, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }
        return shown;
    }

    static void AssertSplitControlsBack(MainForm form)
    {
        Assert.False(Field<PictureBox>(form, "loadingPicture").Visible);
        Assert.False(Field<PictureBox>(form, "compressingPicture").Visible);
        foreach (string control in new[] { "startButton", "splitButton", "selectFileButton", "selectFolderButton", "fileTextBox", "folderTextBox", "partSizeTextBox", "autoComputeCheckBox" })
        {
            // The control's name is the assertion message, so a failure tells which one stayed
            // disabled.
            Assert.True(Field<Control>(form, control).Enabled, control);
        }
    }

    [Fact]
    public void StartOpensTheSplitPanelWithItsResourcesLoaded()
    {
        using (MainForm form = new MainForm())
        {
            // The checks run after Show, once the form has been loaded and displayed.
            form.Show();
            Assert.NotNull(form.Icon);
            Assert.True(Field<Panel>(form, "splitPanel").Visible);
            Assert.True(Field<Panel>(form, "titleBarPanel").Visible);
            Assert.False(Field<Panel>(form, "joinPanel").Visible);
            Assert.False(Field<Panel>(form, "aboutPanel").Visible);
            foreach (string picture in new[] { "loadingPicture", "compressingPicture", "joinLoadingPicture" })
            {
                Assert.False(Field<PictureBox>(form, picture).Visible);
                // Each picture already holds its image but stays hidden until a job runs.
                Assert.NotNull(Field<PictureBox>(form, picture).Image);
            }
            Assert.Equal(AppStrings.ᣵ, Field<RichTextBox>(form, "aboutTextBox").Text);
        }
    }

    [Fact]
    public void DraggingTheTitleBarMovesTheWindow()
    {
        using (MainForm form = new MainForm())
        {
            form.Show();
            // The expected spot is taken before the move, since PointToScreen depends on where the
            // window is now: the grabbed point (10, 5) should end up under the cursor at client
            // (40, 25).
            Point expected = form.PointToScreen(new Point(40, 25));
            expected.Offset(-10, -5);
            Call(form, "TitleBar_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            Call(form, "TitleBar_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 25, 0));
            Assert.Equal(expected, form.Location);
        }
    }

    [Fact]
    public void FileAndFolderBoxesRevertTextThatIsNoExistingPath()
    {
        string file = Path.GetTempFileName();
        using (MainForm form = new MainForm())
        {
            Choose(form, file, Path.GetTempPath());
            // Neither typed path exists, so each box goes back to the path set by Choose.
            Field<TextBox>(form, "fileTextBox").Text = file + ".none";
            Field<TextBox>(form, "folderTextBox").Text = Path.Combine(Path.GetTempPath(), "none", "");
            Assert.Equal(file, Field<TextBox>(form, "fileTextBox").Text);
            Assert.Equal(Path.GetTempPath(), Field<TextBox>(form, "folderTextBox").Text);
        }
        File.Delete(file);
    }

    [Fact]
    public void PartSizeAndAutoBoxUpdateThePartCountPreview()
    {
        string file = Path.GetTempFileName();
        File.WriteAllBytes(file, new byte[1000000]);
        using (MainForm form = new MainForm())
        {
            Choose(form, file, Path.GetTempPath());
            TextBox partSize = Field<TextBox>(form, "partSizeTextBox");
            Label preview = Field<Label>(form, "partCountLabel");
            partSize.Text = "3k";
            // The letter is dropped and only the digits stay.
            Assert.Equal("3", partSize.Text);
            // 1,000,000 / (3 × 1024) = 325.5, rounded up to 326 parts.
            Assert.Equal("326", preview.Text);
            partSize.Text = "";
            // An empty size falls back to 1, giving 1,000,000 / 1024 = 976.6, so 977 parts.
            Assert.Equal("1", partSize.Text);
            Assert.Equal("977", preview.Text);
            CheckBox auto = Field<CheckBox>(form, "autoComputeCheckBox");
            auto.Checked = true;
            // Auto picks 200, and 1,000,000 / (200 × 1024) = 4.9 gives 5 parts.
            Assert.Equal("200", partSize.Text);
            Assert.Equal("5", preview.Text);
            auto.Checked = false;
            Assert.Equal("1", partSize.Text);
        }
        File.Delete(file);
    }

    [Fact]
    public void JoinAndAboutPanelsOpenAndClose()
    {
        using (MainForm form = new MainForm())
        {
            form.Show();
            Field<Button>(form, "showJoinButton").PerformClick();
            Assert.True(Field<Panel>(form, "joinPanel").Visible);
            // While the join panel is open the split panel is disabled, and Back enables it again.
            Assert.False(Field<Panel>(form, "splitPanel").Enabled);
            Field<Button>(form, "backButton").PerformClick();
            Assert.False(Field<Panel>(form, "joinPanel").Visible);
            Assert.True(Field<Panel>(form, "splitPanel").Enabled);

            Field<Button>(form, "aboutButton").PerformClick();
            Assert.True(Field<Panel>(form, "aboutPanel").Visible);
            Field<Button>(form, "closeAboutButton").PerformClick();
            Assert.False(Field<Panel>(form, "aboutPanel").Visible);
        }
    }

    [Fact]
    public void SplitAndCompressShowTheirFailureAndGiveTheControlsBack()
    {
        string file = Path.GetTempFileName();
        File.WriteAllBytes(file, new byte[5000]);
        string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(output);
        using (MainForm form = new MainForm())
        {
            form.Show();
            Choose(form, file, output + AppStrings.k);
            Field<TextBox>(form, "partSizeTextBox").Text = "2";
            // The file goes away after it was picked: the split worker fails to read it.
            File.Delete(file);
            // Exactly one message box is expected, the one reporting the failed read.
            Assert.Equal(1, RunClosingMessages(form, "SplitIntoNewFolder"));
            AssertSplitControlsBack(form);

            // No output folder: compress and split shows the error text.
            File.WriteAllBytes(file, new byte[5000]);
            Choose(form, file, "");
            Assert.Equal(1, RunClosingMessages(form, "ArchiveAndSplit"));
            AssertSplitControlsBack(form);
        }
        File.Delete(file);
        Directory.Delete(output, true);
    }

    [Fact]
    public void JoinGivesItsControlsBackWhenItFindsNoPartsOrTheMergeFails()
    {
        // The folder name ends in -1, in the shape of a split folder's size suffix.
        string parts = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-1");
        Directory.CreateDirectory(parts);
        using (MainForm form = new MainForm())
        {
            form.Show();
            Field<Button>(form, "showJoinButton").PerformClick();
            Field<TextBox>(form, "joinFolderTextBox").Text = parts + AppStrings.k;
            // An empty folder holds no parts: one message, and the start-join button is enabled
            // again.
            Assert.Equal(1, RunClosingMessages(form, "JoinParts"));
            Assert.True(Field<Button>(form, "startJoinButton").Enabled);
            // A part whose name holds no part number cannot be merged.
            File.WriteAllBytes(Path.Combine(parts, "notes.part"), new byte[10]);
            Assert.Equal(1, RunClosingMessages(form, "JoinParts"));
            Assert.Equal("", Field<Label>(form, "joinResultLabel").Text);
            Assert.False(Field<PictureBox>(form, "joinLoadingPicture").Visible);
            Assert.True(Field<Button>(form, "startJoinButton").Enabled);
            Assert.True(Field<TextBox>(form, "joinFolderTextBox").Enabled);
            Assert.True(Field<Button>(form, "browseJoinFolderButton").Enabled);
        }
        Directory.Delete(parts, true);
    }
}
