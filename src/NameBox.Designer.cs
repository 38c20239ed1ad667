namespace BRARERO
{
    partial class NameBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.方案名称_textBox = new System.Windows.Forms.TextBox();
            this.确定_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "方案名称：";
            // 
            // 方案名称_textBox
            // 
            this.方案名称_textBox.Location = new System.Drawing.Point(83, 12);
            this.方案名称_textBox.Name = "方案名称_textBox";
            this.方案名称_textBox.Size = new System.Drawing.Size(189, 21);
            this.方案名称_textBox.TabIndex = 1;
            // 
            // 确定_button
            // 
            this.确定_button.Location = new System.Drawing.Point(197, 45);
            this.确定_button.Name = "确定_button";
            this.确定_button.Size = new System.Drawing.Size(75, 23);
            this.确定_button.TabIndex = 2;
            this.确定_button.Text = "确定";
            this.确定_button.UseVisualStyleBackColor = true;
            this.确定_button.Click += new System.EventHandler(this.确定_button_Click);
            // 
            // NameBox
            // 
            this.AcceptButton = this.确定_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 80);
            this.Controls.Add(this.确定_button);
            this.Controls.Add(this.方案名称_textBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "方案名称";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox 方案名称_textBox;
        private System.Windows.Forms.Button 确定_button;
    }
}
