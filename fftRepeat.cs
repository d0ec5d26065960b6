/*
 * Computes one-dimensional discrete Fourier transforms, forward and inverse, for AP.Complex arrays
 * and for real arrays, on top of ftbase plans. Each routine ends either in fftc1d or in ftbase
 * directly. The complex inverse uses conjugation, even real lengths go through a half-length
 * complex transform, and the real inverses build a mirrored array of re − im and re + im and run
 * it forward. The inverses divide by n.
 */
using System; 
using System.Diagnostics;

namespace ElteMex
{
    public class fft
    {   //Быстрое комплексное преобразование Фурье
        /// <summary>
        /// Transforms a in place over its first n entries. Values are packed as interleaved re and
        /// im in a 2n buffer for the ftbase plan and unpacked afterwards; n of 1 leaves a
        /// unchanged. Debug.Assert is checked only in builds with DEBUG defined.
        /// </summary>
        public static void fftc1d(ref AP.Complex[] a, int n)
        {        //Внешнее представление преобразует во внутреннее представление
            ftbase.ftplan plan;
            plan = new ftbase.ftplan() ;
            int i = 0;
            double[] buf = new double[0];
            Debug.Assert((n > 0), "FFTC1D: incorrect N!");
            if (n == 1)
            {
                return;
            }
            buf = new double[2 * n - 1 + 1];
            for (i = 0; i <= n - 1; i++)
            {
                buf[2 * i + 0] = a[i].x;
                buf[2 * i + 1] = a[i].y;
            }
            ftbase.ftbasegeneratecomplexfftplan(n, ref plan);
            ftbase.ftbaseexecuteplan(ref buf, 0, n, ref plan);
            for (i = 0; i <= n - 1; i++)
            {
                a[i].x = buf[2 * i + 0];
                a[i].y = buf[2 * i + 1];
            }
        }

        //Обратное комплексоное преобразование Фурье
        public static void fftc1dinv(ref AP.Complex[] a, int n)
        {
            int i = 0;

            Debug.Assert((n > 0), "FFTC1DInv: incorrect N!");
            for (i = 0; i <= n - 1; i++)
            {
                // Conjugating, transforming forward and conjugating again gives the inverse times
                // n, which the last loop divides out.
                a[i].y = -a[i].y;
            }
            fftc1d(ref a, n);
            for (i = 0; i <= n - 1; i++)
            {
                a[i].x = a[i].x / n;
                a[i].y = -(a[i].y / n);
            }
        }


        //Быстрое пребразование Фурье действительного сигнала 
        public static void fftr1d(ref double[] a, int n, ref AP.Complex[] f)
        {
            int k = 0;
            int m = 0;
            int n2 = 0;
            AP.Complex w = 0;
            AP.Complex z1 = 0;
            AP.Complex z2 = 0;
            double[] buf = new double[0];
            ftbase.ftplan plan = new ftbase.ftplan();
            int i_ = 0;

            Debug.Assert((n > 0), "FFTR1D: incorrect N!");
            // Lengths 1 and 2 are computed directly; n 2 with a = [2, 1] gives f = [3, 1], both
            // real.
            if (n == 1)
            {
                f = new AP.Complex[0 + 1];
                f[0] = (AP.Complex)(a[0]);
                return;
            }
            if (n == 2)
            {
                f = new AP.Complex[1 + 1];
                f[0].x = a[0] + a[1];
                f[0].y = 0;
                f[1].x = a[0] - a[1];
                f[1].y = 0;
                return;
            }
            // For even n, the reals are read as n/2 complex pairs (a[2j], a[2j+1]) and transformed
            // at half length. The loop splits the result into bins 0..n/2 with w = i·e^(−2πik/n),
            // and k % n2 wraps bin n/2 back to index 0. The upper bins are conjugates of the lower
            // ones, so f ends with n entries.
            if (n % 2 == 0)
            {
                n2 = n / 2;
                buf = new double[n - 1 + 1];
                for (i_ = 0; i_ <= n - 1; i_++)
                {
                    buf[i_] = a[i_];
                }
                ftbase.ftbasegeneratecomplexfftplan(n2, ref plan);
                ftbase.ftbaseexecuteplan(ref buf, 0, n2, ref plan);
                f = new AP.Complex[n - 1 + 1];
                for (k = 0; k <= n2; k++)
                {
                    m = 2 * (k % n2);
                    z1.x = buf[m + 0];
                    z1.y = buf[m + 1];
                    m = 2 * ((n2 - k) % n2);
                    z2.x = buf[m + 0];
                    z2.y = -buf[m + 1];
                    w.x = -System.Math.Sin(-(2 * System.Math.PI * k / (double)n));
                    w.y = Math.Cos(-(2 * System.Math.PI * k / (double)n));
                    f[k] = z1 + z2 - w * (z1 - z2);
                    f[k].x = 0.5 * f[k].x;
                    f[k].y = 0.5 * f[k].y;
                }
                for (k = n2 + 1; k <= n - 1; k++)
                {
                    f[k] = AP.Math.Conj(f[n - k]);
                }
                return;
            }
            // Odd n falls back to the full complex transform of length n.
            f = new AP.Complex[n - 1 + 1];
            for (k = 0; k <= n - 1; k++)
            {
                f[k] = (AP.Complex)(a[k]);
            }
            fftc1d(ref f, n);
        }


