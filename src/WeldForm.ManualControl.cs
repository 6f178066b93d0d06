/*
 * Turns camera measurements into on-screen readouts and into motion commands for a fiber alignment
 * and splicing station, and drives the laser, the lighting and a tension sensor over a serial
 * port. Timer ticks poll the devices. timer1 converts the two camera results to display units,
 * timerTension asks the sensor for a reading and decodes it, and timerLimit mirrors the laser
 * status onto indicator lamps. The align methods read the same shared camera results and convert
 * them into fixture step targets. The button handlers send single moves, or jogs that start on
 * mouse-down and stop on mouse-up. The cut-angle labels that timer1 writes are parsed again by
 * CutAngleLimit, so the check depends on that timer having run.
 */
using System;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace 四光束熔接系统
{
    public partial class WeldForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every tick while the lighting is on. It turns camera results into labels in
        /// display units. Both cameras share the same scale: pixels * pixelSize / lens.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //左视
            lbLeftPosZ.ForeColor = System.Drawing.Color.Black;
            // Every tick first resets all six position labels to black. Only the no-fiber branches
            // below turn a label red, so a label goes back to black on the first tick after its
            // fiber is found again.
            lbRightPosZ.ForeColor = System.Drawing.Color.Black;
            lbLeftPosX.ForeColor = System.Drawing.Color.Black;
            lbRightPosX.ForeColor = System.Drawing.Color.Black;
            lbLeftPosY.ForeColor = System.Drawing.Color.Black;
            lbRightPosY.ForeColor = System.Drawing.Color.Black;
            // fCount is the number of fibers camera X found. Only 0, 1 and 2 are handled, and any
            // other value leaves the X-view labels showing what they showed last time.
            if (cameraPreviewX.fCount == 2)
            {
                double[] fiberLeftPos = new double[2];
                // The second coordinate is negated before display, so its sign is the reverse of
                // the camera's. For example, if pixelSize / lens came to 0.5, a reading of (240,
                // 100) px would show Z = 120 and X = -50. Math.Round without digits gives whole
                // units and rounds halves to even.
                fiberLeftPos[0] = System.Math.Round(cameraPreviewX.fiberLeft[0] * pixelSize / lens);
                fiberLeftPos[1] = System.Math.Round(-cameraPreviewX.fiberLeft[1] * pixelSize / lens);
                lbLeftPosZ.Text = string.Format("{0}", fiberLeftPos[0]);
                lbLeftPosX.Text = string.Format("{0}", fiberLeftPos[1]);
                // The angle is not scaled by pixelSize / lens. It is only rounded to one decimal
                // and shown with a degree sign.
                double angle = System.Math.Round(cameraPreviewX.angleLeft, 1);
                lbAngleLeftX.Text = string.Format("{0}°", angle);

                // Each end face holds two points packed as (x1, y1, x2, y2). The y values are
                // negated like the positions, and each point is written to its own label as "(x,
                // y)".
                float[] leftEndFace = new float[4];
                leftEndFace[0] = (float)System.Math.Round(cameraPreviewX.endFaceLeft[0] * pixelSize / lens);
                leftEndFace[1] = (float)System.Math.Round(-cameraPreviewX.endFaceLeft[1] * pixelSize / lens);
                leftEndFace[2] = (float)System.Math.Round(cameraPreviewX.endFaceLeft[2] * pixelSize / lens);
                leftEndFace[3] = (float)System.Math.Round(-cameraPreviewX.endFaceLeft[3] * pixelSize / lens);
                label31.Text = string.Format("({0}, {1})", leftEndFace[0], leftEndFace[1]);
                label33.Text = string.Format("({0}, {1})", leftEndFace[2], leftEndFace[3]);

                double[] fiberRightPos = new double[2];
                fiberRightPos[0] = System.Math.Round(cameraPreviewX.fiberRight[0] * pixelSize / lens);
                fiberRightPos[1] = System.Math.Round(-cameraPreviewX.fiberRight[1] * pixelSize / lens);
                lbRightPosZ.Text = string.Format("{0}", fiberRightPos[0]);
                lbRightPosX.Text = string.Format("{0}", fiberRightPos[1]);
                angle = System.Math.Round(cameraPreviewX.angleRight, 1);
                lbAngleRightX.Text = string.Format("{0}°", angle);

                float[] rightEndFace = new float[4];
                rightEndFace[0] = (float)System.Math.Round(cameraPreviewX.endFaceRight[0] * pixelSize / lens);
                rightEndFace[1] = (float)System.Math.Round(-cameraPreviewX.endFaceRight[1] * pixelSize / lens);
                rightEndFace[2] = (float)System.Math.Round(cameraPreviewX.endFaceRight[2] * pixelSize / lens);
                rightEndFace[3] = (float)System.Math.Round(-cameraPreviewX.endFaceRight[3] * pixelSize / lens);
                // For the right fiber the second end-face point goes to label32 and the first
                // point to label34, which is the reverse of the left-side order above.
                label32.Text = string.Format("({0}, {1})", rightEndFace[2], rightEndFace[3]);
                label34.Text = string.Format("({0}, {1})", rightEndFace[0], rightEndFace[1]);
            }
            else if (cameraPreviewX.fCount == 0)
            {
                // With no fiber, the Z label shows the message in red, while the X position and
                // angle labels are blanked instead of keeping stale numbers.
                lbLeftPosZ.Text = "无光纤!";
                lbLeftPosZ.ForeColor = System.Drawing.Color.Red;
                lbLeftPosX.Text = "";
                lbAngleLeftX.Text = "";
                lbRightPosZ.Text = "无光纤!";
                lbRightPosZ.ForeColor = System.Drawing.Color.Red;
                lbRightPosX.Text = "";
                lbAngleRightX.Text = "";
            }
            else if (cameraPreviewX.fCount == 1)
            {
                // With one fiber, leftOrRight == 0 means the fiber is shown on the left side. Any
                // other value puts it on the right. The other side gets the red no-fiber message.
                if (cameraPreviewX.leftOrRight == 0)
                {
                    double[] fiberPos = new double[2];
                    fiberPos[0] = System.Math.Round(cameraPreviewX.fiberLeft[0] * pixelSize / lens);
                    fiberPos[1] = System.Math.Round(-cameraPreviewX.fiberLeft[1] * pixelSize / lens);
                    lbLeftPosZ.Text = string.Format("{0}", fiberPos[0]);
                    lbLeftPosX.Text = string.Format("{0}", fiberPos[1]);
                    double angle = System.Math.Round(cameraPreviewX.angleLeft, 1);
                    lbAngleLeftX.Text = string.Format("{0}°", angle);

                    lbRightPosZ.Text = "无光纤!";
                    lbRightPosZ.ForeColor = System.Drawing.Color.Red;
                    lbRightPosX.Text = "";
                    lbAngleRightX.Text = "";
                }
                else
                {
                    lbLeftPosZ.Text = "无光纤!";
                    lbLeftPosZ.ForeColor = System.Drawing.Color.Red;
                    lbLeftPosX.Text = "";
                    lbAngleLeftX.Text = "";

                    double[] fiberPos = new double[2];
                    fiberPos[0] = System.Math.Round(cameraPreviewX.fiberRight[0] * pixelSize / lens);
                    fiberPos[1] = System.Math.Round(-cameraPreviewX.fiberRight[1] * pixelSize / lens);
                    lbRightPosZ.Text = string.Format("{0}", fiberPos[0]);
                    lbRightPosX.Text = string.Format("{0}", fiberPos[1]);
                    double angle = System.Math.Round(cameraPreviewX.angleRight, 1);
                    lbAngleRightX.Text = string.Format("{0}°", angle);
                }
            }

            //右视
            if (cameraPreviewY.fCount == 2)
            {
                double[] fiberLeftPos = new double[2];
                fiberLeftPos[0] = System.Math.Round(cameraPreviewY.fiberLeft[0] * pixelSize / lens);
                fiberLeftPos[1] = System.Math.Round(-cameraPreviewY.fiberLeft[1] * pixelSize / lens);
                lbLeftPosY.Text = string.Format("{0}", fiberLeftPos[1]);
                double angle = System.Math.Round(cameraPreviewY.angleLeft, 1);
                lbAngleLeftY.Text = string.Format("{0}°", angle);

                double[] fiberRightPos = new double[2];
                fiberRightPos[0] = System.Math.Round(cameraPreviewY.fiberRight[0] * pixelSize / lens);
                fiberRightPos[1] = System.Math.Round(-cameraPreviewY.fiberRight[1] * pixelSize / lens);
                lbRightPosY.Text = string.Format("{0}", fiberRightPos[1]);
                angle = System.Math.Round(cameraPreviewY.angleRight, 1);
                lbAngleRightY.Text = string.Format("{0}°", angle);
            }
            else if (cameraPreviewY.fCount == 0)
            {
                // Same no-fiber handling as for camera X, except that only the Y position and
                // angle labels are involved.
                lbLeftPosY.Text = "无光纤!";
                lbLeftPosY.ForeColor = System.Drawing.Color.Red;
                lbAngleLeftY.Text = "";
                lbRightPosY.Text = "无光纤!";
                lbRightPosY.ForeColor = System.Drawing.Color.Red;
                lbAngleRightY.Text = "";
            }
            else if (cameraPreviewY.fCount == 1)
            {
                // The same left/right choice as for camera X, made independently from camera Y's
                // own leftOrRight.
                if (cameraPreviewY.leftOrRight == 0)
                {
                    double[] fiberPos = new double[2];
                    fiberPos[0] = System.Math.Round(cameraPreviewY.fiberLeft[0] * pixelSize / lens);
                    fiberPos[1] = System.Math.Round(-cameraPreviewY.fiberLeft[1] * pixelSize / lens);
                    lbLeftPosY.Text = string.Format("{0}", fiberPos[1]);
                    double angle = System.Math.Round(cameraPreviewY.angleLeft, 1);
                    lbAngleLeftY.Text = string.Format("{0}°", angle);

                    lbRightPosY.Text = "无光纤!";
                    lbRightPosY.ForeColor = System.Drawing.Color.Red;
                    lbAngleRightY.Text = "";
                }
                else
                {
                    lbLeftPosY.Text = "无光纤!";
                    lbLeftPosY.ForeColor = System.Drawing.Color.Red;
                    lbAngleLeftY.Text = "";

                    double[] fiberPos = new double[2];
                    fiberPos[0] = System.Math.Round(cameraPreviewY.fiberRight[0] * pixelSize / lens);
                    fiberPos[1] = System.Math.Round(-cameraPreviewY.fiberRight[1] * pixelSize / lens);
                    lbRightPosY.Text = string.Format("{0}", fiberPos[1]);
                    double angle = System.Math.Round(cameraPreviewY.angleRight, 1);
                    lbAngleRightY.Text = string.Format("{0}°", angle);
                }
            }

            //切角
            if (cameraPreviewX.fCount == 2 && cameraPreviewY.fCount == 2)
            {
                // Cut angles are refreshed only when both cameras see two fibers. Otherwise
                // lbCutAngleLeft and lbCutAngleRight keep their last values, and CutAngleLimit
                // then checks those older values.
                double aLeftX = cameraPreviewX.cutAngleLeft;
                double aRightX = cameraPreviewX.cutAngleRight;
                double aLeftY = cameraPreviewY.cutAngleLeft;
                double aRightY = cameraPreviewY.cutAngleRight;
                // The two per-view angles are in radians and are combined as the length of a 2D
                // vector, then turned into degrees and rounded to 0.1. For example, aX = 0.01 and
                // aY = 0.01 give sqrt(0.0002) ≈ 0.01414 rad ≈ 0.81°, shown as 0.8°.
                double cutAngleLeft = System.Math.Sqrt(aLeftX * aLeftX + aLeftY * aLeftY);
                cutAngleLeft = System.Math.Round(cutAngleLeft * 180 / System.Math.PI, 1);
                double cutAngleRight = System.Math.Sqrt(aRightX * aRightX + aRightY * aRightY);
                cutAngleRight = System.Math.Round(cutAngleRight * 180 / System.Math.PI, 1);

                lbCutAngleLeft.Text = string.Format("{0}°", cutAngleLeft);
                lbCutAngleRight.Text = string.Format("{0}°", cutAngleRight);
                
            }
        }

        /// <summary>
        /// Polls the tension sensor once per tick. It writes a 6-byte request, reads a 6-byte
        /// reply, validates the reply and decodes a signed 16-bit value into the tension field and
        /// lbTension.
        /// </summary>
        private void timerTension_Tick(object sender, EventArgs e)
        {
            // The frame is header 0xCC, two bytes, two data bytes, then a checksum equal to the
            // low byte of the sum of the first five. Here 0xCC + 0x01 = 0xCD, which is the last
            // byte.
            byte[] Command = new byte[6] { 0xCC, 00, 0x01, 0x00, 0x00, 0xCD }; //检测到的张力/抗拉力强度值
            spTension.Write(Command, 0, 6);

            byte[] recBytes = new byte[6];
            spTension.Read(recBytes, 0, 6);
            // A reply is accepted only if it starts with 0xCD, echoes command byte 0x01 in
            // position 2, and its last byte equals (b0 + b1 + b2 + b3 + b4) mod 256.
            byte chSum = Convert.ToByte((recBytes[0] + recBytes[1] + recBytes[2] + recBytes[3] + recBytes[4]) % 256);
            if (recBytes[0] == 0xCD && recBytes[2] == 0x01 && chSum == recBytes[5])
            {
                // The value is big-endian: byte 3 is the high byte and byte 4 the low byte. For
                // example, 0x01 and 0x2C give 256 + 44 = 300.
                int highValue = recBytes[3] << 8;  //HIGH
                int lowValue = recBytes[4];
                tension = highValue + lowValue;        //拉力值
                // This reinterprets the unsigned 16-bit value as two's complement. Because 32767 -
                // short.MinValue + 1 = 65536, the line subtracts 65536. For example, 0xFFFF =
                // 65535 becomes -1 and 0x8000 = 32768 becomes -32768.
                if (tension > 32767)
                {
                    tension = tension - 32767 + short.MinValue - 1;
                }
                lbTension.Text = tension.ToString();
            }
            else
            {
                // On a bad reply, whatever is still buffered is discarded so that the next tick's
                // read starts on a fresh frame instead of a shifted one.
                spTension.ReadExisting();
            }
        }

        /// <summary>
        /// Zeroes the tension sensor. The polling timer is stopped first so that no tick writes a
        /// request or reads bytes between this command and its reply.
        /// </summary>
        private void btnTensionZero_Click(object sender, EventArgs e)
        {
            timerTension.Stop();

            // Command byte 0x00 with checksum 0xCC, the sum of the first five bytes. The reply is
            // not parsed. It is dropped by ReadExisting before polling resumes.
            byte[] Command = new byte[6] { 0xCC, 00, 0x00, 0x00, 0x00, 0xCC };
            spTension.Write(Command, 0, 6);

            spTension.ReadExisting();
            timerTension.Start();
        }

        /// <summary>
        /// Copies the laser status flags onto two lamps: element 0 drives the ready lamp and
        /// element 1 the indicator lamp, with lime for true and red for false.
        /// </summary>
        private void timerLimit_Tick(object sender, EventArgs e)
        {
            bool[] ledStatus;
            ControlCard.Card.GetLaserStatus(out ledStatus);
            if(ledStatus[0])
            {
                ledLaserReady.FillColor = System.Drawing.Color.Lime;
            }
            else
            {
                ledLaserReady.FillColor = System.Drawing.Color.Red;
            }
            if (ledStatus[1])
            {
                ledLaserIndicator.FillColor = System.Drawing.Color.Lime;
            }
            else
            {
                ledLaserIndicator.FillColor = System.Drawing.Color.Red;
            }

            // The limit message is cleared only when all four off-limit flags are true. In any
            // other case this tick leaves lbLimit's text as it is.
            if (leftZOffLimit && leftFixturesOffLimit && rightFixturesOffLimit && rightZOffLimit)
            {
                lbLimit.Text = "";
            }

        }

        

        /// <summary>
        /// Moves the caret to the end of the text and scrolls to it, so each line appended to the
        /// weld log stays in view.
        /// </summary>
        private void tbWeldMessage_TextChanged(object sender, EventArgs e)
        {
            tbWeldMessage.SelectionStart = tbWeldMessage.TextLength;
            tbWeldMessage.ScrollToCaret();
        }

        /// <summary>
        /// Sends the typed power to the laser. Only GtsException from the laser is caught, and its
        /// message is shown in a box.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                laser.ChangePower(Convert.ToDouble(tbPowerChange.Text));
            }
            catch (GtsException E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message);
                return;
            }
        }

        /// <summary>
        /// Opens the laser. A GtsException is shown to the user and not rethrown.
        /// </summary>
        private void btnOpenLaser_Click(object sender, EventArgs e)
        {
            try
            {
                laser.Open();
            }
            catch (GtsException E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message);
                return;
            }
        }

        /// <summary>
        /// Closes the laser. A GtsException is shown to the user and not rethrown.
        /// </summary>
        private void btnCloseLaser_Click(object sender, EventArgs e)
        {
            try
            {
                laser.Close();
            }
            catch (GtsException E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message);
                return;
            }
        }

        /// <summary>
        /// Raises the power by 1 from the value in the box. The box is updated only after
        /// ChangePower succeeds, so a failed step leaves the last accepted value. For example, 10
        /// becomes 11.
        /// </summary>
        private void btnPowerUp_Click(object sender, EventArgs e)
        {
            double power = Convert.ToDouble(tbPowerChange.Text) + 1;
            try
            {
                laser.ChangePower(power);
                tbPowerChange.Text = power.ToString();
            }
            catch (GtsException E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message);
                return;
            }
        }

        /// <summary>
        /// Lowers the power by 1 in the same way as the up button. The text box is changed only
        /// when the laser accepts the new value.
        /// </summary>
        private void btnPowerDown_Click(object sender, EventArgs e)
        {
            double power = Convert.ToDouble(tbPowerChange.Text) - 1;
            try
            {
                laser.ChangePower(power);
                tbPowerChange.Text = power.ToString();
            }
            catch (GtsException E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message);
                return;
            }
        }

        /// <summary>
        /// Switches the lighting on through digital output 2, restores the exposures saved at the
        /// last switch-off, and starts timer1 so the readouts update.
        /// </summary>
        private void btnOpenLed_Click(object sender, EventArgs e)
        {
            ControlCard.Card.SetDo(2, true);
            cameraX.SetExposure(cameraExposureX);
            cameraY.SetExposure(cameraExposureY);
            timer1.Start();
        }

        private void btnCloseLed_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that no readout tick runs while the lights go down.
            // The current exposures are saved before the 30000 override, so btnOpenLed can put
            // them back.
            timer1.Stop();
            cameraExposureX = cameraX.GetExposure();
            cameraExposureY = cameraY.GetExposure();
            cameraX.SetExposure(30000);
            cameraY.SetExposure(30000);
            ControlCard.Card.SetDo(2, false);
        }

        /// <summary>
        /// The left fiber gets minus half of tbSpace and the right fiber plus half, which places
        /// the two sides symmetrically.
        /// </summary>
        private void btnAlignLeftXY_Click(object sender, EventArgs e)
        {
            LeftAlignXY(-Convert.ToDouble(tbSpace.Text) / 2);
        }

        private void btnAlignRightXY_Click(object sender, EventArgs e)
        {
            RightAlignXY(Convert.ToDouble(tbSpace.Text) / 2);
        }

        /// <summary>
        /// Runs only the left angle correction, which moves fixtures 3 and 4.
        /// </summary>
        private void btnAlignLeftXY1_Click(object sender, EventArgs e)
        {
            LeftAlignXY1();
        }

        private void btnAlignrRightXY1_Click(object sender, EventArgs e)
        {
            RightAlignXY1();
        }

        /// <summary>
        /// Aligns both sides in XY with the gap split evenly: -space for the left and +space for
        /// the right.
        /// </summary>
        private void btnAlignXY_Click(object sender, EventArgs e)
        {
            double space = Convert.ToDouble(tbSpace.Text) / 2;
            LeftAlignXY(-space);
            RightAlignXY(space);
        }

        /// <summary>
        /// Runs the angle correction for both sides. The two moves are only issued here; this
        /// handler does not wait for them to finish.
        /// </summary>
        private void btnAlignXY1_Click(object sender, EventArgs e)
        {
            LeftAlignXY1();
            RightAlignXY1();
        }

        /// <summary>
        /// Runs automatic alignment on a background thread so the form stays responsive while the
        /// thread waits for moves to finish. Progress lines are appended to tbWeldMessage.
        /// </summary>
        private void btnAlign_Click(object sender, EventArgs e)
        {
            tbWeldMessage.Text = "";
            tbWeldMessage.Text += "自动对齐 开始...\r\n";
            double space = Convert.ToDouble(tbSpace.Text) / 2;
            alignThread = new Thread (delegate()
            {
                // First phase: three rounds of XY alignment followed by angle correction. Each
                // round reads the camera results again, so later rounds correct what is left over
                // from earlier moves.
                for (int i = 0; i < 3; i++)
                {
                    LeftAlignXY(-500); RightAlignXY(500);
                    while (true)
                    {
                        // Every 500 ms, GetStatus is called on each XY fixture before its Status
                        // is compared. The wait ends when both Z axes report through GetMoveStatus
                        // and all four fixtures report Status 0.
                        fixtrueLeft1.GetStatus();
                        fixtrueLeft2.GetStatus();
                        fixtrueRight1.GetStatus();
                        fixtrueRight2.GetStatus();
                        if (axisFixtrueLeft.GetMoveStatus() && axisFixtrueRight.GetMoveStatus() && 
                            fixtrueLeft1.Status == 0 && fixtrueLeft2.Status == 0 && fixtrueRight1.Status == 0 && fixtrueRight2.Status == 0)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    tbWeldMessage.Text += "XY 对齐 完成！\r\n";

                    //对齐XY1
                    LeftAlignXY1(); RightAlignXY1();
                    // After the angle moves, only the four angle fixtures (3 and 4 on each side)
                    // are polled. The Z axes are not checked here.
                    while (true)
                    {
                        fixtrueLeft3.GetStatus();
                        fixtrueLeft4.GetStatus();
                        fixtrueRight3.GetStatus();
                        fixtrueRight4.GetStatus();
                        if (fixtrueLeft3.Status == 0 && fixtrueLeft4.Status == 0 && fixtrueRight3.Status == 0 && fixtrueRight4.Status == 0)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    tbWeldMessage.Text += "XYθ 对齐 完成！\r\n";
                }

                // Second phase: ten XY-only rounds that use the gap taken from tbSpace, with the
                // same wait after each round as in the first phase.
                for (int i = 0; i < 10; i++)
                {
                    LeftAlignXY(-space);
                    RightAlignXY(space);
                    while (true)
                    {
                        fixtrueLeft1.GetStatus();
                        fixtrueLeft2.GetStatus();
                        fixtrueRight1.GetStatus();
                        fixtrueRight2.GetStatus();
                        if (axisFixtrueLeft.GetMoveStatus() && axisFixtrueRight.GetMoveStatus() &&
                            fixtrueLeft1.Status == 0 && fixtrueLeft2.Status == 0 && fixtrueRight1.Status == 0 && fixtrueRight2.Status == 0)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    tbWeldMessage.Text += "XY 对齐 完成！\r\n";
                }

                tbWeldMessage.Text += "自动对齐 完成！\r\n";
            });
            alignThread.Start();
        }

        #region 两个手动对齐
        //args：空间间距，当两个推杆共光纤端面时默认为0
        public static void LeftAlignXY(double space = 0)
        {
            // Aligns the left fiber across the beam axis. The camera X cross coordinate drives
            // fixtrueLeft2 and the camera Y cross coordinate drives fixtrueLeft1. Both are
            // converted to whole steps and sent as Move mode 0 with 1000 as the last argument. It
            // is static and works only on shared static state.
            double[] fiberLeftPos = new double[2];
            fiberLeftPos[0] = cameraPreviewX.fiberLeft[0] * pixelSize / lens;
            fiberLeftPos[1] = cameraPreviewX.fiberLeft[1] * pixelSize / lens;
            double[] fiberLeftPosY = new double[2] { cameraPreviewY.fiberLeft[0] * pixelSize / lens , cameraPreviewY.fiberLeft[1] * pixelSize / lens };

            // Unlike the display, the coordinate is not negated here. X uses distToPos2 while Y
            // uses distToPos. Convert.ToInt32 rounds to the nearest integer, with ties going to
            // even, so 2.5 becomes 2.
            int posLeftX = Convert.ToInt32(fiberLeftPos[1] * distToPos2); // 丝杆导程=0.25mm
            int posLeftY = Convert.ToInt32(fiberLeftPosY[1] * distToPos);

            fixtrueLeft2.Move(0, posLeftX, 1000);
            fixtrueLeft1.Move(0, posLeftY, 1000);
        }

        /// <summary>
        /// Mirrors LeftAlignXY for the right fiber, using fiberRight from both cameras and fixtures
        /// Right2 and Right1.
        /// </summary>
        public static void RightAlignXY(double space = 0)
        {
            double[] fiberRightPos = new double[2];
            fiberRightPos[0] = cameraPreviewX.fiberRight[0] * pixelSize / lens;
            fiberRightPos[1] = cameraPreviewX.fiberRight[1] * pixelSize / lens;
            double[] fiberRightPosY = new double[2];
            fiberRightPosY[0] = cameraPreviewY.fiberRight[0] * pixelSize / lens;
            fiberRightPosY[1] = cameraPreviewY.fiberRight[1] * pixelSize / lens;

            int posRightX = Convert.ToInt32(fiberRightPos[1] * distToPos2);
            // The Y target is negated for the right side, matching the reversed direction of the
            // right Y fixture in btnExcuteRightY and its jog buttons.
            int posRightY = -Convert.ToInt32(fiberRightPosY[1] * distToPos);

            fixtrueRight2.Move(0, posRightX, 1000);
            fixtrueRight1.Move(0, posRightY, 1000);
        }

        /// <summary>
        /// Corrects the left fiber's tilt. Each view's angle, in degrees, is turned into a lateral
        /// offset, length × tan(angle), which is then scaled to steps for fixtrueLeft4 (X view) and
        /// fixtrueLeft3 (Y view).
        /// </summary>
        public static void LeftAlignXY1()
        {
            double angleLeftX = cameraPreviewX.angleLeft;
            double angleLeftY = cameraPreviewY.angleLeft;

            double xLength = 88.2;      //X1相机到光纤中心距离
            double yLength = 63.2;      //Y1相机到光纤中心距离
            // For example, with angleLeftX = 0.5°, tan(0.5°) ≈ 0.008727, and 88.2 × 0.008727 ≈
            // 0.770. The result then goes through the ×1000 and distToPos conversion below.
            double disX = xLength * Math.Tan(angleLeftX * Math.PI / 180);
            double disY = yLength * Math.Tan(angleLeftY * Math.PI / 180);

            // The ×1000 converts the offset into the units that distToPos expects. Both axes here
            // use distToPos and not distToPos2.
            int posLeftX1 = Convert.ToInt32(disX * 1000 * distToPos);
            int posLeftY1 = Convert.ToInt32(disY * 1000 * distToPos);

            fixtrueLeft4.Move(0, posLeftX1, 1000);
            fixtrueLeft3.Move(0, posLeftY1, 1000);
        }

        /// <summary>
        /// Tilt correction for the right fiber. It uses the same lengths and formula as
        /// LeftAlignXY1 but reads angleRight.
        /// </summary>
        public static void RightAlignXY1()
        {
            double angleRightX = cameraPreviewX.angleRight;
            double angleRightY = cameraPreviewY.angleRight;

            double xLength = 88.2;//X相机到光纤中心距离
            double yLength = 63.2;//Y相机到光纤中心距离
            double disX = xLength * Math.Tan(angleRightX * Math.PI / 180);
            double disY = yLength * Math.Tan(angleRightY * Math.PI / 180);

            int posRightX1 = Convert.ToInt32(disX * 1000 * distToPos);
            int posRightY1 = Convert.ToInt32(disY * 1000 * distToPos);

            // Both right angle targets are negated compared with the left side, so the same
            // measured angle turns the right fixtures the opposite way.
            fixtrueRight4.Move(0, -posRightX1, 1000);
            fixtrueRight3.Move(0, -posRightY1, 1000);
        }
        #endregion

        #region 手动移动
        /// <summary>
        /// Moves the left Z axis by the typed amount divided by 1000 and negated. For example, 500
        /// becomes PointMove(-0.5), while the same entry on the right side gives +0.5.
        /// </summary>
        private void btnExcuteLeftZ_Click(object sender, EventArgs e)
        {
            double posZ = -Convert.ToDouble(tbLeftZ.Text) / 1000;
            axisFixtrueLeft.PointMove(posZ);
        }

        /// <summary>
        /// Jogs while the button is held, with direction code 1. The MouseUp handler stops it.
        /// Every jog button in this region pairs a start on MouseDown with a stop on MouseUp.
        /// </summary>
        private void btnLeftUpZ_MouseDown(object sender, MouseEventArgs e)
        {
            axisFixtrueLeft.JogMove(jogMoveVel, 1);
        }

        private void btnLeftUpZ_MouseUp(object sender, MouseEventArgs e)
        {
            axisFixtrueLeft.StopMove();
        }

        private void btnLeftDownZ_MouseDown(object sender, MouseEventArgs e)
        {
            axisFixtrueLeft.JogMove(jogMoveVel, 0);
        }

        private void btnLeftDownZ_MouseUp(object sender, MouseEventArgs e)
        {
            axisFixtrueLeft.StopMove();
        }

        /// <summary>
        /// Steps for the left X fixture use distToPos2, the same scale LeftAlignXY uses for this
        /// fixture.
        /// </summary>
        private void btnExcuteLeftX_Click(object sender, EventArgs e)
        {
            int posX = Convert.ToInt32(Convert.ToDouble(tbLeftX.Text) * distToPos2);
            fixtrueLeft2.Move(0, posX, 1000);
        }

        /// <summary>
        /// Move with mode 2 and direction 1 at vMoveVel starts motion that runs until Stop is
        /// called on MouseUp.
        /// </summary>
        private void btnLeftUpX_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueLeft2.Move(2, 1, vMoveVel);
        }

        private void btnLeftUpX_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueLeft2.Stop();
        }

        private void btnLeftDownX_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueLeft2.Move(2, 0, vMoveVel);
        }

        private void btnLeftDownX_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueLeft2.Stop();
        }

        /// <summary>
        /// Left Y uses distToPos, with no sign change.
        /// </summary>
        private void btnExcuteLeftY_Click(object sender, EventArgs e)
        {
            int posY = Convert.ToInt32(Convert.ToDouble(tbLeftY.Text) * distToPos);
            fixtrueLeft1.Move(0, posY, 1000);
        }

        private void btnLeftUpY_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueLeft1.Move(2, 1, vMoveVel);
        }

        private void btnLeftUpY_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueLeft1.Stop();
        }

        private void btnLeftDownY_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueLeft1.Move(2, 0, vMoveVel);
        }

        private void btnLeftDownY_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueLeft1.Stop();
        }

        /// <summary>
        /// The left angle fixture for the X view takes steps scaled by distToPos. The value goes
        /// straight to steps, without the tangent conversion that LeftAlignXY1 applies.
        /// </summary>
        private void btnExcuteLeftX1_Click(object sender, EventArgs e)
        {
            int posX1 = Convert.ToInt32(Convert.ToDouble(tbLeftX1.Text) * distToPos);
            fixtrueLeft4.Move(0, posX1, 1000);
        }

        private void btnLeftUpX1_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueLeft4.Move(2, 1, vMoveVel);
        }

        private void btnLeftUpX1_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueLeft4.Stop();
        }

        private void btnLeftDownX1_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueLeft4.Move(2, 0, vMoveVel);
        }

        private void btnLeftDownX1_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueLeft4.Stop();
        }

        /// <summary>
        /// The left angle fixture for the Y view, scaled the same way as X1.
        /// </summary>
        private void btnExcuteLeftY1_Click(object sender, EventArgs e)
        {
            int posY1 = Convert.ToInt32(Convert.ToDouble(tbLeftY1.Text) * distToPos);
            fixtrueLeft3.Move(0, posY1, 1000);
        }

        private void btnLeftUpY1_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueLeft3.Move(2, 1, vMoveVel);
        }

        private void btnLeftUpY1_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueLeft3.Stop();
        }

        private void btnLeftDownY1_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueLeft3.Move(2, 0, vMoveVel);
        }

        private void btnLeftDownY1_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueLeft3.Stop();
        }

        /// <summary>
        /// The right Z axis takes the typed value divided by 1000 without negation, which is the
        /// opposite sign of the left Z handler.
        /// </summary>
        private void btnExcuteRightZ_Click(object sender, EventArgs e)
        {
            double posZ = Convert.ToDouble(tbRightZ.Text) / 1000 ;
            axisFixtrueRight.PointMove(posZ);
        }

        private void btnRightUpZ_MouseDown(object sender, MouseEventArgs e)
        {
            axisFixtrueRight.JogMove(jogMoveVel, 1);
        }

        private void btnRightUpZ_MouseUp(object sender, MouseEventArgs e)
        {
            axisFixtrueRight.StopMove();
        }

        private void btnRightDownZ_MouseDown(object sender, MouseEventArgs e)
        {
            axisFixtrueRight.JogMove(jogMoveVel, 0);
        }

        private void btnRightDownZ_MouseUp(object sender, MouseEventArgs e)
        {
            axisFixtrueRight.StopMove();
        }

        /// <summary>
        /// Right X uses distToPos2 without a sign change, the same as the left side.
        /// </summary>
        private void btnExcuteRightX_Click(object sender, EventArgs e)
        {
            double posX = Convert.ToDouble(tbRightX.Text);
            fixtrueRight2.Move(0, Convert.ToInt32(posX * distToPos2), 1000);
        }

        private void btnRightUpX_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueRight2.Move(2, 1, vMoveVel);
        }

        private void btnRightUpX_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueRight2.Stop();
        }

        private void btnRightDownX_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueRight2.Move(2, 0, vMoveVel);
        }

        private void btnRightDownX_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueRight2.Stop();
        }

        /// <summary>
        /// Right Y negates the step count, which is consistent with RightAlignXY.
        /// </summary>
        private void btnExcuteRightY_Click(object sender, EventArgs e)
        {
            int posY = -Convert.ToInt32(Convert.ToDouble(tbRightY.Text) * distToPos);
            fixtrueRight1.Move(0, posY, 1000);
        }

        /// <summary>
        /// For the right Y fixture the Up button sends direction 0 and Down sends 1, the reverse of
        /// the left side, which fits its negated targets.
        /// </summary>
        private void btnRightUpY_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueRight1.Move(2, 0, vMoveVel);
        }

        private void btnRightUpY_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueRight1.Stop();
        }

        private void btnRightDownY_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueRight1.Move(2, 1, vMoveVel);
        }

        private void btnRightDownY_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueRight1.Stop();
        }

        /// <summary>
        /// Right X1 keeps the sign of the entered value, even though RightAlignXY1 negates its
        /// computed targets.
        /// </summary>
        private void btnExcuteRightX1_Click(object sender, EventArgs e)
        {
            int posX1 = Convert.ToInt32(Convert.ToDouble(tbRightX1.Text) * distToPos);
            fixtrueRight4.Move(0, posX1, 1000);
        }

        private void btnRightUpX1_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueRight4.Move(2, 1, vMoveVel);
        }

        private void btnRightUpX1_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueRight4.Stop();
        }

        private void btnRightDownX1_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueRight4.Move(2, 0, vMoveVel);
        }

        private void btnRightDownX1_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueRight4.Stop();
        }

        private void btnExcuteRightY1_Click(object sender, EventArgs e)
        {
            int posY1 = Convert.ToInt32(Convert.ToDouble(tbRightY1.Text) * distToPos);
            fixtrueRight3.Move(0, posY1, 1000);
        }

        /// <summary>
        /// As with right Y, the Up and Down direction codes for right Y1 are swapped compared with
        /// the left side.
        /// </summary>
        private void btnRightUpY1_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueRight3.Move(2, 0, vMoveVel);
        }

        private void btnRightUpY1_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueRight3.Stop();
        }

        private void btnRightDownY1_MouseDown(object sender, MouseEventArgs e)
        {
            fixtrueRight3.Move(2, 1, vMoveVel);
        }

        private void btnRightDownY1_MouseUp(object sender, MouseEventArgs e)
        {
            fixtrueRight3.Stop();
        }

        /// <summary>
        /// Sets the fiber gap. The targets are -space/2 for the left fiber and +space/2 for the
        /// right, each axis moves by its measured distance from its target, and the result is
        /// divided by 1000 as in the other Z handlers.
        /// </summary>
        private void btnExcuteSpace_Click(object sender, EventArgs e)
        {
            double posLeft = -Convert.ToDouble(tbSpace.Text) / 2;
            double posRight = Convert.ToDouble(tbSpace.Text) / 2;
            // Left offset = current - target and right offset = target - current, which follows
            // the opposite Z signs. For example, with tbSpace 20, a left fiber at -15 gives -15 -
            // (-10) = -5, so PointMove(-0.005). A right fiber at 12 gives 10 - 12 = -2, so
            // PointMove(-0.002). The unrounded measurement is used, not the rounded label.
            double offsetLeftZ = cameraPreviewX.fiberLeft[0] * pixelSize / lens - posLeft;
            double offsetRightZ = posRight - cameraPreviewX.fiberRight[0] * pixelSize / lens;
            double disLeftZ = offsetLeftZ / 1000;
            double disRightZ = offsetRightZ / 1000;
            axisFixtrueLeft.PointMove(disLeftZ);
            axisFixtrueRight.PointMove(disRightZ);
        }

        /// <summary>
        /// Jogs both Z axes at half of jogMoveVel with the same direction code, and MouseUp stops
        /// both.
        /// </summary>
        private void btnSpaceUp_MouseDown(object sender, MouseEventArgs e)
        {
            axisFixtrueLeft.JogMove(jogMoveVel / 2, 1);
            axisFixtrueRight.JogMove(jogMoveVel / 2, 1);
        }

        private void btnSpaceUp_MouseUp(object sender, MouseEventArgs e)
        {
            axisFixtrueLeft.StopMove();
            axisFixtrueRight.StopMove();
        }

        private void btnSpaceDown_MouseDown(object sender, MouseEventArgs e)
        {
            axisFixtrueLeft.JogMove(jogMoveVel / 2, 0);
            axisFixtrueRight.JogMove(jogMoveVel / 2, 0);
        }

        private void btnSpaceDown_MouseUp(object sender, MouseEventArgs e)
        {
            axisFixtrueLeft.StopMove();
            axisFixtrueRight.StopMove();
        }

        //推杆整体移动
        private void btnMerge_Click(object sender, EventArgs e)
        {
            // Moves both Z axes by -tbDist/1000. Separate uses +tbDist/1000. For example, 100
            // becomes ±0.1.
            double distZ = Convert.ToDouble(tbDist.Text) / 1000;
            axisFixtrueLeft.PointMove(-distZ);
            axisFixtrueRight.PointMove(-distZ);
        }

        private void btnSeparate_Click(object sender, EventArgs e)
        {
            double distZ = Convert.ToDouble(tbDist.Text) / 1000;
            axisFixtrueLeft.PointMove(distZ);
            axisFixtrueRight.PointMove(distZ);
        }

        /// <summary>
        /// The two axes get opposite signs, so both fibers shift together rather than toward or
        /// away from each other. AllRight swaps the signs.
        /// </summary>
        private void btnAllLeft_Click(object sender, EventArgs e)
        {
            double distZ = Convert.ToDouble(tbDist.Text) / 1000;
            axisFixtrueLeft.PointMove(distZ);
            axisFixtrueRight.PointMove(-distZ);
        }

        private void btnAllRight_Click(object sender, EventArgs e)
        {
            double distZ = Convert.ToDouble(tbDist.Text) / 1000;
            axisFixtrueLeft.PointMove(-distZ);
            axisFixtrueRight.PointMove(distZ);
        }

        /// <summary>
        /// Drives the left fiber to the Z position typed in tbLeftPosZ, with offset = measured -
        /// target, as in btnExcuteSpace.
        /// </summary>
        private void btnLeftPosZ_Click(object sender, EventArgs e)
        {
            double fiberLeftZ = Convert.ToDouble(tbLeftPosZ.Text);
            double offsetLeftZ = cameraPreviewX.fiberLeft[0] * pixelSize / lens - fiberLeftZ;
            double disLeftZ = offsetLeftZ / 1000;
            
            axisFixtrueLeft.PointMove(disLeftZ);
        }

        /// <summary>
        /// Right-side version with offset = target - measured. A fiber already at the target gives
        /// 0 and does not move.
        /// </summary>
        private void btnRightPosZ_Click(object sender, EventArgs e)
        {
            double fiberRightZ = Convert.ToDouble(tbRightPosZ.Text);
            double offsetRightZ = fiberRightZ - cameraPreviewX.fiberRight[0] * pixelSize / lens;
            double disRightZ = offsetRightZ / 1000;
            axisFixtrueRight.PointMove(disRightZ);
        }


        #endregion

        /// <summary>
        /// Returns false when the cut-angle check is enabled and either fiber's cut angle reaches
        /// the limit. When isCALimit is false it always returns true.
        /// </summary>
        public bool CutAngleLimit()
        {
            if (isCALimit)
            {
                // The limit is read from tbCutAngle on each call and stored in cutAngleLimit. The
                // angles are parsed back from the labels that timer1 writes.
                cutAngleLimit = Convert.ToDouble(tbCutAngle.Text);
                // Splitting at the degree sign leaves the number, so "0.8°" becomes 0.8. The
                // labels must still hold timer1's format for this to work.
                double leftAngle = Convert.ToDouble(lbCutAngleLeft.Text.Split('°')[0]);
                double rightAngle = Convert.ToDouble(lbCutAngleRight.Text.Split('°')[0]);
                // Equal counts as failing. For example, with a limit of 1.0, readings of 0.8° and
                // 1.0° give false.
                if (leftAngle >= cutAngleLimit || rightAngle >= cutAngleLimit)
                {
                    return false;
                }
                return true;
            }
            return true;
        }
    }
}
