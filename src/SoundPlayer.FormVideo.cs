/*
 * Plays a media file in a borderless window. The window's position, size, window state and
 * full-screen choice are read from an ini-style text file next to the executable when the form is
 * built, and written back when it closes. The owner must be a FormMain: its volume is applied on
 * load, the player's volume is handed back on close, and its VideoOk flag is set when playback
 * status matches the given text. Moving the mouse near the top edge shows the title bar, and a
 * one-shot timer hides the cursor after three seconds without movement.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WMPLib;
using System.IO;
using System.Text;
namespace SoundPlayer
{
    public partial class FormVideo : Form
    {
        /// <summary>
        /// 1 means maximized, 0 means normal, and any other value means minimized; the close
        /// handler writes -1 for minimized.
        /// </summary>
        int iniMaximized = 0;
        int iniFullScreen = 0;
        /// <summary>
        /// A relative name, made absolute against the startup folder in the constructor.
        /// </summary>
        string iniFileName = "Video.ini";
        int iniLocationX = 200;
        int iniLocationY = 200;
        int iniSizeX = 300;
        int iniSizeY = 300;

        /// <summary>
        /// Milliseconds the mouse must stay still before the timer hides the cursor.
        /// </summary>
        const int HIDE_CURSOR_TIME = 3000;
        /// <summary>
        /// Last cursor position that counted as movement; moves of under 5 pixels from it are
        /// ignored.
        /// </summary>
        Point prePoint;
        bool cursorVisible = true;
public FormVideo()
{
InitializeComponent();
// Resolving the path here means loading and saving both use the startup folder, whatever the
// current directory is.
iniFileName = Application.StartupPath + "\\" + iniFileName;
if (File.Exists(iniFileName)){
GetInitialValue();
}
// Seeding with the current position keeps a first tiny move from restarting the timer.
prePoint = System.Windows.Forms.Cursor.Position;

cTimer.Interval = HIDE_CURSOR_TIME;
cTimer.Start();
}
/// <summary>
/// Each line is a bracketed key followed directly by an integer, e.g. "[SizeX]640" sets iniSizeX to
/// 640. Lines that match no key are skipped, and a later duplicate overwrites an earlier one.
/// </summary>
private void GetInitialValue(){
string[] lines = File.ReadAllText(iniFileName, Encoding.GetEncoding("Shift_JIS")).Split(new string[]{Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
foreach (var line in lines){
if (line.IndexOf("[LocationX]") == 0){
iniLocationX = int.Parse(line.Substring("[LocationX]".Length));
}
else
if (line.IndexOf("[LocationY]") == 0){
iniLocationY = int.Parse(line.Substring("[LocationY]".Length));
}
else
if (line.IndexOf("[SizeX]") == 0){
iniSizeX = int.Parse(line.Substring("[SizeX]".Length));
}
else
if (line.IndexOf("[SizeY]") == 0){
iniSizeY = int.Parse(line.Substring("[SizeY]".Length));
}
else
if (line.IndexOf("[Maximized]") == 0){
iniMaximized = int.Parse(line.Substring("[Maximized]".Length));
}
else
if (line.IndexOf("[FullScreen]") == 0){
iniFullScreen = int.Parse(line.Substring("[FullScreen]".Length));
}
}
}
public void SetFile(string filename){
axWindowsMediaPlayer1.URL = filename;
Text = filename + " - MyPlayer";
}
private void FormVideo_Load(object sender, EventArgs e)
{
MinimumSize = new Size(200, 200);
FormBorderStyle = FormBorderStyle.None;
axWindowsMediaPlayer1.Dock = DockStyle.Fill;
// The cast requires the owner to be set to a FormMain before the form is shown.
axWindowsMediaPlayer1.settings.volume = ((FormMain)(Owner)).Volume;

// Size and Location are set first, and AdjustLocation then gets the final say on position.
Size = new Size(iniSizeX, iniSizeY);
Location = new Point(iniLocationX, iniLocationY);
((FormMain)(Owner)).AdjustLocation(this);
if (iniMaximized == 1){
WindowState = FormWindowState.Maximized;
}
else
if (iniMaximized == 0){
WindowState = FormWindowState.Normal;
}
else{
WindowState = FormWindowState.Minimized;
}
}
private void FormVideo_FormClosed(object sender, FormClosedEventArgs e)
{
((FormMain)(Owner)).SetVolume(axWindowsMediaPlayer1.settings.volume);
axWindowsMediaPlayer1.close();
// The state is captured before the switch to Normal below, because afterwards it could no longer
// be read.
if (WindowState == FormWindowState.Maximized){
iniMaximized = 1;
}
else
if (WindowState == FormWindowState.Normal){
iniMaximized = 0;
}
else{
iniMaximized = -1;
}
FormBorderStyle = FormBorderStyle.None;
//even if it is Maximized or Minimized it is in Normal so it can store the size
WindowState = FormWindowState.Normal;
iniSizeX = Size.Width;
iniSizeY = Size.Height;
iniLocationX = Location.X;
iniLocationY = Location.Y;

SetInitialValue();
}
private void SetInitialValue(){
string text = "";
text += "[LocationX]" + iniLocationX.ToString() + Environment.NewLine;
text += "[LocationY]" + iniLocationY.ToString() + Environment.NewLine;
text += "[SizeX]" + iniSizeX.ToString() + Environment.NewLine;
text += "[SizeY]" + iniSizeY.ToString() + Environment.NewLine;
text += "[Maximized]" + iniMaximized.ToString() + Environment.NewLine;
text += "[FullScreen]" + iniFullScreen.ToString() + Environment.NewLine;
File.WriteAllText(iniFileName, text);
}
/// <summary>
/// Reaching this status tells the owner playback is done and closes the form, which runs the save
/// in the close handler.
/// </summary>
private void axWindowsMediaPlayer1_StatusChange(object sender, EventArgs e)
{
if (axWindowsMediaPlayer1.status == "停止"){
((FormMain)(Owner)).VideoOk = true;
Close();
}
}

private void axWindowsMediaPlayer1_MouseMoveEvent(object sender, AxWMPLib._WMPOCXEvents_MouseMoveEvent e)
{
Point pt = PointToClient(System.Windows.Forms.Cursor.Position);
if (FormBorderStyle == FormBorderStyle.None){
// A cursor within one caption-plus-frame height of the top shows the border. The border hides
// again only below twice the caption height, so the gap between the two thresholds stops it from
// flickering.
if (pt.Y < SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height){
FormBorderStyle = FormBorderStyle.Sizable;
}
}
else{
if (pt.Y >= SystemInformation.CaptionHeight * 2 + SystemInformation.FrameBorderSize.Height){
FormBorderStyle = FormBorderStyle.None;
}
}
// A move of under 5 pixels on both axes returns early and leaves the hide timer running.
if (Math.Abs(prePoint.X - System.Windows.Forms.Cursor.Position.X) < 5){
if (Math.Abs(prePoint.Y - System.Windows.Forms.Cursor.Position.Y) < 5){
return;
}
}
prePoint = System.Windows.Forms.Cursor.Position;
// Stop followed by Start restarts the full interval.
cTimer.Stop();
cTimer.Start();

if (cursorVisible == false){
            ShowCursor();
            cursorVisible = true;
}
}

private void FormVideo_MouseLeave(object sender, EventArgs e)
{
FormBorderStyle = FormBorderStyle.None;
}
private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
{
// When playback starts, the saved full-screen choice is applied. While transitioning, the current
// choice is recorded so that it is saved on close.
if (axWindowsMediaPlayer1.playState == WMPPlayState.wmppsPlaying){
//set if FullScreen needed
if (iniFullScreen == 1){
axWindowsMediaPlayer1.fullScreen = true;
}
else{
axWindowsMediaPlayer1.fullScreen = false;
}
}
else
if (axWindowsMediaPlayer1.playState == WMPPlayState.wmppsTransitioning){
//get if FullScreen needed
if (axWindowsMediaPlayer1.fullScreen){
iniFullScreen = 1;
}
else{
iniFullScreen = 0;
}
}
}

private void cTimer_Tick(object sender, EventArgs e)
{
// Stopping here makes the timer one-shot; only a mouse move restarts it.
cTimer.Stop();
if (cursorVisible == true){
HideCursor();
cursorVisible = false;
}
}
private void HideCursor()
{
// A 1x1 bitmap made transparent yields an invisible cursor.
Bitmap canvas = new Bitmap(1, 1);
Graphics graphics = Graphics.FromImage(canvas);
graphics.FillRectangle(Brushes.Black, graphics.VisibleClipBounds);
graphics.Dispose();
canvas.MakeTransparent();
Cursor cursor = new Cursor(Icon.FromHandle(canvas.GetHicon()).Handle);
canvas.Dispose();

this.Cursor = cursor;
}
private void ShowCursor()
{
this.Cursor = Cursors.Default;
}
}
}
