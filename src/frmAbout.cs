/*
 * Shows a fixed About screen. Each paint fills a gray-to-black gradient through an off-screen
 * bitmap, then draws the title, credit, contact and version lines in white straight onto the form,
 * with a picture box from the form's resources in the lower right. Its one menu item, Close, sets
 * DialogResult to Yes and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using BreakMyBricks;

namespace BreakMyBricks
{
	public class frmAbout : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}       
        
        private void menuItem1_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void frmAbout_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            // get off-screen device context
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            Graphics device = Graphics.FromImage(bitmap);

            // create form background using a gradient fill
            GradientFill.Fill(device, this.ClientRectangle, Color.Gray, Color.Black, GradientFill.FillDirection.TopToBottom);

            // draw form background to screen device context
            e.Graphics.DrawImage(bitmap, 0, 0);

            // dispose contexts, bitmap objects, etc...
            device.Dispose();
            bitmap.Dispose();

            // Fonts and brushes are created on every paint and released at its end.
            Font f = new Font("Garamond", 18.0f, FontStyle.Regular);
            Font f2 = new Font("Garamond", 12.0f, FontStyle.Regular);
            Font f3 = new Font("Tahoma", 9, FontStyle.Regular);
            Brush white = new SolidBrush(Color.White);
            e.Graphics.DrawString("Break My Bricks", f, white, 0, 10);
            e.Graphics.DrawString("Developed by:  Sam Carter", f2, white, 0, 53);
            e.Graphics.DrawString("eMail: sam.carter@mail.example", f3, white, 0, 88);
            e.Graphics.DrawString("Version 1.0", f3, white, 0, 195);            
            e.Graphics.DrawString("http://www.samcarter.example", f3, white, 0, 123);            
            f.Dispose();
            f2.Dispose();
            f3.Dispose();
            white.Dispose();
        }

        /// <summary>
        /// The Close item is wired here. Because frmBreakOut opens this form with Show, it does not
        /// read the Yes result.
        /// </summary>
        private void menuItem1_Click_1(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Close";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(142, 165);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 103);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pictureBox1);
            this.Menu = this.mainMenu1;
            this.Name = "frmAbout";
            this.Text = "About Break Out";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAbout_Paint);
            this.ResumeLayout(false);
            
        }
        #endregion		                
    }
}
