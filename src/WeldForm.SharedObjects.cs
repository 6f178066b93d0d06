/*
 * Holds the static state shared by the form and the weld steps: camera previews, camera config
 * paths, the live tension value, saved exposures, lens factor, laser object and per-side card IDs.
 * Program.Main starts the WinForms message loop with one WeldForm.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    public partial class WeldForm : Form
    {
        /// <summary>
        /// The positioning and gap steps read fiberLeft and fiberRight from these two previews.
        /// </summary>
        public static CameraPreview cameraPreviewX = new CameraPreview("X");
        public static CameraPreview cameraPreviewY = new CameraPreview("Y");

        //TC Camera
        public static List<String> cameraNameList = new List<string>();

        /// <summary>
        /// Built from the current working directory at type initialization, which need not be the
        /// executable's folder.
        /// </summary>
        public static String configPathX = Environment.CurrentDirectory + "\\cameraX.txt";
        public static String configPathY = Environment.CurrentDirectory + "\\cameraY.txt";

        /// <summary>
        /// variables
        /// </summary>
        public static int tension = 0;
        public static int[] offsetDist = new int[4];
        public static int[] resetPos = new int[2];
        /// <summary>
        /// CloseLed writes these values and OpenLed reads them back; they stay 0 until the first
        /// CloseLed.
        /// </summary>
        public static double cameraExposureX = 0;
        public static double cameraExposureY = 0;
        public static double cutAngleLimit = 0;
        public static bool isCALimit = false;

        //hardware objects
        public static double lens = 1.500;       
        public static Laser laser = new Laser(1);     
        /// <summary>
        /// The left side takes index 1 of the card ID list and the right side takes index 0.
        /// </summary>
        private static int cardIdLeft = ControlCards9014.AllCards9014.CardId[1];
        private static int cardIdRight = ControlCards9014.AllCards9014.CardId[0];
    }

    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the form closes.
            Application.Run(new WeldForm());
        }
    }
}
