namespace SoundPlayer
{
using System;
using System.Windows.Forms;
using System.Drawing;

    partial class FormMain
     {
      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.buttonOpen = new System.Windows.Forms.Button();
         this.trackBarVolume = new System.Windows.Forms.TrackBar();
         this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
         ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
         this.SuspendLayout();
         
         this.buttonOpen.Location = new System.Drawing.Point(12, 12);
         this.buttonOpen.Name = "buttonOpen";
         this.buttonOpen.Size = new System.Drawing.Size(75, 23);
         this.buttonOpen.TabIndex = 0;
         this.buttonOpen.Text = "Open";
         this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
         
         this.trackBarVolume.Location = new System.Drawing.Point(93, 12);
         this.trackBarVolume.Maximum = 100;
         this.trackBarVolume.Name = "trackBarVolume";
         this.trackBarVolume.Size = new System.Drawing.Size(179, 45);
         this.trackBarVolume.TabIndex = 1;
         this.trackBarVolume.TickFrequency = 10;
         this.trackBarVolume.Value = 50;
         
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(284, 61);
         this.Controls.Add(this.buttonOpen);
         this.Controls.Add(this.trackBarVolume);
         this.Name = "FormMain";
         this.Text = "MyPlayer";
         ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.Button buttonOpen;
      private System.Windows.Forms.TrackBar trackBarVolume;
      private System.Windows.Forms.OpenFileDialog openFileDialog1;
   }
}
