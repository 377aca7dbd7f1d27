// SKELETON: stand-in, written by the issue that owns it.
namespace Stubs
{
    static class Program
    {
        static int Main(string[] args)
        {
            return 0;
        }
    }
}
