using System.Collections.Generic;
using System.Text;
using VSPortLib;
using Xunit;

public class VSPortAxTests {

    [Fact]
    public void WrittenBytesComeBackThroughOnRxChar() {
        VSPortAx control = new VSPortAxStandIn();
        var texts = new List<string>();
        // Write raises DispId 1 with its count before it returns, and Read drains the whole queue,
        // so each text arrives in its own event. Read copies to the address of buffer[0], so the
        // 64-byte array must hold the longest text, which is 12 bytes.
        control.OnRxChar += count => {
            byte[] buffer = new byte[64];
            int read = control.Read(out buffer[0], out int got);
            Assert.Equal(count, read);
            texts.Add(Encoding.ASCII.GetString(buffer, 0, got));
        };
        Assert.True(control.CreatePort("DATA1"));
        foreach (string text in new[] { "hello", "serial world" }) {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Assert.Equal(bytes.Length, control.Write(ref bytes[0], bytes.Length));
        }
        Assert.Equal(new[] { "hello", "serial world" }, texts);
        Assert.True(control.Delete());
        byte[] more = { 1 };
        // Delete removed the port, so HasPort is false and Write returns 0 without queuing bytes
        // or raising an event.
        Assert.Equal(0, control.Write(ref more[0], 1));
    }

    [Fact]
    public void EachDispIdRunsOnlyItsOwnHandler() {
        var control = new VSPortAxStandIn();
        VSPortAx events = control;
        var log = new List<string>();
        events.OnRxChar += Count => log.Add($"RxChar {Count}");
        events.OnDTR += Dtr => log.Add($"DTR {Dtr}");
        events.OnRTS += Rts => log.Add($"RTS {Rts}");
        events.OnRING += () => log.Add("RING");
        events.OnOpenClose += Opened => log.Add($"OpenClose {Opened}");
        events.OnTimeouts += (a, b, c, d, e) => log.Add($"Timeouts {a} {b} {c} {d} {e}");
        events.OnLineControl += (a, b, c) => log.Add($"LineControl {a} {b} {c}");
        events.OnHandflow += (a, b, c, d) => log.Add($"Handflow {a} {b} {c} {d}");
        events.OnSpecialChars += (a, b, c, d, e, f) => log.Add($"SpecialChars {a} {b} {c} {d} {e} {f}");
        events.OnBaudRate += BaudRate => log.Add($"BaudRate {BaudRate}");
        // The handler overwrites its ref argument. Raise passes args through reflection, which
        // writes the new value back into the array, and the dcb check below relies on that.
        events.OnDCB += (ref int Dcb) => { log.Add($"DCB {Dcb}"); Dcb = 42; };
        events.OnEvent += EvtMask => log.Add($"Event {EvtMask}");
        // Each case pairs a DispId with arguments that match that event's parameters. RING takes
        // none, so its array is empty.
        var cases = new (int, object[], string)[] {
            (1, new object[] { 5 }, "RxChar 5"),
            (2, new object[] { true }, "DTR True"),
            (3, new object[] { false }, "RTS False"),
            (4, new object[0], "RING"),
            (5, new object[] { true }, "OpenClose True"),
            (6, new object[] { 1, 2, 3, 4, 5 }, "Timeouts 1 2 3 4 5"),
            (7, new object[] { 1, 2, 8 }, "LineControl 1 2 8"),
            (8, new object[] { 9, 8, 7, 6 }, "Handflow 9 8 7 6"),
            (9, new object[] { 26, 0, 3, 10, 17, 19 }, "SpecialChars 26 0 3 10 17 19"),
            (10, new object[] { 9600 }, "BaudRate 9600"),
            (11, new object[] { 7 }, "DCB 7"),
            (12, new object[] { 128 }, "Event 128"),
        };
        foreach (var (dispId, args, expected) in cases) {
            log.Clear();
            control.Raise(dispId, args);
            Assert.Equal(new[] { expected }, log);
        }
        object[] dcb = { 7 };
        control.Raise(11, dcb);
        Assert.Equal(42, dcb[0]);
    }

    [Fact]
    public void RemovingHandlersUnadvisesOnlyThem() {
        var control = new VSPortAxStandIn();
        VSPortAx events = control;
        var log = new List<string>();
        _IVSPortAxEvents_OnBaudRateEventHandler first = rate => log.Add("first");
        _IVSPortAxEvents_OnBaudRateEventHandler second = rate => log.Add("second");
        // Removing a handler before any add, and removing one that was never added, must leave the
        // other handlers alone, so only second still runs.
        events.OnBaudRate -= first;
        events.OnBaudRate += first;
        events.OnBaudRate += second;
        events.OnBaudRate -= rate => log.Add("never added");
        events.OnBaudRate -= first;
        control.Raise(10, 9600);
        Assert.Equal(new[] { "second" }, log);

        events.OnBaudRate -= second;
        Assert.Equal(0, control.AdvisedSinks);
        events.OnBaudRate += first;
        log.Clear();
        control.Raise(10, 9600);
        Assert.Equal(new[] { "first" }, log);

        // Adding the same delegate twice gives two sinks and two runs. Each removal drops only one
        // sink, as the counts of 1 and then 0 show.
        events.OnBaudRate -= first;
        events.OnBaudRate += second;
        events.OnBaudRate += second;
        log.Clear();
        control.Raise(10, 9600);
        Assert.Equal(new[] { "second", "second" }, log);
        events.OnBaudRate -= second;
        Assert.Equal(1, control.AdvisedSinks);
        events.OnBaudRate -= second;
        Assert.Equal(0, control.AdvisedSinks);
    }

    [Fact]
    public void DisposeUnadvisesEveryHandler() {
        var control = new VSPortAxStandIn();
        VSPortAx events = control;
        int runs = 0;
        events.OnRING += () => runs++;
        events.OnDTR += Dtr => runs++;
        // Disposing the control disposes its event provider, which unadvises every sink, so the
        // raises below find no sink and run nothing.
        control.Dispose();
        Assert.Equal(0, control.AdvisedSinks);
        control.Raise(4);
        control.Raise(2, true);
        Assert.Equal(0, runs);
    }

    [Fact]
    public void PortCallsNeedAPort() {
        VSPortAx control = new VSPortAxStandIn();
        byte[] buffer = new byte[4];
        // Delete comes last in the array, so in the round that has a port every other call still
        // sees CONTROL1, and the port is deleted only at the end.
        bool[] Calls() => new[] {
            control.PurgeQueue(), control.ResetBus(),
            control.SetDSR(true), control.SetCTS(true), control.SetRING(true), control.SetDCD(true),
            control.SetTimeouts(1, 2, 3, 4, 5), control.SetStrictBaudrate(true), control.Delete(),
        };
        Assert.DoesNotContain(true, Calls());
        Assert.Equal(0, control.Write(ref buffer[0], 4));
        Assert.Equal(0, control.Read(out buffer[0], out int count));
        // An empty name is refused, so every call in the next round still fails.
        Assert.False(control.CreatePort(""));
        Assert.DoesNotContain(true, Calls());

        Assert.True(control.CreatePort("CONTROL1"));
        Assert.False(control.CreatePort("CONTROL1"));
        Assert.DoesNotContain(false, Calls());

        VSPortAx other = new VSPortAxStandIn();
        Assert.False(other.Attach("UNKNOWN1"));
        Assert.True(other.CreatePort("CONTROL2"));
        // Attach only needs the name to be in the shared set, so control can bind to the port that
        // other created.
        Assert.True(control.Attach("CONTROL2"));
        Assert.True(control.SetDSR(true));
        Assert.True(other.Delete());
    }
}