        //Обратное быстрое пребразование Фурье действительного сигнала
        public static void fftr1dinv(ref AP.Complex[] f, int n, ref double[] a)
        {
            int k = 0;
            double[] h = new double[0];
            AP.Complex[] f1 = new AP.Complex[0];

            Debug.Assert((n > 0), "FFTR1DInv: incorrect N!");
            if (n == 1)
            {
                a = new double[0 + 1];
                a[0] = f[0].x;
                return;
            }
            // Only f[0] through f[n/2] are read. Each pair becomes re − im and re + im at mirrored
            // positions, that array is run forward, and re − im over n gives the samples back.
            h = new double[n - 1 + 1];
            a = new double[n - 1 + 1];
            h[0] = f[0].x;
            for (k = 1; k <= (int)Math.Floor(n / (double)2) - 1; k++)
            {
                h[k] = f[k].x - f[k].y;
                h[n - k] = f[k].x + f[k].y;
            }
            if (n % 2 == 0)
            {
                h[(int)Math.Floor(n / (double)2)] = f[(int)Math.Floor(n / (double)2)].x;
            }
            else
            {
                h[(int)Math.Floor(n / (double)2)] = f[(int)Math.Floor(n / (double)2)].x - f[(int)Math.Floor(n / (double)2)].y;
                h[(int)Math.Floor(n / (double)2) + 1] = f[(int)Math.Floor(n / (double)2)].x + f[(int)Math.Floor(n / (double)2)].y;
            }
            fftr1d(ref h, n, ref f1);
            for (k = 0; k <= n - 1; k++)
            {
                a[k] = (f1[k].x - f1[k].y) / n;
            }
        }



        //Быстрое преобразование Фурье действительного сигнала чётной длины с готовым планом
        public static void fftr1dinternaleven(ref double[] a, int n, ref double[] buf, ref ftbase.ftplan plan)
        {
            double hre = 0;
            double him = 0;
            int k = 0;
            int n2 = 0;
            int m = 0;
            AP.Complex z = 0;
            AP.Complex dz1 = 0;
            AP.Complex dz2 = 0;
            int i_ = 0;

            // The caller must build plan for n/2 complex points and give buf at least n doubles.
            // The output is packed in place: a[0] is bin 0, a[1] is the real bin n/2, and a[2k],
            // a[2k+1] are re and im of bin k for k from 1 to n/2 − 1. With n 2, [2, 1] becomes [3,
            // 1].
            Debug.Assert((n > 0) & (n % 2 == 0), "FFTR1DEvenInplace: incorrect N!");
            if (n == 2)
            {
                hre = a[0] + a[1];
                him = a[0] - a[1];
                a[0] = hre;
                a[1] = him;
                return;
            }
            n2 = n / 2;
            for (i_ = 0; i_ <= n - 1; i_++)
            {
                buf[i_] = a[i_];
            }
            ftbase.ftbaseexecuteplan(ref buf, 0, n2, ref plan);
            a[0] = buf[0] + buf[1];
            for (k = 1; k <= n2 - 1; k++)
            {
                m = 2 * (k % n2);
                dz1.x = buf[m + 0];
                dz1.y = buf[m + 1];
                m = 2 * (n2 - k);
                dz2.x = buf[m + 0];
                dz2.y = -buf[m + 1];
                z.x = -Math.Sin(-(2 * Math.PI * k / n));
                z.y = Math.Cos(-(2 * Math.PI * k / n));
                z = dz1 + dz2 - z * (dz1 - dz2);
                a[2 * k + 0] = 0.5 * z.x;
                a[2 * k + 1] = 0.5 * z.y;
            }
            a[1] = buf[0] - buf[1];
        }


        //Обратное быстрое преобразование Фурье действительного сигнала чётной длины с готовым планом
        public static void fftr1dinvinternaleven(ref double[] a, int n, ref double[] buf, ref ftbase.ftplan plan)
        {
            double hre = 0;
            double him = 0;
            double w = 0;
            int k = 0;
            int n2 = 0;

            Debug.Assert((n > 0) & (n % 2 == 0), "FFTR1DInvInternalEven: incorrect N!");
            if (n == 2)
            {
                hre = 0.5 * (a[0] + a[1]);
                him = 0.5 * (a[0] - a[1]);
                a[0] = hre;
                a[1] = him;
                return;
            }
            n2 = n / 2;
            // Unpacks the layout of fftr1dinternaleven into mirrored re − im and re + im, then
            // runs that forward with a as the scratch buffer, which is free once its values are
            // copied, and scales by 1/n. With n 2, [3, 1] comes back as [2, 1].
            buf[0] = a[0];
            for (k = 1; k <= n2 - 1; k++)
            {
                hre = a[2 * k + 0];
                him = a[2 * k + 1];
                buf[k] = hre - him;
                buf[n - k] = hre + him;
            }
            buf[n2] = a[1];
            fftr1dinternaleven(ref buf, n, ref a, ref plan);
            a[0] = buf[0] / n;
            w = 1 / (double)n;
            for (k = 1; k <= n2 - 1; k++)
            {
                hre = buf[2 * k + 0];
                him = buf[2 * k + 1];
                a[k] = w * (hre - him);
                a[n - k] = w * (hre + him);
            }
            a[n2] = buf[1] / n;
        }
        
    }
}
