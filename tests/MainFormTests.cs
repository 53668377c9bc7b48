using System.Drawing;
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
    public void AboutButtonShowsTheAboutPanelAndCloseHidesIt()
    {
        using (MainForm form = new MainForm())
        {
            form.Show();
            Field<Button>(form, "aboutButton").PerformClick();
            Assert.True(Field<Panel>(form, "aboutPanel").Visible);
            Field<Button>(form, "closeAboutButton").PerformClick();
            Assert.False(Field<Panel>(form, "aboutPanel").Visible);
        }
    }
}
