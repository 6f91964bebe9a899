// Stand-in for ngen.exe, the .NET native image generator, which Mono does not have.
// It compiles nothing: it checks that the named assembly exists and prints what it would do.
using System;
using System.IO;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2 || !File.Exists(args[1]))
        {
            Console.WriteLine("ngen: assembly not found: " + (args.Length > 1 ? args[1] : ""));
            return 1;
        }
        Console.WriteLine("ngen " + args[0] + " " + Path.GetFullPath(args[1]));
        return 0;
    }
}
