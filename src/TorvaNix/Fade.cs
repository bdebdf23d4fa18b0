/*
 * Animates a form's opacity with two WinForms timers. Each tick of the fade-in timer raises
 * Opacity by a fixed step until it reaches FadeInTo, and each tick of the fade-out timer lowers it
 * until it reaches FadeOutTo. Starting either direction stops the other, so a fade can be reversed
 * midway.
 */
using System;
using System.Windows.Forms;

namespace TorvaNix
{
    class Fade : IDisposable
    {
        public void SetupTimer()
        {
            _tmrFadeIn.Interval = _fadeInSpeed;
            _tmrFadeOut.Interval = _fadeOutSpeed;
            _tmrFadeIn.Tick += FadeIn_Tick;
            _tmrFadeOut.Tick += FadeOut_Tick;
        }

        private int _fadeOutSpeed = 10;
        private int _fadeInSpeed = 20;
        private double _fadeInTo = 1;
        private double _fadeOutTo;
        /// <summary>
        /// With the defaults, a step of 0.05 every 20 ms fades from 0 to 1 in 20 ticks, about 400
        /// ms. Fading out at 10 ms per tick takes about 200 ms.
        /// </summary>
        private double _fadRes = 0.05;
        private Timer _tmrFadeIn = new Timer();
        private Timer _tmrFadeOut = new Timer();
        private bool _closeWhenFinished;
        private Form _form;

        public Fade(Form form)
        {
            SetupTimer();
            _form = form;
        }

        public Fade(Form form, double fadeInTo, double fadeOutTo)
        {
            SetupTimer();
            _form = form;
            _fadeInTo = fadeInTo;
            _fadeOutTo = fadeOutTo;
        }

        public void StartFadeIn()
        {
            _tmrFadeOut.Stop();
            _tmrFadeIn.Enabled = true;
        }

        public void StartFadeOut()
        {
            _tmrFadeIn.Stop();
            _tmrFadeOut.Start();
        }

        private void FadeIn_Tick(object sender, EventArgs e)
        {
            _form.Opacity += _fadRes;
            if (_form.Opacity >= _fadeInTo)
            {
                _tmrFadeIn.Stop();
                // Any overshoot from the last step is snapped back to the exact target.
                _form.Opacity = _fadeInTo;
            }
        }

        private void FadeOut_Tick(object sender, EventArgs e)
        {
            _form.Opacity -= _fadRes;
            if (_form.Opacity <= _fadeOutTo)
            {
                _tmrFadeOut.Stop();
                _form.Opacity = _fadeOutTo;
                if (_closeWhenFinished)
                {
                    // The form closes only once the fade-out has reached its target.
                    _form.Close();
                }
            }
        }

        public double FadeInTo { get { return _fadeInTo; } set { _fadeInTo = value; } }
        public double FadeOutTo { get { return _fadeOutTo; } set { _fadeOutTo = value; } }


        public void Dispose()
        {
            _tmrFadeIn.Dispose();
            _tmrFadeOut.Dispose();
        }
    }
}
