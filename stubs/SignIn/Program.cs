// Stand-in for the sign-in and billing server that NetClient (002_ElmeLix/src/Net/NetClient.cs)
// talks to on port 2010. Sign-in and billing are not rebuilt here: this plain program checks the
// member id and password against an accounts file and answers a coin balance of 0 (unpaid).
//
// Protocol (text in the platform's default encoding, as NetClient writes and reads it):
//   client "0#id&pwd#"  -> server "10#name&id&pwd&coin&level#" when the password matches, else "11#"
//   client "103#"       -> keep-alive, no answer (NetClient counts the coins left down by itself)
//
// Start: mono bin/SignIn.exe <address> [<port, default 2010> [<accounts file, default accounts.txt beside the exe>]]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SignIn
{
    public class SignInServer
    {
        /// <summary>
        /// Coin balance answered at sign-in. 0 (unpaid); only a test's own code sets another.
        /// </summary>
        public int Coin = 0;

        private TcpListener m_listener;
        private Dictionary<string, string[]> m_accounts = new Dictionary<string, string[]>();

        public SignInServer(string address, int port, string accountsFile)
        {
            // one account a line: id pwd name level; lines starting with '#' are comments
            foreach (string line in File.ReadAllLines(accountsFile))
            {
                string[] cols = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (cols.Length < 4 || cols[0].StartsWith("#"))
                    continue;
                m_accounts[cols[0]] = cols;
            }

            m_listener = new TcpListener(IPAddress.Parse(address), port);
        }

        public void Start()
        {
            m_listener.Start();
            Thread accept = new Thread(AcceptClients);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        private void AcceptClients()
        {
            try
            {
                while (true)
                {
                    Socket client = m_listener.AcceptSocket();
                    Thread serve = new Thread(() => Serve(client));
                    serve.IsBackground = true;
                    serve.Start();
                }
            }
            catch (SocketException)
            {
                // listener stopped
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(Socket client)
        {
            Decoder decoder = Encoding.Default.GetDecoder();
            StringBuilder received = new StringBuilder();
            byte[] buf = new byte[1024];
            char[] chars = new char[Encoding.Default.GetMaxCharCount(buf.Length)];

            try
            {
                int n;
                while ((n = client.Receive(buf)) > 0)
                {
                    received.Append(chars, 0, decoder.GetChars(buf, 0, n, chars, 0));

                    string text = received.ToString();
                    int used = 0;
                    while (true)
                    {
                        int end = text.IndexOf('#', used);
                        if (end < 0)
                            break;
                        string code = text.Substring(used, end - used);
                        if (code == "0")
                        {
                            int end2 = text.IndexOf('#', end + 1);
                            if (end2 < 0)
                                break;
                            Answer(client, SignInAnswer(text.Substring(end + 1, end2 - end - 1)));
                            used = end2 + 1;
                        }
                        else
                        {
                            // "103" keep-alive and anything else: nothing to answer
                            used = end + 1;
                        }
                    }
                    received.Remove(0, used);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                client.Close();
            }
        }

        private string SignInAnswer(string idAndPwd)
        {
            string[] parts = idAndPwd.Split('&');
            string[] account;
            if (parts.Length == 2 && m_accounts.TryGetValue(parts[0], out account) && account[1] == parts[1])
                return "10#" + account[2] + "&" + account[0] + "&" + account[1] + "&" + Coin + "&" + account[3] + "#";
            return "11#";
        }

        private static void Answer(Socket client, string text)
        {
            client.Send(Encoding.Default.GetBytes(text));
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SignIn.exe <address> [<port> [<accounts file>]]");
                Environment.Exit(1);
            }

            string address = args[0];
            int port = args.Length > 1 ? int.Parse(args[1]) : 2010;
            string accounts = args.Length > 2 ? args[2]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");

            SignInServer server = new SignInServer(address, port, accounts);
            server.Start();
            Console.WriteLine("sign-in stand-in listening on " + address + ":" + port + " (accounts: " + accounts + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
