using System;
using System.Text;
using VSPortLib;

// Creates the virtual port PORT, lets its far end open it, writes each TEXT to it and prints
// what comes back, drives its lines, then deletes it.
static class Program {

    static int Main(string[] args) {
        if (args.Length == 0) {
            Console.Error.WriteLine("usage: VSPortExample PORT TEXT...");
            return 2;
        }
        // With the licensed control on Windows this is: VSPortAx control = new VSPortAx();
        VSPortAxStandIn standIn = new VSPortAxStandIn();
        VSPortAx control = standIn;
        control.OnRxChar += Count => {
            byte[] buffer = new byte[Count];
            control.Read(out buffer[0], out int read);
            Console.WriteLine($"OnRxChar: {read} bytes: {Encoding.UTF8.GetString(buffer, 0, read)}");
        };
        control.OnOpenClose += Opened => Console.WriteLine($"OnOpenClose: {(Opened ? "opened" : "closed")}");
        control.OnDTR += Dtr => Console.WriteLine($"OnDTR: {Dtr}");
        control.OnBaudRate += BaudRate => Console.WriteLine($"OnBaudRate: {BaudRate}");

        if (!control.CreatePort(args[0])) {
            Console.Error.WriteLine($"The control refused to create port \"{args[0]}\".");
            standIn.Dispose();
            return 1;
        }
        Console.WriteLine($"Created port {args[0]}");

        // The far end opens the port, raises DTR and sets its baud rate.
        standIn.Raise(5, true);
        standIn.Raise(2, true);
        standIn.Raise(10, 9600);

        for (int i = 1; i < args.Length; i++) {
            byte[] bytes = Encoding.UTF8.GetBytes(args[i]);
            control.Write(ref bytes[0], bytes.Length);
        }

        Console.WriteLine($"SetDSR: {control.SetDSR(true)}");
        Console.WriteLine($"SetCTS: {control.SetCTS(true)}");
        Console.WriteLine($"SetTimeouts: {control.SetTimeouts(50, 10, 100, 10, 100)}");
        Console.WriteLine($"Delete: {control.Delete()}");
        standIn.Dispose();
        Console.WriteLine("Disposed");
        return 0;
    }
}
