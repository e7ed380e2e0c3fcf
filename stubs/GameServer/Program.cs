// Stand-in for the game server (see README): a placeholder until its issue lands.
namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
        }
    }
}
