/*
 * Lets the user tune the exposure, gain, auto exposure and anti-flicker of one of two cameras held
 * by WeldForm, plus the lens factor. The camera is chosen in cbCamera and kept in the camera
 * field. initCameraData reads that camera's current settings into the controls, and from then on
 * each control's ValueChanged handler writes its value straight to the camera. Each slider and its
 * number box mirror each other, and the echo stops because setting a control to the value it
 * already holds raises no further event. While auto exposure is on, timerAe polls the exposure the
 * camera chooses and shows it on the slider.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace 四光束熔接系统
{
    public partial class CameraSetForm : Form
    {
        /// <summary>
        /// Camera that every handler reads and writes; it is replaced whenever cbCamera changes.
        /// </summary>
        CameraCreate camera;

        public CameraSetForm()
        {
            InitializeComponent();
        }

        private void CameraSetForm_Load(object sender, EventArgs e)
        {
            // Setting the index to 0 raises cbCamera_SelectedIndexChanged, which already selects
            // cameraX and runs initCameraData, so the lines below repeat that; cbAeMode's handler
            // sends nothing here because cbAe is still unchecked.
            cbCamera.SelectedIndex = 0;
            cbAeMode.SelectedIndex = 0;
            camera = WeldForm.cameraX;
            tbLens.Text = WeldForm.lens.ToString();
            initCameraData();
        }

        private void cbAe_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAe.Checked)
            {
                panelAe.Enabled = true;
                panelAeTime.Enabled = false;
                // Mode 2 turns AE on and 0 turns it off; the target and mode are then read back so
                // the panel shows the camera's values, and writing nudTarget sends the same target
                // back to the camera.
                camera.OpenCloseAe(2);
                int target = camera.GetAeTarget();
                nudTarget.Value = target;
                DVPCameraType.dvpAeMode mode = camera.GetAeMode();
                // The enum value is used directly as the list index, so the four entries of
                // cbAeMode must stay in the enum's order.
                cbAeMode.SelectedIndex = (int)mode;
                timerAe.Start();
            }
            else
            {
                panelAe.Enabled = false;
                panelAeTime.Enabled = true;
                camera.OpenCloseAe(0);
                timerAe.Stop();
            }
        }

        private void cbAeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode changes reach the camera only while AE is on.
            if (cbAe.Checked)
            {
                int index = cbAeMode.SelectedIndex;
                camera.SetAeMode(index);
            }
        }

        private void trackBarTarget_ValueChanged(object sender, EventArgs e)
        {
            int val = trackBarTarget.Value;
            nudTarget.Value = val;
            camera.SetAeTarget(val);
        }

        private void cbCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbCamera.SelectedIndex)
            {
                case 0:
                    camera = WeldForm.cameraX;
                    initCameraData();
                    break;
                case 1:
                    camera = WeldForm.cameraY;
                    initCameraData();
                    break;
                default:
                    break;
            }
        }

        private void nudTarget_ValueChanged(object sender, EventArgs e)
        {
            int val = (int)nudTarget.Value;
            trackBarTarget.Value = val;
            camera.SetAeTarget(val);
        }

        private void nudAnalogGain_ValueChanged(object sender, EventArgs e)
        {
            float val = (float)nudAnalogGain.Value;
            // The slider holds gain × 1000, so 2.500 becomes 2500, inside its 1000–8000 range.
            trackBarAnalogGain.Value = Convert.ToInt32(val * 1000);
            camera.SetAnalogGain(val);
        }

        private void trackBarAnalogGain_ValueChanged(object sender, EventArgs e)
        {
            int val = trackBarAnalogGain.Value;
            nudAnalogGain.Value = Convert.ToDecimal((float)val / 1000);
            camera.SetAnalogGain((float)val / 1000);
        }

        private void rbAntiFlick1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAntiFlick1.Checked)
            {
                camera.SetAntiFlick(0);
            }
        }

        private void rbAntiFlick2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAntiFlick2.Checked)
            {
                camera.SetAntiFlick(1);
            }
        }

        private void rbAntiFlick3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAntiFlick3.Checked)
            {
                camera.SetAntiFlick(2);
            }
        }

        private void nudAeMs_ValueChanged(object sender, EventArgs e)
        {
            decimal ms = nudAeMs.Value;
            decimal us = nudAeUs.Value;
            // Total exposure in µs: 12 ms and 345 µs give 12345, within the slider's 0–31999
            // range.
            decimal val = ms * 1000 + us;
            trackBarAeTime.Value = Convert.ToInt32(val);
            camera.SetExposure((double)val);
        }

        private void nudAeUs_ValueChanged(object sender, EventArgs e)
        {
            decimal ms = nudAeMs.Value;
            decimal us = nudAeUs.Value;
            decimal val = ms * 1000 + us;
            trackBarAeTime.Value = Convert.ToInt32(val);
            camera.SetExposure((double)val);
        }

        private void trackBarAeTime_ValueChanged(object sender, EventArgs e)
        {
            int val = trackBarAeTime.Value;
            // Splits the µs total back into the two boxes, e.g. 12345 into 12 ms and 345 µs.
            int ms = val / 1000;
            int us = val % 1000;
            nudAeMs.Value = ms;
            nudAeUs.Value = us;
            camera.SetExposure(val);
        }

        private void initCameraData() 
        {
            DVPCameraType.dvpAeOperation aeoper = camera.GetAeOperation();
            // Only OFF and CONTINUOUS set the checkbox; any other operation leaves it as it was. A
            // change to Checked runs cbAe_CheckedChanged, which writes AE on or off back to the
            // camera and starts or stops timerAe.
            if (aeoper == DVPCameraType.dvpAeOperation.AE_OP_OFF)
            {
                cbAe.Checked = false;
            }
            if (aeoper == DVPCameraType.dvpAeOperation.AE_OP_CONTINUOUS)
            {
                cbAe.Checked = true;
            }
            double time = camera.GetExposure();
            // Clamped like timerAe_Tick, since TrackBar.Value rejects a time outside its range.
            trackBarAeTime.Value = Math.Max(trackBarAeTime.Minimum, Math.Min(trackBarAeTime.Maximum, (int)time));

            float gain = camera.GetAnalogGain();
            // Unlike exposure this is not clamped, so the camera's gain must lie within
            // 1.000–8.000 or NumericUpDown throws.
            nudAnalogGain.Value = (decimal)gain;

            DVPCameraType.dvpAntiFlick flick = camera.GetAntiFlick();
            // Any value other than disabled or 50 Hz selects the 60 Hz button; the button handlers
            // send 0, 1 and 2 for the three choices.
            if (flick == DVPCameraType.dvpAntiFlick.ANTIFLICK_DISABLE)
            {
                rbAntiFlick1.Checked = true;
            }
            else if (flick == DVPCameraType.dvpAntiFlick.ANTIFLICK_50HZ)
            {
                rbAntiFlick2.Checked = true;
            }
            else
            {
                rbAntiFlick3.Checked = true;
            }

        }

        private void timerAe_Tick(object sender, EventArgs e)
        {
            double tmp = camera.GetExposure();
            // Convert.ToInt32 rounds, so 8000.6 µs shows as 8001, then the result is held inside
            // the slider's range.
            int time = Math.Max(trackBarAeTime.Minimum, Math.Min(trackBarAeTime.Maximum, Convert.ToInt32(tmp)));
            trackBarAeTime.Value = time;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            double lens;

            // If parsing fails, nothing is stored or written and only a prompt is shown.
            bool isNum = double.TryParse(tbLens.Text,out lens);

            if (isNum)
            { 
                WeldForm.lens = lens;
                string str = WeldForm.offsetDist[0].ToString() + "," +
                             WeldForm.offsetDist[1].ToString() + "," +
                             WeldForm.offsetDist[2].ToString() + "," +
                             WeldForm.offsetDist[3].ToString() + "," +
                             WeldForm.lens.ToString();
                // FileMode.Create truncates offset.ini, so it ends up with one line: the four
                // offsetDist values and the lens, comma separated, e.g. ending in ",1.5".
                FileStream fs = new FileStream(".\\offset.ini", FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(str);
                sw.Close(); //关闭文件
                fs.Close();
            }
            else
            {
                MessageBox.Show("请输入数字！");
            }
        }

        private void btnSaveCameraSet_Click(object sender, EventArgs e)
        {
            // Both cameras are saved, whichever one cbCamera shows.
            WeldForm.cameraX.SaveConfig(WeldForm.configPathX);
            WeldForm.cameraY.SaveConfig(WeldForm.configPathY);
        }

    }
}
