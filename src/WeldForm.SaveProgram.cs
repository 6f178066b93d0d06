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
            // Non-numeric text throws FormatException here, before the step list is cleared, so
            // the previous list stays.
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
            // The entered distance is halved because both sides move it at once in opposite
            // directions, so the gap closes by the full entered value. For example, 20 entered
            // gives 10 per side.
            pushDistance = Convert.ToDouble(tbPushDistance.Text)/2;
            pullDistance = Convert.ToDouble(tbPullDistance.Text) / 2;
            weldOffset = Convert.ToDouble(tbWeldOffset.Text);
            positionOffset = Convert.ToDouble(tbPositonOffset.Text);
            // CutAngleSet takes this checkbox value, not isCALimit toggled by btnCA.
            isAngleOffset = cbCA.Checked;
            angleLimit = Convert.ToDouble(tbAngleLimit.Text);

            // Speeds are worked out before the zero checks. A zero time gives Infinity or NaN
            // rather than an exception, and the checks below replace it with 0. The push runs over
            // laserTime1 with no separate wait. For example, 10 per side over 5 gives speed 2.
            double pushSpeed = pushDistance / laserTime1;
            double pullSpeed = pullDistance / pullTime;

            // The text boxes are reset too, so the form shows the zeroed values that get saved.
            if (laserTime1 == 0||pushDistance==0)
            {
                laserTime1 = 0;
                pushDistance = 0;
                pushSpeed = 0;
                tbLaserTime1.Text = "0";
                tbPushDistance.Text = "0";
            }
            if (pullTime == 0 || pullDistance == 0)
            {
                pullTime = 0;
                pullDistance = 0;
                pullSpeed = 0;
                tbPullTime.Text = "0";
                tbPullDistance.Text = "0";
            }

            ChangeLaser program2 = new ChangeLaser();
            program2.LaserPower = cleanPower;
            WaitCommand program3 = new WaitCommand();
            program3.WaitTime = cleanTime;

            DoublePosition program0 = new DoublePosition();
            program0.LeftPositionX = 0;
            program0.LeftPositionY = 0;
            // Both Z targets shift by weldOffset in the same direction. For example, weldOffset 5
            // gives -45 and 55.
            program0.LeftPositionZ = -50+weldOffset;
            program0.RightPositionX = 0;
            program0.RightPositionY = 0;
            program0.RightPositionZ = 50+weldOffset;
            AdvanceDouble program1 = new AdvanceDouble();
            // Each side advances toward the other by 50 plus positionOffset. For example, an
            // offset of 2 gives 52 and -52.
            program1.LeftMoveDist = 50+positionOffset;
            program1.LeftMoveSpeed = 100;
            program1.RightMoveDist = -50-positionOffset;
            program1.RightMoveSpeed = 100;

            ChangeLaser program5 = new ChangeLaser();
            program5.LaserPower = prefusePower;
            WaitCommand program7 = new WaitCommand();
            program7.WaitTime = prefuseTime;

            ChangeLaser program9 = new ChangeLaser();
            program9.LaserPower = laserPower1;
            AdvanceDouble program11 = new AdvanceDouble();
            program11.LeftMoveDist = pushDistance;
            program11.LeftMoveSpeed = pushSpeed;
            program11.RightMoveDist = -pushDistance;
            program11.RightMoveSpeed = pushSpeed;

            ChangeLaser program13 = new ChangeLaser();
            program13.LaserPower = laserPower2;
            WaitCommand program15 = new WaitCommand();
            program15.WaitTime = laserTime2;

            ChangeLaser program17 = new ChangeLaser();
            program17.LaserPower = pullPower;
            AdvanceDouble program19 = new AdvanceDouble();
            program19.LeftMoveDist = -pullDistance;
            program19.LeftMoveSpeed = pullSpeed;
            program19.RightMoveDist = pullDistance;
            program19.RightMoveSpeed = pullSpeed;

            CutAngleSet program20 = new CutAngleSet();
            program20.AngleLimit = angleLimit;
            program20.AngleOffset = isAngleOffset;

            // The list is cleared so that repeated saves don't append to the previous steps.
            regular_weldProgarm.ProgramSteps.Clear();//清空列表

            regular_weldProgarm.ProgramSteps.Add(new OpenLaser() { LaserPower = 1 });
            regular_weldProgarm.ProgramSteps.Add(new WaitCommand { WaitTime = 1 });

            regular_weldProgarm.ProgramSteps.Add(new SetSpace() { Space = 600 });
            regular_weldProgarm.ProgramSteps.Add(new AlignXY());
            regular_weldProgarm.ProgramSteps.Add(new AlignXY1());

            for (int j = 0; j < 10; j++)
            {
                regular_weldProgarm.ProgramSteps.Add(new AlignXY());
            }

            regular_weldProgarm.ProgramSteps.Add(program2);
            regular_weldProgarm.ProgramSteps.Add(program3);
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
            // The sides approach in stages of 300, 200 and 100 before the final program0 position.
            regular_weldProgarm.ProgramSteps.Add(new DoublePosition
            { LeftPositionX = 0, LeftPositionY = 0, LeftPositionZ = -300, RightPositionX = 0, RightPositionY = 0, RightPositionZ = 300 });
            regular_weldProgarm.ProgramSteps.Add(new DoublePosition
            { LeftPositionX = 0, LeftPositionY = 0, LeftPositionZ = -200, RightPositionX = 0, RightPositionY = 0, RightPositionZ = 200 });
            regular_weldProgarm.ProgramSteps.Add(new DoublePosition
            { LeftPositionX = 0, LeftPositionY = 0, LeftPositionZ = -100, RightPositionX = 0, RightPositionY = 0, RightPositionZ = 100 });
            for (int j = 0; j < 10; j++)
            {
                // The same program0 instance is added ten times, and XmlSerializer writes each
                // entry as its own element.
                regular_weldProgarm.ProgramSteps.Add(program0);
            }
            regular_weldProgarm.ProgramSteps.Add(program1);
            regular_weldProgarm.ProgramSteps.Add(program5);
            regular_weldProgarm.ProgramSteps.Add(program7);
            regular_weldProgarm.ProgramSteps.Add(program9);
            regular_weldProgarm.ProgramSteps.Add(program11);

            regular_weldProgarm.ProgramSteps.Add(program13);
            regular_weldProgarm.ProgramSteps.Add(program15);
            regular_weldProgarm.ProgramSteps.Add(program17);
            regular_weldProgarm.ProgramSteps.Add(program19);
            regular_weldProgarm.ProgramSteps.Add(new CloseLaser());
            regular_weldProgarm.ProgramSteps.Add(program20);

            // FileMode.Create overwrites any existing program of the same name.
            FileStream fs = new FileStream(programPath + @"\" + tbProgramName.Text, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            XmlSerializer serializer = new XmlSerializer(regular_weldProgarm.GetType());
            serializer.Serialize(fs, regular_weldProgarm);
            fs.Close();
        }


        private void btnCA_Click(object sender, EventArgs e)
        {
           // The button text holds the state, so the compared text must match the text set below.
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
