/*
 * Builds a weld program from the form's text boxes and saves it as XML, toggles a cut-angle limit
 * flag, and disposes the form's components. The save handler parses each parameter into form
 * fields and derives push and pull speeds. It then rebuilds regular_weldProgarm's step list from
 * scratch in a fixed order: laser on, repeated alignment, a cleaning burn, more alignment rounds,
 * a staged approach, the weld position, prefuse, push, weld, pull, laser off and the cut-angle
 * settings. The finished program is serialized to a file named by tbProgramName under programPath,
 * and the parsed values stay in form fields after the handler returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace 四光束熔接系统
{
    public partial class WeldForm : Form
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            cleanPower = Convert.ToDouble(tbCleanPower.Text);
            cleanTime = Convert.ToDouble(tbCleanTime.Text);
            prefusePower = Convert.ToDouble(tbPrefusePower.Text);
            prefuseTime = Convert.ToDouble(tbPrefuseTime.Text);
            laserPower1 = Convert.ToDouble(tbLaserPower1.Text);
            laserTime1 = Convert.ToDouble(tbLaserTime1.Text);
            laserPower2 = Convert.ToDouble(tbLaserPower2.Text);
            laserTime2 = Convert.ToDouble(tbLaserTime2.Text);
            pullPower= Convert.ToDouble(tbPullPower.Text);
            pullTime = Convert.ToDouble(tbPullTime.Text);
            // Both sides move, so each gets half the entered distance: entering 10 moves left +5
            // and right -5, closing the gap by 10. The pull distance on the next line is halved
            // the same way.
            pushDistance = Convert.ToDouble(tbPushDistance.Text)/2;
            pullDistance = Convert.ToDouble(tbPullDistance.Text) / 2;
            weldOffset = Convert.ToDouble(tbWeldOffset.Text);
            positionOffset = Convert.ToDouble(tbPositonOffset.Text);
            isAngleOffset = cbCA.Checked;
            angleLimit = Convert.ToDouble(tbAngleLimit.Text);

            // Double division does not throw, so a zero time here yields infinity or NaN; the
            // checks below replace such speeds with 0.
            double pushSpeed = pushDistance / laserTime1;
            double pullSpeed = pullDistance / pullTime;

            // A zero time or a zero distance disables the whole push: time, distance and speed are
            // zeroed and both boxes show 0, so the saved push step moves nothing.
            if (laserTime1 == 0||pushDistance==0)
            {
                laserTime1 = 0;
                pushDistance = 0;
                pushSpeed = 0;
                tbLaserTime1.Text = "0";
                tbPushDistance.Text = "0";
            }
            // The pull stage follows the same rule, so a zero in either box zeroes the pull time,
            // distance and speed.
            if (pullTime == 0 || pullDistance == 0)
            {
                pullTime = 0;
                pullDistance = 0;
                pullSpeed = 0;
                tbPullTime.Text = "0";
                tbPullDistance.Text = "0";
            }

            ChangeLaser cleanLaser = new ChangeLaser();
            cleanLaser.LaserPower = cleanPower;
            WaitCommand cleanWait = new WaitCommand();
            cleanWait.WaitTime = cleanTime;

            DoublePosition weldPosition = new DoublePosition();
            weldPosition.LeftPositionX = 0;
            weldPosition.LeftPositionY = 0;
            // The two sides sit 100 apart, shifted together by weldOffset; with weldOffset 2 the
            // left Z is -48 and the right Z is 52.
            weldPosition.LeftPositionZ = -50+weldOffset;
            weldPosition.RightPositionX = 0;
            weldPosition.RightPositionY = 0;
            weldPosition.RightPositionZ = 50+weldOffset;
            AdvanceDouble positionAdvance = new AdvanceDouble();
            // The sides move in opposite directions by 50 plus positionOffset each at speed 100;
            // with positionOffset 1 the left moves +51 and the right -51.
            positionAdvance.LeftMoveDist = 50+positionOffset;
            positionAdvance.LeftMoveSpeed = 100;
            positionAdvance.RightMoveDist = -50-positionOffset;
            positionAdvance.RightMoveSpeed = 100;

            ChangeLaser prefuseLaser = new ChangeLaser();
            prefuseLaser.LaserPower = prefusePower;
            WaitCommand prefuseWait = new WaitCommand();
            prefuseWait.WaitTime = prefuseTime;

            ChangeLaser overlapLaser = new ChangeLaser();
            overlapLaser.LaserPower = laserPower1;
            AdvanceDouble pushAdvance = new AdvanceDouble();
            pushAdvance.LeftMoveDist = pushDistance;
            pushAdvance.LeftMoveSpeed = pushSpeed;
            pushAdvance.RightMoveDist = -pushDistance;
            pushAdvance.RightMoveSpeed = pushSpeed;

            ChangeLaser weldLaser = new ChangeLaser();
            weldLaser.LaserPower = laserPower2;
            WaitCommand weldWait = new WaitCommand();
            weldWait.WaitTime = laserTime2;

            ChangeLaser pullLaser = new ChangeLaser();
            pullLaser.LaserPower = pullPower;
            AdvanceDouble pullAdvance = new AdvanceDouble();
            // The pull step uses the opposite signs to the push step: left moves negative and
            // right moves positive.
            pullAdvance.LeftMoveDist = -pullDistance;
            pullAdvance.LeftMoveSpeed = pullSpeed;
            pullAdvance.RightMoveDist = pullDistance;
            pullAdvance.RightMoveSpeed = pullSpeed;

            CutAngleSet cutAngleSet = new CutAngleSet();
            cutAngleSet.AngleLimit = angleLimit;
            cutAngleSet.AngleOffset = isAngleOffset;

            // Clearing first makes each save write only the steps built below, instead of
            // appending them to an earlier save's list.
            regular_weldProgarm.ProgramSteps.Clear();//清空列表

            // The laser opens at power 1 and the program waits 1 before the first alignment round.
            regular_weldProgarm.ProgramSteps.Add(new OpenLaser() { LaserPower = 1 });
            regular_weldProgarm.ProgramSteps.Add(new WaitCommand { WaitTime = 1 });

            regular_weldProgarm.ProgramSteps.Add(new SetSpace() { Space = 600 });
            regular_weldProgarm.ProgramSteps.Add(new AlignXY());
            regular_weldProgarm.ProgramSteps.Add(new AlignXY1());

            // Ten extra AlignXY steps follow the SetSpace and AlignXY1 pair; the same pattern
            // repeats three more times after cleaning.
            for (int j = 0; j < 10; j++)
            {
                regular_weldProgarm.ProgramSteps.Add(new AlignXY());
            }

            regular_weldProgarm.ProgramSteps.Add(cleanLaser);
            regular_weldProgarm.ProgramSteps.Add(cleanWait);
            // After the cleaning wait, the power returns to 1 before realignment.
            regular_weldProgarm.ProgramSteps.Add(new ChangeLaser() { LaserPower = 1 });
            for (int j = 0; j < 3; j++)
            {
                regular_weldProgarm.ProgramSteps.Add(new SetSpace() { Space = 600 });
                regular_weldProgarm.ProgramSteps.Add(new AlignXY());
                regular_weldProgarm.ProgramSteps.Add(new AlignXY1());
                for (int i = 0; i < 10; i++)
                {
                    regular_weldProgarm.ProgramSteps.Add(new AlignXY());
                }
            }
            // The sides approach in stages of 300, 200 and 100 before the final weldPosition.
            regular_weldProgarm.ProgramSteps.Add(new DoublePosition
            { LeftPositionX = 0, LeftPositionY = 0, LeftPositionZ = -300, RightPositionX = 0, RightPositionY = 0, RightPositionZ = 300 });
            regular_weldProgarm.ProgramSteps.Add(new DoublePosition
            { LeftPositionX = 0, LeftPositionY = 0, LeftPositionZ = -200, RightPositionX = 0, RightPositionY = 0, RightPositionZ = 200 });
            regular_weldProgarm.ProgramSteps.Add(new DoublePosition
            { LeftPositionX = 0, LeftPositionY = 0, LeftPositionZ = -100, RightPositionX = 0, RightPositionY = 0, RightPositionZ = 100 });
            for (int j = 0; j < 10; j++)
            {
                // The same weldPosition instance is added ten times, and XmlSerializer writes
                // each entry as its own element.
                regular_weldProgarm.ProgramSteps.Add(weldPosition);
            }
            // The order from here matters: advance into position, prefuse hold, overlap power with
            // the push move, weld power with a timed hold, pull power with the pull move, then
            // close the laser.
            regular_weldProgarm.ProgramSteps.Add(positionAdvance);
            regular_weldProgarm.ProgramSteps.Add(prefuseLaser);
            regular_weldProgarm.ProgramSteps.Add(prefuseWait);
            regular_weldProgarm.ProgramSteps.Add(overlapLaser);
            regular_weldProgarm.ProgramSteps.Add(pushAdvance);

            regular_weldProgarm.ProgramSteps.Add(weldLaser);
            regular_weldProgarm.ProgramSteps.Add(weldWait);
            regular_weldProgarm.ProgramSteps.Add(pullLaser);
            regular_weldProgarm.ProgramSteps.Add(pullAdvance);
            regular_weldProgarm.ProgramSteps.Add(new CloseLaser());
            // The cut-angle settings are the last step, added after the laser is closed.
            regular_weldProgarm.ProgramSteps.Add(cutAngleSet);

            // FileMode.Create replaces any existing file of the same name; the path joins
            // programPath and the typed name with a backslash.
            FileStream fs = new FileStream(programPath + @"\" + tbProgramName.Text, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            // The serializer is built from the runtime type of regular_weldProgarm, so that type
            // decides the XML layout.
            XmlSerializer serializer = new XmlSerializer(regular_weldProgarm.GetType());
            serializer.Serialize(fs, regular_weldProgarm);
            fs.Close();
        }


        private void btnCA_Click(object sender, EventArgs e)
        {
           // Each click flips btnCA between its two labels and sets isCALimit to true when the
           // label becomes "关闭" and to false when it becomes "启用", so the label and the flag stay
           // in step.
           if(btnCA.Text== "启用")
            {
                btnCA.Text = "关闭";
                isCALimit = true;
            }
            else
            {
                btnCA.Text = "启用";
                isCALimit = false;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, while the base Form disposal runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
