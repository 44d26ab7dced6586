using System.Windows.Forms;


/// <summary>
/// This class is the arrow that points to the Brain
/// </summary>
namespace SolnoLio
{
    partial class Arrow : Form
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
            this.arrowPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPic)).BeginInit();
            this.SuspendLayout();
            // 
            // arrowPic
            // 
            this.arrowPic.BackColor = System.Drawing.Color.Transparent;
            this.arrowPic.BackgroundImage = global::SolnoLio.Properties.Resources.twipple_red;
            this.arrowPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.arrowPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowPic.InitialImage = null;
            this.arrowPic.Location = new System.Drawing.Point(3, 3);
            this.arrowPic.Margin = new System.Windows.Forms.Padding(0);
            this.arrowPic.Name = "arrowPic";
            this.arrowPic.Size = new System.Drawing.Size(17, 17);
            this.arrowPic.TabIndex = 0;
            this.arrowPic.TabStop = false;
            // 
            // Arrow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(23, 23);
            this.ControlBox = false;
            this.Controls.Add(this.arrowPic);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Arrow";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TransparencyKey = System.Drawing.Color.Red;
            ((System.ComponentModel.ISupportInitialize)(this.arrowPic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox arrowPic;
    }
}
