/*
 * Shows text in a rich text box and speaks it aloud with the Microsoft.Speech synthesizer,
 * selecting each character as it is reached. readMsWin7TTS must run before any button or closing
 * handler, since it creates the synthesizer they all use, picks a voice for the shared Singleton's
 * ttsLang culture and attaches the progress, started and completed handlers. Progress moves the
 * selection, trackbar and percent label; the play button toggles Pause and Resume, refresh
 * restarts from the start, closing cancels speech, and completing closes the form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Speech.Synthesis;
using velveRio.model;
using velveRio.lib;
using System.Globalization;

namespace velveRio.view
{
    public partial class rallatroSpeechView : Form
    {
        Singleton sgl = Singleton.Instance;
        SpeechSynthesizer tts;
        Prompt cpt;

        public rallatroSpeechView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MS TTS 사용
        /// </summary>
        public void readMsWin7TTS(string text)
        {
            if (text.Length < 0)
            {
                return;
            }

            rb_tts.Text = text;

            tts = new SpeechSynthesizer();
            tts.SetOutputToDefaultAudioDevice();

            CultureInfo ci = new CultureInfo(sgl.ttsLang);
            tts.SelectVoiceByHints(VoiceGender.NotSet, VoiceAge.Adult, 0, ci);
            tts.Volume = 100;
            tts.SpeakAsync(text);
            tts.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(tts_SpeakProgress);
            tts.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(tts_SpeakCompleted);
            tts.SpeakStarted += new EventHandler<SpeakStartedEventArgs>(tts_SpeakStarted);
        }

        void tts_SpeakStarted(object sender, SpeakStartedEventArgs e)
        {
            btn_tts_play.BackgroundImage = velveRio.Properties.Resources.media_pause_sm;
        }

        void tts_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
            // The form closes only when the synthesizer has returned to Ready, meaning it is
            // neither speaking nor paused.
            if (tts.State == SynthesizerState.Ready)
            {
                Close();
            }
        }

        void tts_SpeakProgress(object sender, SpeakProgressEventArgs e)
        {
            int i = e.CharacterPosition;
            rb_tts.SelectionStart = i;
            rb_tts.SelectionLength = 1; //액센트 표시를 위함. 안 하면 커서깜빡이만 됨.

            // The percent is the position divided by the text length: character 25 of 200 gives
            // 0.125, which shows as 12 on the 0 to 100 trackbar and label.
            double percent = (double)i / rb_tts.Text.Length;
            tb_speech.Value = (int)(percent * 100);
            la_tts_percent.Text = tb_speech.Value.ToString();
        }

        private void rallatroSpeechView_FormClosing(object sender, FormClosingEventArgs e)
        {
            tts.SpeakAsyncCancelAll();
        }

        private void btn_tts_play_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Pause is used only while the state is Speaking; in any other state a click calls
            // Resume and shows the pause icon again.
            if (tts.State == SynthesizerState.Speaking)
            {
                tts.Pause();
                btn.BackgroundImage = velveRio.Properties.Resources.media_play_sm;
            }
            else
            {
                cpt = tts.GetCurrentlySpokenPrompt();
                tts.Resume();
                
                btn.BackgroundImage = velveRio.Properties.Resources.media_pause_sm;
            }

            rb_tts.Focus();
        }

        private void tb_speech_Scroll(object sender, EventArgs e)
        {
            int percent = tb_speech.Value;
            la_tts_percent.Text = percent.ToString();
            
        }

        /// <summary>
        /// readMsWin7TTS 페이지 읽기 처음으로 이동 함.
        /// </summary>
        private void bt_tts_refresh_Click(object sender, EventArgs e)
        {
            tts.SpeakAsyncCancelAll();
            tts.SpeakAsync(rb_tts.Text);

            rb_tts.Focus();
        }

    }
}
