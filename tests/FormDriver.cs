/*
 * Drives the window as a user would, from the test thread, which is the window's UI thread. A
 * WinForms timer answers the modal dialogs that the handlers open (message boxes on any thread,
 * file dialogs and NameBox), in the order the test queued the answers, and records each message.
 * Game starts the game stand-in through the Steam stand-in in a folder of its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BRARERO.Tests
{
    sealed class FormDriver : IDisposable
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public readonly MHW Form = new MHW();
        public readonly List<string> Messages = new List<string>();
        readonly Queue<object> answers = new Queue<object>();
        readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };

        public FormDriver()
        {
            answerer.Tick += Answer;
            answerer.Start();
            Form.Show();
            Pump(() => Form.Opacity >= 1);
        }

        /// <summary>
        /// Answers for the next dialogs, in order: a DialogResult for a message box (OK when none
        /// is queued), a path for a file dialog, a name for NameBox.
        /// </summary>
        public void Answers(params object[] next)
        {
            foreach (var answer in next)
                answers.Enqueue(answer);
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open == Form || !open.Visible || open.IsDisposed)
                    continue;
                if (open is NameBox)
                {
                    Field<TextBox>(open, "方案名称_textBox").Text = (string)answers.Dequeue();
                    Field<Button>(open, "确定_button").PerformClick();
                }
                else if (open.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Field<string>(open, "msgbox_text"));
                    open.DialogResult = answers.Count > 0 && answers.Peek() is DialogResult ? (DialogResult)answers.Dequeue() : DialogResult.OK;
                }
                else if (open.GetType().Name == "DialogForm")
                {
                    var dialog = Field<FileDialog>(open, "owner");
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = (string)answers.Dequeue();
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Members).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
            }
        }

        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public T Control<T>(string name) where T : Control => Field<T>(Form, name);

        /// <summary>
        /// Clicks a control the way a user would reach its handler: buttons are pressed, and
        /// picture boxes and links get their click event.
        /// </summary>
        public void Click(string name)
        {
            var control = Control<Control>(name);
            if (control is Button button)
                button.PerformClick();
            else if (control is LinkLabel link)
                Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            else if (control.Enabled && control.Parent.Enabled)
                Raise(control, "OnClick", EventArgs.Empty);
        }

        public void DoubleClick(string name) => Raise(Control<Control>(name), "OnDoubleClick", EventArgs.Empty);

        static void Raise(Control control, string method, EventArgs args) =>
            control.GetType().GetMethod(method, Members, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });

        public void Select(string combo, string item) => Control<ComboBox>(combo).SelectedItem = item;

        public string Selected(string combo) => (string)Control<ComboBox>(combo).SelectedItem;

        public string[] Slots() => new[] { "头部_comboBox", "身体_comboBox", "手部_comboBox", "腰部_comboBox", "腿部_comboBox" }.Select(Selected).ToArray();

        /// <summary>
        /// Runs the window's messages until the condition holds; fails after the time-out.
        /// </summary>
        public void Pump(Func<bool> until, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("状态: " + Control<Label>("状态_label").Text + "; 消息: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 读取存档, then the slot button, as a user loads a slot of the running game.
        /// </summary>
        public void Load(int slot)
        {
            Click("读取存档_Button");
            ChooseSlot(slot);
        }

        /// <summary>
        /// 重新选择存档, then the slot button.
        /// </summary>
        public void Reload(int slot)
        {
            Click("重新选择存档_button");
            ChooseSlot(slot);
        }

        /// <summary>
        /// Waits until the slot buttons are offered and the loading thread waits for a choice, as
        /// a user would see them, then presses one and waits until the slot is loaded.
        /// </summary>
        void ChooseSlot(int slot)
        {
            Pump(() => Control<Label>("状态_label").Text.Contains("请点击选择"));
            var offered = DateTime.Now;
            Pump(() => DateTime.Now - offered > TimeSpan.FromMilliseconds(300));
            Click("存档" + slot + "_button");
            Pump(() => Control<Panel>("MHW_panel4").Enabled);
        }

        public void Dispose()
        {
            answerer.Dispose();
            if (!Form.IsDisposed)
                Form.Dispose();
        }

        public static string BaseDirectory => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Where the tool puts a folder "beside the exe", by its own rule: the application base
        /// plus the name. Under xunit that base has no trailing separator.
        /// </summary>
        public static string BesideTheTool(string name) => AppDomain.CurrentDomain.SetupInformation.ApplicationBase + name;
    }

    sealed class Game : IDisposable
    {
        public const int SteamId = 20260815;
        /// <summary>
        /// One folder for every test: Mono reads the registry's Steam path once a process.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "steam-standin-tests");
        readonly Process process;

        /// <summary>
        /// Starts stubs/steam.sh with the Steam ID and one argument per slot, head,body,arms,waist,legs:gender.
        /// </summary>
        public Game(params string[] slots)
        {
            var stubs = Path.GetFullPath(Path.Combine(FormDriver.BaseDirectory, "../../../../stubs"));
            // Started by a shell that waits for it, so that Mono does not keep it as its own child
            // and names it as it names any other running process, and the shell reaps it.
            var start = new ProcessStartInfo("/bin/sh", "-c \"" + Path.Combine(stubs, "steam.sh") + " " + SteamId + " " + string.Join(" ", slots) + " & wait\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["STEAM_ROOT"] = Root;
            var ready = Process.Start(start).StandardOutput.ReadLine().Split(' ');
            process = Process.GetProcessById(int.Parse(ready[ready.Length - 2]));
        }

        public string Save => Path.Combine(Root, "userdata", SteamId.ToString(), "582010", "remote", "SAVEDATA1000");

        public string Image => Path.Combine(Root, "game", "MonsterHunterWorld");

        /// <summary>
        /// The five 4-byte IDs and the gender byte of a slot (1 to 3), as the image file holds them now.
        /// </summary>
        public uint[] Slot(int slot)
        {
            var image = File.ReadAllBytes(Image);
            int block = 0x100000 + (slot - 1) * 0x139F00;
            return Enumerable.Range(0, 5).Select(i => BitConverter.ToUInt32(image, block + i * 4)).Concat(new uint[] { image[block - 0x604DC] }).ToArray();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(Root, true);
        }
    }
}
