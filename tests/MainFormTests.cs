using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static void Call(MainForm form, string handler, EventArgs e)
    {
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

    [Fact]
    public void StartOpensTheSplitPanelWithItsResourcesLoaded()
    {
        using (MainForm form = new MainForm())
        {
            form.Show();
            Assert.NotNull(form.Icon);
            Assert.True(Field<Panel>(form, "splitPanel").Visible);
            Assert.True(Field<Panel>(form, "titleBarPanel").Visible);
            Assert.False(Field<Panel>(form, "joinPanel").Visible);
            Assert.False(Field<Panel>(form, "aboutPanel").Visible);
            foreach (string picture in new[] { "loadingPicture", "compressingPicture", "joinLoadingPicture" })
            {
                Assert.False(Field<PictureBox>(form, picture).Visible);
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
            Assert.Equal("3", partSize.Text);
            Assert.Equal("326", preview.Text);
            partSize.Text = "";
            Assert.Equal("1", partSize.Text);
            Assert.Equal("977", preview.Text);
            CheckBox auto = Field<CheckBox>(form, "autoComputeCheckBox");
            auto.Checked = true;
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
}
