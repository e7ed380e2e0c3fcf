// Stands in for the game's server: runs the stand-in on 127.0.0.1 until the process is stopped.
using System;

namespace GameServer
{
    public static class Program
    {
        /// <summary>
        /// The port is "--port N", else GAMESERVER_PORT, else 5080.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = 5080;
            string fromEnvironment = Environment.GetEnvironmentVariable("GAMESERVER_PORT");
            if (!string.IsNullOrEmpty(fromEnvironment))
            {
                port = int.Parse(fromEnvironment);
            }
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
            }
            Server server = Server.Start(port);
            Console.WriteLine("Game server stand-in listening on " + server.Url);
            server.WaitForShutdown();
        }
    }
}
