// 3ds Max 的 ManagedServices 程序集的替身（stand-in for 3ds Max）：把交给 3ds Max 的 MaxScript 写到标准输出。
using System;

namespace ManagedServices
{
    public class MaxscriptSDK
    {
        public static void ExecuteMaxscriptCommand(string command)
        {
            Console.WriteLine(command);
        }
        public static void ExecuteStringMaxscriptQuery(string command)
        {
            Console.WriteLine(command);
        }
    }
}
