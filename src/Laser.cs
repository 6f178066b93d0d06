/*
 * Drives one laser output channel through the card. Initial sends the mode, the power range 0 to
 * 90 and the output frequency held in laserPrm; Open sets the command to the minimum and then
 * switches the output on, ChangePower changes the command, and Close switches the output off.
 * Every card call throws GtsException on a nonzero return.
 */
using System.Windows.Forms;
using gts;

namespace 四光束熔接系统
{
    /// <summary>
    /// 激光参数
    /// </summary>
    public struct LaserPrm
    {
        public short laserMode;
        public short laserPowerMode;
        public double maxValue;
        public double minValue;
        public short delayMode;
        public double outFrq;
        public double outPutCmd;
    }

    /// <summary>
    /// 激光类
    /// 用于激光器的初始化，控制激光器开启关闭
    /// </summary>
    public class Laser
    {
        #region 属性
        public short Channel { set; get; }
        #endregion
        /// <summary>
        /// Fixed defaults; only Initial and Open read them, and no member lets callers change them.
        /// </summary>
        private LaserPrm laserPrm = new LaserPrm()
        {
            laserMode = 0,
            laserPowerMode = 0,
            maxValue = 90,
            minValue = 0,
            delayMode = 0,
            outFrq = 5,
            outPutCmd = 25,     
        };

        public Laser(short channel = 0)
        {
            Channel = channel;
        }
        #region 方法
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initial()
        {
            int returnval;
            returnval = mc.GT_SetLaserMode(laserPrm.laserMode);
            Commandhandler("GT_SetLaserMode", returnval);
            returnval = mc.GT_LaserPowerMode(laserPrm.laserPowerMode, laserPrm.maxValue, laserPrm.minValue, Channel, laserPrm.delayMode);
            Commandhandler("GT_LaserPowerMode", returnval);
            returnval = mc.GT_LaserOutFrq(laserPrm.outFrq, Channel);
            Commandhandler("GT_LaserOutFrq", returnval);
        }



        /// <summary>
        /// 开启
        /// </summary>
        public void Open()
        {
            int returnval;
            // The command is set to minValue before the output is enabled, so the output comes on
            // at the low end of the range.
            returnval = mc.GT_LaserPrfCmd(laserPrm.minValue, Channel);
            Commandhandler("GT_LaserPrfCmd", returnval);
            returnval = mc.GT_SetHSIOOpt(1, Channel);
            Commandhandler("GT_SetHSIOOpt", returnval);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            int returnval;
            // Only the output is switched off; this method leaves the power command unchanged.
            returnval = mc.GT_SetHSIOOpt(0, Channel);
            Commandhandler("GT_SetHSIOOpt", returnval);
        }

        /// <summary>
        /// 改变功率(25.5%是起辉)
        /// </summary>
        /// <param name="powerValue">0和80</param>
        public void ChangePower(double powerValue)
        {
            int returnval;
            // powerValue goes to the card as given, with no check here against the 0 to 90 range
            // set in Initial.
            returnval = mc.GT_LaserPrfCmd(powerValue, Channel);
            Commandhandler("GT_LaserPrfCmd", returnval);
        }

      /// <summary>
      /// 检查控制卡返回值
      /// </summary>
        public void Commandhandler(string command, int error)
        {
            if (error != 0)
                throw new GtsException((short)error, command);
        }

        #endregion

    }
}
