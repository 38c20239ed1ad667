/*
 * Saves, opens, renames, deletes and exports outfit presets, each made of five armor-slot IDs
 * taken from the first space-separated token of the selected item in the head, body, arms, waist
 * and legs combo boxes. Saving and sharing encode the IDs through two rounds of Base64 into a .3dm
 * file. Opening and double-clicking reverse that encoding, store the IDs in HeadId through LegsId,
 * and reselect the matching combo items and suit entry. The reset link writes all five slots
 * through WriteLayeredArmor and zeroes the same state. Unpacking takes two steps: the picker
 * checks a chunk .bin path and enables the unpack button, whose handler makes sure the compression
 * DLL sits beside the tool and then runs DecompressChunks文件 on a new thread.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;

namespace BRARERO
{
	public partial class MHW : Form
	{
        /// <summary>
        /// Overwrites the selected preset's file in ProjectDirectory with the current combo
        /// selections; nothing is written unless a list item is selected and the user confirms.
        /// </summary>
        private void 保存方案_Box_Click(object sender, EventArgs e)
		{
			string text = string.Empty;
			try
			{
				// SelectedItem is null when nothing is selected, so ToString throws and the catch
				// turns that into the no-selection message.
				text = this.方案_listBox.SelectedItem.ToString();
			}
			catch
			{
				MessageBox.Show("您还没有选择任何一个将要保存或覆盖的方案！");
				return;
			}
			DialogResult dialogResult = MessageBox.Show("您确定要将当前设置覆盖到 “" + text + "” 吗？", "方案保存确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.OK)
			{
				int parsed = 0;
				try
				{
					// Each ID is the text before the first space of the combo item; a non-numeric
					// token falls back to 0, while a combo with no selection throws and lands in
					// the outer catch.
					int headID = int.TryParse(this.头部_comboBox.SelectedItem.ToString().Split(new char[]
					{
						' '
					})[0], out parsed) ? parsed : 0;
					int bodyID = int.TryParse(this.身体_comboBox.SelectedItem.ToString().Split(new char[]
					{
						' '
					})[0], out parsed) ? parsed : 0;
					int armsID = int.TryParse(this.手部_comboBox.SelectedItem.ToString().Split(new char[]
					{
						' '
					})[0], out parsed) ? parsed : 0;
					int waistID = int.TryParse(this.腰部_comboBox.SelectedItem.ToString().Split(new char[]
					{
						' '
					})[0], out parsed) ? parsed : 0;
					int legsID = int.TryParse(this.腿部_comboBox.SelectedItem.ToString().Split(new char[]
					{
						' '
					})[0], out parsed) ? parsed : 0;
					// Example: IDs 1,2,3,4,5 give "1|2|3|4|5", nine bytes, whose Base64 is 12
					// characters with no padding.
					string arg = headID.ToString() + "|" + bodyID.ToString() + "|" + armsID.ToString() + "|" + waistID.ToString() + "|" + legsID.ToString();
					byte[] bytes = Encoding.Default.GetBytes(arg);
					// Padding '=' characters become "mod"; the readers in 修改方案_Box_Click and
					// 方案_listBox_DoubleClick turn "mod" back into '=' before decoding, so both
					// sides must change together.
					string str = Convert.ToBase64String(bytes).Replace("=", "mod");
					// The outer text is the inner string's length, the marker md33dm, four copies
					// of the inner string and a trailing md3; with a 12-character inner string it
					// starts "12md33dm" and is 8 + 48 + 3 = 59 characters. Readers use only the
					// length and the first copy.
					byte[] bytes2 = Encoding.Default.GetBytes(str.Length + "md33dm" + str + str + str + str + "md3");
					string s = Convert.ToBase64String(bytes2).Replace("=", "mod");
					string localFilePath = this.ProjectDirectory + "\\" + text + ".3dm";
					if (localFilePath == "")
					{
						return;
					}
					// FileMode.Create truncates an existing preset, so a confirmed save replaces
					// its old contents entirely.
					using (FileStream fileStream = new FileStream(localFilePath, FileMode.Create, FileAccess.Write))
					{
						try
						{
							byte[] bytes3 = Encoding.Default.GetBytes(s);
							fileStream.Write(bytes3, 0, bytes3.Length);
							fileStream.Dispose();
							fileStream.Close();
							MessageBox.Show("保存方案 “" + text + "” 成功！");
						}
						catch
						{
							MessageBox.Show("保存方案 “" + text + "” 异常！");
						}
					}
				}
				catch
				{
					MessageBox.Show("保存方案 “" + text + "” 异常！");
				}
			}
		}

        /// <summary>
        /// Loads the selected preset into the combo boxes, then offers to rename its file; it reads
        /// the format written by 保存方案_Box_Click.
        /// </summary>
        private void 修改方案_Box_Click(object sender, EventArgs e)
		{
			string text = string.Empty;
			try
			{
				text = this.方案_listBox.SelectedItem.ToString();
			}
			catch
			{
				MessageBox.Show("您还没有选择任何一个将要打开或修改的方案！");
				return;
			}
			string str = this.ProjectDirectory + "\\" + text + ".3dm";
			string value = string.Empty;
			// OpenOrCreate creates an empty file when the preset is missing; an empty or malformed
			// file makes a later decoding step throw, which the catch reports.
			using (FileStream fileStream = new FileStream(str, FileMode.OpenOrCreate, FileAccess.Read))
			{
				try
				{
					// A single Read of up to 5,242,880 bytes is used, so the whole preset is
					// expected to arrive in one call.
					byte[] array = new byte[5242880];
					int size = fileStream.Read(array, 0, array.Length);
					value = Encoding.Default.GetString(array, 0, size);
					fileStream.Dispose();
					fileStream.Close();
					byte[] bytes = Convert.FromBase64String(value.Replace("mod", "="));
					string baseTxt = Encoding.Default.GetString(bytes);
					// The text before md33dm is the inner string's length; in the 12-character
					// example baseLength is "12", and the 12 characters after the 6-character marker
					// are the first copy of the inner Base64.
					string baseLength = baseTxt.Substring(0, baseTxt.IndexOf("md33dm"));
					string s = baseTxt.Substring(baseTxt.IndexOf("md33dm") + 6, Convert.ToInt32(baseLength));
					byte[] bytes2 = Convert.FromBase64String(s.Replace("mod", "="));
					string code = Encoding.Default.GetString(bytes2);
					// The decoded inner text must hold at least five '|'-separated integers; a
					// missing field or a non-number throws and is reported by the catch.
					this.HeadId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[0]);
					this.BodyId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[1]);
					this.ArmsId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[2]);
					this.WaistId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[3]);
					this.LegsId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[4]);
					// Every item whose leading token equals the ID is selected in turn, so if
					// several match the last one stays selected; if none matches, the previous
					// selection is left as it was.
					foreach (string item in this.头部_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.HeadId.ToString())
						{
							this.头部_comboBox.SelectedItem = item;
						}
					}
					foreach (string item in this.身体_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.BodyId.ToString())
						{
							this.身体_comboBox.SelectedItem = item;
						}
					}
					foreach (string item in this.手部_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.ArmsId.ToString())
						{
							this.手部_comboBox.SelectedItem = item;
						}
					}
					foreach (string item in this.腰部_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.WaistId.ToString())
						{
							this.腰部_comboBox.SelectedItem = item;
						}
					}
					foreach (string item in this.腿部_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.LegsId.ToString())
						{
							this.腿部_comboBox.SelectedItem = item;
						}
					}
					// The suit entry is chosen when all five IDs are equal. For 7,7,7,7,7 the
					// value 7 is selected. For 1,2,3,4,5 the -1 entry is chosen. All zeros fall
					// through to the 0 entry.
					if (this.HeadId == this.BodyId && this.HeadId == this.ArmsId && this.HeadId == this.WaistId && this.HeadId == this.LegsId && this.HeadId != 0)
					{
						this.套装_comboBox.SelectedItem = this.HeadId.ToString();
					}
					else if (this.HeadId + this.BodyId + this.ArmsId + this.WaistId + this.LegsId > 0)
					{
						this.套装_comboBox.SelectedItem = "-1 混搭无套装";
					}
					else
					{
						this.套装_comboBox.SelectedItem = "0 初始状态";
					}
					DialogResult dialogResult = MessageBox.Show("您需要修改 “" + text + "” 的名称吗？", "方案重命名确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (dialogResult == DialogResult.OK)
					{
						// 保存文件名 is a static field cleared before NameBox opens, so a name left by
						// an earlier dialog cannot carry into this rename; a blank result becomes
						// a yyyyMMddHHmmss timestamp.
						MHW.保存文件名 = string.Empty;
						new NameBox().ShowDialog();
						if (MHW.保存文件名.Trim() == "")
						{
							MHW.保存文件名 = DateTime.Now.ToString("yyyyMMddHHmmss");
						}
						string destFileName = this.ProjectDirectory + "\\" + MHW.保存文件名 + ".3dm";
						// The stream was disposed above, so the file is not held open when it is
						// moved; if the target name already exists, File.Move throws and the catch
						// shows its message.
						File.Move(str, destFileName);
						MessageBox.Show("重命名方案成功！");
					}
					else
					{
						MessageBox.Show("打开方案成功！");
					}
				}
				catch
				{
					MessageBox.Show("打开方案异常！");
				}
				// Runs after the try/catch, so 加载本地方案 is called whether opening, renaming or
				// decoding succeeded or failed.
				this.加载本地方案();
				return;
			}
		}

        /// <summary>
        /// Deletes the selected preset's file after confirmation and then calls 加载本地方案; File.Delete
        /// does not throw when the file is already gone.
        /// </summary>
        private void 删除方案_Box_Click(object sender, EventArgs e)
		{
			string text = string.Empty;
			try
			{
				text = this.方案_listBox.SelectedItem.ToString();
			}
			catch
			{
				MessageBox.Show("您还没有选择任何一个将要打开或修改的方案！");
				return;
			}
			DialogResult dialogResult = MessageBox.Show("您确定要删除 “" + text + "” 吗？", "方案删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.OK)
			{
				string path = this.ProjectDirectory + "\\" + text + ".3dm";
				File.Delete(path);
				this.加载本地方案();
			}
		}

        /// <summary>
        /// Encodes the current selections in the same two-layer format as 保存方案_Box_Click but writes
        /// to a path chosen in a save dialog, with MHW_ plus SteamId as the default name.
        /// </summary>
        private void 分享方案_Box_Click(object sender, EventArgs e)
		{
			int parsed = 0;
			try
			{
				int headID = int.TryParse(this.头部_comboBox.SelectedItem.ToString().Split(new char[]
				{
					' '
				})[0], out parsed) ? parsed : 0;
				int bodyID = int.TryParse(this.身体_comboBox.SelectedItem.ToString().Split(new char[]
				{
					' '
				})[0], out parsed) ? parsed : 0;
				int armsID = int.TryParse(this.手部_comboBox.SelectedItem.ToString().Split(new char[]
				{
					' '
				})[0], out parsed) ? parsed : 0;
				int waistID = int.TryParse(this.腰部_comboBox.SelectedItem.ToString().Split(new char[]
				{
					' '
				})[0], out parsed) ? parsed : 0;
				int legsID = int.TryParse(this.腿部_comboBox.SelectedItem.ToString().Split(new char[]
				{
					' '
				})[0], out parsed) ? parsed : 0;
				string arg = string.Concat(new string[]
				{
					headID.ToString(),
					"|",
					bodyID.ToString(),
					"|",
					armsID.ToString(),
					"|",
					waistID.ToString(),
					"|",
					legsID.ToString()
				});
				byte[] bytes = Encoding.Default.GetBytes(arg);
				string str = Convert.ToBase64String(bytes).Replace("=", "mod");
				byte[] bytes2 = Encoding.Default.GetBytes(str.Length + "md33dm" + str + str + str + str + "md3");
				string s = Convert.ToBase64String(bytes2).Replace("=", "mod");
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = "选择方案保存的路径！";
				saveFileDialog.FileName = "MHW_" + this.SteamId.ToString();
				saveFileDialog.InitialDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
				saveFileDialog.Filter = "MHW方案| *.3dm";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = saveFileDialog.FileName;
					if (fileName == "")
					{
						return;
					}
					// FileMode.Create truncates any existing file at the chosen path before the
					// encoded text is written.
					using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
					{
						try
						{
							byte[] bytes3 = Encoding.Default.GetBytes(s);
							fileStream.Write(bytes3, 0, bytes3.Length);
							fileStream.Dispose();
							fileStream.Close();
							MessageBox.Show("方案分享成功！");
						}
						catch
						{
							MessageBox.Show("方案分享异常！");
						}
					}
				}
			}
			catch
			{
				MessageBox.Show("方案分享异常！");
			}
		}

        /// <summary>
        /// Uses the same decoding and combo sync as 修改方案_Box_Click but has no rename prompt and no
        /// 加载本地方案 call; with no selection it returns without a message.
        /// </summary>
        private void 方案_listBox_DoubleClick(object sender, EventArgs e)
		{
			string text = string.Empty;
			try
			{
				text = this.方案_listBox.SelectedItem.ToString();
			}
			catch
			{
				return;
			}
			string str = this.ProjectDirectory + "\\" + text + ".3dm";
			string value = string.Empty;
			using (FileStream fileStream = new FileStream(str, FileMode.OpenOrCreate, FileAccess.Read))
			{
				try
				{
					byte[] array = new byte[5242880];
					int size = fileStream.Read(array, 0, array.Length);
					value = Encoding.Default.GetString(array, 0, size);
					fileStream.Dispose();
					fileStream.Close();
					byte[] bytes = Convert.FromBase64String(value.Replace("mod", "="));
					string baseTxt = Encoding.Default.GetString(bytes);
					string baseLength = baseTxt.Substring(0, baseTxt.IndexOf("md33dm"));
					string s = baseTxt.Substring(baseTxt.IndexOf("md33dm") + 6, Convert.ToInt32(baseLength));
					byte[] bytes2 = Convert.FromBase64String(s.Replace("mod", "="));
					string code = Encoding.Default.GetString(bytes2);
					this.HeadId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[0]);
					this.BodyId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[1]);
					this.ArmsId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[2]);
					this.WaistId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[3]);
					this.LegsId = Convert.ToInt32(code.Split(new char[]
					{
						'|'
					})[4]);
					foreach (string item in this.头部_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.HeadId.ToString())
						{
							this.头部_comboBox.SelectedItem = item;
						}
					}
					foreach (string item in this.身体_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.BodyId.ToString())
						{
							this.身体_comboBox.SelectedItem = item;
						}
					}
					foreach (string item in this.手部_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.ArmsId.ToString())
						{
							this.手部_comboBox.SelectedItem = item;
						}
					}
					foreach (string item in this.腰部_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.WaistId.ToString())
						{
							this.腰部_comboBox.SelectedItem = item;
						}
					}
					foreach (string item in this.腿部_comboBox.Items)
					{
						if (item.Split(new char[]
						{
							' '
						})[0] == this.LegsId.ToString())
						{
							this.腿部_comboBox.SelectedItem = item;
						}
					}
					if (this.HeadId == this.BodyId && this.HeadId == this.ArmsId && this.HeadId == this.WaistId && this.HeadId == this.LegsId && this.HeadId != 0)
					{
						this.套装_comboBox.SelectedItem = this.HeadId.ToString();
					}
					else if (this.HeadId + this.BodyId + this.ArmsId + this.WaistId + this.LegsId > 0)
					{
						this.套装_comboBox.SelectedItem = "-1 混搭无套装";
					}
					else
					{
						this.套装_comboBox.SelectedItem = "0 初始状态";
					}
					MessageBox.Show("打开方案成功！");
				}
				catch
				{
					MessageBox.Show("打开方案异常！");
				}
			}
		}

        /// <summary>
        /// Left empty: selecting an item loads nothing, and loading happens only on double-click or
        /// through the open button.
        /// </summary>
        private void 方案_listBox_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Reset works only while MHW_panel4 is enabled. It passes uint.MaxValue to
        /// WriteLayeredArmor for each slot index 0 to 4, then zeroes the five IDs and resyncs the
        /// combos.
        /// </summary>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (this.MHW_panel4.Enabled)
			{
				this.WriteLayeredArmor(0, uint.MaxValue);
				this.WriteLayeredArmor(1, uint.MaxValue);
				this.WriteLayeredArmor(2, uint.MaxValue);
				this.WriteLayeredArmor(3, uint.MaxValue);
				this.WriteLayeredArmor(4, uint.MaxValue);
				MessageBox.Show("取消所有幻化成功，请进游戏查看！");
				this.HeadId = 0;
				this.BodyId = 0;
				this.ArmsId = 0;
				this.WaistId = 0;
				this.LegsId = 0;
				foreach (string item in this.头部_comboBox.Items)
				{
					if (item.Split(new char[]
					{
						' '
					})[0] == this.HeadId.ToString())
					{
						this.头部_comboBox.SelectedItem = item;
					}
				}
				foreach (string item in this.身体_comboBox.Items)
				{
					if (item.Split(new char[]
					{
						' '
					})[0] == this.BodyId.ToString())
					{
						this.身体_comboBox.SelectedItem = item;
					}
				}
				foreach (string item in this.手部_comboBox.Items)
				{
					if (item.Split(new char[]
					{
						' '
					})[0] == this.ArmsId.ToString())
					{
						this.手部_comboBox.SelectedItem = item;
					}
				}
				foreach (string item in this.腰部_comboBox.Items)
				{
					if (item.Split(new char[]
					{
						' '
					})[0] == this.WaistId.ToString())
					{
						this.腰部_comboBox.SelectedItem = item;
					}
				}
				foreach (string item in this.腿部_comboBox.Items)
				{
					if (item.Split(new char[]
					{
						' '
					})[0] == this.LegsId.ToString())
					{
						this.腿部_comboBox.SelectedItem = item;
					}
				}
				// With every ID at 0, the sum and HeadId are both 0, so neither earlier branch
				// matches and the 0 entry is always the one selected here.
				if (this.HeadId == this.BodyId && this.HeadId == this.ArmsId && this.HeadId == this.WaistId && this.HeadId == this.LegsId && this.HeadId != 0)
				{
					this.套装_comboBox.SelectedItem = this.HeadId;
					return;
				}
				if (this.HeadId + this.BodyId + this.ArmsId + this.WaistId + this.LegsId > 0)
				{
					this.套装_comboBox.SelectedItem = "-1 混搭无套装";
					return;
				}
				this.套装_comboBox.SelectedItem = "0 初始状态";
				return;
			}
			else
			{
				MessageBox.Show("请先成功加载游戏数据在使用此功能！如果连游戏都进不去，请恢复存档再试！");
			}
		}

        private void tabPage1_Click(object sender, EventArgs e) { }

        private void 手部_comboBox_SelectedIndexChanged(object sender, EventArgs e) { }

        private void 头部_comboBox_SelectedIndexChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Accepts a file only if its path contains both .bin and chunk and it is at least 10,000
        /// bytes; on success the path is stored in 拆包路径_textBox and 解包Button is enabled, and that
        /// button reads the path back from the text box.
        /// </summary>
        private void 拆包获取文件_Button_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "请选择一个文件！";
			openFileDialog.InitialDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			openFileDialog.Filter = "chunk * 文件| *.bin";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (openFileDialog.FileName.IndexOf(".bin") == -1 || openFileDialog.FileName.IndexOf("chunk") == -1)
				{
					MessageBox.Show("请选择正确的解包文件！");
					return;
				}
				FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
				if (fileInfo.Length < 10000)
				{
					MessageBox.Show("请选择正确的解包文件！");
					return;
				}
				this.解包Button.Enabled = true;
				this.拆包路径_textBox.Text = openFileDialog.FileName;
			}
		}

        private void 解包Button_Click(object sender, EventArgs e)
		{
			// The button is disabled before the worker starts, so a second click cannot launch
			// another unpack thread on the same path.
			this.解包Button.Enabled = false;
			this.进度条ProgressBar.Value = 0;
			// The path is copied on the UI thread, so the worker never has to read the text box
			// itself.
			string path = this.拆包路径_textBox.Text;
			try
			{
				// If the DLL is not beside the tool, the game folder is derived from the chunk
				// path and the DLL is copied from there, overwriting any existing copy: for
				// X:\Game\chunk\chunk0.bin, removing \chunk\chunk and 0.bin leaves X:\Game.
				if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\oo2core_5_win64.dll"))
				{
					if (!File.Exists(this.拆包路径_textBox.Text.Replace("\\chunk\\chunk", "").Replace("0.bin", "").Replace("1.bin", "").Replace("2.bin", "").Replace("3.bin", "").Replace("4.bin", "").Replace("5.bin", "") + "\\oo2core_5_win64.dll"))
					{
						MessageBox.Show("缺少关键文件：请把怪物猎人世界根目录的oo2core_5_win64.dll文件拷贝到工具的根目录下！");
						return;
					}
					try
					{
						File.Copy(this.拆包路径_textBox.Text.Replace("\\chunk\\chunk", "").Replace("0.bin", "").Replace("1.bin", "").Replace("2.bin", "").Replace("3.bin", "").Replace("4.bin", "").Replace("5.bin", "") + "\\oo2core_5_win64.dll", AppDomain.CurrentDomain.BaseDirectory + "\\oo2core_5_win64.dll", true);
					}
					catch
					{
						MessageBox.Show("缺少关键文件：请把怪物猎人世界根目录的oo2core_5_win64.dll文件拷贝到工具的根目录下！");
						return;
					}
				}
				// The path reaches the thread through ParameterizedThreadStart; exceptions thrown
				// on that thread are not caught by this try/catch, which covers only the DLL
				// check, the copy and the thread start.
				ParameterizedThreadStart start = new ParameterizedThreadStart(this.exStart);
				this.myThread3 = new Thread(start);
				this.myThread3.Start(path);
			}
			catch
			{
				MessageBox.Show("解包文件出错，请检查磁盘空间是否足够！");
			}
		}

		/// <summary>
		/// Runs on myThread3; the argument is the string passed from 解包Button_Click, so ToString
		/// returns it unchanged before it goes to DecompressChunks文件 with true.
		/// </summary>
		public void exStart(object path)
		{
			this.DecompressChunks文件(path.ToString() , true);
		}
	}
}
