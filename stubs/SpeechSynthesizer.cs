// Stand-in for the Microsoft Speech Platform's synthesizer, which can't be had here. It reads
// silently, since there is no audio device: word by word at a steady pace, raising its events on
// the synchronization context that called SpeakAsync.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;

namespace Microsoft.Speech.Synthesis
{
    public enum VoiceGender { NotSet }

    public enum VoiceAge { Adult }

    public enum SynthesizerState { Ready, Speaking, Paused }

    public class Prompt
    {
        internal readonly string text;
        internal bool cancelled;

        internal Prompt(string text)
        {
            this.text = text;
        }
    }

    public class SpeakStartedEventArgs : EventArgs
    {
    }

    public class SpeakCompletedEventArgs : EventArgs
    {
    }

    public class SpeakProgressEventArgs : EventArgs
    {
        public int CharacterPosition { get; private set; }

        internal SpeakProgressEventArgs(int characterPosition)
        {
            CharacterPosition = characterPosition;
        }
    }

    public class SpeechSynthesizer
    {
        private const int WORD_MILLISECONDS = 300;
        private readonly object gate = new object();
        private readonly Queue<Prompt> queue = new Queue<Prompt>();
        private Prompt current;
        private bool paused;
        private Thread reader;
        private SynchronizationContext context;

        public event EventHandler<SpeakStartedEventArgs> SpeakStarted;
        public event EventHandler<SpeakProgressEventArgs> SpeakProgress;
        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        /// <summary>
        /// Stored but read by nothing here, so it changes no loudness; the real synthesizer applies
        /// it to its output.
        /// </summary>
        public int Volume { get; set; }

        public SynthesizerState State
        {
            get
            {
                lock (gate)
                {
                    if (paused)
                        return SynthesizerState.Paused;
                    return current != null || queue.Count > 0 ? SynthesizerState.Speaking : SynthesizerState.Ready;
                }
            }
        }

        /// <summary>
        /// Empty here, as this stub has no audio; the real synthesizer sends speech to the default
        /// device after this call.
        /// </summary>
        public void SetOutputToDefaultAudioDevice()
        {
        }

        /// <summary>
        /// Ignores every hint here, so the voice never changes; the real synthesizer selects an
        /// installed voice matching them.
        /// </summary>
        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age, int voiceAlternate, CultureInfo culture)
        {
        }

        public Prompt SpeakAsync(string textToSpeak)
        {
            Prompt prompt = new Prompt(textToSpeak);
            lock (gate)
            {
                context = SynchronizationContext.Current ?? new SynchronizationContext();
                queue.Enqueue(prompt);
                if (reader == null)
                {
                    reader = new Thread(read) { IsBackground = true };
                    reader.Start();
                }
            }
            return prompt;
        }

        public void SpeakAsyncCancelAll()
        {
            lock (gate)
            {
                if (current != null)
                    current.cancelled = true;
                foreach (Prompt prompt in queue)
                    prompt.cancelled = true;
                Monitor.PulseAll(gate);
            }
        }

        public void Pause()
        {
            lock (gate)
                paused = true;
        }

        public void Resume()
        {
            lock (gate)
            {
                paused = false;
                Monitor.PulseAll(gate);
            }
        }

        public Prompt GetCurrentlySpokenPrompt()
        {
            lock (gate)
                return current;
        }

        private void read()
        {
            while (true)
            {
                Prompt prompt;
                lock (gate)
                {
                    if (queue.Count == 0)
                    {
                        reader = null;
                        return;
                    }
                    current = prompt = queue.Dequeue();
                }
                post(() => SpeakStarted?.Invoke(this, new SpeakStartedEventArgs()));
                foreach (Match word in Regex.Matches(prompt.text, @"\S+"))
                {
                    lock (gate)
                    {
                        while (paused && !prompt.cancelled)
                            Monitor.Wait(gate);
                        if (prompt.cancelled)
                            break;
                    }
                    int position = word.Index;
                    post(() => SpeakProgress?.Invoke(this, new SpeakProgressEventArgs(position)));
                    Thread.Sleep(WORD_MILLISECONDS);
                }
                lock (gate)
                    current = null;
                post(() => SpeakCompleted?.Invoke(this, new SpeakCompletedEventArgs()));
            }
        }

        private void post(Action raise)
        {
            context.Post(state => raise(), null);
        }
    }
}
