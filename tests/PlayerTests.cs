/*
 * Runs the player's windows in-process under xUnit: each test gets a fresh, shown FormMain with no
 * Video.ini, opens video windows through it and pumps the message loop so timers, mouse moves and
 * closes take effect. The player is reached as the video window's first control, and its first
 * child, the Stop button, ends playback. Modal calls such as ShowDialog and Application.Run block
 * until their window closes, so tests that make them first start a one-shot Timer whose tick
 * closes that window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace SoundPlayer.Tests
{
    public class PlayerTests : IDisposable
    {
        /// <summary>
        /// The file sits next to the executable; the constructor deletes it so every test starts
        /// with no saved window memory.
        /// </summary>
        static readonly string Ini = Path.Combine(Application.StartupPath, "Video.ini");
        readonly FormMain main = new FormMain();

        public PlayerTests()
        {
            File.Delete(Ini);
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        static void Pump(int milliseconds)
        {
            // At least one pass always runs, even for zero milliseconds, with 10 ms sleeps between
            // passes.
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        static AxWindowsMediaPlayer Player(FormVideo video)
        {
            // The cast throws if the first control of the video window is not the player.
            return (AxWindowsMediaPlayer)video.Controls[0];
        }

        // Puts the cursor at a point of the screen; the X server reports the move to the window under it.
        static void MoveTo(Point point)
        {
            Cursor.Position = point;
            // The pause gives the window time to receive the reported move before the caller
            // asserts.
            Pump(100);
        }

        [Fact]
        public void StartOpensMainWindow()
        {
            string title = null;
            Button open = null;
            TrackBar volume = null;
            Timer timer = new Timer();
            timer.Tick += (sender, e) => {
                // Stopping on the first tick makes the timer act only once.
                timer.Stop();
                // Last is taken because the test's own FormMain is open too.
                FormMain started = Application.OpenForms.OfType<FormMain>().Last();
                title = started.Text;
                open = started.Controls.OfType<Button>().Single();
                volume = started.Controls.OfType<TrackBar>().Single();
                started.Close();
            };
            timer.Start();
            // This call returns only after the tick closes the started form, so the assertions
            // below read what the tick captured.
            typeof(FormMain).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("MyPlayer", title);
            Assert.Equal("Open", open.Text);
            Assert.Equal(0, volume.Minimum);
            Assert.Equal(100, volume.Maximum);
        }

        [Fact]
        public void OpenPlaysFileAtMainVolume()
        {
            Timer timer = new Timer();
            timer.Tick += (sender, e) => {
                timer.Stop();
                Application.OpenForms.OfType<Form>().Last().Close();
            };
            timer.Start();
            // The click shows the file dialog modally; the tick closes it, the last open form, as
            // a cancel, so no video window appears.
            main.Controls.OfType<Button>().Single().PerformClick();
            Assert.Empty(Application.OpenForms.OfType<FormVideo>());

            main.SetVolume(30);
            FormVideo video = main.OpenVideo("a.mp4");
            Assert.Same(main, video.Owner);
            Assert.True(video.Visible);
            Assert.Equal("a.mp4 - MyPlayer", video.Text);
            Assert.Equal("a.mp4", Player(video).URL);
            Assert.Equal(WMPPlayState.wmppsPlaying, Player(video).playState);
            Assert.Equal(30, Player(video).settings.volume);
        }

        [Fact]
        public void StopClosesVideoAndHandsBackVolume()
        {
            FormVideo video = main.OpenVideo("a.mp4");
            AxWindowsMediaPlayer player = Player(video);
            // The volume is changed on the player so Stop can be checked to hand 70 back to the
            // trackbar.
            player.settings.volume = 70;
            ((Button)player.Controls[0]).PerformClick();
            Assert.True(main.VideoOk);
            Assert.True(video.IsDisposed);
            Assert.Equal(70, main.Volume);
            Assert.Equal("", player.URL);
        }

        [Fact]
        public void WindowMemoryIsReadAdjustedAndWritten()
        {
            // LocationY 5000 lies below the screen, so the expected Y is area.Bottom - 250, what
            // AdjustLocation gives: max(area.Top, min(5000, area.Bottom - 250)).
            File.WriteAllLines(Ini, new[] { "[LocationX]50", "[Volume]9", "[LocationY]5000", "[SizeX]400", "[SizeY]250", "[Maximized]0" });
            FormVideo video = main.OpenVideo("a.mp4");
            Rectangle area = Screen.GetWorkingArea(video.Bounds);
            Assert.Equal(new Rectangle(50, area.Bottom - 250, 400, 250), video.Bounds);
            Assert.Equal(FormWindowState.Normal, video.WindowState);
            video.Location = new Point(60, 70);
            video.Close();
            // The written file keeps this order, adds FullScreen and drops the Volume line that
            // was read.
            Assert.Equal(new[] { "[LocationX]60", "[LocationY]70", "[SizeX]400", "[SizeY]250", "[Maximized]0", "[FullScreen]0" },
                File.ReadAllLines(Ini));

            File.Delete(Ini);
            video = main.OpenVideo("a.mp4");
            // With no file the window takes these default bounds.
            Assert.Equal(new Rectangle(200, 200, 300, 300), video.Bounds);
        }

        [Fact]
        public void FullScreenIsAppliedAndSaved()
        {
            File.WriteAllLines(Ini, new[] { "[FullScreen]1" });
            FormVideo video = main.OpenVideo("a.mp4");
            AxWindowsMediaPlayer player = Player(video);
            Assert.True(player.fullScreen);
            player.fullScreen = false;
            ((Button)player.Controls[0]).PerformClick();
            Assert.Contains("[FullScreen]0", File.ReadAllLines(Ini));
        }

        [Fact]
        public void TitleBarFollowsMouseNearTop()
        {
            FormVideo video = main.OpenVideo("a.mp4");
            MoveTo(video.PointToScreen(new Point(50, 100)));
            Assert.Equal(FormBorderStyle.None, video.FormBorderStyle);
            MoveTo(video.PointToScreen(new Point(50, 2)));
            Assert.Equal(FormBorderStyle.Sizable, video.FormBorderStyle);
            // The band is two caption heights plus one frame border; the points 2 pixels inside
            // and outside it test its edge.
            int band = SystemInformation.CaptionHeight * 2 + SystemInformation.FrameBorderSize.Height;
            MoveTo(video.PointToScreen(new Point(50, band - 2)));
            Assert.Equal(FormBorderStyle.Sizable, video.FormBorderStyle);
            MoveTo(video.PointToScreen(new Point(50, band + 2)));
            Assert.Equal(FormBorderStyle.None, video.FormBorderStyle);
        }

        [Fact]
        public void CursorHidesAtRestAndShowsOnMove()
        {
            Cursor.Position = new Point(300, 300);
            FormVideo video = main.OpenVideo("a.mp4");
            Pump(3200);
            Assert.NotEqual(Cursors.Default, video.Cursor);
            // A 2-pixel move is expected to leave the cursor hidden, while the 10-pixel move below
            // shows it.
            MoveTo(new Point(302, 302));
            Assert.NotEqual(Cursors.Default, video.Cursor);
            MoveTo(new Point(310, 300));
            Assert.Equal(Cursors.Default, video.Cursor);
            Pump(3200);
            Assert.NotEqual(Cursors.Default, video.Cursor);
        }
    }
}
