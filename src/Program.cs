using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lv;
using LpCore;
using System.Text.RegularExpressions;

namespace TasksRunner
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if(args.Length != 2) return 5002;
            Application.EnableVisualStyles();
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Log.Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            
            if (Application.CompanyName != "Contoso Ltd.") return 5010;
            if (Application.ProductName != "TasksRunner") return 5009;
            DateTime ext = DateTime.Parse("2099-12-31");
            if (DateTime.Now > ext) return 5013;
            if (SoftInfo.PublistDate > DateTime.Parse("2088/12/31")) return 5019;
            try
            {
                if (!Directory.Exists(Common.UserConfigDir))
                    Common.UserConfigDir = AppDomain.CurrentDomain.BaseDirectory; 

                IniConfig.LoadConfig();

                LpCore.TasksRunner.Commond.LoadAction();

                return LpCore.TasksRunner.Commond.Run(args);
            }
            catch (Exception err)
            {
                int code;
                if (Regex.IsMatch(err.Message, @"\d+") && int.TryParse(err.Message, out code)) return code;
                return 5016;
            }
        }

        static Program()
        {
            AppDomain.CurrentDomain.SetData("PRIVATE_BINPATH", "RunTime;");
            AppDomain.CurrentDomain.SetData("BINPATH_PROBE_ONLY", "RunTime;");
            MethodBase methodSetContextProperty = typeof(AppDomainSetup).GetMethod(
                "UpdateContextProperty", BindingFlags.NonPublic | BindingFlags.Static);
            MethodBase methodGetFusionContext = typeof(AppDomain).GetMethod(
                "GetFusionContext", BindingFlags.NonPublic | BindingFlags.Instance);
            methodSetContextProperty?.Invoke(null, new object[] { methodGetFusionContext.Invoke(AppDomain.CurrentDomain, null), "PRIVATE_BINPATH", "RunTime;" });
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception er = e.ExceptionObject as Exception;
            if (er == null)
            {
                return;
            }
            Log.Write("No-UI Exception:(IsTerminating:" + e.IsTerminating + ")", Log.MessageType.Error, er);
        }
    }

}
