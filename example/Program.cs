/*
 * Reads the request file named by the first argument and sets the shared connection string from
 * the second argument or a local default. It then prints AuthorizationManager's response.
 */
using System;
using System.IO;
using X12Engine;
using X12Engine.BLL.X12._278;

// Answers a 278 request: dotnet run --project example -- <request file> [connection string]
class Program
{
    static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: example <request file> [connection string]");
            // Exits with code 2 when no request file is given, before any settings are touched.
            Environment.Exit(2);
        }
        Settings.DBConnectionString = args.Length > 1 ? args[1] : "Server=localhost;Database=aat;User Id=aat;Password=aat";
        Console.WriteLine(new AuthorizationManager().ProcessRequest(File.ReadAllText(args[0])));
    }
}
