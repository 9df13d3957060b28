/*
 * Shows the settings that BaseClass loads in editable controls. On Save it builds a new
 * Configuration from the controls, writes it with WriteConfiguration, passes it to any Changed
 * handler and closes with Yes. Cancel closes without writing anything. The constructor has to call
 * InitializeComponent first, because the controls that LoadConfiguration's values are copied into
 * exist only after that call.
 */
using System;
using System.Windows.Forms;

namespace BreakMyBricks
{
    /// <summary>
    /// Dialog that shows the settings from Config.xml and saves the player's changes back to it.
    /// Saving raises Changed and returns Yes, so the game takes the new values and resumes.
    /// </summary>
    public class frmOptions : BaseClass
    {
        /// <summary>
        /// Handlers receive the same Configuration object that was just written to the file.
        /// </summary>
        public delegate void CallBack(Configuration myConfig);
        public event CallBack Changed;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnuSave;
        private System.Windows.Forms.MenuItem mnuCancel;
        private System.Windows.Forms.CheckBox chkVibrate;
        private System.Windows.Forms.Label lblVibrateTime;
        private System.Windows.Forms.NumericUpDown nudVibrateTime;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.NumericUpDown nudSpeed;

        public frmOptions()
        {
            InitializeComponent();
            // Show the current settings.
            LoadConfiguration();
            chkVibrate.Checked = MyConfig.Vibrate;
            // NumericUpDown throws ArgumentOutOfRangeException for a Value outside
            // Minimum..Maximum: 0..5000 here, and 0..100 for nudSpeed, whose limits keep their
            // defaults. A stored value outside those ranges therefore makes this constructor
            // throw.
            nudVibrateTime.Value = MyConfig.VibrateTime;
            chkSound.Checked = MyConfig.PlaySound;
            nudSpeed.Value = MyConfig.Speed;
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            Configuration config = new Configuration();
            config.Vibrate = chkVibrate.Checked;
            // DecimalPlaces keeps its default of 0, so the decimal holds a whole number and the
            // cast loses nothing.
            config.VibrateTime = (int)nudVibrateTime.Value;
            config.PlaySound = chkSound.Checked;
            config.Speed = (int)nudSpeed.Value;
            WriteConfiguration(config);
            // The file is written before this check, so the save holds even when nothing
            // subscribes.
            if (Changed != null)
                Changed(config);
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void mnuCancel_Click(object sender, EventArgs e)
        {
            // Any result but Yes leaves the game paused.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuSave = new System.Windows.Forms.MenuItem();
            this.mnuCancel = new System.Windows.Forms.MenuItem();
            this.chkVibrate = new System.Windows.Forms.CheckBox();
            this.lblVibrateTime = new System.Windows.Forms.Label();
            this.nudVibrateTime = new System.Windows.Forms.NumericUpDown();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.nudSpeed = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuSave);
            this.mainMenu1.MenuItems.Add(this.mnuCancel);
            // 
            // mnuSave
            // 
            this.mnuSave.Text = "Save";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuCancel
            // 
            this.mnuCancel.Text = "Cancel";
            this.mnuCancel.Click += new System.EventHandler(this.mnuCancel_Click);
            // 
            // chkVibrate
            // 
            this.chkVibrate.Location = new System.Drawing.Point(14, 14);
            this.chkVibrate.Name = "chkVibrate";
            this.chkVibrate.Size = new System.Drawing.Size(200, 20);
            this.chkVibrate.Text = "Vibrate";
            // 
            // lblVibrateTime
            // 
            this.lblVibrateTime.Location = new System.Drawing.Point(14, 44);
            this.lblVibrateTime.Name = "lblVibrateTime";
            this.lblVibrateTime.Size = new System.Drawing.Size(120, 20);
            this.lblVibrateTime.Text = "Vibrate Time (ms):";
            // 
            // nudVibrateTime
            // 
            this.nudVibrateTime.Location = new System.Drawing.Point(140, 42);
            this.nudVibrateTime.Maximum = new decimal(5000);
            this.nudVibrateTime.Name = "nudVibrateTime";
            this.nudVibrateTime.Size = new System.Drawing.Size(80, 22);
            // 
            // chkSound
            // 
            this.chkSound.Location = new System.Drawing.Point(14, 74);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(200, 20);
            this.chkSound.Text = "Sound";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(14, 104);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(120, 20);
            this.lblSpeed.Text = "Speed:";
            // 
            // nudSpeed
            // 
            this.nudSpeed.Location = new System.Drawing.Point(140, 102);
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new System.Drawing.Size(80, 22);
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.chkVibrate);
            this.Controls.Add(this.lblVibrateTime);
            this.Controls.Add(this.nudVibrateTime);
            this.Controls.Add(this.chkSound);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.nudSpeed);
            this.Menu = this.mainMenu1;
            this.Name = "frmOptions";
            this.Text = "Options";
            this.ResumeLayout(false);
        }
    }
}
