namespace SoundPlayer
{
using System;
using System.Windows.Forms;
using System.Drawing;

    partial class FormVideo
     {/// <summary>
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
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVideo));
         this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
         this.cTimer = new System.Windows.Forms.Timer(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
         this.SuspendLayout();
         
         this.axWindowsMediaPlayer1.Enabled = true;
         this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(12, 12);
         this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
         this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
         this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(75, 23);
         this.axWindowsMediaPlayer1.TabIndex = 0;
         this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange);
         this.axWindowsMediaPlayer1.StatusChange += new System.EventHandler(this.axWindowsMediaPlayer1_StatusChange);
         this.axWindowsMediaPlayer1.MouseMoveEvent += new AxWMPLib._WMPOCXEvents_MouseMoveEventHandler(this.axWindowsMediaPlayer1_MouseMoveEvent);
         
         this.cTimer.Tick += new System.EventHandler(this.cTimer_Tick);
         
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(284, 261);
         this.Controls.Add(this.axWindowsMediaPlayer1);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "FormVideo";
         this.Text = "FormVideo";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormVideo_FormClosed);
         this.Load += new System.EventHandler(this.FormVideo_Load);
         this.MouseLeave += new System.EventHandler(this.FormVideo_MouseLeave);
         ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
      private System.Windows.Forms.Timer cTimer;
   }
}
