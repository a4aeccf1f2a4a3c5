/*
 * Displays one four-channel controller's readings over a fixed background image. Load builds the
 * value labels and LED labels in code and keeps them in two lists indexed by channel. SetPvSv can
 * be called from any thread: it marshals onto the UI thread and updates one channel's LEDs and
 * texts. The four settings buttons share one click handler, which raises MeterEditEvent with the
 * address and the channel read from the button's Tag. The lists exist only after Load has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing;
using RenreZa.app;
using RenreZa.Model;
using CSharpWin;

namespace RenreZa.Usercontrol
{
    public partial class Meter418 : UserControl
    {
        /// <summary>
        /// Set once in the constructor. It is shown in the header and sent with every edit event.
        /// </summary>
        private int m_Addr;
        public int meterAddr { get { return m_Addr; } }


        /// <summary>
        /// Holds eight labels: indices 0-3 are the measured values of channels 1-4, and indices 4-7
        /// are the set values.
        /// </summary>
        List<Label> LabelPvSv;
        /// <summary>
        /// Holds two LEDs per channel: the even index is the alarm LED and the odd index is the
        /// output LED.
        /// </summary>
        List<Label> LabelLed;
        public event EventHandler<Meter_EventArgs> MeterEditEvent;

        Bitmap[] leftLed = new Bitmap[] { Properties.Resources.led0, Properties.Resources.led2, Properties.Resources.led1, Properties.Resources.led3 };

        public Meter418(int addr)
        {
            InitializeComponent();
            m_Addr = addr;
        }
        private void initLabelPvSv()
        {
            LabelPvSv = new List<Label>();
            for (int i = 0; i < 4; i++)
            {
                Label label = new Label();
                label.BackColor = Color.Transparent;
                // Row y positions are 44, 89, 134 and 179, which line up with the settings buttons
                // at 45, 91, 137 and 183.
                label.Location = new Point(124, 44 + i * 45);
                label.Size = new Size(110, 30);
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.ForeColor = Color.FromArgb(109, 16, 6);
                label.Font = new Font("SPORTSLCD", 20f, FontStyle.Regular);
                label.Name = string.Format("labelPV{0}", i);
                Controls.Add(label);
                LabelPvSv.Add(label);
            }

            for (int i = 0; i < 4; i++)
            {
                Label label = new Label();
                label.BackColor = Color.Transparent;
                label.Location = new Point(331, 44 + i * 45);
                label.ForeColor = Color.GreenYellow;
                label.Font = new Font("SPORTSLCD", 20f, FontStyle.Regular);
                label.Size = new Size(110, 30);
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Name = string.Format("labelSV{0}", i);
                Controls.Add(label);
                LabelPvSv.Add(label);
            }
        }
        private void initLabelLed()
        {
            LabelLed = new List<Label>();
            for (int i = 0; i < 8; i++)
            {
                Label label = new Label();
                label.BackColor = Color.Transparent;
                label.Image = Properties.Resources.led0;
                // The eight LEDs are stacked 23 pixels apart, so each channel gets a pair of
                // adjacent rows.
                label.Location = new System.Drawing.Point(87, 39 + i * 23);
                label.Name = string.Format("led{0}", i);
                label.Size = new System.Drawing.Size(18, 19);
                Controls.Add(label);
                LabelLed.Add(label);
            }
        }

        /// <summary>
        /// chidx is 1-based. For example, chidx 3 gives channelidx 2, which updates alarm LED 4,
        /// output LED 5, value label 2 and set-value label 6.
        /// </summary>
        public void SetPvSv(string pv, string sv, bool alm1, int pout, int chidx)
        {
            Action action = () =>
            {
                int channelidx = chidx - 1;

                if (alm1)
                {
                    LabelLed[channelidx * 2].Image = Properties.Resources.led1;
                }
                else
                {
                    LabelLed[channelidx * 2].Image = Properties.Resources.led0;
                }

                // The output LED shows led0 when pout is 0 or below, led2 for 1 to 99, and led3
                // for 100 or more.
                if (pout > 0)
                {
                    if (pout >= 100)
                    {
                        LabelLed[channelidx * 2 + 1].Image = Properties.Resources.led3;
                    }
                    else
                    {
                        LabelLed[channelidx * 2 + 1].Image = Properties.Resources.led2;
                    }
                }
                else
                {
                    LabelLed[channelidx * 2 + 1].Image = Properties.Resources.led0;
                }

                LabelPvSv[channelidx].Text = pv;
                LabelPvSv[channelidx + 4].Text = sv;
              
            };
            try
            {
                // Invoke runs the update on the UI thread and blocks the caller until it finishes.
                // Any exception from the call or from the update is discarded.
                this.Invoke(action);
                
            }
            catch { }

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (MeterEditEvent != null)
            {
                // Buttons tagged "1" to "4" from top to bottom, so the parsed Tag is the 1-based
                // channel.
                MeterEditEvent.Invoke(sender, new Meter_EventArgs
                {
                    m_Addr = m_Addr,
                    m_Channel = int.Parse(((PicButton)sender).Tag.ToString())
                }
                );
            }
        }

        private void Meter418_Load(object sender, EventArgs e)
        {
            initLabelLed();
            initLabelPvSv();
            // The header shows the fixed label text followed by the address.
            Lmatername.Text = string.Format("仪表地址：{0}", m_Addr);
        }
    }
}
