/*
 * Wraps a TrackBar in a user control whose properties pass straight through to the inner slider
 * and its three labels. The slider's ValueChanged is re-raised as OnValueChanged, with this
 * control as sender. The Value setter just sets the inner TrackBar's Value, so a value set from
 * code raises the event the same way a drag does, and a subscriber cannot tell the two apart.
 */
using System;
using System.Windows.Forms;

namespace TaskbarThumbsTuner
{
    public delegate void ValueChangedDlg(object sender, TrackbarExEventsArg args);

    /// <summary>
    /// Carries no data, so a handler reads Value from the sender, which is always the TrackbarEx.
    /// </summary>
    public class TrackbarExEventsArg : EventArgs
    {
    }

    /// <summary>
    /// A TrackBar with a caption above it and a caption under each end. OnValueChanged is raised
    /// on every change of Value, whether the user moves the slider or code sets it.
    /// </summary>
    public partial class TrackbarEx : UserControl
    {
        public event ValueChangedDlg OnValueChanged;

        public TrackbarEx()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public string MinCaption
        {
            get { return lblMin.Text; }
            set { lblMin.Text = value; }
        }

        public string MaxCaption
        {
            get { return lblMax.Text; }
            set { lblMax.Text = value; }
        }

        public int MinValue
        {
            get { return trackBar1.Minimum; }
            set { trackBar1.Minimum = value; }
        }

        public int MaxValue
        {
            get { return trackBar1.Maximum; }
            set { trackBar1.Maximum = value; }
        }

        /// <summary>
        /// TrackBar throws if a value lies outside MinValue..MaxValue, so set the range before the
        /// value.
        /// </summary>
        public int Value
        {
            get { return trackBar1.Value; }
            set { trackBar1.Value = value; }
        }

        public int SmallStep
        {
            get { return trackBar1.SmallChange; }
            set { trackBar1.SmallChange = value; }
        }

        public int BigStep
        {
            get { return trackBar1.LargeChange; }
            set { trackBar1.LargeChange = value; }
        }

        public int TickFrequency
        {
            get { return trackBar1.TickFrequency; }
            set { trackBar1.TickFrequency = value; }
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // With no subscriber the event is null, and this check keeps the first change from
            // throwing.
            if (OnValueChanged != null)
                OnValueChanged(this, new TrackbarExEventsArg());
        }
    }
}
