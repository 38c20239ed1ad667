/*
 * Drives the preset actions on the extras panel through FormDriver and checks three things: the
 * messages shown, the list box contents, the .3dm files under ProjectFile, and the gear and slot
 * values they restore. Each action is a click on a named control, with any prompt or confirmation
 * queued beforehand through Answers. The game holds slot values that a revert writes back to.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BRARERO.Tests
{
    /// <summary>
    /// The preset actions sit on the extras panel, which opens once a slot is loaded; each test
    /// starts with no presets and slot 1 of the game loaded.
    /// </summary>
    public class PresetTests : IDisposable
    {
        /// <summary>
        /// The folder sits beside the tool, so the tests share one preset folder; the constructor
        /// wipes it before each test.
        /// </summary>
        readonly string presets = FormDriver.BesideTheTool("ProjectFile");
        readonly Game game;
        readonly FormDriver window;

        public PresetTests()
        {
            if (Directory.Exists(presets))
                Directory.Delete(presets, true);
            game = new Game("1,2,3,4,5:1");
            window = new FormDriver();
            window.Load(1);
        }

        public void Dispose()
        {
            // The window is disposed before the game it was loaded from.
            window.Dispose();
            game.Dispose();
        }

        /// <summary>
        /// When no preset exists, the list holds the single placeholder "当前暂无方案" rather than being
        /// empty.
        /// </summary>
        string[] Listed() => window.Control<ListBox>("方案_listBox").Items.Cast<string>().ToArray();

        void SelectPreset(string name) => window.Control<ListBox>("方案_listBox").SelectedItem = name;

        void Wear(params string[] ids)
        {
            // Wear needs at least five ids; ids[i] goes to slots[i], so argument order follows
            // this array.
            var slots = new[] { "头部_comboBox", "身体_comboBox", "手部_comboBox", "腰部_comboBox", "腿部_comboBox" };
            for (int i = 0; i < 5; i++)
                window.Select(slots[i], ids[i]);
        }

        [Fact]
        public void NewSavesUnderTheGivenNameOrATimestamp()
        {
            window.Answers("出行装");
            window.Click("新增方案_Box");
            // A whitespace-only name counts as no name, so this preset is saved under a 14-digit
            // timestamp instead.
            window.Answers("  ");
            window.Click("新增方案_Box");
            Assert.Equal(new[] { "新建方案成功！", "新建方案成功！" }, window.Messages);
            var stamp = Listed().Single(n => n != "出行装");
            Assert.Matches("^[0-9]{14}$", stamp);
            Assert.True(File.Exists(Path.Combine(presets, stamp + ".3dm")));
        }

        [Fact]
        public void SaveOverwritesTheSelectedPresetAndDoubleClickOpensIt()
        {
            window.Answers("A");
            window.Click("新增方案_Box");
            Wear("7", "7", "7", "7", "7");
            SelectPreset("A");
            // Saving over a preset asks for confirmation, and OK is queued before the click.
            window.Answers(DialogResult.OK);
            window.Click("保存方案_Box");
            Assert.Equal("保存方案 “A” 成功！", window.Messages.Last());
            Wear("9", "8", "7", "6", "5");
            // Double-click opens the selected preset, so the 9,8,7,6,5 just worn must give way to
            // the saved sevens, the set combo included.
            window.DoubleClick("方案_listBox");
            Assert.Equal("打开方案成功！", window.Messages.Last());
            Assert.Equal(new[] { "7", "7", "7", "7", "7" }, window.Slots());
            Assert.Equal("7", window.Selected("套装_comboBox"));
        }

        [Fact]
        public void OpenLoadsThePresetAndRenamesIt()
        {
            window.Answers("旧名");
            window.Click("新增方案_Box");
            Wear("9", "8", "7", "6", "5");
            SelectPreset("旧名");
            window.Answers(DialogResult.OK, "新名");
            window.Click("修改方案_Box");
            Assert.Equal("重命名方案成功！", window.Messages.Last());
            // The preset was created while slot 1's values 1 to 5 were worn, so getting them back
            // shows the rename also opened it.
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, window.Slots());
            Assert.Equal(new[] { "新名" }, Listed());
            Assert.True(File.Exists(Path.Combine(presets, "新名.3dm")));
        }

        [Fact]
        public void DeleteRemovesThePreset()
        {
            window.Answers("A");
            window.Click("新增方案_Box");
            SelectPreset("A");
            window.Answers(DialogResult.OK);
            window.Click("删除方案_Box");
            Assert.False(File.Exists(Path.Combine(presets, "A.3dm")));
            Assert.Equal(new[] { "当前暂无方案" }, Listed());
        }

        [Fact]
        public void ExportThenImportMakesTheBaselineThatRevertWrites()
        {
            // A unique temp file name keeps parallel or repeated runs from sharing an export.
            var shared = Path.Combine(Path.GetTempPath(), "分享" + Guid.NewGuid().ToString("N") + ".3dm");
            Wear("20", "21", "22", "23", "24");
            window.Answers(shared);
            window.Click("分享方案_Box");
            Assert.Equal("方案分享成功！", window.Messages.Last());
            Wear("9", "8", "7", "6", "5");
            window.Answers(shared);
            window.Click("加载方案_Box");
            Assert.Equal("加载方案成功！", window.Messages.Last());
            // An import lists the preset under the file's base name.
            Assert.Equal(new[] { Path.GetFileNameWithoutExtension(shared) }, Listed());
            Assert.Equal(new[] { "20", "21", "22", "23", "24" }, window.Slots());
            window.Answers(DialogResult.OK);
            window.Click("撤销修改_button");
            // Revert writes into slot 1 the values the import brought in, not the ones the slot
            // was loaded with.
            Assert.Equal(new uint[] { 20, 21, 22, 23, 24, 1 }, game.Slot(1));
            File.Delete(shared);
        }

        [Fact]
        public void WithNothingSelectedEachActionSaysSo()
        {
            window.Click("保存方案_Box");
            window.Click("修改方案_Box");
            window.Click("删除方案_Box");
            window.DoubleClick("方案_listBox");
            // Four actions yield only three messages, so one of the last three makes no message
            // when nothing is selected.
            Assert.Equal(new[] { "您还没有选择任何一个将要保存或覆盖的方案！", "您还没有选择任何一个将要打开或修改的方案！", "您还没有选择任何一个将要打开或修改的方案！" }, window.Messages);
        }

        [Fact]
        public void ADamagedPresetFailsToOpenAndToImport()
        {
            var damaged = Path.Combine(presets, "坏.3dm");
            // The write only succeeds because opening the window recreated the ProjectFile folder.
            // Writing the file into that folder is also what lets "坏" be selected afterwards.
            File.WriteAllText(damaged, "not a preset");
            window.Answers(damaged);
            window.Click("加载方案_Box");
            SelectPreset("坏");
            window.DoubleClick("方案_listBox");
            Assert.Equal(new[] { "加载方案异常！", "打开方案异常！" }, window.Messages);
            // Both failures leave the worn gear at the loaded slot's values.
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, window.Slots());
        }
    }
}
