/*
 * Drives the MHW window against a running game process that Game starts with one to three slots,
 * each given as five armour IDs and a gender byte. FormDriver clicks and selects as a user would,
 * and the assertions check both the combo boxes and the bytes Game.Slot reads back from the game
 * image. Game is opened before FormDriver, so the process already runs when the window loads.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BRARERO.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Slot arguments as head,body,arms,waist,legs:gender: Set12 wears set 12 on every piece
        /// with gender 1, Mixed differs between pieces, and None holds 255 everywhere.
        /// </summary>
        const string Set12 = "12,12,12,12,12:1", Mixed = "3,5,5,5,5:0", None = "255,255,255,255,255:0";

        [Fact]
        public void LoadWithNoGameSaysSoAndCanBePressedAgain()
        {
            // With no Game started, the load finds no process and must leave the button and first
            // panel enabled for another try.
            using (var window = new FormDriver())
            {
                window.Click("读取存档_Button");
                window.Pump(() => window.Control<Label>("状态_label").Text.StartsWith("未检测到游戏进程"));
                Assert.True(window.Control<Button>("读取存档_Button").Enabled);
                Assert.True(window.Control<Panel>("MHW_panel1").Enabled);
            }
        }

        [Fact]
        public void LoadShowsTheSteamIdAndTheSlotsLook()
        {
            // Slot 2 is Set12, so loading it shows 12 in every piece and in the set box, and 男 for
            // gender byte 1.
            using (var game = new Game(Mixed, Set12))
            using (var window = new FormDriver())
            {
                window.Load(2);
                Assert.StartsWith(Game.SteamId.ToString(), window.Control<Label>("SteamID_label").Text);
                Assert.Equal(new[] { "12", "12", "12", "12", "12" }, window.Slots());
                Assert.Equal("男", window.Selected("性别_comboBox"));
                Assert.Equal("12", window.Selected("套装_comboBox"));
            }
        }

        [Fact]
        public void ReloadChoosesAnotherSlotAndTheSetFollowsItsPieces()
        {
            using (var game = new Game(Set12, Mixed, None))
            using (var window = new FormDriver())
            {
                window.Load(1);
                Assert.Equal("12", window.Selected("套装_comboBox"));
                // Slot 2 (Mixed) shares no set, so the set box shows the mixed entry and the head
                // 3; slot 3 holds 255, which both boxes show as the initial state.
                foreach (var (slot, set, head) in new[] { (2, "-1 混搭无套装", "3"), (3, "0 初始状态", "0 初始状态") })
                {
                    window.Reload(slot);
                    Assert.Equal(set, window.Selected("套装_comboBox"));
                    Assert.Equal(head, window.Selected("头部_comboBox"));
                }
                // Slot 3's gender byte 0 shows as 女.
                Assert.Equal("女", window.Selected("性别_comboBox"));
            }
        }

        [Fact]
        public void ApplyBacksUpTheSaveThenWritesTheSlot()
        {
            using (var game = new Game(Set12, Mixed))
            using (var window = new FormDriver())
            {
                // Slot 2 is Mixed with gender 0; head 7, legs 200 and gender index 1 should give
                // 7,5,5,5,200 and gender 1, while slot 1 keeps its bytes.
                window.Load(2);
                window.Select("头部_comboBox", "7");
                window.Select("腿部_comboBox", "200");
                window.Control<ComboBox>("性别_comboBox").SelectedIndex = 1;
                window.Click("立即应用_button");
                Assert.Equal(new[] { "幻化成功，请进游戏查看！" }, window.Messages);
                // The apply first copies the save into the SaveFile folder beside the tool, under
                // the Steam ID.
                Assert.Equal(File.ReadAllText(game.Save), File.ReadAllText(Path.Combine(FormDriver.BesideTheTool("SaveFile"), Game.SteamId.ToString())));
                Assert.Equal(new uint[] { 7, 5, 5, 5, 200, 1 }, game.Slot(2));
                Assert.Equal(new uint[] { 12, 12, 12, 12, 12, 1 }, game.Slot(1));
            }
        }

        [Fact]
        public void RevertWritesTheBaselineBack()
        {
            using (var game = new Game(Mixed))
            using (var window = new FormDriver())
            {
                window.Load(1);
                // Set 9 writes 9 into all five pieces and keeps gender 0.
                window.Select("套装_comboBox", "9");
                window.Click("立即应用_button");
                Assert.Equal(new uint[] { 9, 9, 9, 9, 9, 0 }, game.Slot(1));
                // The revert writes back the pieces as loaded, and the set box falls back to the
                // mixed entry.
                window.Click("撤销修改_button");
                Assert.Equal(new uint[] { 3, 5, 5, 5, 5, 0 }, game.Slot(1));
                Assert.Equal(new[] { "3", "5", "5", "5", "5" }, window.Slots());
                Assert.Equal("-1 混搭无套装", window.Selected("套装_comboBox"));
            }
        }

        [Fact]
        public void CancelAllWritesNoneIntoEveryPieceAndIsReadBackAsZero()
        {
            using (var game = new Game(Set12))
            using (var window = new FormDriver())
            {
                // Before any load the link only shows this message.
                window.Click("linkLabel5");
                Assert.Equal(new[] { "请先成功加载游戏数据在使用此功能！如果连游戏都进不去，请恢复存档再试！" }, window.Messages);
                window.Load(1);
                window.Click("linkLabel5");
                // Every piece becomes uint.MaxValue while gender 1 stays; after a reload all five
                // boxes show the initial state.
                Assert.Equal(new uint[] { uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 1 }, game.Slot(1));
                window.Reload(1);
                Assert.Equal(new[] { "0 初始状态", "0 初始状态", "0 初始状态", "0 初始状态", "0 初始状态" }, window.Slots());
            }
        }

        [Fact]
        public void PickingASetMovesTheFiveSlots()
        {
            using (var game = new Game(Mixed))
            using (var window = new FormDriver())
            {
                window.Load(1);
                window.Select("套装_comboBox", "44");
                Assert.Equal(new[] { "44", "44", "44", "44", "44" }, window.Slots());
                // Picking the mixed entry leaves the five pieces where set 44 put them.
                window.Select("套装_comboBox", "-1 混搭无套装");
                Assert.Equal(new[] { "44", "44", "44", "44", "44" }, window.Slots());
            }
        }

        [Fact]
        public void ForceRestoreCopiesTheBackupOverTheSave()
        {
            using (var game = new Game(Set12))
            using (var window = new FormDriver())
            {
                window.Load(1);
                window.Click("立即应用_button");
                var saved = File.ReadAllText(game.Save);
                File.WriteAllText(game.Save, "broken");
                // The apply made the backup; the save is then overwritten, and OK is queued for
                // the restore's message box.
                window.Answers(DialogResult.OK);
                window.Click("出现BUG_button");
                Assert.Equal(saved, File.ReadAllText(game.Save));
                Assert.StartsWith("恢复成功", window.Messages.Last());
            }
        }

        [Fact]
        public void WritesClampAGenderAboveOneAndAnIdOf255OrMore()
        {
            using (var game = new Game(Set12))
            using (var window = new FormDriver())
            {
                window.Load(1);
                // Calling the writers directly: gender 2 lands as 0, and 300 in piece 1, the body,
                // lands as uint.MaxValue.
                typeof(MHW).GetMethod("WriteGender", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Form, new object[] { 2u });
                typeof(MHW).GetMethod("WriteLayeredArmor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Form, new object[] { 1, 300u });
                Assert.Equal(new uint[] { 12, uint.MaxValue, 12, 12, 12, 0 }, game.Slot(1));
            }
        }

        [Fact]
        public void FindAddressScansToTheModuleEndAndFailsWithoutTheSignature()
        {
            using (var game = new Game(Set12))
            {
                var process = Process.GetProcessesByName("MonsterHunterWorld").Single();
                var image = File.ReadAllBytes(game.Image);
                // The 19-byte signature starts 0x1D past slot 1's block at 0x100000; moving it to
                // the image's last 19 bytes and zeroing its old place means only a scan reaching
                // the module's end finds it.
                int signature = 0x100000 + 0x1D, tail = image.Length - 19;
                Array.Copy(image, signature, image, tail, 19);
                Array.Clear(image, signature, 19);
                void Write() { using (var file = File.OpenWrite(game.Image)) file.Write(image, 0, image.Length); }
                Write();
                var args = new object[] { process, null };
                var findAddress = typeof(MHW).Assembly.GetType("BRARERO.MHWData").GetMethod("FindAddress");
                Assert.True((bool)findAddress.Invoke(null, args));
                // The match is expected at 0x140000000 plus the tail offset.
                Assert.Equal((IntPtr)(0x140000000 + tail), args[1]);

                // The signature's second byte, 0x8B, read back as a signed byte.
                var memory = Activator.CreateInstance(typeof(MHW).Assembly.GetType("BRARERO.MHWmemory"), "MonsterHunterWorld");
                memory.GetType().GetMethod("SetupProcess").Invoke(memory, new object[] { process });
                var read = new object[] { (IntPtr)(0x140000000 + tail + 1), null };
                Assert.True((bool)memory.GetType().GetMethods().Single(m => m.Name == "ReadValue" && m.IsGenericMethod).MakeGenericMethod(typeof(sbyte)).Invoke(memory, read));
                // 0x8B is 139 unsigned, and 139 - 256 = -117.
                Assert.Equal((sbyte)-117, read[1]);

                Array.Clear(image, tail, 19);
                Write();
                // With the signature zeroed everywhere, the failed scan also sets the out value
                // back to 0, replacing the earlier address in args.
                Assert.False((bool)findAddress.Invoke(null, args));
                Assert.Equal((IntPtr)0, args[1]);
            }
        }
    }
}
