/*
 * Decodes hex-encoded MaxScript text and runs it through MaxscriptSDK, either at once or after the
 * user picks from a context menu. Execute runs the decoded text directly; ModelExecute hands it to
 * OpenMenu, where Open swaps one function name and runs it as a query, and Merge runs it
 * unchanged.
 */
using ManagedServices;
using System;
using System.Text;

namespace Send
{
    public class Command
    {
        /// <summary>
        /// max脚本命令直接执行
        /// </summary>
        public static void Execute(string commandStr)
        {
            // Each backslash is doubled before the SDK sees the script, so backslashes inside
            // MaxScript string literals reach MaxScript as single characters.
            MaxscriptSDK.ExecuteMaxscriptCommand(GetExeString(commandStr).Replace("\\", "\\\\"));
        }
        /// <summary>
        /// max脚本命令需要模型点过才执行
        /// </summary>
        public static void ModelExecute(string commandStr)
        {
            string command = GetExeString(commandStr);
            OpenMenu(command);
        }
        /// <summary>
        /// 打开模型需要用户选择是打开模型还是合并模型
        /// </summary>
        public static void OpenMenu(string command)
        {
            System.Windows.Controls.ContextMenu contextMenu = new System.Windows.Controls.ContextMenu();
            System.Windows.Controls.MenuItem openModel = new System.Windows.Controls.MenuItem();
            System.Windows.Controls.MenuItem mergeModel = new System.Windows.Controls.MenuItem();
            System.Windows.Controls.MenuItem cancel = new System.Windows.Controls.MenuItem();
            openModel.Header = "打开模型";
            mergeModel.Header = "合并模型";
            cancel.Header = "取消";
            openModel.Click += delegate
            {
                // Open calls LL_OpenModelIntoTelvaRenLib in place of LL_DragModelIntoTelvaRenLib;
                // if that name is absent, the script runs as is.
                MaxscriptSDK.ExecuteStringMaxscriptQuery(command.Replace("LL_DragModelIntoTelvaRenLib", "LL_OpenModelIntoTelvaRenLib").Replace("\\", "\\\\"));
            };
            mergeModel.Click += delegate
            {
                MaxscriptSDK.ExecuteMaxscriptCommand(command.Replace("\\", "\\\\"));
            };
            cancel.Click += delegate
            {
                contextMenu.IsOpen = false;
            };
            contextMenu.Items.Add(openModel);
            contextMenu.Items.Add(mergeModel);
            contextMenu.Items.Add(cancel);
            // Nothing executes until the user clicks an item.
            contextMenu.IsOpen = true;
        }
        /// <summary>
        /// 获取max脚本字符串
        /// </summary>
        private static string GetExeString(string commandStr)
        {
            int j = 0;
            byte[] dest = new byte[commandStr.Length / 2];
            // Each pair of hex digits becomes one byte; an odd trailing digit is dropped, so
            // "41424" yields 0x41, 0x42.
            for (int i = 0; i < commandStr.Length / 2; i++)
            {
                dest[i] = byte.Parse(commandStr.Substring(j, 2), System.Globalization.NumberStyles.HexNumber);
                j += 2;
            }
            // Encoding.Default makes the decoded text depend on the platform's default encoding.
            return Encoding.Default.GetString(dest);
        }
    }
}
