/*
 * Runs the units stub once for the "units" collection and checks the FTG and FTB wrappers against
 * it. UnitsFixture starts stubs/units.py from the project folder and takes its first output line
 * as the sign it is ready. It kills the stub at the end, and xUnit runs every class in that
 * collection one after another against this one process. Ftg and Ftb open a wrapper with server id
 * 1 and connection type 1, from a local port the caller picks to port 7000 on the unit's address.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.FTBSDK;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;

namespace PlatformUI.Tests
{
    public class UnitsFixture : IDisposable
    {
        readonly Process p;

        public UnitsFixture()
        {
            // Climbs from the output folder to the one holding PlatformUI.csproj, where the stub's
            // relative path resolves.
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "PlatformUI.csproj"))) dir = Path.GetDirectoryName(dir);
            p = Process.Start(new ProcessStartInfo("python3", "stubs/units.py --seconds 120")
            { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the stub writes a line; null means its output closed first, so
            // it has exited.
            if (p.StandardOutput.ReadLine() == null) throw new InvalidOperationException("stubs/units.py did not start (port 7000 of its addresses in use?)");
        }

        public void Dispose()
        {
            // The stub stops by itself after 120 s, so it may already have exited.
            if (!p.HasExited) p.Kill();
            p.Dispose();
        }
    }

    [CollectionDefinition("units")]
    public class UnitsCollection : ICollectionFixture<UnitsFixture> { }

    [Collection("units")]
    public class UnitsTests
    {
        internal static JALVODEXWapper Ftg(int port)
        {
            var w = new JALVODEXWapper { ServerId = 1 };
            w.SetConnType(1);
            Assert.True(w.OpenConn("127.0.0.1", port, "127.0.0.2", 7000));
            return w;
        }

        internal static FTBWapper Ftb(int port)
        {
            var w = new FTBWapper { ServerId = 1 };
            w.SetConnType(1);
            Assert.True(w.OpenConn("127.0.0.1", port, "127.0.0.3", 7000));
            return w;
        }

        [Fact]
        public void WaveUploadAndFifo()
        {
            var b = Ftb(47105);
            // 600 zero bytes as wave data; saving them must report 0.
            Assert.True(b.WriteWaveData(new byte[600]));
            Assert.Equal(0, (int)b.Set_Save_WaveFile());
            b.SET_VI_VOLT(10f);
            b.SET_TEST_ON_OFF(1);
            int n = 0;
            float[] v = new float[100], i = new float[100];
            string[] state = new string[12], res = null;
            // Filled in place: n samples, the latest at n - 1, which must read 10 V after the set;
            // state[1] holds the first state register as text.
            Assert.True(b.GET_FIFO_DATA(ref n, ref v, ref i, ref state, ref res));
            Assert.InRange(n, 1, 100);
            Assert.Equal(10f, v[n - 1]);
            Assert.Equal(b.GET_STATE_REGSITER1().ToString(), state[1]);
            b.DisConnection();
        }

        // Settings that share no register read back as written: the FTG PV filter speed beside the
        // PV maximum run voltage, and the FTB battery save id written as an int.
        [Fact]
        public void SettingsReadBackAsWritten()
        {
            var g = Ftg(47106);
            g.SET_PV_RUN_MAX_VOLTAGE(50.5f);
            g.SET_PV_FITERING_SPEED(2);
            Assert.Equal(new[] { 50.5f, 2f }, new[] { g.GET_PV_RUN_MAX_VOLTAGE(), g.GET_PV_FITERING_SPEED() });
            g.DisConnection();
            var b = Ftb(47107);
            b.SET_BASI_EDIT_FRATURES_SAVE_FILEID(3);
            Assert.Equal(3f, b.GET_BASI_EDIT_FRATURES_SAVE_FILEID());
            b.DisConnection();
        }
    }
}
