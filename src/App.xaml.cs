using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using baguacompass.ixtania.vip.Utils;

namespace baguacompass.ixtania.vip.wpf
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public class App : Application
    {
        #region 程序启动时创建的事件处理器对象
        /// <summary>
        /// 获取或设置  程序启动时创建的事件处理器对象
        /// </summary>
        public System.Threading.EventWaitHandle ProgramStarted { get; set; }
        #endregion

        #region 重写 OnStartup方法 在应用程序启动时引发 System.Windows.Application.Startup 事件
        /// <summary>
        /// 在应用程序启动时引发 System.Windows.Application.Startup 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            //唯一程序标志
            string applicationName = "D9283F61-E98D-93B1-9C88-80280D5858DD";
            //创建事件处理器
            ProgramStarted = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset, applicationName, out var created);
            //判断事件处理器是否已经存在
            if (!created)
            {
                //关闭 当前程序
                Application.Current.Shutdown();
                //终止 当前程序
                Environment.Exit(-1);
            }
            else
            {
                //在应用程序启动时引发 Startup 事件。
                base.OnStartup(e);
            }

            //发生未经处理的异常
            Application.Current.DispatcherUnhandledException += 
                new DispatcherUnhandledExceptionEventHandler(App_OnDispatcherUnhandledException);

            //处理线程中未处理的异常
            AppDomain.CurrentDomain.UnhandledException += 
                new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }
        #endregion
        #region 日志
        private Log Logger = new Log();
        #endregion
        #region 非UI线程未捕获异常处理事件
        /// <summary>
        /// 非UI线程未捕获异常处理事件(例如自己创建的一个子线程)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                if(e.ExceptionObject is Exception exception)
                { 
                    Logger.Error(exception.Message, "非UI线程全局异常");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, "不可恢复的非UI线程全局异常");
            }
        }
        #endregion

        #region SystemMain方法  方法不可以删除
        /// <summary>
        /// 应用程序入口点。
        /// </summary>
        [STAThread]
        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
        #endregion

        #region 未捕获异常处理事件(UI线程)
        /// <summary>
        /// 未捕获异常处理事件(UI线程) 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void App_OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            try
            { 
                Logger.Error(e.Exception.Message, "UI线程全局异常");
                //处理异常
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, "不可恢复的UI线程全局异常");
            }
        }
        #endregion


        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }
    }
}
