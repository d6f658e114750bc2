/*
 * Drives the program's windows and checks them: the notice and warning dialogs, the read-aloud
 * view, and the capture tile.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using velveRio.controller.Class;
using velveRio.lib;
using velveRio.view;
using Xunit;

namespace velveRio.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Searches only the form's direct children for the message label.
        /// </summary>
        private static string message(Form f)
        {
            return f.Controls.Find("la_message", false)[0].Text;
        }

        [Fact]
        public void NoticeShowsItsTextAndClosesOnOkAndWarningReturnsTheChoice()
        {
            string shown = null;
            // The watcher is set up before the call, because the check after the call relies on
            // the dialog having already been shown and answered.
            TestUtil.WhenShown(f => f is rallatroNotify, f =>
            {
                shown = f.Text + "|" + message(f);
                f.AcceptButton.PerformClick();
            });
            NotifyBox.show(null, "saved", "velveRio");
            Assert.Equal("velveRio|saved", shown);

            // OK on the warning returns DialogResult.OK, and Cancel returns Cancel.
            TestUtil.WhenShown(f => f is rallatroWarning && message(f) == "sure?", f => f.AcceptButton.PerformClick());
            Assert.Equal(DialogResult.OK, NotifyBox.showDialog(null, "sure?", "warn"));
            TestUtil.WhenShown(f => f is rallatroWarning && f.Text == "warn", f => f.CancelButton.PerformClick());
            Assert.Equal(DialogResult.Cancel, NotifyBox.showDialog(null, "sure?", "warn"));
        }

        [Fact]
        public void ReadAloudMovesPausesResumesStartsOverAndClosesAtTheEnd()
        {
            const string text = "one two three four five six seven eight";
            rallatroSpeechView view = new rallatroSpeechView();
            Control percent = view.Controls.Find("la_tts_percent", true)[0];
            RichTextBox box = (RichTextBox)view.Controls.Find("rb_tts", true)[0];
            Button play = (Button)view.Controls.Find("btn_tts_play", true)[0];
            Button refresh = (Button)view.Controls.Find("bt_tts_refresh", true)[0];
            int step = 0, pausedAt = 0, waited = 0, restarted = 0;
            bool selected = false;
            // This timer works as a state machine. Step 0 pauses once reading is partway through.
            // Step 1 waits and then resumes. Step 2 presses refresh once the percentage has passed
            // the pause point. Step 3 records the first value below that point.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                int now = int.Parse(percent.Text);
                if (step == 0 && now > 0 && now < 100)
                {
                    // While reading, the box is expected to select one character that comes right
                    // after a space, which is the first letter of a word.
                    selected = box.SelectionLength == 1 && text[box.SelectionStart - 1] == ' ';
                    play.PerformClick();
                    pausedAt = now;
                    step = 1;
                }
                else if (step == 1 && ++waited == 10)
                {
                    Assert.Equal(pausedAt, now);
                    play.PerformClick();
                    step = 2;
                }
                else if (step == 2 && now > pausedAt)
                {
                    refresh.PerformClick();
                    step = 3;
                }
                else if (step == 3 && now < pausedAt)
                {
                    restarted = now;
                    step = 4;
                }
            };
            // Reading starts only once the view is shown, so the percentage label exists and is
            // updating before the timer checks it.
            view.Shown += delegate
            {
                view.readMsWin7TTS(text);
                timer.Start();
            };

            // Returns only when the view closes, which the view is expected to do by itself when
            // reading ends.
            Application.Run(view);
            timer.Dispose();

            Assert.Equal(text, box.Text);
            Assert.True(selected);
            Assert.Equal(4, step);
            // A restarted value of 0 means refresh began reading again from the start.
            Assert.Equal(0, restarted);
            Assert.True(view.IsDisposed);
        }

        [Fact]
        public void TileHoldsTitleUrlDeleteIconAndThumbnail()
        {
            Bitmap thumbnail = new Bitmap(8, 8);
            rallatroCaptures tile = new rallatroCaptures(typeof(rallatroCaptures));

            tile.initCapture("Title", "http://localhost/", thumbnail, 3);

            Assert.Equal("Title", tile.la_title.Text);
            Assert.Equal("http://localhost/", tile.la_url.Text);
            Assert.NotNull(tile.pb_delete.Image);
            // The tile keeps this exact bitmap instance as its background image.
            Assert.Same(thumbnail, tile.bi_cap.BackgroundImage);
            Assert.Equal(3, tile.theIndex);
            // The children are in this order: delete icon, title, URL, thumbnail.
            Assert.Equal(new Control[] { tile.pb_delete, tile.la_title, tile.la_url, tile.bi_cap }, tile.Controls.Cast<Control>());
        }
    }
}
