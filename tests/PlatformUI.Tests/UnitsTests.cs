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
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "PlatformUI.csproj"))) dir = Path.GetDirectoryName(dir);
            p = Process.Start(new ProcessStartInfo("python3", "stubs/units.py --seconds 120")
            { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
            if (p.StandardOutput.ReadLine() == null) throw new InvalidOperationException("stubs/units.py did not start (port 7000 of its addresses in use?)");
        }

        public void Dispose()
        {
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
        public void UnitsTellWhatTheyAre()
        {
            var g = Ftg(47101);
            var b = Ftb(47102);
            Assert.Contains("FTG", g.GET_MACHINE_VERSION());
            Assert.Contains("FTB", b.GET_MACHINE_VERSION());
            Assert.Equal(3, g.GET_MACHINE_VOLT_CURRENT_POWER_SPECIFICATIONS().Split('/').Length);
            Assert.Equal(0x00FFFFFF, b.GET_POWER_FUNCTION());
            Assert.Equal("127.0.0.2", g.GET_DEVICE_IPADDRESS());
            Assert.True(g.GET_VI_VOLT_RANGER()[1] > 0);
            Assert.Equal(9, b.GET_DISPLAY_DATA().Length);
            g.DisConnection();
            b.DisConnection();
        }

        [Fact]
        public void OutputAndModeShowInStateAndReadings()
        {
            var g = Ftg(47103);
            var b = Ftb(47104);
            Assert.Equal(0, (int)g.SET_VI_VOLT(24.5f));
            Assert.Equal(0, (int)g.SET_VI_CURRENT(2f));
            Assert.Equal(24.5f, g.GET_VI_VOLT());
            g.SET_TEST_FUNCTION(2);
            g.SET_TEST_ON_OFF(1);
            b.SET_TEST_FUNCTION(5);
            b.SET_TEST_ON_OFF(1);
            Assert.Equal(33, g.GET_STATE_REGSITER1());
            Assert.Equal(641, b.GET_STATE_REGSITER1());
            Assert.True(b.GET_DEVICE_OUTPUT_STATE());
            float[] d = g.GET_DISPLAY_DATA();
            Assert.Equal(new[] { 24.5f, 2f, 49f }, new[] { d[0], d[1], d[2] });
            g.SET_TEST_ON_OFF(0);
            Assert.Equal(0f, g.GET_DISPLAY_VOLT());
            g.DisConnection();
            b.DisConnection();
        }

        [Fact]
        public void WaveUploadAndFifo()
        {
            var b = Ftb(47105);
            Assert.True(b.WriteWaveData(new byte[600]));
            Assert.Equal(0, (int)b.Set_Save_WaveFile());
            b.SET_VI_VOLT(10f);
            b.SET_TEST_ON_OFF(1);
            int n = 0;
            float[] v = new float[100], i = new float[100];
            string[] state = new string[12], res = null;
            Assert.True(b.GET_FIFO_DATA(ref n, ref v, ref i, ref state, ref res));
            Assert.InRange(n, 1, 100);
            Assert.Equal(10f, v[n - 1]);
            Assert.Equal(b.GET_STATE_REGSITER1().ToString(), state[1]);
            b.DisConnection();
        }
    }
}
