// Stand-in for updater.exe: puts the downloaded file in the target's place.
using System.IO;

namespace updater
{
    class Program
    {
        static void Main(string[] args)
        {
            File.Delete(args[1]);
            File.Move(args[0], args[1]);
        }
    }
}
