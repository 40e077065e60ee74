/*
 * Console host that creates one manager with argument true, then reads commands until standard
 * input ends. Start and stop print the result of manager's startAllService or stopAllService,
 * print writes each ID from runtime.getInstanceList on its own line, and any other trimmed line is
 * ignored.
 */
using System;
using Jaltavia.WFService;

namespace WFHost
{
    /// <summary>
    /// 示例: 在本机做 WFServer 窗口 (WPF, 这里不能运行) 所做的事: 打开时创建 manager(true),
    /// 输入的 start / stop / print 对应窗口的三个按钮。
    /// </summary>
    class Program
    {
        static void Main()
        {
            manager manager = new manager(true);
            Console.WriteLine("start | stop | print");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                switch (line.Trim())
                {
                    case "start":
                        Console.WriteLine(manager.startAllService());
                        break;
                    case "stop":
                        Console.WriteLine(manager.stopAllService());
                        break;
                    case "print":
                        foreach (Guid i in runtime.getInstanceList())
                        {
                            Console.WriteLine(i);
                        }
                        break;
                }
            }
        }
    }
}
