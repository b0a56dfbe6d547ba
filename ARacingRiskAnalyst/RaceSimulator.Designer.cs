namespace ARacingRiskAnalyst
{
	public partial class RaceSimulator
	{

		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaceSimulator));
			this.buttonGo = new System.Windows.Forms.Button();
			this.panelHorses = new System.Windows.Forms.Panel();
			this.textBoxNotes = new System.Windows.Forms.TextBox();
			this.textBoxCopyright = new System.Windows.Forms.TextBox();
			this.buttonClear = new System.Windows.Forms.Button();
			this.labelSampleRaceNumber = new System.Windows.Forms.Label();
			this.textBoxSampleRaceNumber = new System.Windows.Forms.TextBox();
			this.textBoxOutput = new System.Windows.Forms.TextBox();
			this.panelHorses.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonGo
			// 
			this.buttonGo.Location = new System.Drawing.Point(207, 345);
			this.buttonGo.Name = "buttonGo";
			this.buttonGo.Size = new System.Drawing.Size(96, 23);
			this.buttonGo.TabIndex = 26;
			this.buttonGo.Text = "Go";
			this.buttonGo.UseVisualStyleBackColor = true;
			this.buttonGo.Click += new System.EventHandler(this.buttonDoSimulation_Click);
			// 
			// panelHorses
			// 
			this.panelHorses.AutoScroll = true;
			this.panelHorses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelHorses.Controls.Add(this.textBoxNotes);
			this.panelHorses.Controls.Add(this.textBoxCopyright);
			this.panelHorses.Controls.Add(this.buttonClear);
			this.panelHorses.Controls.Add(this.labelSampleRaceNumber);
			this.panelHorses.Controls.Add(this.textBoxSampleRaceNumber);
			this.panelHorses.Controls.Add(this.buttonGo);
			this.panelHorses.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelHorses.Location = new System.Drawing.Point(0, 0);
			this.panelHorses.Name = "panelHorses";
			this.panelHorses.Size = new System.Drawing.Size(318, 604);
			this.panelHorses.TabIndex = 1;
			// 
			// textBoxNotes
			// 
			this.textBoxNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBoxNotes.Location = new System.Drawing.Point(0, 397);
			this.textBoxNotes.Multiline = true;
			this.textBoxNotes.Name = "textBoxNotes";
			this.textBoxNotes.ReadOnly = true;
			this.textBoxNotes.Size = new System.Drawing.Size(303, 139);
			this.textBoxNotes.TabIndex = 28;
			this.textBoxNotes.Text = resources.GetString("textBoxNotes.Text");
			// 
			// textBoxCopyright
			// 
			this.textBoxCopyright.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBoxCopyright.Location = new System.Drawing.Point(0, 536);
			this.textBoxCopyright.Multiline = true;
			this.textBoxCopyright.Name = "textBoxCopyright";
			this.textBoxCopyright.ReadOnly = true;
			this.textBoxCopyright.Size = new System.Drawing.Size(303, 128);
			this.textBoxCopyright.TabIndex = 29;
			this.textBoxCopyright.Text = resources.GetString("textBoxCopyright.Text");
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(207, 374);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(96, 23);
			this.buttonClear.TabIndex = 27;
			this.buttonClear.Text = "Clear";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// labelSampleRaceNumber
			// 
			this.labelSampleRaceNumber.AutoSize = true;
			this.labelSampleRaceNumber.Location = new System.Drawing.Point(12, 350);
			this.labelSampleRaceNumber.Name = "labelSampleRaceNumber";
			this.labelSampleRaceNumber.Size = new System.Drawing.Size(111, 13);
			this.labelSampleRaceNumber.TabIndex = 3;
			this.labelSampleRaceNumber.Text = "Sample Race Number";
			// 
			// textBoxSampleRaceNumber
			// 
			this.textBoxSampleRaceNumber.Location = new System.Drawing.Point(129, 347);
			this.textBoxSampleRaceNumber.Name = "textBoxSampleRaceNumber";
			this.textBoxSampleRaceNumber.Size = new System.Drawing.Size(72, 20);
			this.textBoxSampleRaceNumber.TabIndex = 25;
			this.textBoxSampleRaceNumber.Text = "100000";
			// 
			// textBoxOutput
			// 
			this.textBoxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxOutput.Location = new System.Drawing.Point(318, 0);
			this.textBoxOutput.Multiline = true;
			this.textBoxOutput.Name = "textBoxOutput";
			this.textBoxOutput.ReadOnly = true;
			this.textBoxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxOutput.Size = new System.Drawing.Size(631, 604);
			this.textBoxOutput.TabIndex = 28;
			// 
			// RaceSimulator
			// 
			this.AcceptButton = this.buttonGo;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(949, 604);
			this.Controls.Add(this.textBoxOutput);
			this.Controls.Add(this.panelHorses);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RaceSimulator";
			this.Text = "A Racing Risk Analyst ";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.RaceSimulator_Load);
			this.panelHorses.ResumeLayout(false);
			this.panelHorses.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonGo;
		private System.Windows.Forms.Panel panelHorses;
		private System.Windows.Forms.TextBox textBoxOutput;
		private System.Windows.Forms.Label labelSampleRaceNumber;
		private System.Windows.Forms.TextBox textBoxSampleRaceNumber;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.TextBox textBoxNotes;
		private System.Windows.Forms.TextBox textBoxCopyright;

	}
}
