using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace LogFactory
{
    public class ShellHelper
    {
        /// <summary>
        /// 执行cmd
        /// </summary>
        /// <param name="cmdList"></param>
        /// <param name="output">输出信息</param>
        /// <returns>错误信息</returns>
        public static string RunCMD(List<string> cmdList, out string output)
        {
            string res = "";
            output = "";
            try
            {
                // Commands go to cmd's standard input one per line, so the output also holds the
                // echoed prompts and commands.
                using (Process p = new Process())
                {
                    p.StartInfo.FileName = "cmd.exe";
                    p.StartInfo.CreateNoWindow = true;//不显示程序窗口  
                    p.StartInfo.RedirectStandardOutput = true;//重定向标准输出  
                    p.StartInfo.RedirectStandardInput = true;//接受来自调用程序的输入信息 
                    p.StartInfo.RedirectStandardError = true;//重定向标准错误输出  
                    p.StartInfo.UseShellExecute = false;//不使用操作系统外壳程序启动进程  
                    p.Start();//启动程序  


                    for (int i = 0; i < cmdList.Count; i++)
                    {
                        p.StandardInput.WriteLine(cmdList[i]);
                    }

                    // Without exit, cmd keeps waiting for input and ReadToEnd never returns.
                    p.StandardInput.WriteLine("exit");
                    p.StandardInput.AutoFlush = true;

                    // Standard error is read alongside standard output, so neither pipe can fill up
                    // and stop cmd while the other is read to its end.
                    var error = p.StandardError.ReadToEndAsync();
                    output = p.StandardOutput.ReadToEnd();
                    // An empty return only means nothing was written to standard error. On an
                    // exception, output carries the stack trace instead.
                    res = error.Result;
                    p.WaitForExit();
                }

                return res;
            }
            catch (Exception ex)
            {
                 output = ex.StackTrace;
                return ex.Message;
            }
        }
    }
}
