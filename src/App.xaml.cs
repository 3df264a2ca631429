/*
 * Reads the screenshot save folder from the command line at startup, passes the value after
 * "--path" through MyPoint.DeString into Configs.SaveCutImgPath, and refuses to run without it. It
 * then deletes any Config.xml in that folder, and shows any exception from these steps in a
 * message box.
 */
using System;
using System.Windows;

namespace QualaNia
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                var args = Environment.GetCommandLineArgs();
                // args[0] is the program path, so at least three entries are needed to hold a
                // "--path" flag and its value.
                if (null != args && args.Length >= 3)//启动时带入参数  截图保存路径
                {
                    // The last entry has no value after it, so "--path" there is not taken.
                    for (int i = 0; i < args.Length - 1; i++)
                    {
                        if (true == args[i].Equals("--path"))
                        {
                            string dpath = args[i + 1];
                            // If DeString throws, SaveCutImgPath keeps its prior value and the
                            // empty check below catches that case.
                            try
                            {
                                Codes.Configs.SaveCutImgPath = Codes.Common.MyPoint.DeString(dpath);
                            }
                            catch
                            {
                            }
                            break;
                        }
                    }
                }
                if (null == Codes.Configs.SaveCutImgPath || 0 == Codes.Configs.SaveCutImgPath.Length)
                {
                    if (MessageBoxResult.OK == MessageBox.Show("请指定启动参数--path "))
                    {
                        Application.Current.Shutdown();
                        return;
                    }
                }
                if (true == System.IO.File.Exists(Codes.Configs.SaveCutImgPath + "\\Config.xml"))
                {
                    System.IO.File.Delete(Codes.Configs.SaveCutImgPath + "\\Config.xml");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
    }
}
