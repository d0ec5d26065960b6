using System;
using Xunit;

namespace ElteMex.Tests
{
    // fft.fftr1d (ALGLIB 2 copy on stubs/AP.cs) and Measurements.FFT as the read timer and
    // autoMeas_draw call them: N = BufLength (512), Harm arrays of 10, 2048-sample buffers.
    public class FftTests
    {
        const int N = 512;

        static double Mag(AP.Complex c) { return Math.Sqrt(c.x * c.x + c.y * c.y); }

        // Samples as the read timer leaves them: a 2048-element short buffer with the trace at the
        // start. Each term is (bin, amplitude in counts).
        static short[] Trace(params double[] binAmp)
        {
            var buf = new short[2048];
            for (int i = 0; i < N; i++)
            {
                double v = 0;
                for (int t = 0; t < binAmp.Length; t += 2)
                    v += binAmp[t + 1] * Math.Sin(2 * Math.PI * binAmp[t] * i / N);
                buf[i] = (short)Math.Round(v);
            }
            return buf;
        }

        [Fact]
        public void Fftr1d_SineOnBin8_PeaksAtBin8WithAmplitudeTimesHalfN()
        {
            var a = new double[N];
            for (int i = 0; i < N; i++) a[i] = 100 * Math.Sin(2 * Math.PI * 8 * i / N);
            var f = new AP.Complex[0];

            fft.fftr1d(ref a, N, ref f);

            Assert.Equal(N, f.Length);
            int peak = 0;
            for (int k = 1; k <= N / 2; k++) if (Mag(f[k]) > Mag(f[peak])) peak = k;
            Assert.Equal(8, peak);
            // A sine is -i·A·N/2 on its bin under the forward e^(-2πi jk/N) convention.
            Assert.Equal(0, f[8].x, 1e-6);
            Assert.Equal(-100 * N / 2, f[8].y, 1e-6);
            Assert.Equal(100 * N / 2, Mag(f[N - 8]), 1e-6);
        }

        [Fact]
        public void Fftr1d_AgreesWithDirectDftOnEveryBin()
        {
            var a = new double[N];
            for (int i = 0; i < N; i++)
                a[i] = 37 + 50 * Math.Sin(2 * Math.PI * 5.3 * i / N + 0.4) + 20 * Math.Cos(2 * Math.PI * 77 * i / N)
                       + ((i * 7919) % 13 - 6);
            var input = (double[])a.Clone();
            var f = new AP.Complex[0];

            fft.fftr1d(ref a, N, ref f);

            for (int k = 0; k < N; k++)
            {
                double re = 0, im = 0;
                for (int j = 0; j < N; j++)
                {
                    double w = -2 * Math.PI * ((long)j * k % N) / N;
                    re += input[j] * Math.Cos(w);
                    im += input[j] * Math.Sin(w);
                }
                Assert.True(Math.Abs(f[k].x - re) < 1e-6 && Math.Abs(f[k].y - im) < 1e-6,
                    $"bin {k}: fft ({f[k].x}, {f[k].y}) vs DFT ({re}, {im})");
            }
        }

        [Fact]
        public void MeasurementsFFT_AsTheTickCallsIt_PutsSpectrumPeakOnItsBinAndFundamentalInHarm0()
        {
            short[] io = Trace(8, 100);
            var harm = new Harmonic[10];
            const int fftDiv = 4;

            // Read_USB_Timer_Tick_1: the spectrum overwrites the channel's own buffer.
            Measurements.FFT(ref io, N, fftDiv, ref io, ref harm);

            int peak = 1;
            for (int i = 1; i < N; i++) if (io[i] > io[peak]) peak = i;
            Assert.Equal(8, peak);
            Assert.Equal(0, io[0]);
            Assert.InRange(io[8], 399, 400);                 // |X8| = 100·256, shown as /64
            for (int i = N / 2; i < N - 1; i++) Assert.Equal(0, io[i]);

            Assert.Equal(8 * 25e6 / fftDiv / 256, harm[0].frencury, 1e-6);
            Assert.Equal(100 * 256 / 34500.0 * 2e6, harm[0].value, 0.005 * harm[0].value);
        }

        [Fact]
        public void MeasurementsFFT_HarmonicsHoldTheThirdHarmonicAndZeroThoseBeyondTheSpectrum()
        {
            // Fundamental on bin 40 (amplitude 90) plus a third harmonic on bin 120 (amplitude 30);
            // multiples 7..9 (280, 320, 360) are past bin 255.
            short[] io = Trace(40, 90, 120, 30);
            short[] scratch = new short[1024];
            var harm = new Harmonic[10];

            // autoMeas_draw outside FFT mode: the spectrum goes to a scratch buffer.
            Measurements.FFT(ref io, N, 1, ref scratch, ref harm);

            Assert.Equal(3 * harm[0].frencury, harm[2].frencury, 1e-6);
            Assert.Equal(harm[0].value / 3, harm[2].value, 0.02 * harm[0].value);
            Assert.Equal(0, harm[1].value, 0.02 * harm[0].value);   // no second harmonic
            for (int i = 6; i < 9; i++)
            {
                Assert.Equal(0, harm[i].frencury);
                Assert.Equal(0, harm[i].value);
            }
        }
    }
}
