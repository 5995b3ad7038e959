/*
 * These tests open Ribbon_Form through the Ui helper and check how the window behaves. Each ribbon
 * tab should select the tab page with its own number, and the 歌曲資訊 toggle should hide and show
 * panel1. The orb's option button should open AboutBox1 with the title holding "Erato". Closing
 * should remove every file named in Ui.TemporaryFiles, all of which must exist while the form is
 * open.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Erato.Tests
{
    /// <summary>
    /// The window, its ribbon tabs and panel toggles, About, and closing.
    /// </summary>
    public class FormTests
    {
        [Fact]
        public void StartShowsRibbonAndEachTabShowsItsPage()
        {
            Ribbon_Form form = Ui.Open();
            TabControl pages = Ui.Get<TabControl>(form, "tabControl1");
            Assert.True(Ui.Run(() => Ui.Get<Ribbon>(form, "ribbon1").Visible && pages.Visible));
            // The form starts on page 1 with an output device already created.
            Assert.Equal(1, Ui.Run(() => pages.SelectedIndex));
            Assert.NotNull(Ui.Get<object>(form, "outDevice"));
            // Tab 1 is clicked last because page 1 is already selected at start, so each click in
            // the loop moves to a new page.
            foreach (int n in new[] { 0, 2, 3, 4, 5, 6, 1 })
            {
                Ui.Click(form, Ui.Get<RibbonTab>(form, "ribbonTab" + n));
                Assert.Equal(n, Ui.Run(() => pages.SelectedIndex));
            }
            Ui.Close(form);
        }

        [Fact]
        public void ToggleButtonHidesAndShowsItsPanel()
        {
            Ribbon_Form form = Ui.Open();
            Panel panel = Ui.Get<Panel>(form, "panel1");
            RibbonButton button = Ui.Get<RibbonButton>(form, "歌曲資訊");
            // The button starts checked with its panel visible. The first click turns both off and
            // the second turns both back on.
            Ui.Click(form, button);
            Assert.False(Ui.Run(() => panel.Visible));
            Assert.False(button.Checked);
            Ui.Click(form, button);
            Assert.True(Ui.Run(() => panel.Visible));
            Assert.True(button.Checked);
            Ui.Close(form);
        }

        [Fact]
        public void OptionButtonOpensAboutBox()
        {
            Ribbon_Form form = Ui.Open();
            Form about = null;
            Ui.Run(() =>
            {
                // The Ui.Answer callback is set up before PerformClick runs, in the same call on
                // the form's thread, and it hands the dialog to about.
                Ui.Answer(null, dialog => about = dialog);
                Ui.Call(Ui.Get<object>(form, "ribbonOrbOptionButton1"), "PerformClick");
            });
            Assert.Equal("AboutBox1", about.GetType().Name);
            Assert.Contains("Erato", about.Text);
            Ui.Close(form);
        }

        [Fact]
        public void ClosingDeletesTheTemporaryFiles()
        {
            Ribbon_Form form = Ui.Open();
            foreach (string name in Ui.TemporaryFiles)
                Assert.True(File.Exists(Ui.Get<string>(form, name)));
            Ui.Close(form);
            foreach (string name in Ui.TemporaryFiles)
                Assert.False(File.Exists(Ui.Get<string>(form, name)));
        }
    }
}
