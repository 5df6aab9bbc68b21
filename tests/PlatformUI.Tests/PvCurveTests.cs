using PV_TestingLibrary;
using Xunit;

namespace PlatformUI.Tests
{
    public class PvCurveTests
    {
        static void AssertMpp(PV_ParamObject pp, double vmp, double imp, double tol)
        {
            Assert.InRange(pp.VMP, vmp * (1 - tol), vmp * (1 + tol));
            Assert.InRange(pp.IMP, imp * (1 - tol), imp * (1 + tol));
            Assert.InRange(pp.PMP, vmp * imp * (1 - tol), vmp * imp * (1 + tol));
        }

        // At G = Gstc, T = Tstc the EN50530 curve passes through (Vmp, Imp + I0) with Voc scaled by
        // ln(G/k3+1)k4 - k5G = 0.9967; I0 ~ 0.3% of Isc and that factor move the peak < 0.5%,
        // and 1000 points step 0.14% of Vmp.
        [Fact]
        public void En50530PeakLandsOnRatedPoint()
        {
            AssertMpp(EN50530Regulation.EN50530_SENIOR_REGULATION(1000, 200, 30, 0, 1000, 1000, 25, 25, 1), 30, 200 / 30.0, 0.01);
        }

        // A dark sample (G = 0) has Voc = 0: its curve is all zero current, not NaN.
        [Fact]
        public void En50530DarkSampleGivesZeroCurrent()
        {
            Assert.All(EN50530Regulation.EN50530_SENIOR_REGULATION(1000, 200, 30, 0, 0, 1000, 25, 25, 1).Current_point, i => Assert.Equal(0, i));
        }

        // The Sandia methods rescale the sampled peak onto the rated point, so it lands exactly.
        [Fact]
        public void SandiaBasicPeakLandsOnInput()
        {
            AssertMpp(SandiaRegulation.SANDIA_BASIC_REGULATION(1000, 30, 6.67, 37, 7.2), 30, 6.67, 1e-9);
        }

        [Fact]
        public void SandiaStandardPeakLandsOnRatedPoint()
        {
            AssertMpp(SandiaRegulation.SANDIA_STANDARD_REGULATION(1000, 200, 30, 1), 30, 200 / 30.0, 1e-9);
        }

        [Fact]
        public void SandiaSeniorAtStcPeakLandsOnRatedPoint()
        {
            AssertMpp(SandiaRegulation.SANDIA_SENIOR_REGULATION(1000, 200, 30, 1, 1000, 1000, 25, 25, 1), 30, 200 / 30.0, 1e-9);
        }
    }
}
