/*
 * Checks the main window's start-up state, its fade-out close, and the usage link's message, each
 * on a fresh FormDriver. The start-up test wipes ProjectFile and checks the folders, the disabled
 * preset list, the three sample images and the disabled panels. It then shows that a .3dm file
 * added on disk is listed on the next start.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BRARERO.Tests
{
    public class WindowTests
    {
        [Fact]
        public void StartMakesTheFoldersAndListsThePresets()
        {
            var presets = FormDriver.BesideTheTool("ProjectFile");
            if (Directory.Exists(presets))
                Directory.Delete(presets, true);
            using (var window = new FormDriver())
            {
                Assert.True(Directory.Exists(FormDriver.BesideTheTool("SaveFile")));
                var list = window.Control<ListBox>("方案_listBox");
                Assert.Equal(new object[] { "当前暂无方案" }, list.Items.Cast<object>());
                // With only the placeholder listed, the list box is disabled.
                Assert.False(list.Enabled);
                Assert.Equal(new[] { "示例图 1", "示例图 2", "示例图 3" }, window.Control<ListView>("listViewImg").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.All(new[] { "MHW_panel2", "MHW_panel3", "MHW_panel4", "MHW_panel7" }, p => Assert.False(window.Control<Panel>(p).Enabled));
            }
            // An empty file is enough, since the list shows file names without the extension and
            // does not read their contents.
            File.WriteAllText(Path.Combine(presets, "我的方案.3dm"), "");
            using (var window = new FormDriver())
            {
                Assert.Equal(new object[] { "我的方案" }, window.Control<ListBox>("方案_listBox").Items.Cast<object>());
            }
            Directory.Delete(presets, true);
        }

        [Fact]
        public void CloseFadesOutAndClosesTheWindow()
        {
            using (var window = new FormDriver())
            {
                window.Form.Close();
                // Close does not dispose the form at once; it is disposed only after pumping, and
                // by then its opacity has reached zero.
                Assert.False(window.Form.IsDisposed);
                window.Pump(() => window.Form.IsDisposed);
                Assert.True(window.Form.Opacity <= 0);
            }
        }

        [Fact]
        public void UsageLinkShowsTheUsageNote()
        {
            using (var window = new FormDriver())
            {
                window.Click("linkLabel4");
                // The link shows a message with exactly label17's text.
                Assert.Equal(new[] { window.Control<Label>("label17").Text }, window.Messages);
            }
        }
    }
}
