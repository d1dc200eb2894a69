using System;
using System.Windows.Forms;
using System.Drawing;
namespace SoundPlayer
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Set true by FormVideo when playback has stopped.
        /// </summary>
        public bool VideoOk = false;

        /// <summary>
        /// The volume, 0 to 100, that the next video starts with.
        /// </summary>
        public int Volume{
            get{ return trackBarVolume.Value; }
        }
public FormMain()
{
InitializeComponent();
}
private void buttonOpen_Click(object sender, EventArgs e)
{
if (openFileDialog1.ShowDialog(this) == DialogResult.OK){
OpenVideo(openFileDialog1.FileName);
}
}
public FormVideo OpenVideo(string filename){
FormVideo formVideo = new FormVideo();
formVideo.Owner = this;
formVideo.SetFile(filename);
formVideo.Show();
return formVideo;
}
public void SetVolume(int volume){
trackBarVolume.Value = volume;
}
public void AdjustLocation(Form form){
// Moves the window the least that puts it within the working area of its screen.
Rectangle area = Screen.GetWorkingArea(form.Bounds);
int x = Math.Max(area.Left, Math.Min(form.Left, area.Right - form.Width));
int y = Math.Max(area.Top, Math.Min(form.Top, area.Bottom - form.Height));
form.Location = new Point(x, y);
}
    }
}
