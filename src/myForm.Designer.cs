namespace Dungeons
{
    partial class myForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(myForm));
            this.myTimer = new System.Windows.Forms.Timer(this.components);
            this.statustextBox = new System.Windows.Forms.TextBox();
            this.updatetextBox = new System.Windows.Forms.TextBox();
            this.magicarrowpictureBox = new System.Windows.Forms.PictureBox();
            this.sbatpictureBox = new System.Windows.Forms.PictureBox();
            this.nbatpictureBox = new System.Windows.Forms.PictureBox();
            this.grimreaperpictureBox = new System.Windows.Forms.PictureBox();
            this.abatpictureBox = new System.Windows.Forms.PictureBox();
            this.playerpictureBox = new System.Windows.Forms.PictureBox();
            this.vbatpictureBox = new System.Windows.Forms.PictureBox();
            this.ghostpictureBox = new System.Windows.Forms.PictureBox();
            this.floorpictureBox = new System.Windows.Forms.PictureBox();
            this.tchestpictureBox = new System.Windows.Forms.PictureBox();
            this.waterpictureBox = new System.Windows.Forms.PictureBox();
            this.wraithpictureBox = new System.Windows.Forms.PictureBox();
            this.wizardpictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.magicarrowpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbatpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbatpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grimreaperpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abatpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vbatpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghostpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tchestpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wraithpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardpictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // myTimer
            // 
            this.myTimer.Tick += new System.EventHandler(this.myTimer_Tick);
            // 
            // statustextBox
            // 
            this.statustextBox.BackColor = System.Drawing.Color.Black;
            this.statustextBox.Enabled = false;
            this.statustextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statustextBox.ForeColor = System.Drawing.Color.Yellow;
            this.statustextBox.Location = new System.Drawing.Point(1285, 2);
            this.statustextBox.Multiline = true;
            this.statustextBox.Name = "statustextBox";
            this.statustextBox.Size = new System.Drawing.Size(193, 349);
            this.statustextBox.TabIndex = 0;
            // 
            // updatetextBox
            // 
            this.updatetextBox.BackColor = System.Drawing.Color.Black;
            this.updatetextBox.Enabled = false;
            this.updatetextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updatetextBox.ForeColor = System.Drawing.Color.Yellow;
            this.updatetextBox.Location = new System.Drawing.Point(1285, 447);
            this.updatetextBox.Multiline = true;
            this.updatetextBox.Name = "updatetextBox";
            this.updatetextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.updatetextBox.Size = new System.Drawing.Size(193, 345);
            this.updatetextBox.TabIndex = 1;
            // 
            // magicarrowpictureBox
            // 
            this.magicarrowpictureBox.Image = global::Dungeons.Properties.Resources.magic1;
            this.magicarrowpictureBox.Location = new System.Drawing.Point(154, 514);
            this.magicarrowpictureBox.Name = "magicarrowpictureBox";
            this.magicarrowpictureBox.Size = new System.Drawing.Size(32, 32);
            this.magicarrowpictureBox.TabIndex = 26;
            this.magicarrowpictureBox.TabStop = false;
            this.magicarrowpictureBox.Visible = false;
            // 
            // sbatpictureBox
            // 
            this.sbatpictureBox.Image = global::Dungeons.Properties.Resources.sbat1;
            this.sbatpictureBox.Location = new System.Drawing.Point(730, 300);
            this.sbatpictureBox.Name = "sbatpictureBox";
            this.sbatpictureBox.Size = new System.Drawing.Size(32, 32);
            this.sbatpictureBox.TabIndex = 25;
            this.sbatpictureBox.TabStop = false;
            this.sbatpictureBox.Visible = false;
            // 
            // nbatpictureBox
            // 
            this.nbatpictureBox.Image = global::Dungeons.Properties.Resources.nbat1;
            this.nbatpictureBox.Location = new System.Drawing.Point(302, 68);
            this.nbatpictureBox.Name = "nbatpictureBox";
            this.nbatpictureBox.Size = new System.Drawing.Size(32, 32);
            this.nbatpictureBox.TabIndex = 24;
            this.nbatpictureBox.TabStop = false;
            this.nbatpictureBox.Visible = false;
            // 
            // grimreaperpictureBox
            // 
            this.grimreaperpictureBox.Image = global::Dungeons.Properties.Resources.grimreaperleft1;
            this.grimreaperpictureBox.Location = new System.Drawing.Point(689, 132);
            this.grimreaperpictureBox.Name = "grimreaperpictureBox";
            this.grimreaperpictureBox.Size = new System.Drawing.Size(32, 32);
            this.grimreaperpictureBox.TabIndex = 23;
            this.grimreaperpictureBox.TabStop = false;
            this.grimreaperpictureBox.Visible = false;
            // 
            // abatpictureBox
            // 
            this.abatpictureBox.Image = global::Dungeons.Properties.Resources.bat1;
            this.abatpictureBox.Location = new System.Drawing.Point(197, 337);
            this.abatpictureBox.Name = "abatpictureBox";
            this.abatpictureBox.Size = new System.Drawing.Size(32, 32);
            this.abatpictureBox.TabIndex = 17;
            this.abatpictureBox.TabStop = false;
            this.abatpictureBox.Visible = false;
            // 
            // playerpictureBox
            // 
            this.playerpictureBox.Image = global::Dungeons.Properties.Resources.wizard1;
            this.playerpictureBox.Location = new System.Drawing.Point(223, 176);
            this.playerpictureBox.Name = "playerpictureBox";
            this.playerpictureBox.Size = new System.Drawing.Size(32, 32);
            this.playerpictureBox.TabIndex = 14;
            this.playerpictureBox.TabStop = false;
            this.playerpictureBox.Visible = false;
            // 
            // vbatpictureBox
            // 
            this.vbatpictureBox.Image = global::Dungeons.Properties.Resources.vbat1;
            this.vbatpictureBox.Location = new System.Drawing.Point(474, 300);
            this.vbatpictureBox.Name = "vbatpictureBox";
            this.vbatpictureBox.Size = new System.Drawing.Size(32, 32);
            this.vbatpictureBox.TabIndex = 13;
            this.vbatpictureBox.TabStop = false;
            this.vbatpictureBox.Visible = false;
            // 
            // ghostpictureBox
            // 
            this.ghostpictureBox.Image = global::Dungeons.Properties.Resources.ghostleft1;
            this.ghostpictureBox.Location = new System.Drawing.Point(448, 185);
            this.ghostpictureBox.Name = "ghostpictureBox";
            this.ghostpictureBox.Size = new System.Drawing.Size(32, 32);
            this.ghostpictureBox.TabIndex = 22;
            this.ghostpictureBox.TabStop = false;
            this.ghostpictureBox.Visible = false;
            // 
            // floorpictureBox
            // 
            this.floorpictureBox.Image = global::Dungeons.Properties.Resources.floor;
            this.floorpictureBox.Location = new System.Drawing.Point(474, 87);
            this.floorpictureBox.Name = "floorpictureBox";
            this.floorpictureBox.Size = new System.Drawing.Size(32, 32);
            this.floorpictureBox.TabIndex = 8;
            this.floorpictureBox.TabStop = false;
            this.floorpictureBox.Visible = false;
            // 
            // tchestpictureBox
            // 
            this.tchestpictureBox.Image = global::Dungeons.Properties.Resources.tchest1;
            this.tchestpictureBox.Location = new System.Drawing.Point(585, 219);
            this.tchestpictureBox.Name = "tchestpictureBox";
            this.tchestpictureBox.Size = new System.Drawing.Size(32, 32);
            this.tchestpictureBox.TabIndex = 6;
            this.tchestpictureBox.TabStop = false;
            this.tchestpictureBox.Visible = false;
            // 
            // waterpictureBox
            // 
            this.waterpictureBox.Image = global::Dungeons.Properties.Resources.water64x64_60;
            this.waterpictureBox.Location = new System.Drawing.Point(28, 22);
            this.waterpictureBox.Name = "waterpictureBox";
            this.waterpictureBox.Size = new System.Drawing.Size(64, 64);
            this.waterpictureBox.TabIndex = 5;
            this.waterpictureBox.TabStop = false;
            this.waterpictureBox.Visible = false;
            // 
            // wraithpictureBox
            // 
            this.wraithpictureBox.Image = global::Dungeons.Properties.Resources.wraith1;
            this.wraithpictureBox.Location = new System.Drawing.Point(355, 337);
            this.wraithpictureBox.Name = "wraithpictureBox";
            this.wraithpictureBox.Size = new System.Drawing.Size(32, 32);
            this.wraithpictureBox.TabIndex = 3;
            this.wraithpictureBox.TabStop = false;
            this.wraithpictureBox.Visible = false;
            // 
            // wizardpictureBox
            // 
            this.wizardpictureBox.Image = global::Dungeons.Properties.Resources.wizard;
            this.wizardpictureBox.Location = new System.Drawing.Point(146, 270);
            this.wizardpictureBox.Name = "wizardpictureBox";
            this.wizardpictureBox.Size = new System.Drawing.Size(32, 32);
            this.wizardpictureBox.TabIndex = 2;
            this.wizardpictureBox.TabStop = false;
            this.wizardpictureBox.Visible = false;
            // 
            // myForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(1484, 796);
            this.Controls.Add(this.magicarrowpictureBox);
            this.Controls.Add(this.sbatpictureBox);
            this.Controls.Add(this.nbatpictureBox);
            this.Controls.Add(this.grimreaperpictureBox);
            this.Controls.Add(this.abatpictureBox);
            this.Controls.Add(this.playerpictureBox);
            this.Controls.Add(this.vbatpictureBox);
            this.Controls.Add(this.ghostpictureBox);
            this.Controls.Add(this.floorpictureBox);
            this.Controls.Add(this.tchestpictureBox);
            this.Controls.Add(this.waterpictureBox);
            this.Controls.Add(this.wraithpictureBox);
            this.Controls.Add(this.wizardpictureBox);
            this.Controls.Add(this.updatetextBox);
            this.Controls.Add(this.statustextBox);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Yellow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "myForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dungeons V1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.myForm_FormClosing);
            this.Load += new System.EventHandler(this.myForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.myForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.myForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.magicarrowpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbatpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbatpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grimreaperpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abatpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vbatpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghostpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tchestpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wraithpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardpictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer myTimer;
        private System.Windows.Forms.TextBox statustextBox;
        private System.Windows.Forms.TextBox updatetextBox;
        private System.Windows.Forms.PictureBox wizardpictureBox;
        private System.Windows.Forms.PictureBox wraithpictureBox;
        private System.Windows.Forms.PictureBox waterpictureBox;
        private System.Windows.Forms.PictureBox tchestpictureBox;
        private System.Windows.Forms.PictureBox floorpictureBox;
        private System.Windows.Forms.PictureBox ghostpictureBox;
        private System.Windows.Forms.PictureBox vbatpictureBox;
        private System.Windows.Forms.PictureBox playerpictureBox;
        private System.Windows.Forms.PictureBox abatpictureBox;
        private System.Windows.Forms.PictureBox grimreaperpictureBox;
        private System.Windows.Forms.PictureBox nbatpictureBox;
        private System.Windows.Forms.PictureBox sbatpictureBox;
        private System.Windows.Forms.PictureBox magicarrowpictureBox;
    }
}
