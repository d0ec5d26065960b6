/*
 * Computes discrete Fourier transforms on ftbase plans for complex arrays, for real arrays and for
 * real arrays of even length packed in place. Complex data is interleaved into one double buffer,
 * run through a plan and unpacked. Both real inverses turn the spectrum into Hartley values and
 * reuse the matching forward routine, because the Hartley transform is its own inverse up to a
 * factor of 1/n.
 */
using System;

namespace ElteMex
{
    #region Array helpers

    /// <summary>
    /// Реализация быстрого преобразования фурье
    /// </summary>
    /// <param name="n">размер числа</param>
    /// <param name="a">буфер, в котором хранится входной массив</param>
    #region Fast Fourier transform
    public class fft
    {
        public static void fftc1d(ref AP.Complex[] a, int n)
        {
            ftbase.ftplan plan = new ftbase.ftplan();
            double[] buf = new double[0];
            int i = 0;

            // A one-point transform equals its input, so a is left unchanged and no plan is built.
            if (n == 1)
            {
                return;
            }
            // buf[2i] holds the real part and buf[2i+1] the imaginary part of a[i].
            buf = new double[2 * n];
            for (i = 0; i <= n - 1; i++)
            {
                buf[2 * i] = a[i].x;
                buf[2 * i + 1] = a[i].y;
            }
            ftbase.ftbasegeneratecomplexfftplan(n, ref plan);
            ftbase.ftbaseexecuteplan(ref buf, 0, n, ref plan);
            for (i = 0; i <= n - 1; i++)
            {
                a[i].x = buf[2 * i];
                a[i].y = buf[2 * i + 1];
            }
        }

        public static void fftc1dinv(ref AP.Complex[] a, int n)
        {
            int i = 0;

            // The code computes conj(FFT(conj(a)))/n. Example with n=2 and a=[3,-1]: the forward
            // pass gives [2,4], and dividing by 2 gives [1,2].
            for (i = 0; i <= n - 1; i++)
            {
                a[i].y = -a[i].y;
            }
            fftc1d(ref a, n);
            for (i = 0; i <= n - 1; i++)
            {
                a[i].x = a[i].x / n;
                a[i].y = -(a[i].y / n);
            }
        }


        public static void fftr1d(ref double[] a, int n, ref AP.Complex[] f)
        {
            int i = 0;
            int k = 0;
            int idx = 0;
            AP.Complex csn = 0;
            AP.Complex vl = 0;
            AP.Complex vr = 0;
            double[] buf = new double[0];
            ftbase.ftplan plan = new ftbase.ftplan();
            int i_ = 0;

            // f is replaced by a new array of length n in every case, so its incoming contents do
            // not matter.
            if (n == 1)
            {
                f = new AP.Complex[1];
                f[0] = a[0];
                return;
            }
            if (n == 2)
            {
                f = new AP.Complex[2];
                f[0].x = a[0] + a[1];
                f[0].y = 0;
                f[1].x = a[0] - a[1];
                f[1].y = 0;
                return;
            }
            if (n % 2 == 0)
            {
                // The pairs a[2j] + i*a[2j+1] form k = n/2 complex values, so a k-point complex
                // transform replaces an n-point one.
                k = n / 2;
                buf = new double[n];
                for (i_ = 0; i_ <= n - 1; i_++)
                {
                    buf[i_] = a[i_];
                }
                ftbase.ftbasegeneratecomplexfftplan(k, ref plan);
                ftbase.ftbaseexecuteplan(ref buf, 0, k, ref plan);
                f = new AP.Complex[n];
                // vl is Z[i mod k] and vr is conj(Z[(k-i) mod k]); csn is sin t + i cos t with t =
                // 2*pi*i/n. Example with n=4 and a=[1,2,3,4]: Z=[4+6i,-2-2i], bin 0 gives (8+12)/2
                // = 10 and bin 2 gives (8-12)/2 = -2.
                for (i = 0; i <= k; i++)
                {
                    idx = 2 * (i % k);
                    vl.x = buf[idx + 0];
                    vl.y = buf[idx + 1];
                    idx = 2 * ((k - i) % k);
                    vr.x = buf[idx + 0];
                    vr.y = -buf[idx + 1];
                    csn.x = -(Math.Sin(-(2 * Math.PI * i / n)));
                    csn.y = Math.Cos(-(2 * Math.PI * i / n));
                    f[i] = vl + vr - csn * (vl - vr);
                    f[i].x = 0.5 * f[i].x;
                    f[i].y = 0.5 * f[i].y;
                }
                for (i = k + 1; i <= n - 1; i++)
                {
                    f[i] = AP.Math.Conj(f[n - i]);
                }
                return;
            }
            // Odd n has no half-length split, so the data goes through the full complex transform.
            f = new AP.Complex[n];
            for (i = 0; i <= n - 1; i++)
            {
                f[i] = a[i];
            }
            fftc1d(ref f, n);
        }

