/*
 * Runs Command.Execute on the first command-line argument; with no arguments, args[0] throws
 * IndexOutOfRangeException.
 */
namespace Send
{
    class Program
    {
        /// <summary>
        /// 代替宿主：把第一个参数（max脚本命令的十六进制）交给Command.Execute
        /// </summary>
        static void Main(string[] args)
        {
            Command.Execute(args[0]);
        }
    }
}
