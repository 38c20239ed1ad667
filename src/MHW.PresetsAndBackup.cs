/*
 * A Windows Forms window for changing the armour look in five slots (head, body, arms, waist,
 * legs), either one slot at a time or as a whole set. It can also revert to a baseline look, save
 * the five chosen IDs as encoded preset files, back up the save file and restore it, and fade
 * itself in and out. Every slot and set combo box item is text whose first space-separated token
 * is a numeric ID, and all selection code matches on that token. The five integer ID fields hold
 * the baseline that revert re-applies, and loading a preset overwrites them. Saving and loading
 * presets share one layered encoding, and the preset list is rebuilt from ProjectDirectory after
 * each new or loaded preset.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BRARERO
{
    public partial class MHW : Form
    {
        #region 恢复修改

        /// <summary>
        /// Reverts every slot to the baseline IDs, picks a matching set label, then passes each ID
        /// to WriteLayeredArmor with slot indexes 0 to 4 in head, body, arms, waist, legs order.
        /// </summary>
        private void 撤销修改_button_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("是否恢复到第一次加载时候的样子？", "恢复确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // Selects the last item whose leading token equals the baseline ID; if nothing
                // matches, the box keeps its current selection.
                foreach (var i in 头部_comboBox.Items)
                {
                    string id = i.ToString();
                    if (id.Split(' ')[0] == HeadId.ToString())
                    {
                        头部_comboBox.SelectedItem = i;
                    }
                }
                foreach (var i in 身体_comboBox.Items)
                {
                    string id = i.ToString();
                    if (id.Split(' ')[0] == BodyId.ToString())
                    {
                        身体_comboBox.SelectedItem = i;
                    }
                }
                foreach (var i in 手部_comboBox.Items)
                {
                    string id = i.ToString();
                    if (id.Split(' ')[0] == ArmsId.ToString())
                    {
                        手部_comboBox.SelectedItem = i;
                    }
                }
                foreach (var i in 腰部_comboBox.Items)
                {
                    string id = i.ToString();
                    if (id.Split(' ')[0] == WaistId.ToString())
                    {
                        腰部_comboBox.SelectedItem = i;
                    }
                }
                foreach (var i in 腿部_comboBox.Items)
                {
                    string id = i.ToString();
                    if (id.Split(' ')[0] == LegsId.ToString())
                    {
                        腿部_comboBox.SelectedItem = i;
                    }
                }
                // With IDs 12,12,12,12,12 all five equal a non-zero HeadId, so the set box is given
                // HeadId. With 3,5,5,5,5 they differ and the sum is above 0, so the mix label is
                // chosen. All zeros choose "0 初始状态", as the preset loader does.
                if (HeadId == BodyId && HeadId == ArmsId && HeadId == WaistId && HeadId == LegsId && HeadId != 0)
                {
                    套装_comboBox.SelectedItem = HeadId.ToString();
                }
                else
                {
                    if (HeadId + BodyId + ArmsId + WaistId + LegsId > 0)
                    {
                        套装_comboBox.SelectedItem = "-1 混搭无套装";
                    }
                    else
                    {
                        套装_comboBox.SelectedItem = "0 初始状态";
                    }
                }

                // Any exception from the five writes ends in the single failure message; writes
                // that already completed are not undone.
                try
                {
                    WriteLayeredArmor(0, (uint)HeadId);
                    WriteLayeredArmor(1, (uint)BodyId);
                    WriteLayeredArmor(2, (uint)ArmsId);
                    WriteLayeredArmor(3, (uint)WaistId);
                    WriteLayeredArmor(4, (uint)LegsId);
                    MessageBox.Show("恢复成功，请进游戏查看，需要切换场景或进出房屋才能看到最新的效果。\r如果觉得你的搭配很帅，可以将它分享到论坛或者MOD站哦！\r\r论坛：bbs.gamesite.example\rMOD站：mod.gamesite.example\r\r如果有需要改进的地方或者BUG，请到论坛原贴反馈！");
                }
                catch
                {
                    MessageBox.Show("幻化异常，请到论坛反馈BUG！");
                }
            }
        }


        /// <summary>
        /// When the set changes, every slot box selects the item with the same leading ID. A
        /// leading token that is not numeric is treated as 0, and "-1 混搭无套装" parses to -1, so the
        /// slots look for "-1" items.
        /// </summary>
        private void 套装_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int TaoZhuang;
            if (!int.TryParse(套装_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                TaoZhuang = 0;
            else
                TaoZhuang = Convert.ToInt32(套装_comboBox.SelectedItem.ToString().Split(' ')[0]);
            foreach (var i in 头部_comboBox.Items)
            {
                string id = i.ToString();
                if (id.Split(' ')[0] == TaoZhuang.ToString())
                {
                    头部_comboBox.SelectedItem = i;
                }
            }

            foreach (var i in 身体_comboBox.Items)
            {
                string id = i.ToString();
                if (id.Split(' ')[0] == TaoZhuang.ToString())
                {
                    身体_comboBox.SelectedItem = i;
                }
            }

            foreach (var i in 手部_comboBox.Items)
            {
                string id = i.ToString();
                if (id.Split(' ')[0] == TaoZhuang.ToString())
                {
                    手部_comboBox.SelectedItem = i;
                }
            }

            foreach (var i in 腰部_comboBox.Items)
            {
                string id = i.ToString();
                if (id.Split(' ')[0] == TaoZhuang.ToString())
                {
                    腰部_comboBox.SelectedItem = i;
                }
            }

            foreach (var i in 腿部_comboBox.Items)
            {
                string id = i.ToString();
                if (id.Split(' ')[0] == TaoZhuang.ToString())
                {
                    腿部_comboBox.SelectedItem = i;
                }
            }
        }
        #endregion
        #region 自动选择存档
        /// <summary>
        /// Runs Start2 on a new thread; Start() with no argument hands Start2 a null parameter.
        /// </summary>
        private void 重新选择存档_button_Click(object sender, EventArgs e)
        {
                ParameterizedThreadStart ParStart = new ParameterizedThreadStart(Start2);
                Thread myThread2 = new Thread(ParStart);
            myThread2.Start();
        }
        #endregion

        #region 网站链接
        /// <summary>
        /// These link and picture handlers only open a page in the default browser through
        /// Process.Start.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.gamesite.example/");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://mod.gamesite.example/");
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://bbs.gamesite.example/thread-5782617-1-1.html");
        }
        #endregion

        #region 分享方案


        /// <summary>
        /// Builds an encoded preset from the current slot selections and writes it to a user-chosen
        /// .3dm file. A null SelectedItem throws, and the outer catch turns that into the
        /// save-failure message.
        /// </summary>
        private void 分享方案_Button_Click(object sender, EventArgs e)
        {
            int TaoZhuang = 0;
            try
            {
                int HeadId;
                // The result of TryParse only decides the branch; TaoZhuang is a scratch out
                // target, and the value is parsed a second time with Convert.ToInt32.
                if (!int.TryParse(头部_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    HeadId = 0;
                else
                    HeadId = Convert.ToInt32(头部_comboBox.SelectedItem.ToString().Split(' ')[0]);

                int BodyId;
                if (!int.TryParse(身体_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    BodyId = 0;
                else
                    BodyId = Convert.ToInt32(身体_comboBox.SelectedItem.ToString().Split(' ')[0]);

                int ArmsId;
                if (!int.TryParse(手部_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    ArmsId = 0;
                else
                    ArmsId = Convert.ToInt32(手部_comboBox.SelectedItem.ToString().Split(' ')[0]);

                int WaistId;
                if (!int.TryParse(腰部_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    WaistId = 0;
                else
                    WaistId = Convert.ToInt32(腰部_comboBox.SelectedItem.ToString().Split(' ')[0]);

                int LegsId;
                if (!int.TryParse(腿部_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    LegsId = 0;
                else
                    LegsId = Convert.ToInt32(腿部_comboBox.SelectedItem.ToString().Split(' ')[0]);

                // Plain payload, for example "0|0|0|0|0" (9 characters), which base64 turns into
                // 12 characters with no padding.
                string str = HeadId + "|" + BodyId + "|" + ArmsId + "|" + WaistId + "|" + LegsId;
                Byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
                // Every "=" padding character becomes "mod"; the loader reverses this before
                // decoding.
                string base64 = Convert.ToBase64String(bytes).Replace("=", "mod");
                // Layout is the base64 length, the marker "md33dm", four copies of the base64
                // text, then "md3". With the 12-character example this gives "12md33dm" + 48
                // characters + "md3". The loader reads only the length and the first copy.
                string baseTxt = base64.Length + "md33dm" + base64 + base64 + base64 + base64 + "md3";
                Byte[] bytesCode = System.Text.Encoding.Default.GetBytes(baseTxt);

                // The whole layout is base64-encoded again with the same "=" to "mod"
                // substitution, and that text is what the file holds.
                string baseCode2 = Convert.ToBase64String(bytesCode).Replace("=", "mod");
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "选择方案保存的路径！";
                // Default name is "MHW_" plus the account ID, for example "MHW_0" when no account
                // is known.
                sfd.FileName = "MHW_" + SteamId.ToString();
                sfd.InitialDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                sfd.Filter = "MHW方案| *.3dm";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string localFilePath = sfd.FileName;
                    if (localFilePath == "")
                    {
                        return;
                    }
                    // FileMode.Create truncates an existing file of the same name. A write failure
                    // shows its own message instead of reaching the outer catch.
                    using (FileStream fs = new FileStream(localFilePath, FileMode.Create, FileAccess.Write))
                    {
                        try
                        {
                            //开始写入
                            byte[] buffer = System.Text.Encoding.Default.GetBytes(baseCode2);
                            fs.Write(buffer, 0, buffer.Length);
                            fs.Dispose();
                            fs.Close();
                            MessageBox.Show("方案保存成功！");
                        }
                        catch
                        {
                            MessageBox.Show("方案保存异常！");
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("方案保存异常！");
            }

        }
        #endregion

        #region  加载方案
        private void 加载方案_Button_Click(object sender, EventArgs e)
        {
        }

        #endregion


        #region 备份存档
        /// <summary>
        /// Copies remote/SAVEDATA1000 from the game folder into BackupDirectory under the account
        /// ID, overwriting the previous backup. It is skipped when the folder or account is
        /// unknown, and failures are silently ignored.
        /// </summary>
        private void 备份存档()
        {
            if (string.IsNullOrEmpty(_steamGameDirectory) || SteamId == 0)
                return;
            try
            {
                var gameDir = Path.Combine(_steamGameDirectory, "remote", "SAVEDATA1000");
                var newFilePath = Path.Combine(BackupDirectory, SteamId.ToString());
                File.Copy(gameDir, newFilePath, true);
            }
            catch
            {

            }

        }
        #endregion

        #region 加载本地方案
        /// <summary>
        /// Rebuilds the preset list from ProjectDirectory and keeps the previous selection. The
        /// list is re-enabled first, because an earlier empty scan may have disabled it.
        /// </summary>
        private void 加载本地方案()
        {
            方案_listBox.Enabled = true;
            string localFileName = "";
            try
            {
                // With nothing selected this throws, the exception is caught, and the name stays
                // "" so nothing is reselected.
                localFileName = 方案_listBox.SelectedItem.ToString();
            }
            catch
            {

            }
            方案_listBox.Items.Clear();
            var directory = new DirectoryInfo(ProjectDirectory);
            foreach (var file in directory.GetFiles())
            {
                // Any extension containing "3dm" qualifies, and the shown name has ".3dm" removed.
                if (file.Extension.IndexOf("3dm") > -1)
                {
                    方案_listBox.Items.Add(file.Name.Replace(".3dm", ""));
                }
            }
            // An empty folder leaves one placeholder line and disables the list so the placeholder
            // cannot be picked.
            if (方案_listBox.Items.Count == 0)
            {
                方案_listBox.Items.Add("当前暂无方案");
                方案_listBox.Enabled = false;
            }
            if (localFileName != "")
            {
                try
                {
                    方案_listBox.SelectedItem = localFileName;
                }
                catch
                {

                }
            }
        }
        #endregion

        #region 启动画面
        /// <summary>
        /// Fade-in adds 0.075 per tick: after 13 ticks the value is 0.975, the 14th tick reaches
        /// 1.05, and the next tick stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_CurrentOpacity < 1)
            {
                m_CurrentOpacity += 0.075;
                this.Opacity = m_CurrentOpacity;
            }
            else
            {
                this.timer1.Stop();
                this.timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Fade-out takes 0.05 per tick; from full opacity that is about twenty ticks before the
        /// shutdown branch runs.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (m_CurrentOpacity > 0.0)
            {
                m_CurrentOpacity -= 0.05;
                this.Opacity = m_CurrentOpacity;
            }
            else
            {
                this.timer2.Stop();
                this.timer2.Enabled = false;
                try
                {
                    myThread3.Abort();
                }
                catch
                {

                }
                // Ends every process whose first module is named brarero.exe, compared in lower
                // case. Processes whose modules cannot be read throw, and those exceptions are
                // ignored one process at a time.
                Process[] processes = Process.GetProcesses();
                foreach (Process p in processes)
                {
                    if (p.Id != 0)
                    {
                        try
                        {
                            if (p.Modules != null)
                                if (p.Modules.Count > 0)
                                {
                                    System.Diagnostics.ProcessModule Module = p.Modules[0];
                                    if (Module.ModuleName.ToLower() == "brarero.exe")
                                        p.Kill();
                                }
                        }
                        catch
                        {

                        }
                    }
                }
                // This re-enters MHW_FormClosing; the opacity is no longer above zero, so the
                // close now goes through.
                this.Close();
            }

        }

        /// <summary>
        /// Holds off the first close request. The fade-in stops, the close is cancelled while any
        /// opacity remains, and the fade-out timer is started from the current value, so closing
        /// mid fade-in fades out from where it stopped.
        /// </summary>
        private void MHW_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer1.Stop();
            this.timer1.Enabled = false;
            if (m_CurrentOpacity > 0.0)
            {
                e.Cancel = true;
                this.timer2.Enabled = true;
                this.timer2.Start();

            }
        }
        #endregion

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Process.Start("http://bbs.gamesite.example/forum-2544-1.html");
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Process.Start("http://bbs.gamesite.example/forum-2544-1.html");
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.nexusmods.com/monsterhunterworld/mods/43?tab=files");
        }

        /// <summary>
        /// Copies a backup over the game's save file after confirmation, which reverses the
        /// direction used by 备份存档.
        /// </summary>
        private void 出现BUG_button_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("提示：仅当游戏修改崩溃，无法进行游戏时，请尝试用此方法恢复到修改到上一次修改前的存档数据！", "强制恢复确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                try
                {
                    var directory = new DirectoryInfo(BackupDirectory);
                    var files = directory.GetFiles();
                    // Local variable shadowing the field. It takes the field's value when an
                    // account is known, and otherwise the first backup file's name parsed as an
                    // integer.
                    int SteamId = 0;
                    try
                    {
                        if (this.SteamId == 0)
                        {
                            SteamId = Convert.ToInt32(files[0].Name);
                        }
                        else
                        {
                            SteamId = this.SteamId;
                        }
                    }
                    catch
                    {
                        // No backup files, or a first file name that is not an integer, ends the
                        // restore here.
                        MessageBox.Show("获取备份的游戏存档失败！");
                        return;
                    }
                    // Reads the Steam path from HKCU. A missing key yields null, which makes
                    // Path.Combine throw into the outer catch, while a missing value under an
                    // existing key yields "".
                    var steamPath = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Valve\Steam", "SteamPath", "");
                    // Stored in the field, so later backups use this rebuilt folder.
                    _steamGameDirectory = Path.Combine(steamPath, "userdata", SteamId.ToString(), "582010");
                    var gameDir = Path.Combine(_steamGameDirectory, "remote", "SAVEDATA1000");
                    var newFilePath = Path.Combine(BackupDirectory, SteamId.ToString());
                    // Overwrites the live save with the backup named by the account ID.
                    File.Copy(newFilePath, gameDir, true);
                    MessageBox.Show("恢复成功，请重新启动游戏即可！如果当前游戏没有关闭，切勿覆盖存档！");
                }
                catch
                {
                    MessageBox.Show("强制恢复游戏存档数据失败！");
                }
            }
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            Process.Start("http://bbs.gamesite.example/forum-2544-1.html");
        }

        /// <summary>
        /// Shows label17's text in a message box.
        /// </summary>
        private void linkLabel4_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(label17.Text);
        }

        /// <summary>
        /// Loads a chosen .3dm preset, decodes the five IDs, makes them the new baseline, selects
        /// them in the slot and set boxes, copies the file into ProjectDirectory and refreshes the
        /// list.
        /// </summary>
        private void 加载方案_Box_Click(object sender, EventArgs e)
        {
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Title = "请选择一个方案！";
            sfd.InitialDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            sfd.Filter = "MHW方案| *.3dm";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string localFilePath = sfd.FileName;
                if (localFilePath == "")
                {
                    return;
                }
                string fenxiangText = string.Empty;
                // OpenOrCreate with read access; the dialog normally returns an existing path.
                using (FileStream fs = new FileStream(localFilePath, FileMode.OpenOrCreate, FileAccess.Read))
                {

                    try
                    {
                        // One Read of at most 5 MB is taken as the whole file text.
                        const int buffSize = 1024 * 1024 * 5;
                        var buffer = new byte[buffSize];
                        var size = fs.Read(buffer, 0, buffer.Length);
                        fenxiangText = System.Text.Encoding.Default.GetString(buffer, 0, size);
                        fs.Dispose();
                        fs.Close();

                        // Undoes the outer layer by turning "mod" back into "=" and decoding
                        // base64, which gives text such as "12md33dm…md3".
                        Byte[] bytes = Convert.FromBase64String(fenxiangText.Replace("mod", "="));
                        string base64 = System.Text.Encoding.Default.GetString(bytes);
                        // The digits before "md33dm" give the length of one inner copy; the first
                        // copy starts 6 characters after the marker. Text without the marker or
                        // with a bad length throws and ends in the load-failure message.
                        string baseTxt = base64.Substring(0, base64.IndexOf("md33dm"));
                        string base2 = base64.Substring(base64.IndexOf("md33dm") + 6, Convert.ToInt32(baseTxt));
                        Byte[] bytes2 = Convert.FromBase64String(base2.Replace("mod", "="));
                        string code = System.Text.Encoding.Default.GetString(bytes2);

                        // These assign the fields, not locals, so the loaded preset becomes the
                        // baseline that a later revert restores. Fewer than five parts throws.
                        HeadId = Convert.ToInt32(code.Split('|')[0]);
                        BodyId = Convert.ToInt32(code.Split('|')[1]);
                        ArmsId = Convert.ToInt32(code.Split('|')[2]);
                        WaistId = Convert.ToInt32(code.Split('|')[3]);
                        LegsId = Convert.ToInt32(code.Split('|')[4]);
                        foreach (var i in 头部_comboBox.Items)
                        {
                            string id = i.ToString();
                            if (id.Split(' ')[0] == HeadId.ToString())
                            {
                                头部_comboBox.SelectedItem = i;
                            }
                        }
                        foreach (var i in 身体_comboBox.Items)
                        {
                            string id = i.ToString();
                            if (id.Split(' ')[0] == BodyId.ToString())
                            {
                                身体_comboBox.SelectedItem = i;
                            }
                        }
                        foreach (var i in 手部_comboBox.Items)
                        {
                            string id = i.ToString();
                            if (id.Split(' ')[0] == ArmsId.ToString())
                            {
                                手部_comboBox.SelectedItem = i;
                            }
                        }
                        foreach (var i in 腰部_comboBox.Items)
                        {
                            string id = i.ToString();
                            if (id.Split(' ')[0] == WaistId.ToString())
                            {
                                腰部_comboBox.SelectedItem = i;
                            }
                        }
                        foreach (var i in 腿部_comboBox.Items)
                        {
                            string id = i.ToString();
                            if (id.Split(' ')[0] == LegsId.ToString())
                            {
                                腿部_comboBox.SelectedItem = i;
                            }
                        }

                        // An all-zero preset fails the HeadId != 0 test here; its sum 0 is not
                        // above 0, so "0 初始状态" is chosen.
                        if (HeadId == BodyId && HeadId == ArmsId && HeadId == WaistId && HeadId == LegsId && HeadId!=0)
                        {
                            套装_comboBox.SelectedItem = HeadId.ToString();
                        }
                        else
                        {
                            if (HeadId + BodyId + ArmsId + WaistId + LegsId > 0)
                            {
                                套装_comboBox.SelectedItem = "-1 混搭无套装";
                            }
                            else
                            {
                                套装_comboBox.SelectedItem = "0 初始状态";
                            }
                        }
                        try
                        {
                            // Keeps a copy in the preset folder under the same file name,
                            // overwriting any existing one; copy failures are ignored.
                            File.Copy(localFilePath, Path.Combine(ProjectDirectory, Path.GetFileName(localFilePath)), true);
                        }
                        catch
                        {

                        }

                        MessageBox.Show("加载方案成功！");
                    }
                    catch
                    {
                        MessageBox.Show("加载方案异常！");
                    }
                }
                // Runs after every confirmed dialog, whether decoding succeeded or failed.
                加载本地方案();
            }

        }

        /// <summary>
        /// Static so the NameBox dialog can set the chosen name, which this form reads after the
        /// modal dialog closes.
        /// </summary>
        public static string 保存文件名 { get => _保存文件名; set => _保存文件名 = value; }

        /// <summary>
        /// Encodes the current slot selections exactly as sharing does, asks for a name, and writes
        /// the file straight into ProjectDirectory, then refreshes the list whatever the outcome.
        /// </summary>
        private void 新增方案_Box_Click(object sender, EventArgs e)
        {
            try
            {
                int TaoZhuang = 0;
                int HeadId;
                if (!int.TryParse(头部_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    HeadId = 0;
                else
                    HeadId = Convert.ToInt32(头部_comboBox.SelectedItem.ToString().Split(' ')[0]);

                int BodyId;
                if (!int.TryParse(身体_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    BodyId = 0;
                else
                    BodyId = Convert.ToInt32(身体_comboBox.SelectedItem.ToString().Split(' ')[0]);

                int ArmsId;
                if (!int.TryParse(手部_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    ArmsId = 0;
                else
                    ArmsId = Convert.ToInt32(手部_comboBox.SelectedItem.ToString().Split(' ')[0]);

                int WaistId;
                if (!int.TryParse(腰部_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    WaistId = 0;
                else
                    WaistId = Convert.ToInt32(腰部_comboBox.SelectedItem.ToString().Split(' ')[0]);

                int LegsId;
                if (!int.TryParse(腿部_comboBox.SelectedItem.ToString().Split(' ')[0], out TaoZhuang))
                    LegsId = 0;
                else
                    LegsId = Convert.ToInt32(腿部_comboBox.SelectedItem.ToString().Split(' ')[0]);

                string str = HeadId + "|" + BodyId + "|" + ArmsId + "|" + WaistId + "|" + LegsId;
                Byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
                string base64 = Convert.ToBase64String(bytes).Replace("=", "mod");
                string baseTxt = base64.Length + "md33dm" + base64 + base64 + base64 + base64 + "md3";
                Byte[] bytesCode = System.Text.Encoding.Default.GetBytes(baseTxt);
                string baseCode2 = Convert.ToBase64String(bytesCode).Replace("=", "mod");

                // Cleared before the dialog, so a leftover name from an earlier save is never
                // reused.
                保存文件名 ="";
                NameBox NameBox = new NameBox();
                NameBox.ShowDialog();
                if (保存文件名.Trim() == "")
                {
                    // A blank or whitespace-only name falls back to a yyyyMMddHHmmss timestamp,
                    // as the rename in 修改方案_Box_Click does.
                    保存文件名 = DateTime.Now.ToString("yyyyMMddHHmmss");
                }

                string localFilePath = ProjectDirectory + @"\" + 保存文件名 + ".3dm";
                if (localFilePath == "")
                {
                    return;
                }
                // An existing preset with the same name is overwritten without asking.
                using (FileStream fs = new FileStream(localFilePath, FileMode.Create, FileAccess.Write))
                {
                    try
                    {
                        //开始写入
                        byte[] buffer = System.Text.Encoding.Default.GetBytes(baseCode2);
                        fs.Write(buffer, 0, buffer.Length);
                        fs.Dispose();
                        fs.Close();
                        MessageBox.Show("新建方案成功！");
                    }
                    catch
                    {
                        MessageBox.Show("新建方案异常！");
                    }
                }
            }
            catch
            {
                MessageBox.Show("新建方案异常，请搭配好以后新建保存！");
            }
            加载本地方案();
        }
    }
}
