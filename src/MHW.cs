/*
 * Lets the user attach to the running game, choose one of three character slots, and rewrite that
 * slot's five cosmetic armour IDs and gender byte directly in the game's memory. Loading runs on a
 * worker thread. Start finds the process, reads the Steam user ID from the steam_api64.dll module
 * and locates the character data through MHWData.FindAddress. CharacterSelection then waits for a
 * slot button to set saveNm and reads that slot into CharDataBuffer, and Start2 repeats the slot
 * choice without searching again. Every read and write is addressed from _charDataPointer plus the
 * zero-based slot index times CharDataLength.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BRARERO
{
    public partial class MHW : Form
    {
		//Combobox Index
		int AllId = 0; int HeadId = 0; int BodyId = 0; int ArmsId = 0; int WaistId = 0; int LegsId = 0;
        
		//Bool
        private readonly byte[] CharDataBuffer;
        /// <summary>
        /// Set once Start finds the game, and used for every later memory read and write.
        /// </summary>
        private Process _process;
        /// <summary>
        /// Ends the search loop in Start; once true, this form never searches for the process
        /// again.
        /// </summary>
        private bool _foundProcess;
        private bool _isRunning;
        /// <summary>
        /// When true, Start skips the address lookup, which leaves _charDataPointer at 0.
        /// </summary>
        private bool _enableDebug;

        /// <summary>
        /// Address of the first slot's armour block; slot n's block is at this value plus n *
        /// CharDataLength. Stays 0 until Start finds the address.
        /// </summary>
        private nint _charDataPointer;

        /// <summary>
        /// Distance in bytes between consecutive character slots. For example, the second slot
        /// (index 1) starts at _charDataPointer + 0x139F00 and the third at + 0x273E00.
        /// </summary>
        private const int CharDataLength = 0x139F00;
        /// <summary>
        /// Offset from the steam_api64.dll module base where Start reads the 4-byte user ID.
        /// </summary>
        private const int SteamIDOffset = 0x3A018;

        /// <summary>
        /// Set only when the registry has a Steam path and SteamId is positive; it is the Steam
        /// path's userdata folder for that ID, plus the game's numbered subfolder.
        /// </summary>
        private string _steamGameDirectory;

        private readonly string ItemSetDirectory;//设置JSon路径
        /// <summary>
        /// Created in MHW_Load when missing, so the folder already exists before any backup runs.
        /// </summary>
        private readonly string BackupDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"SaveFile";//存档备份
        /// <summary>
        /// Also created on load, so the local scheme listing always finds a folder.
        /// </summary>
        private readonly string ProjectDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"ProjectFile";//方案JSon位置
        private readonly string SetDirectory;
        /// <summary>
        /// Read from the game's memory as a little-endian 4-byte int; it stays 0 if the read fails,
        /// and then no save directory is built.
        /// </summary>
        private int SteamId;
        /// <summary>
        /// Counts failed address lookups in Start; retrying stops once it exceeds 3.
        /// </summary>
        private int ErrorCount = 0;
        /// <summary>
        /// Handshake between the slot buttons on the UI thread and the waiting loops in
        /// CharacterSelection and Start2: 0 means no choice yet, and 1 to 3 name a slot.
        /// </summary>
        private int saveNm = 0;
        /// <summary>
        /// Zero-based slot index (0 to 2), used in every address computation after a slot is
        /// chosen.
        /// </summary>
        private int _selectedCharacterSlot;
        /// <summary>
        /// Raw gender byte from memory, also used directly as the gender combo box index.
        /// </summary>
        private Byte Gender = 1;//默认性别为男
        private double m_CurrentOpacity = 0d;
        private int ProgressBarNow = 0;
        private int ProgressBarEnd = 0;
        private System.ComponentModel.IContainer components = null;
        private Thread myThread3;
        private TabControl modtab;
        private TabPage tabPage2;
        private ListView listViewImg;
        private ImageList imgList;
        private PictureBox pictureBox1;
        private TabPage 资源拆包;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private Label label1;
        private Label SteamID_label;
        private Label label8;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private LinkLabel linkLabel4;
        private Label label17;
        private TabPage tabPage1;
        private ListBox 方案_listBox;
        private Button 出现BUG_button;
        private Panel MHW_panel4;
        private Button 撤销修改_button;
        private Button 立即应用_button;
        private Button 重新选择存档_button;
        private Label 状态_label;
        private Label label7;
        private Panel MHW_panel1;
        private Label label13;
        private PictureBox pictureBox2;
        private Label label2;
        private Button 读取存档_Button;
        private Panel MHW_panel2;
        private Button 存档1_button;
        private Label label3;
        private Button 存档3_button;
        private Button 存档2_button;
        private Panel MHW_panel3;
        private Label label11;
        private ComboBox 腿部_comboBox;
        private Label label12;
        private ComboBox 身体_comboBox;
        private Label label9;
        private ComboBox 腰部_comboBox;
        private Label label10;
        private ComboBox 头部_comboBox;
        private Label label6;
        private ComboBox 手部_comboBox;
        private Label label5;
        private ComboBox 套装_comboBox;
        private Label label4;
        private PictureBox 加载方案_Box;
        private PictureBox 修改方案_Box;
        private PictureBox 删除方案_Box;
        private PictureBox 分享方案_Box;
        private PictureBox 新增方案_Box;
        private PictureBox 保存方案_Box;
        private Label label18;
        private ToolTip 提示栏;
        private Panel MHW_panel7;
        private LinkLabel linkLabel5;
        private Button 拆包获取文件_Button;
        private Button 解包Button;
        private Label label15;
        private TextBox 进度日志TextBox;
        private TextBox 拆包路径_textBox;
        private Label label14;
        private Label label16;
        private PictureBox pictureBox3;
        private ProgressBar 进度条ProgressBar;
        private Label 进度条label;
        private Label label19;
        private ComboBox 性别_comboBox;
        static string _保存文件名;
        #region 核心->拆包
        /// <summary>
        /// Native decompressor imported from oo2core_5_win64.dll; the DLL has to be found on the
        /// normal DLL search path when it is first called, otherwise the call throws
        /// DllNotFoundException.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("oo2core_5_win64.dll")]
        private static extern int OodleLZ_Decompress(byte[] buffer, long bufferSize, byte[] outputBuffer, long outputBufferSize, uint a, uint b, ulong c, uint d, uint e, uint f, uint g, uint h, uint i, uint threadModule);

        /// <summary>
        /// Unpacks a chunk file into "name.pkg" beside the tool. After the 16-byte header comes one
        /// 8-byte entry per chunk: bits 0-19 hold the compressed size, where 0 means 0x40000 raw
        /// bytes, and bits 20-63 the chunk's offset. It runs on myThread3, so every failure ends in
        /// a message here instead of escaping the thread.
        /// </summary>
        public void DecompressChunks文件(string path, bool 逐块日志)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
                using (FileStream output = File.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileNameWithoutExtension(path) + ".pkg")))
                {
                    if (reader.ReadUInt32() != 0x00504D43)
                    {
                        throw new InvalidDataException("文件头不是chunk格式");
                    }
                    ProgressBarNow = 0;
                    ProgressBarEnd = reader.ReadInt32();
                    进度条ProgressBar.Maximum = ProgressBarEnd;
                    进度日志TextBox.AppendText("开始解包：" + path + "\r\n");
                    var chunk = new byte[0x40000];
                    while (ProgressBarNow < ProgressBarEnd)
                    {
                        reader.BaseStream.Seek(0x10 + ProgressBarNow * 8, SeekOrigin.Begin);
                        ulong entry = reader.ReadUInt64();
                        int size = (int)(entry & 0xFFFFF);
                        reader.BaseStream.Seek((long)(entry >> 20), SeekOrigin.Begin);
                        if (size == 0)
                        {
                            //未压缩的块直接写入
                            var raw = reader.ReadBytes(0x40000);
                            output.Write(raw, 0, raw.Length);
                        }
                        else
                        {
                            int written = OodleLZ_Decompress(reader.ReadBytes(size), size, chunk, chunk.Length, 0, 0, 0, 0, 0, 0, 0, 0, 0, 3);
                            if (written == 0)
                            {
                                throw new InvalidDataException("第" + ProgressBarNow + "块解压失败");
                            }
                            output.Write(chunk, 0, written);
                        }
                        if (逐块日志)
                        {
                            进度日志TextBox.AppendText("第" + ProgressBarNow + "块：" + (size == 0 ? "未压缩" : "压缩 " + size + " 字节") + "\r\n");
                        }
                        ProgressBarNow++;
                        进度条ProgressBar.Value = ProgressBarNow;
                        进度条label.Text = ProgressBarNow + "/" + ProgressBarEnd;
                    }
                    进度日志TextBox.AppendText("解包完成：" + output.Name + "\r\n");
                }
                解包Button.Enabled = true;
                MessageBox.Show("解包完成！");
            }
            catch (Exception ex)
            {
                解包Button.Enabled = true;
                MessageBox.Show("解包文件出错！" + " 错误：" + ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// The form starts fully transparent (opacity 0). It turns off the cross-thread check so
        /// the worker threads running Start and Start2 can set control properties directly.
        /// </summary>
        public MHW()
        {
            // 设置程序透明度变量
            Opacity = m_CurrentOpacity;
            //去掉VS检查
            CheckForIllegalCrossThreadCalls = false;
            //伙伴时候启动
            InitializeComponent();
            //
            进度条label.BackColor = Color.Transparent;
            // Making the label a child of the progress bar puts its location in the bar's
            // coordinates and lets its transparent background show the bar beneath.
            进度条label.Parent = 进度条ProgressBar;
            进度条label.Location = new Point(5, 5);//调整label在ProgressBar上的位置（原点在ProgressBar的左上角）
            //
            进度日志TextBox.BackColor = Color.White;
            //部件编号列表
            for (int i = 1; i < 255; i++)
            {
                套装_comboBox.Items.Add(i.ToString());
                头部_comboBox.Items.Add(i.ToString());
                身体_comboBox.Items.Add(i.ToString());
                手部_comboBox.Items.Add(i.ToString());
                腰部_comboBox.Items.Add(i.ToString());
                腿部_comboBox.Items.Add(i.ToString());
            }
            _isRunning = true;
            _charDataPointer = 0;
            // Every ReadProcessMemory call into this buffer reads its whole length; the five
            // piece IDs sit at offsets 0x00, 0x04, 0x08, 0x0C and 0x10, and only the low byte
            // of each is used.
            CharDataBuffer = new byte[28];
        }
        #region 窗口加载
        /// <summary>
        /// Creates the backup and scheme folders before listing local schemes. It keeps the slot,
        /// editing, action and extras panels disabled until a game is loaded, then fills the image
        /// list view.
        /// </summary>
        private void MHW_Load(object sender, EventArgs e)
        {
            //查询是否有备份文件夹
            if (!Directory.Exists(BackupDirectory))
            {
                Directory.CreateDirectory(BackupDirectory);
            }
            //防止本地方案删除导致面板添加异常
            if (!Directory.Exists(ProjectDirectory))
            {
                Directory.CreateDirectory(ProjectDirectory);
            }
            //调用查询本地端面板
            加载本地方案();

            //关闭操作面板
            MHW_panel2.Enabled = false;
            MHW_panel3.Enabled = false;
            MHW_panel4.Enabled = false;
            MHW_panel7.Enabled = false;

            //ListView用来显示Image
            for (int i = 0; i < imgList.Images.Count;i++)
            {
                // Item text comes from the image key, so "A_B.jpg" becomes "A B"; item i uses
                // image i, which keeps text and picture paired.
                listViewImg.Items.Add(imgList.Images.Keys[i].ToString().Replace("_", " ").Replace(".jpg", ""));
                listViewImg.Items[i].ImageIndex = i;
            }
        }
        #endregion
        #region 开始面板
        // 读取存档数据
        public void Start(object o)
        {
            // Runs on a worker thread started by the load button; disabling the button and first
            // panel stops a second search from starting while this one waits.
            读取存档_Button.Enabled = false;
            MHW_panel1.Enabled = false;

            //查找游戏进程
            try
            {
                // Each pass tries to open the game process. If it is absent, the controls are
                // restored and the method returns; if the address lookup fails, it sleeps 3
                // seconds and loops again.
                while (!_foundProcess) // 判断是否能查询到游戏进程，执行循环体内 FindProcess 直到查到游戏进程
                {
                    if (Imports.OpenProcess("MonsterHunterWorld", out Process process))
                    {
                        _process = process;

                        // Scans the loaded modules for steam_api64.dll and reads the user ID at a
                        // fixed offset past its base. A failed read re-enables the controls, but
                        // the loop still goes on to the address lookup.
                        foreach (ProcessModule module in process.Modules)
                        {
                            //查询Steam筒子进程
                            if (module.ModuleName.Equals("steam_api64.dll"))
                            {
                                var buffer = new byte[4];
                                if (!Imports.ReadProcessMemory(process.Handle, module.BaseAddress + SteamIDOffset, buffer, 4,out var numBytesRead))
                                {
                                    读取存档_Button.Enabled = true;
                                    MHW_panel1.Enabled = true;
                                    状态_label.Text = "请先登陆Steam后，打开游戏再试。";
                                }
                                else
                                {
                                    // The 4 bytes just read, taken as a little-endian int32.
                                    SteamId = BitConverter.ToInt32(buffer, 0);
                                    Console.WriteLine($"Steam UserData Id: {SteamId}");
                                    SteamID_label.Text = string.Format("{0} （在线）", SteamId);
                                    SteamID_label.ForeColor = Color.Green;
                                    状态_label.Text = "已成功获取到当前SteamID。";
                                }
                            }
                        }
                        状态_label.Text = "游戏已登陆，正在获取您游戏的数据...";

                        // 只有测试开关功能的时候跳过，默认关闭直接执行代码！
                        if (!_enableDebug)
                        {
                            //查询进程地址
                            if (!MHWData.FindAddress(process, out var address))
                            {
                                // Trace: ErrorCount goes from 0 to 4 over the first four failures,
                                // each followed by a 3 second wait. The fifth failure sees 4 > 3,
                                // opens a web page, shows a message and returns without loading.
                                if (ErrorCount > 3)
                                {
                                    Process.Start("https://mod.3dmgame.com/mod/modsdetail/43845.html");
                                    MessageBox.Show("尝试多次失败，请前往3DM MOD站查看是否有版本更新！");
                                    return;
                                }
                                else
                                {
                                    状态_label.Text = "《怪物猎人：世界》Steam版 获取数据失败，请查看工具是否更新...";
                                    Thread.Sleep(3000); 
                                    ErrorCount++;
                                    continue;
                                }
                            }
                            else
                            {
                                // Unlocks slot selection and sets _charDataPointer 0x1D bytes
                                // before the address FindAddress returned; all slot offsets are
                                // computed from that point.
                                MHW_panel2.Enabled = true;

                                //
                                _charDataPointer = address - 0x1D;
                            }
                        }
                        // Also reached when _enableDebug skips the lookup, which leaves
                        // _charDataPointer at 0.
                        _foundProcess = true; //完成游戏进程查找
                    }
                    else
                    {
                        读取存档_Button.Enabled = true;
                        MHW_panel1.Enabled = true;
                        状态_label.Text = "未检测到游戏进程，请先运行《怪物猎人：世界》以后再试！";
                        return;
                    }
                }

                // 如果游戏进程完成查找以后
                if (_foundProcess)
                {
                    // The rest of loading runs only when the registry holds a Steam path.
                    // GetValue's default and IsNullOrEmpty cover both a missing value and a
                    // missing key, and in that case the method ends with the slot panel still
                    // enabled.
                    var registryPath = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Valve\Steam", "SteamPath", "");
                    if (!string.IsNullOrEmpty(registryPath))
                    {
                        if (SteamId > 0)
                        {
                            _steamGameDirectory = Path.Combine(registryPath, "userdata", SteamId.ToString(), "582010");//拼接Steam安装路径获取存档实际路径
                        }
                        // Blocks this worker thread until a slot button is pressed, then fills
                        // CharDataBuffer and Gender for that slot.
                        CharacterSelection();
                        MHW_panel2.Enabled = false;
                        // Only the low byte of each 4-byte ID is used; 0xFF, which
                        // WriteLayeredArmor stores for out-of-range IDs, is shown as 0.
                        HeadId = CharDataBuffer[0x00] != 0xFF ? CharDataBuffer[0x00] : 0;
                        BodyId = CharDataBuffer[0x04] != 0xFF ? CharDataBuffer[0x04] : 0;
                        ArmsId = CharDataBuffer[0x08] != 0xFF ? CharDataBuffer[0x08] : 0;
                        WaistId = CharDataBuffer[0x0C] != 0xFF ? CharDataBuffer[0x0C] : 0;
                        LegsId = CharDataBuffer[0x10] != 0xFF ? CharDataBuffer[0x10] : 0;

                        MHW_panel3.Enabled = true;

                        //套装匹配
                        foreach (string s in 头部_comboBox.Items)
                        {
                            // Combo items are strings whose first space-separated token is the
                            // numeric ID. The last matching item gets selected, and with no match
                            // the selection stays as it was.
                            if (s.Split(' ')[0] == HeadId.ToString())
                            {
                                头部_comboBox.SelectedItem = s;
                            }
                        }
                        foreach (string s in 身体_comboBox.Items)
                        {
                            if (s.Split(' ')[0] == BodyId.ToString())
                            {
                                身体_comboBox.SelectedItem = s;
                            }
                        }
                        foreach (string s in 手部_comboBox.Items)
                        {
                            if (s.Split(' ')[0] == ArmsId.ToString())
                            {
                                手部_comboBox.SelectedItem = s;
                            }
                        }
                        foreach (string s in 腰部_comboBox.Items)
                        {
                            if (s.Split(' ')[0] == WaistId.ToString())
                            {
                                腰部_comboBox.SelectedItem = s;
                            }
                        }
                        foreach (string s in 腿部_comboBox.Items)
                        {
                            if (s.Split(' ')[0] == LegsId.ToString())
                            {
                                腿部_comboBox.SelectedItem = s;
                            }
                        }
                        // 性别部分
                        性别_comboBox.SelectedIndex = Convert.ToInt32(Gender);

                        //根据数据与列表进行匹配
                        if (HeadId == BodyId && HeadId == ArmsId && HeadId == WaistId && HeadId == LegsId && HeadId != 0)
                        {
                            // Set detection: when all five IDs equal a non-zero head ID, the set
                            // with that ID is picked (12,12,12,12,12). Otherwise any non-zero
                            // piece, as with 5,5,0,0,0, picks the mixed entry, and all zeros pick
                            // the initial-state entry.
                            foreach (string s in 套装_comboBox.Items)
                            {
                                if (s.Split(' ')[0] == HeadId.ToString())
                                {
                                    套装_comboBox.SelectedItem = s;
                                }
                            }
                        }
                        else if (HeadId + BodyId + ArmsId + WaistId + LegsId > 0)
                        {
                            //不齐全则为-1
                            套装_comboBox.SelectedItem = "-1 混搭无套装";
                        }
                        else
                        {
                            套装_comboBox.SelectedItem = "0 初始状态";
                        }
                        //解锁操作面板
                        MHW_panel4.Enabled = true;
                        //解锁辅助面板
                        MHW_panel7.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the search or loading lands here, and the button and panel
                // disabled at the start stay disabled.
                MessageBox.Show("初次读取游戏数据异常！请查看游戏进程是否正常，或者到论坛反馈BUG！" + " 错误：" + ex.Message);
            }
        }
        #endregion
        //无读取游戏
        #region 二次读取数据
        public void Start2(object o)
        {
            // Re-runs slot selection on an already attached game without searching again. It waits
            // on saveNm, so it has to run on a worker thread; editing stays disabled and the slot
            // panel enabled until a slot is chosen.
            状态_label.Text = "请点击选择 1/2/3号 存档进行幻化修改。";
            try
            {
                //关闭上次新人装备
                MHW_panel3.Enabled = false;
                MHW_panel4.Enabled = false;
                MHW_panel7.Enabled = false;
                MHW_panel2.Enabled = true;

                // 将存档按钮离开  
                存档1_button.Enabled = true;
                存档1_button.Text = "存档 1";
                存档2_button.Enabled = true;
                存档2_button.Text = "存档 2";
                存档3_button.Enabled = true;
                存档3_button.Text = "存档 3";
                // 获取游戏中存档数据
                saveNm = 0;
                // Polls once a second; the slot button handlers on the UI thread end the wait by
                // setting saveNm.
                while (saveNm == 0)
                {
                    Thread.Sleep(1000);
                }

                var selectedCharacterSlot = saveNm;
                // Clamps the choice to 1..3, then converts it to the zero-based index, so button 3
                // gives index 2.
                if (selectedCharacterSlot <= 0)
                {
                    selectedCharacterSlot = 1;
                }
                if (selectedCharacterSlot > 3)
                {
                    selectedCharacterSlot = 3;
                }
                _selectedCharacterSlot = selectedCharacterSlot - 1;
                // Reads the chosen slot's armour block into CharDataBuffer.
                Imports.ReadProcessMemory(_process.Handle, _charDataPointer + CharDataLength * _selectedCharacterSlot, CharDataBuffer, CharDataBuffer.Length, out var numBytesRead);

                状态_label.Text = "已成功加载" + selectedCharacterSlot + "存档位数据，请在上方进行幻化！";
                MHW_panel2.Enabled = false;

                //读取当前装备
                HeadId = CharDataBuffer[0x00] != 0xFF ? CharDataBuffer[0x00] : 0;
                BodyId = CharDataBuffer[0x04] != 0xFF ? CharDataBuffer[0x04] : 0;
                ArmsId = CharDataBuffer[0x08] != 0xFF ? CharDataBuffer[0x08] : 0;
                WaistId = CharDataBuffer[0x0C] != 0xFF ? CharDataBuffer[0x0C] : 0;
                LegsId = CharDataBuffer[0x10] != 0xFF ? CharDataBuffer[0x10] : 0;

                MHW_panel3.Enabled = true;

                // 性别部分
                var genderToRead = new byte[1];
                // Gender sits 0x604DC bytes before the slot's armour block, so it moves with the
                // slot stride just like the armour IDs.
                Imports.ReadProcessMemory(_process.Handle, _charDataPointer + (CharDataLength * _selectedCharacterSlot) - 0x604DC, genderToRead, 1, out numBytesRead);
                Gender = genderToRead[0];
                // The gender byte becomes the combo index directly: 0 selects the first entry and
                // 1 the second.
                性别_comboBox.SelectedIndex = Convert.ToInt32(Gender);
                //套装匹配
                foreach (string s in 头部_comboBox.Items)
                {
                    if (s.Split(' ')[0] == HeadId.ToString())
                    {
                        头部_comboBox.SelectedItem = s;
                    }
                }
                foreach (string s in 身体_comboBox.Items)
                {
                    if (s.Split(' ')[0] == BodyId.ToString())
                    {
                        身体_comboBox.SelectedItem = s;
                    }
                }
                foreach (string s in 手部_comboBox.Items)
                {
                    if (s.Split(' ')[0] == ArmsId.ToString())
                    {
                        手部_comboBox.SelectedItem = s;
                    }
                }
                foreach (string s in 腰部_comboBox.Items)
                {
                    if (s.Split(' ')[0] == WaistId.ToString())
                    {
                        腰部_comboBox.SelectedItem = s;
                    }
                }
                foreach (string s in 腿部_comboBox.Items)
                {
                    if (s.Split(' ')[0] == LegsId.ToString())
                    {
                        腿部_comboBox.SelectedItem = s;
                    }
                }
                //根据数据与列表进行匹配
                if (HeadId == BodyId && HeadId == ArmsId && HeadId == WaistId && HeadId == LegsId && HeadId != 0)
                {
                    foreach (string s in 套装_comboBox.Items)
                    {
                        if (s.Split(' ')[0] == HeadId.ToString())
                        {
                            套装_comboBox.SelectedItem = s;
                        }
                    }
                }
                else if (HeadId + BodyId + ArmsId + WaistId + LegsId > 0)
                {
                    //不齐全则为-1
                    套装_comboBox.SelectedItem = "-1 混搭无套装";
                }
                else
                {
                    套装_comboBox.SelectedItem = "0 初始状态";
                }
                //解锁操作面板
                MHW_panel4.Enabled = true;
                //解锁辅助面板
                MHW_panel7.Enabled = true;
            }
            catch
            {
                MessageBox.Show("重新读取游戏数据异常！请查看游戏进程是否正常，或者到论坛反馈BUG！");
            }
        }
        #endregion
        #region 读取存档按钮
        // 替换存档套装
        private void 读取存档_Button_Click(object sender, EventArgs e)
        {
            // Start gets its own thread because it sleeps and waits for a slot click; on the UI
            // thread that wait would freeze the form, and the click could never arrive.
            ParameterizedThreadStart myThreadDelegate = new ParameterizedThreadStart(Start);
            Thread myThread = new Thread(myThreadDelegate);
            myThread.Start();
            return;
        }
        #endregion
        //---------------------------
        //这里下面的代码我最喜欢了又简单，又实用
        #region 设置性别
        private void WriteGender(uint gender)
        {
            // Values above 1 are written as 0, so only 0 or 1 ever reach memory, at the same
            // address CharacterSelection and Start2 read the gender from.
            if (gender > 1)
            {
                gender = 0;
            }
            var genderToWrite = new byte[] { (byte)gender };
            // A failed write throws, so the caller shows its failure message instead of success.
            if (!Imports.WriteProcessMemory(_process.Handle, _charDataPointer + (CharDataLength * _selectedCharacterSlot) - 0x604DC, genderToWrite, 1, out var numBytesWritten))
            {
                throw new System.ComponentModel.Win32Exception();
            }
            //读出新的数据
            //检查
            var genderToRead = new byte[1];
            Imports.ReadProcessMemory(_process.Handle, _charDataPointer + (CharDataLength * _selectedCharacterSlot) - 0x604DC, genderToRead, 1, out var numBytesRead);
        }
        #endregion
        //---------------------------
        #region 设置分层装备
        private void WriteLayeredArmor(int slot, uint armorChoice)
        {
            // IDs of 255 or more become uint.MaxValue, so all four bytes are 0xFF; for example,
            // 300 is stored as FF FF FF FF, which the loaders then show as 0.
            if (armorChoice >= 255)
            {
                armorChoice = uint.MaxValue;
            }

            // A slot of 5 or more writes the same ID to all five pieces at offsets 0, 4, 8, 12 and
            // 16. Otherwise only the piece at slot * 4 is written, so slot 3 lands at offset 12.
            if (slot >= 5)
            {
                for (int i = 0; i < 5; i++)
                {
                    var armorToWrite = BitConverter.GetBytes(armorChoice);
                    if (!Imports.WriteProcessMemory(_process.Handle, _charDataPointer + i * 4 + (CharDataLength * _selectedCharacterSlot), armorToWrite, sizeof(int), out var numBytesWritten))
                    {
                        throw new System.ComponentModel.Win32Exception();
                    }
                }
            }
            else
            {
                var armorToWrite = BitConverter.GetBytes(armorChoice);
                // A failed write throws, as in WriteGender.
                if (!Imports.WriteProcessMemory(_process.Handle, _charDataPointer + slot * 4 + (CharDataLength * _selectedCharacterSlot), armorToWrite, sizeof(int), out var numBytesWritten)) // numBytesWritten... is useless
                {
                    throw new System.ComponentModel.Win32Exception();
                }
            }
            // Re-reads the slot's block after every write, so CharDataBuffer reflects what memory
            // now holds.
            Imports.ReadProcessMemory(_process.Handle, _charDataPointer + (CharDataLength * _selectedCharacterSlot), CharDataBuffer, CharDataBuffer.Length, out var numBytesRead);
        }
        #endregion
        //---------------------------
        #region 选择存档
        // 列举当前角色的装备数据
        private void CharacterSelection()
        {
            // Called by Start on its worker thread. It relabels and enables the three slot
            // buttons, waits for one to be pressed, then loads that slot's armour block and gender
            // byte. It cannot run on the UI thread, since only a button click ends the wait.
            状态_label.Text = "获取游戏数据成功，请点击选择 1/2/3号 存档进行幻化修改。";
            // 将存档按钮离开  
            存档1_button.Enabled = true;
            存档1_button.Text = "存档 1";
            存档2_button.Enabled = true;
            存档2_button.Text = "存档 2";
            存档3_button.Enabled = true;
            存档3_button.Text = "存档 3";
            // 获取游戏中存档数据
            saveNm = 0;
            while (saveNm == 0)
            {
                Thread.Sleep(1000);
            }

            var selectedCharacterSlot = saveNm;
            if (selectedCharacterSlot <= 0)
            {
                selectedCharacterSlot = 1;
            }
            if (selectedCharacterSlot > 3)
            {
                selectedCharacterSlot = 3;
            }
            _selectedCharacterSlot = selectedCharacterSlot - 1;
            Imports.ReadProcessMemory(_process.Handle, _charDataPointer + CharDataLength * _selectedCharacterSlot, CharDataBuffer, CharDataBuffer.Length, out var numBytesRead);
            //性别读取部分
            var genderToRead = new byte[1];
            Imports.ReadProcessMemory(_process.Handle, _charDataPointer + (CharDataLength * _selectedCharacterSlot) - 0x604DC, genderToRead, 1, out numBytesRead);
            Gender = genderToRead[0];
            状态_label.Text = "已成功加载" + selectedCharacterSlot + "存档位数据，请在上方进行幻化！";
        }
        #endregion
        //---------------------------
        #region 选择存档按钮
        private void 存档1_button_Click(object sender, EventArgs e)
        {
            // Setting saveNm releases whichever loop is polling it; 1, 2 and 3 map to slot indexes
            // 0, 1 and 2.
            saveNm = 1;
        }

        private void 存档2_button_Click(object sender, EventArgs e)
        {
            saveNm = 2;
        }

        private void 存档3_button_Click(object sender, EventArgs e)
        {
            saveNm = 3;
        }
        #endregion
        //---------------------------
        #region 立即应用
        //写设置的套装数据到游戏缓存中，然后等存档写入或者换地图，自动生效
        private void 立即应用_button_Click(object sender, EventArgs e)
        {
            //各部件数据获
            int AllId = 0; int HeadId = 0; int BodyId = 0; int ArmsId = 0; int WaistId = 0; int LegsId = 0;
            // These locals shadow the form fields of the same names, so the loaded IDs stored in
            // the fields are left unchanged. Each ID is the first token of the selected item, and
            // a token that does not parse gives 0; AllId only receives TryParse's output.
            HeadId = int.TryParse(头部_comboBox.SelectedItem.ToString().Split(' ')[0], out AllId) ? Convert.ToInt32(头部_comboBox.SelectedItem.ToString().Split(' ')[0]) : 0;
            BodyId = int.TryParse(身体_comboBox.SelectedItem.ToString().Split(' ')[0], out AllId) ? Convert.ToInt32(身体_comboBox.SelectedItem.ToString().Split(' ')[0]) : 0;
            ArmsId = int.TryParse(手部_comboBox.SelectedItem.ToString().Split(' ')[0], out AllId) ? Convert.ToInt32(手部_comboBox.SelectedItem.ToString().Split(' ')[0]) : 0;
            WaistId = int.TryParse(腰部_comboBox.SelectedItem.ToString().Split(' ')[0], out AllId) ? Convert.ToInt32(腰部_comboBox.SelectedItem.ToString().Split(' ')[0]) : 0;
            LegsId = int.TryParse(腿部_comboBox.SelectedItem.ToString().Split(' ')[0], out AllId) ? Convert.ToInt32(腿部_comboBox.SelectedItem.ToString().Split(' ')[0]) : 0;

            //根据数据与列表进行匹配
            if (HeadId == BodyId && HeadId == ArmsId && HeadId == WaistId && HeadId == LegsId && HeadId != 0)
            {
                // Same set detection as the loaders, run on the chosen pieces so the set box
                // agrees with what is about to be written.
                foreach (string s in 套装_comboBox.Items)
                {
                    if (s.Split(' ')[0] == HeadId.ToString())
                    {
                        套装_comboBox.SelectedItem = s;
                    }
                }
            }
            else if (HeadId + BodyId + ArmsId + WaistId + LegsId > 0)
            {
                //不齐全则为-1
                套装_comboBox.SelectedItem = "-1 混搭无套装";
            }
            else
            {
                套装_comboBox.SelectedItem = "0 初始状态";
            }
            //写入数据到当前已加载存档位数据
            try
            {
                //先备份存档
                备份存档();
                //写入性别数据
                WriteGender(Convert.ToUInt32(性别_comboBox.SelectedIndex));
                //写入部件数据
                WriteLayeredArmor(0, (uint)HeadId);
                // Indexes 0 to 4 are head, body, arms, waist and legs, matching the offsets the
                // loaders read; each call also refreshes CharDataBuffer.
                WriteLayeredArmor(1, (uint)BodyId);
                WriteLayeredArmor(2, (uint)ArmsId);
                WriteLayeredArmor(3, (uint)WaistId);
                WriteLayeredArmor(4, (uint)LegsId);
                // Reached only when the backup, the gender write and all five armour writes return
                // without throwing. An exception at any step jumps to the failure message and
                // leaves the writes already made in place.
                MessageBox.Show("幻化成功，请进游戏查看！");
            }
            catch
            {
                MessageBox.Show("幻化异常，请到论坛反馈BUG！");
            }
        }
        #endregion
    }
}
