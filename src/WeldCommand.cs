/*
 * Defines the welding-program steps: each WeldCommand subclass carries its settings as properties
 * and, in Excute, drives hardware held in WeldForm's static fields. That hardware is the fiber
 * axes, fixture stages, laser, cameras, LED output and tension serial port. A WeldProgarm keeps
 * the steps in an ordered list, and the XmlInclude attributes let XmlSerializer save and load that
 * list with each step's concrete type. Most motion steps start their moves and then poll status
 * with Thread.Sleep until every involved axis or fixture reports done, so Excute blocks the
 * calling thread. Positioning steps scale camera-preview fiber coordinates by pixelSize / lens and
 * turn their differences from targets into moves.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace 四光束熔接系统
{
    /// <summary>
    /// Every concrete step must be listed here, because XmlSerializer only handles the derived
    /// types of an abstract base it has been told about; an unlisted subclass in ProgramSteps
    /// cannot be serialized.
    /// </summary>
    [XmlInclude(typeof(AdvanceLeft))]
    [XmlInclude(typeof(AdvanceRight))]
    [XmlInclude(typeof(AdvanceDouble))]
    [XmlInclude(typeof(WaitCommand))]
    [XmlInclude(typeof(OpenLaser))]
    [XmlInclude(typeof(CloseLaser))]
    [XmlInclude(typeof(ChangeLaser))]
    [XmlInclude(typeof(SetSpace))]
    [XmlInclude(typeof(AlignXY))]
    [XmlInclude(typeof(AlignXY1))]
    [XmlInclude(typeof(PartitionLine))]
    [XmlInclude(typeof(OpenLed))]
    [XmlInclude(typeof(CloseLed))]
    [XmlInclude(typeof(LeftFiberPosition))]
    [XmlInclude(typeof(RightFiberPosition))]
    [XmlInclude(typeof(DoublePosition))]
    [XmlInclude(typeof(CutAngleSet))]
    [XmlInclude(typeof(TensionZero))]
    public abstract class WeldCommand
    {
        /// <summary>
        /// Each of the subclass constructors below sets this display name, and being a public
        /// read/write property it is also written into the saved program.
        /// </summary>
        public string commandName { get; set; }
        public abstract void Excute();
    }

    public class AdvanceLeft : WeldCommand
    {
        /// <summary>
        /// Divided by 1000 before PointMove and negated for the left axis: MoveDist 200 becomes
        /// PointMove(-0.2).
        /// </summary>
        public double MoveDist { get; set; }
        /// <summary>
        /// Divided by 10 and used as the axis MaxVel for this move only: MoveSpeed 50 gives MaxVel
        /// 5.
        /// </summary>
        public double MoveSpeed { get; set; }
        /// <summary>
        /// When true, the polling loop checks WeldForm.tension on every pass and abandons the move
        /// once the reading passes TensionLimit.
        /// </summary>
        public bool TensionSwitch { get; set; }
        public double TensionLimit { get; set; }

        public AdvanceLeft()
        {
            commandName = "左推进";
        }

        public override void Excute()
        {
            // Saved so the axis speed can be put back once the move completes or is stopped.
            double originVel = WeldForm.axisFixtrueLeft.MaxVel;
            double dist = -MoveDist / 1000;
            double vel = MoveSpeed / 10;
            // MaxVel is changed before PointMove so the new speed applies to this move.
            WeldForm.axisFixtrueLeft.MaxVel = vel;
            WeldForm.axisFixtrueLeft.PointMove(dist);

            // Polls every 200 ms, and the tension check comes before the completion check, so an
            // over-limit reading stops the axis even on the pass where it would have finished.
            while (true)
            {
                if (TensionSwitch)
                {
                    int tension = WeldForm.tension;
                    // Aborts only when |tension| is strictly above |TensionLimit| and no more than
                    // 100. With TensionLimit 30, a reading of -45 stops the move, while readings
                    // of 30 or 120 do not.
                    if (Math.Abs(tension) > Math.Abs(TensionLimit) && Math.Abs(tension) <= 100)
                    {
                        // The axis is stopped and its speed restored before returning, so it is
                        // neither left moving nor left at this step's speed.
                        WeldForm.axisFixtrueLeft.StopMove();
                        WeldForm.axisFixtrueLeft.MaxVel = originVel;
                        // Appends the reading to the weld message box and returns normally without
                        // throwing, so the step simply ends early.
                        WeldForm.weldForm.tbWeldMessage.Text += String.Format("当前拉力为*{0}*，超过阈值，跳过本条指令！\r\n", tension);
                        return;
                    }
                }

                // A true move status counts as finished, and the saved speed is put back before
                // leaving the loop.
                if (WeldForm.axisFixtrueLeft.GetMoveStatus())
                {
                    WeldForm.axisFixtrueLeft.MaxVel = originVel;
                    break;
                }
                else
                {
                    Thread.Sleep(200);
                }
            }
        }
    }

    public class AdvanceRight : WeldCommand
    {
        public double MoveDist { get; set; }
        public double MoveSpeed { get; set; }
        public bool TensionSwitch { get; set; }
        public double TensionLimit { get; set; }

        public AdvanceRight()
        {
            commandName = "右推进";
        }

        public override void Excute()
        {
            double originVel = WeldForm.axisFixtrueRight.MaxVel;
            // Mirrors AdvanceLeft but moves in the positive direction: MoveDist 200 gives
            // PointMove(0.2).
            double dist = +MoveDist / 1000;
            double vel = MoveSpeed / 10;
            WeldForm.axisFixtrueRight.MaxVel = vel;
            WeldForm.axisFixtrueRight.PointMove(dist);

            while (true)
            {
                if (TensionSwitch)
                {
                    int tension = WeldForm.tension;
                    // Here a reading equal to |TensionLimit| already aborts, whereas AdvanceLeft
                    // needs a strictly greater one. The upper bound of 100 still applies.
                    if (Math.Abs(tension) >= Math.Abs(TensionLimit) && Math.Abs(tension) <= 100)
                    {
                        WeldForm.axisFixtrueRight.StopMove();
                        WeldForm.axisFixtrueRight.MaxVel = originVel;
                        WeldForm.weldForm.tbWeldMessage.Text += String.Format("当前拉力为*{0}*，超过阈值，跳过本条指令！\r\n", tension);
                        return;
                    }
                }

                if (WeldForm.axisFixtrueRight.GetMoveStatus())
                {
                    WeldForm.axisFixtrueRight.MaxVel = originVel;
                    break;
                }
                else
                {
                    Thread.Sleep(200);
                }
            }
        }
    }

    public class AdvanceDouble : WeldCommand
    {
        public double LeftMoveDist { get; set; }
        public double LeftMoveSpeed { get; set; }
        public double RightMoveDist { get; set; }
        public double RightMoveSpeed { get; set; }
        public bool TensionSwitch { get; set; }
        public double TensionLimit { get; set; }

        public AdvanceDouble()
        {
            commandName = "双推进";
        }

        public override void Excute()
        {
            // Both original speeds are captured before either is changed, so both can be restored
            // on whichever path the loop exits.
            double originVel1 = WeldForm.axisFixtrueLeft.MaxVel;
            double vel1 = LeftMoveSpeed / 10;
            double originVel2 = WeldForm.axisFixtrueRight.MaxVel;
            double vel2 = RightMoveSpeed / 10;
            WeldForm.axisFixtrueLeft.MaxVel = vel1;
            WeldForm.axisFixtrueRight.MaxVel = vel2;

            // Uses the same scaling and signs as the single-side steps, left negative and right
            // positive. Both moves are issued before polling starts.
            double dist1 = -LeftMoveDist / 1000;
            WeldForm.axisFixtrueLeft.PointMove(dist1);
            double dist2 = +RightMoveDist / 1000;
            WeldForm.axisFixtrueRight.PointMove(dist2);

            while (true)
            {
                if (TensionSwitch)
                {
                    int tension = WeldForm.tension;
                    // A single over-limit reading stops both axes, even if one of them has already
                    // arrived.
                    if (Math.Abs(tension) >= Math.Abs(TensionLimit) && Math.Abs(tension) <= 100)
                    {
                        WeldForm.axisFixtrueLeft.StopMove();
                        WeldForm.axisFixtrueRight.StopMove();
                        WeldForm.axisFixtrueLeft.MaxVel = originVel1;
                        WeldForm.axisFixtrueRight.MaxVel = originVel2;
                        WeldForm.weldForm.tbWeldMessage.Text += String.Format("当前拉力为*{0}*，超过阈值，跳过本条指令！\r\n", tension);
                        return;
                    }
                }

                // Finishes only when both axes report done, and polls at 500 ms rather than the
                // 200 ms used by the single-side steps.
                if (WeldForm.axisFixtrueLeft.GetMoveStatus() && WeldForm.axisFixtrueRight.GetMoveStatus())
                {
                    WeldForm.axisFixtrueLeft.MaxVel = originVel1;
                    WeldForm.axisFixtrueRight.MaxVel = originVel2;
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }
    }

    public class OpenLaser : WeldCommand
    {
        public double LaserPower { get; set; }

        public OpenLaser()
        {
            commandName = "开启激光";
        }

        public override void Excute()
        {
            // A GtsException from either call is shown in a message box, which waits until it is
            // dismissed, and is then swallowed, so Excute returns normally. If Open throws, the
            // power is not set.
            try
            {
                WeldForm.laser.Open();
                WeldForm.laser.ChangePower(LaserPower);
            }
            catch (GtsException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }

    public class CloseLaser : WeldCommand
    {
        public CloseLaser()
        {
            commandName = "关闭激光";
        }

        public override void Excute()
        {
            // Closes the laser without touching the power setting and without the exception
            // handling that OpenLaser has.
            WeldForm.laser.Close();
        }
    }

    public class ChangeLaser : WeldCommand
    {
        public double LaserPower { get; set; }

        public ChangeLaser()
        {
            commandName = "激光设置";
        }

        public override void Excute()
        {
            // Only changes the power; it does not open the laser.
            WeldForm.laser.ChangePower(LaserPower);
        }
    }

    public class WaitCommand : WeldCommand
    {
        public double WaitTime { get; set; }

        public WaitCommand()
        {
            commandName = "等待";
        }

        public override void Excute()
        {
            // WaitTime is in seconds, and the int cast truncates: 1.5 gives Sleep(1500), and
            // 0.0005 gives Sleep(0). A negative result makes Thread.Sleep throw, except exactly
            // -1, which waits forever.
            Thread.Sleep((int)(WaitTime * 1000));
        }
    }

    public class SetSpace : WeldCommand
    {
        /// <summary>
        /// Target gap in the camera-scaled units, that is a preview coordinate multiplied by
        /// pixelSize / lens.
        /// </summary>
        public double Space { get; set; }

        public SetSpace()
        {
            commandName = "设置间距";
        }

        public override void Excute()
        {
            Thread.Sleep(500);
            //Get FOV
            double leftFibDistX = WeldForm.cameraPreviewX.fiberLeft[0] * WeldForm.pixelSize / WeldForm.lens;
            // Only index 0 of each fiber array feeds the gap. With pixelSize 3 and lens 1.5, a
            // value of 100 becomes 200.
            double rightFibDistX = WeldForm.cameraPreviewX.fiberRight[0] * WeldForm.pixelSize / WeldForm.lens;
            //Distance 
            double leftDist = (leftFibDistX + Space / 2) / 1000;
            // The left fiber moves by its position plus Space/2 and the right by Space/2 minus its
            // position, both divided by 1000. Example: Space 20, left at -30 and right at 40 give
            // left -0.02 and right (10-40)/1000 = -0.03.
            double rightDist = (Space / 2 - rightFibDistX) / 1000;
            //Move Left
            WeldForm.axisFixtrueLeft.PointMove(leftDist);
            //Move Right
            WeldForm.axisFixtrueRight.PointMove(rightDist);

            // No tension check and no speed change here, so both moves run at each axis's current
            // MaxVel.
            while (true)
            {
                if (WeldForm.axisFixtrueLeft.GetMoveStatus() && WeldForm.axisFixtrueRight.GetMoveStatus())
                {
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }
    }

    /// <summary>
    /// 消除第一维的光纤位置偏差，以便后续精确定位
    /// </summary>
    public class AlignXY : WeldCommand
    {   
        /// <summary>
        /// The name must match the command list entry: the editor lists steps by commandName, and
        /// a list box refuses a null item.
        /// </summary>
        public AlignXY()
        {
            commandName = "XY 对齐";
        }

        public override void Excute()
        {
            // Both sides are asked to align before the wait loop begins.
            Thread.Sleep(500);
            //Left
            WeldForm.LeftAlignXY(0);
            WeldForm.RightAlignXY(0);
            while (true)
            {
                // GetStatus refreshes each fixture's Status field and has to be called before
                // Status is read below. A Status of 0 counts as idle.
                WeldForm.fixtrueLeft1.GetStatus();
                WeldForm.fixtrueLeft2.GetStatus();
                WeldForm.fixtrueRight1.GetStatus();
                WeldForm.fixtrueRight2.GetStatus();
                // Waits for both fiber axes and for fixtures 1 and 2 on each side; fixtures 3 and
                // 4 are left to AlignXY1.
                if (WeldForm.axisFixtrueLeft.GetMoveStatus() && WeldForm.axisFixtrueRight.GetMoveStatus() &&
                    WeldForm.fixtrueLeft1.Status == 0 && WeldForm.fixtrueLeft2.Status == 0 &&
                    WeldForm.fixtrueRight1.Status == 0 && WeldForm.fixtrueRight2.Status == 0)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }
    }

    public class AlignXY1 : WeldCommand
    {
        public AlignXY1()
        {
            commandName = "XYθ 对齐";
        }

        public override void Excute()
        {
            Thread.Sleep(500);
            //Left
            WeldForm.LeftAlignXY1();
            WeldForm.RightAlignXY1();
            while (true)
            {
                // Only fixtures 3 and 4 on each side are polled; the fiber axes are not checked,
                // unlike in AlignXY.
                WeldForm.fixtrueLeft3.GetStatus();
                WeldForm.fixtrueLeft4.GetStatus();
                WeldForm.fixtrueRight3.GetStatus();
                WeldForm.fixtrueRight4.GetStatus();
                if (WeldForm.fixtrueLeft3.Status == 0 && WeldForm.fixtrueLeft4.Status == 0 &&
                    WeldForm.fixtrueRight3.Status == 0 && WeldForm.fixtrueRight4.Status == 0)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }
    }

    /// <summary>
    /// 分割线，用于流程分割线
    /// </summary>
    public class PartitionLine : WeldCommand
    {    
        /// <summary>
        /// Text saved with the separator; Excute does nothing, so this step only divides the
        /// program into sections.
        /// </summary>
        public string PartiionText { get; set; }

        public PartitionLine()
        {
            commandName = "分割线";
        }

        public override void Excute()
        {
        }
    }

    /// <summary>
    /// 开LED灯
    /// </summary>
    public class OpenLed : WeldCommand
    {
        public OpenLed()
        {
            commandName = "开灯";
        }

        public override void Excute()
        {
            // Digital output 2 is switched on, then the exposures saved by the last CloseLed are
            // restored. Before any CloseLed has run, both stored exposures are still 0.
            ControlCard.Card.SetDo(2, true);
            WeldForm.cameraX.SetExposure(WeldForm.cameraExposureX);
            WeldForm.cameraY.SetExposure(WeldForm.cameraExposureY);
        }
    }

    /// <summary>
    /// 关LED灯
    /// </summary>
    public class CloseLed : WeldCommand
    {
        public CloseLed()
        {
            commandName = "关灯";
        }

        public override void Excute()
        {
            // The current exposures are saved first so that OpenLed can restore them. The cameras
            // are then set to 30000 before output 2 is switched off.
            WeldForm.cameraExposureX = WeldForm.cameraX.GetExposure();
            WeldForm.cameraExposureY= WeldForm.cameraY.GetExposure();
            WeldForm.cameraX.SetExposure(30000);
            WeldForm.cameraY.SetExposure(30000);
            ControlCard.Card.SetDo(2, false);
        }
    }

    /// <summary>
    /// 左光纤到位
    /// </summary>
    public class LeftFiberPosition : WeldCommand
    {
        /// <summary>
        /// Left-fiber targets in camera-scaled units. Z is compared with preview X index 0, X with
        /// the negated preview X index 1, and Y with the negated preview Y index 1.
        /// </summary>
        public double PositionZ { get; set; }
        public double PositionX { get; set; }
        public double PositionY { get; set; }

        public LeftFiberPosition()
        {
            commandName = "左光纤到位";
        }

        public override void Excute()
        {
            Thread.Sleep(500);
            //TC Camera FOV
            double[] fibLeftTCCamera = new double[2];
            fibLeftTCCamera[0] = WeldForm.cameraPreviewX.fiberLeft[0] * WeldForm.pixelSize / WeldForm.lens;
            // The second coordinate has its sign flipped after the same pixelSize / lens scaling.
            fibLeftTCCamera[1] = -WeldForm.cameraPreviewX.fiberLeft[1] * WeldForm.pixelSize / WeldForm.lens;
            //FF Camera FOV
            double[] fibLeftFFCamera = new double[2];
            fibLeftFFCamera[0] = WeldForm.cameraPreviewY.fiberLeft[0] * WeldForm.pixelSize / WeldForm.lens;
            fibLeftFFCamera[1] = -WeldForm.cameraPreviewY.fiberLeft[1] * WeldForm.pixelSize / WeldForm.lens;
            //Distance xyz
            double distZ = (fibLeftTCCamera[0] - PositionZ) / 1000;
            // Convert.ToInt32 rounds to the nearest integer, with ties going to even, so 2.5
            // becomes 2 and 3.5 becomes 4. Results outside the int range throw OverflowException.
            int distX = Convert.ToInt32((PositionX - fibLeftTCCamera[1]) * WeldForm.distToPos2);
            int distY = Convert.ToInt32((PositionY - fibLeftFFCamera[1]) * WeldForm.distToPos);
            //Move 光纤Z
            WeldForm.axisFixtrueLeft.PointMove(distZ);         
            //Move 光纤X
            WeldForm.fixtrueLeft2.Move(0, distX, 1000);
            //Move 光纤Y
            WeldForm.fixtrueLeft1.Move(0, distY, 1000);
            // Waits for the left axis and both left fixtures, refreshing fixture status on each
            // pass.
            while (true)
            {
                WeldForm.fixtrueLeft1.GetStatus();
                WeldForm.fixtrueLeft2.GetStatus();
                if (WeldForm.axisFixtrueLeft.GetMoveStatus() &&
                    WeldForm.fixtrueLeft1.Status == 0 && 
                    WeldForm.fixtrueLeft2.Status == 0)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }
    }

    /// <summary>
    /// 右光纤到位
    /// </summary>
    public class RightFiberPosition : WeldCommand
    {
        public double PositionZ { get; set; }
        public double PositionX { get; set; }
        public double PositionY { get; set; }

        public RightFiberPosition()
        {
            commandName = "右光纤到位";
        }

        public override void Excute()
        {
            Thread.Sleep(500);
            //TC Camera FOV
            double[] fibRightTCCamera = new double[2];
            fibRightTCCamera[0] = WeldForm.cameraPreviewX.fiberRight[0] * WeldForm.pixelSize / WeldForm.lens;
            fibRightTCCamera[1] = -WeldForm.cameraPreviewX.fiberRight[1] * WeldForm.pixelSize / WeldForm.lens;
            //FF Camera FOV
            double[] fibRightFFCamera = new double[2];
            fibRightFFCamera[0] = WeldForm.cameraPreviewY.fiberRight[0] * WeldForm.pixelSize / WeldForm.lens;
            fibRightFFCamera[1] = -WeldForm.cameraPreviewY.fiberRight[1] * WeldForm.pixelSize / WeldForm.lens;
            //Distance xyz
            double distZ = (PositionZ - fibRightTCCamera[0]) / 1000;
            int distX = Convert.ToInt32((PositionX - fibRightTCCamera[1]) * WeldForm.distToPos2);
            int distY = Convert.ToInt32((fibRightFFCamera[1] - PositionY) * WeldForm.distToPos);
            //Move 光纤Z
            WeldForm.axisFixtrueRight.PointMove(distZ);
            //Move 光纤X
            WeldForm.fixtrueRight2.Move(0, distX, 1000);
            //Move 光纤Y
            WeldForm.fixtrueRight1.Move(0, distY, 1000);
            while (true)
            {
                WeldForm.fixtrueRight1.GetStatus();
                WeldForm.fixtrueRight2.GetStatus();
                if (WeldForm.axisFixtrueRight.GetMoveStatus() &&
                    WeldForm.fixtrueRight1.Status == 0 &&
                    WeldForm.fixtrueRight2.Status == 0)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }
    }

    public class DoublePosition : WeldCommand
    {
        public double LeftPositionZ { get; set; }
        public double LeftPositionX { get; set; }
        public double LeftPositionY { get; set; }
        public double RightPositionZ { get; set; }
        public double RightPositionX { get; set; }
        public double RightPositionY { get; set; }

        public DoublePosition()
        {
            commandName = "双到位";
        }

        public override void Excute()
        {
            // Samples both previews once and computes all six distances before any move starts, so
            // the later moves cannot change the measured positions.
            Thread.Sleep(500);
            //TC Camera FOV
            double[] fibLeftTCCamera = new double[2];
            fibLeftTCCamera[0] = WeldForm.cameraPreviewX.fiberLeft[0] * WeldForm.pixelSize / WeldForm.lens;
            fibLeftTCCamera[1] = -WeldForm.cameraPreviewX.fiberLeft[1] * WeldForm.pixelSize / WeldForm.lens;
            //FF Camera FOV
            double[] fibLeftFFCamera = new double[2];
            fibLeftFFCamera[0] = WeldForm.cameraPreviewY.fiberLeft[0] * WeldForm.pixelSize / WeldForm.lens;
            fibLeftFFCamera[1] = -WeldForm.cameraPreviewY.fiberLeft[1] * WeldForm.pixelSize / WeldForm.lens;           
            //Distance xyz
            double distLeftZ = (fibLeftTCCamera[0] - LeftPositionZ) / 1000;
            int distLeftX = Convert.ToInt32((LeftPositionX - fibLeftTCCamera[1]) * WeldForm.distToPos2);
            int distLeftY = Convert.ToInt32((LeftPositionY - fibLeftFFCamera[1]) * WeldForm.distToPos);

            //TC Camera FOV
            double[] fibRightTCCamera = new double[2];
            fibRightTCCamera[0] = WeldForm.cameraPreviewX.fiberRight[0] * WeldForm.pixelSize / WeldForm.lens;
            fibRightTCCamera[1] = -WeldForm.cameraPreviewX.fiberRight[1] * WeldForm.pixelSize / WeldForm.lens;
            //FF Camera FOV
            double[] fibRightFFCamera = new double[2];
            fibRightFFCamera[0] = WeldForm.cameraPreviewY.fiberRight[0] * WeldForm.pixelSize / WeldForm.lens;
            fibRightFFCamera[1] = -WeldForm.cameraPreviewY.fiberRight[1] * WeldForm.pixelSize / WeldForm.lens;
            //Distance xyz
            double distRightZ = (RightPositionZ - fibRightTCCamera[0]) / 1000;
            int distRightX = Convert.ToInt32((RightPositionX - fibRightTCCamera[1]) * WeldForm.distToPos2);
            int distRightY = Convert.ToInt32((fibRightFFCamera[1] - RightPositionY) * WeldForm.distToPos);

            //Move 光纤Z
            WeldForm.axisFixtrueLeft.PointMove(distLeftZ);
            //Move 光纤X
            WeldForm.fixtrueLeft2.Move(0, distLeftX, 1000);
            //Move 光纤Y
            WeldForm.fixtrueLeft1.Move(0, distLeftY, 1000);

            //Move 光纤Z
            WeldForm.axisFixtrueRight.PointMove(distRightZ);
            //Move 光纤X
            WeldForm.fixtrueRight2.Move(0, distRightX, 1000);
            //Move 光纤Y
            WeldForm.fixtrueRight1.Move(0, distRightY, 1000);

            // Finishes only when both fiber axes and all four positioning fixtures report done.
            while (true)
            {
                WeldForm.fixtrueLeft1.GetStatus();
                WeldForm.fixtrueLeft2.GetStatus();
                WeldForm.fixtrueRight1.GetStatus();
                WeldForm.fixtrueRight2.GetStatus();
                if (WeldForm.axisFixtrueLeft.GetMoveStatus() &&
                    WeldForm.fixtrueLeft1.Status == 0 &&
                    WeldForm.fixtrueLeft2.Status == 0 && 
                    WeldForm.axisFixtrueRight.GetMoveStatus() &&
                    WeldForm.fixtrueRight1.Status == 0 &&
                    WeldForm.fixtrueRight2.Status == 0)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }
    }

    /// <summary>
    /// 切割角补偿
    /// </summary>
    public class CutAngleSet : WeldCommand
    {   
        public bool AngleOffset { get; set; }
        public double AngleLimit { get; set; }

        public CutAngleSet()
        {
            commandName = "切割角补偿";
        }

        public override void Excute()
        {
        }
    }

    /// <summary>
    /// 拉力清零
    /// </summary>
    public class TensionZero : WeldCommand
    {
        public TensionZero()
        {
            commandName = "拉力清零";
        }

        public override void Excute()
        {
            // The six bytes are written unchanged from offset 0, and the spTension port must
            // already be open or SerialPort.Write throws InvalidOperationException.
            byte[] byteReset = { 0xCC, 0x00, 0x00, 0x00, 0x00, 0xCC };
            WeldForm.weldForm.spTension.Write(byteReset, 0, 6);
            Thread.Sleep(1000);//zero Preserve 1s
        }
    }

    /// <summary>
    /// 熔接程序
    /// </summary>
    public class WeldProgarm
    {
        public string WeldProgramName { get; set; }
        /// <summary>
        /// Steps are held in list order. Creating the list in the constructor means a new program
        /// starts empty rather than null.
        /// </summary>
        public List<WeldCommand> ProgramSteps { get; set; }

        public WeldProgarm()
        {
            ProgramSteps = new List<WeldCommand>();
        }
    }
}