        public static void fftr1dinv(ref AP.Complex[] f, int n, ref double[] a)
        {
            int i = 0;
            double[] hcf = new double[0];
            AP.Complex[] hcx = new AP.Complex[0];

            if (n == 1)
            {
                a = new double[1];
                a[0] = f[0].x;
                return;
            }
            // Only f[0] through f[floor(n/2)] are read, so f must be a real signal's spectrum.
            // hcf[i] gets Re - Im and hcf[n-i] gets Re + Im.
            hcf = new double[n];
            a = new double[n];
            hcf[0] = f[0].x;
            for (i = 1; i <= (int)Math.Floor(n / 2d) - 1; i++)
            {
                hcf[i] = f[i].x - f[i].y;
                hcf[n - i] = f[i].x + f[i].y;
            }
            // For even n the middle bin is its own mirror and keeps only its real part.
            if (n % 2 == 0)
            {
                hcf[(int)Math.Floor(n / 2d)] = f[(int)Math.Floor(n / 2d)].x;
            }
            else
            {
                hcf[(int)Math.Floor(n / 2d)] = f[(int)Math.Floor(n / 2d)].x - f[(int)Math.Floor(n / 2d)].y;
                hcf[(int)Math.Floor(n / 2d) + 1] = f[(int)Math.Floor(n / 2d)].x + f[(int)Math.Floor(n / 2d)].y;
            }
            // The Re - Im parts of this transform equal n times the signal.
            fftr1d(ref hcf, n, ref hcx);
            for (i = 0; i <= n - 1; i++)
            {
                a[i] = (hcx[i].x - hcx[i].y) / n;
            }
        }


        /// <summary>
        /// In the packed layout, a[0] holds bin 0, a[1] holds bin n/2, and a[2i] and a[2i+1] hold
        /// bin i. buf needs at least n doubles, and plan must be for n/2 points.
        /// </summary>
        public static void fftr1dinternaleven(ref double[] a, int n, ref double[] buf, ref ftbase.ftplan plan)
        {
            double v0 = 0;
            double v1 = 0;
            int i = 0;
            int n2 = 0;
            int m = 0;
            AP.Complex csn = 0;
            AP.Complex vl = 0;
            AP.Complex vr = 0;
            int i_ = 0;

            if (n == 2)
            {
                v0 = a[0] + a[1];
                v1 = a[0] - a[1];
                a[0] = v0;
                a[1] = v1;
                return;
            }
            n2 = n / 2;
            for (i_ = 0; i_ <= n - 1; i_++)
            {
                buf[i_] = a[i_];
            }
            ftbase.ftbaseexecuteplan(ref buf, 0, n2, ref plan);
            // Bin 0 is Re Z0 + Im Z0, and bin n/2 is their difference.
            a[0] = buf[0] + buf[1];
            for (i = 1; i <= n2 - 1; i++)
            {
                m = 2 * (i % n2);
                vl.x = buf[m + 0];
                vl.y = buf[m + 1];
                m = 2 * (n2 - i);
                vr.x = buf[m + 0];
                vr.y = -buf[m + 1];
                csn.x = -(Math.Sin(-(2 * Math.PI * i / n)));
                csn.y = Math.Cos(-(2 * Math.PI * i / n));
                csn = vl + vr - csn * (vl - vr);
                a[2 * i] = 0.5 * csn.x;
                a[2 * i + 1] = 0.5 * csn.y;
            }
            a[1] = buf[0] - buf[1];
        }


        /// <summary>
        /// Reverses fftr1dinternaleven under the same buf and plan rules. For example, [3,-1]
        /// becomes [1,2].
        /// </summary>
        public static void fftr1dinvinternaleven(ref double[] a, int n, ref double[] buf, ref ftbase.ftplan plan)
        {
            double v0 = 0;
            double v1 = 0;
            double s= 0;
            int i = 0;
            int n2 = 0;

            if (n == 2)
            {
                v0 = 0.5 * (a[0] + a[1]);
                v1 = 0.5 * (a[0] - a[1]);
                a[0] = v0;
                a[1] = v1;
                return;
            }
            n2 = n / 2;
            buf[0] = a[0];
            for (i = 1; i <= n2 - 1; i++)
            {
                v0 = a[2 * i + 0];
                v1 = a[2 * i + 1];
                buf[i] = v0 - v1;
                buf[n - i] = v0 + v1;
            }
            buf[n2] = a[1];
            // a serves as scratch here, so its packed input is lost.
            fftr1dinternaleven(ref buf, n, ref a, ref plan);
            a[0] = buf[0] / n;
            s = 1d / n;
            for (i = 1; i <= n2 - 1; i++)
            {
                v0 = buf[2 * i + 0];
                v1 = buf[2 * i + 1];
                a[i] = s * (v0 - v1);
                a[n - i] = s * (v0 + v1);
            }
            a[n2] = buf[1] / n;
        }
        #endregion
    }
}
#endregion
