/*
 * Polls the remote job state until the job's result file can be fetched, optionally showing a
 * one-character spinner on the console. There are two cases. An unknown state means waiting for
 * the file itself. Any other state waits until it stops being busy or waiting. Afterwards the file
 * is fetched once more, and the whole cycle repeats while it is still missing.
 */
using System;

namespace Jalrator.Tools.RemoteCmd
{
    public partial class CmdConnector
    {
        /// <summary>
        /// Polls are waitTimeSeconds apart; the file comes back through the out parameter, and the
        /// method throws once its retries run out.
        /// </summary>
        public void WaitForState(string token, string job, out byte[] file, bool showWaitingDots, int waitTimeSeconds = 5)
        {
            bool waitAgain;
            var tries = 0;
            do
            {
                waitAgain = false;
                var polls = 0;
                // A dot is appended so the state text doubles as the spinner's character sequence;
                // the comparisons below therefore use the dotted form.
                var state = GetState(token, job, out var resultFile) + ".";
                if (state == "unknown.")
                {
                    //Job does not exists or is ended wel wachten we tot het bestand er is (als de return niet gelezen kon worden wacht 2 minuten)
                    state = "wait for return from server.";
                    if (showWaitingDots)
                    {
                        Console.WriteLine("");
                    }

                    if (showWaitingDots)
                    {
                        Console.Write(state);
                        Console.Write("\x0008"); //CursorLeft 1
                    }
                    while (resultFile == null)
                    {
                        if (showWaitingDots)
                        {
                            // polls modulo the text length cycles through the state text, printing
                            // one character at a time over the same console position.
                            Console.Write(state[polls % state.Length]);
                            Console.Write("\x0008"); //CursorLeft 1
                        }
                        System.Threading.Thread.Sleep(waitTimeSeconds * 1000);
                        polls++;
                        // Throws on the 25th poll without a file; with the default 5 seconds that
                        // is 125 seconds of waiting.
                        if (polls > 24)     //bij meer dan 24 pogingen opgeven
                        {
                            throw new Exception("Result not received from CmdConnector");
                        }

                        state = GetState(token, job, out resultFile);
                    }
                }
                else
                {
                    if (showWaitingDots)
                    {
                        Console.Write(state);
                        Console.Write("\x0008"); //CursorLeft 1
                    }
                    // This wait has no poll limit; it ends as soon as the state is anything other
                    // than busy or waiting.
                    while (state == "busy." || state == "waiting.")
                    {
                        if (showWaitingDots)
                        {
                            Console.Write(state[polls % state.Length]);
                            Console.Write("\x0008"); //CursorLeft 1
                        }
                        System.Threading.Thread.Sleep(waitTimeSeconds * 1000);
                        polls++;
                        state = GetState(token, job, out _) + ".";
                    }
                    if (showWaitingDots)
                    {
                        Console.Write(state[polls % state.Length]);
                        Console.Write("\x0008"); //CursorLeft 1
                    }
                }

                // The file is fetched again whichever branch ran, since only this call fills the
                // out parameter.
                GetState(token, job, out file);
                if (file == null)
                {
                    waitAgain = true;
                    System.Threading.Thread.Sleep(waitTimeSeconds * 1000);
                    // The outer cycle restarts at most 24 times; the 25th missing file throws.
                    if (++tries > 24)     //bij meer dan 24 pogingen opgeven
                    {
                        throw new Exception("Result not received from CmdConnector");
                    }
                }
            } while (waitAgain);
        }
    }
}
