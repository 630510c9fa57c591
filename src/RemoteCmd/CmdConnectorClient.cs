using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Jalrator.Tools.RemoteCmd;

namespace Jalrator.Tools.RemoteCmd
{
    public partial class CmdConnector
    {
        public void WaitForState(string token, string job, out byte[] file, bool showWaitingDots, int waitTimeSeconds = 5)
        {
            bool flag;
            var tries = 0;
            do
            {
                flag = false;
                var i = 0;
                var j = GetState(token, job, out var zFile) + ".";
                if (j == "unknown.")
                {
                    //Job does not exists or is ended wel wachten we tot het bestand er is (als de return niet gelezen kon worden wacht 2 minuten)
                    j = "wait for return from server.";
                    if (showWaitingDots)
                    {
                        Console.WriteLine("");
                    }

                    if (showWaitingDots)
                    {
                        Console.Write(j);
                        Console.Write("\x0008"); //CursorLeft 1
                    }
                    while (zFile == null)
                    {
                        if (showWaitingDots)
                        {
                            Console.Write(j[i % j.Length]);
                            Console.Write("\x0008"); //CursorLeft 1
                        }
                        System.Threading.Thread.Sleep(waitTimeSeconds * 1000);
                        i++;
                        if (i > 24)     //bij meer dan 24 pogingen opgeven
                        {
                            throw new Exception("Result not received from CmdConnector");
                        }

                        j = GetState(token, job, out zFile);
                    }
                }
                else
                {
                    if (showWaitingDots)
                    {
                        Console.Write(j);
                        Console.Write("\x0008"); //CursorLeft 1
                    }
                    while (j == "busy." || j == "waiting.")
                    {
                        if (showWaitingDots)
                        {
                            Console.Write(j[i % j.Length]);
                            Console.Write("\x0008"); //CursorLeft 1
                        }
                        System.Threading.Thread.Sleep(waitTimeSeconds * 1000);
                        i++;
                        j = GetState(token, job, out _) + ".";
                        flag = false;
                    }
                    var str = j[i % j.Length];
                    if (showWaitingDots)
                    {
                        Console.Write(str);
                        Console.Write("\x0008"); //CursorLeft 1
                    }
                }

                GetState(token, job, out file);
                if (file == null)
                {
                    flag = true;
                    System.Threading.Thread.Sleep(waitTimeSeconds * 1000);
                    if (++tries > 24)     //bij meer dan 24 pogingen opgeven
                    {
                        throw new Exception("Result not received from CmdConnector");
                    }
                }
            } while (flag);
        }
    }
}
