/*
 * Computes one-dimensional discrete Fourier transforms of complex and real data on top of ftbase,
 * which builds a plan for a length and runs it on a buffer of interleaved real and imaginary
 * parts. The complex forward transform is the base: its inverse conjugates input and output around
 * it and divides by N, and an odd-length real transform runs as a complex one. An even-length real
 * transform packs sample pairs into N/2 complex values, transforms those and separates the
 * spectrum with a twiddle factor. The real inverse rebuilds a real sequence from the spectrum and
 * runs the forward real transform on it, and the two internal even routines do the same on a
 * packed layout with a caller's buffer and plan for N/2 points.
 */
using System;

namespace ElteMex
{
    public class fft
    {
        public static void fftc1d(ref AP.Complex[] a, int n)
        {

            ftbase.ftplan plan = new ftbase.ftplan();
            int i = 0;
            double[] buf = new double[0];

            System.Diagnostics.Debug.Assert(n > 0, "FFTC1D: incorrect N!");
            // A one-point transform equals its input, so the array is left as it is.
            if (n == 1)
            {
                return;
            }
            buf = new double[2 * n];
            for (i = 0; i <= n - 1; i++)
            {
                buf[2 * i + 0] = a[i].x;
                buf[2 * i + 1] = a[i].y;
            }
            // A new plan is built on every call, for the same N as the data.
            ftbase.ftbasegeneratecomplexfftplan(n, ref plan);
            ftbase.ftbaseexecuteplan(ref buf, 0, n, ref plan);
            for (i = 0; i <= n - 1; i++)
            {
                a[i].x = buf[2 * i + 0];
                a[i].y = buf[2 * i + 1];
            }
        }
        public static void fftc1dinv(ref AP.Complex[] a, int n)
        {
            int i = 0;

            System.Diagnostics.Debug.Assert(n > 0, "FFTC1DInv: incorrect N!");
            // Uses inverse(x) = conj(forward(conj(x))) / N. With n = 2, the input [4, 2] is
            // conjugated (unchanged), transformed to [6, 2] and divided by 2, giving back [3, 1].
            for (i = 0; i <= n - 1; i++)
            {
                a[i].y = -a[i].y;
            }
            fftc1d(ref a, n);
            for (i = 0; i <= n - 1; i++)
            {
                a[i].x = a[i].x / n;
                a[i].y = -a[i].y / n;
            }
        }
        public static void fftr1d(ref double[] a, int n, ref AP.Complex[] f)
        {
            int k = 0;
            int n2 = 0;
            int i = 0;
            AP.Complex f1 = new AP.Complex();
            AP.Complex f2 = new AP.Complex();
            AP.Complex t = new AP.Complex();
            double[] buf = new double[0];
            ftbase.ftplan plan = new ftbase.ftplan();
            int i_ = 0;

            System.Diagnostics.Debug.Assert(n > 0, "FFTR1D: incorrect N!");

            //
            // Special cases:
            // * N=1, N=2
            //
            if (n == 1)
            {
                f = new AP.Complex[1];
                f[0] = a[0];
            }
            else
                if (n == 2)
                {
                    // For two points the spectrum is the sum and the difference: [3, 1] gives [4,
                    // 2].
                    f = new AP.Complex[2];
                    f[0].x = a[0] + a[1];
                    f[0].y = 0;
                    f[1].x = a[0] - a[1];
                    f[1].y = 0;
                }
                else
                {

                    //
                    // Odd/even cases greater than 2
                    //
                    if (n % 2 == 0)
                    {
                        // The n reals are read as n/2 complex values z[m] = a[2m] + i a[2m+1], and
                        // one transform of size n/2 is run on them.
                        n2 = n / 2;
                        buf = new double[n];
                        for (i_ = 0; i_ <= n - 1; i_++)
                        {
                            buf[i_] = a[i_];
                        }
                        ftbase.ftbasegeneratecomplexfftplan(n2, ref plan);
                        ftbase.ftbaseexecuteplan(ref buf, 0, n2, ref plan);
                        f = new AP.Complex[n];
                        // With Z the half-size result and t = sin θ + i cos θ for θ = 2πk/n, F[k]
                        // = ((Z[k] + conj Z[n/2-k]) - t (Z[k] - conj Z[n/2-k])) / 2. For [1, 2, 3,
                        // 4], Z = [4+6i, -2-2i], and k = 0, 1, 2 give 10, -2+2i and -2; k runs up
                        // to n/2 itself, where k % n2 wraps back to Z[0].
                        for (k = 0; k <= n2; k++)
                        {
                            i = 2 * (k % n2);
                            f1.x = buf[i + 0];
                            f1.y = buf[i + 1];
                            i = 2 * ((n2 - k) % n2);
                            f2.x = buf[i + 0];
                            f2.y = -buf[i + 1];
                            t.x = -Math.Sin(-(2 * Math.PI * k / n));
                            t.y = Math.Cos(-(2 * Math.PI * k / n));
                            f[k] = (f1 + f2) - t * (f1 - f2);
                            f[k].x = 0.5 * f[k].x;
                            f[k].y = 0.5 * f[k].y;
                        }
                        // The upper half follows from the conjugate symmetry of a real signal's
                        // spectrum, so F[3] = conj F[1] = -2-2i in the example.
                        for (k = n2 + 1; k <= n - 1; k++)
                        {
                            f[k] = AP.Math.Conj(f[n - k]);
                        }
                    }
                    else
                    {
                        f = new AP.Complex[n];
                        for (k = 0; k <= n - 1; k++)
                        {
                            f[k] = a[k];
                        }
                        fftc1d(ref f, n);
                    }
                }
        }
        /// <summary>
        /// Reads only f[0] to f[n/2] and rebuilds the signal by a forward real transform of h1,
        /// where h1[k] = Re - Im and h1[n-k] = Re + Im of f[k], then a[k] = (Re - Im of that
        /// result) / n. For f = [10, -2+2i, -2, -2-2i], h1 = [10, -4, -2, 0], whose transform gives
        /// 4 and 12+4i at k = 0 and 1, so a[0] = 4/4 = 1 and a[1] = 8/4 = 2.
        /// </summary>
        public static void fftr1dinv(ref AP.Complex[] f, int n, ref double[] a)
        {
            int k = 0;
            double[] h1 = new double[0];
            AP.Complex[] h2 = new AP.Complex[0];

            System.Diagnostics.Debug.Assert(n > 0, "FFTR1DInv: incorrect N!");

            //
            // Special case: N=1
            //
            if (n == 1)
            {
                a = new double[1];
                a[0] = f[0].x;
                return;
            }
            h1 = new double[n];
            a = new double[n];

            //
            // Reconstruct Hermite-conjugate part of X (just to make it full,
            // not for algorithm efficiency)
            //
            h1[0] = f[0].x;
            for (k = 1; k <= (int)Math.Floor((double)(n / 2)) - 1; k++)
            {
                h1[k] = f[k].x - f[k].y;
                h1[n - k] = f[k].x + f[k].y;
            }
            // For even n the middle value is real and fills one slot; for odd n the middle
            // frequency fills the two slots floor(n/2) and floor(n/2)+1.
            if (n % 2 == 0)
            {
                h1[(int)Math.Floor((double)(n / 2))] = f[(int)Math.Floor((double)(n / 2))].x;
            }
            else
            {
                h1[(int)Math.Floor((double)(n / 2))] = f[(int)Math.Floor((double)(n / 2))].x - f[(int)Math.Floor((double)(n / 2))].y;
                h1[(int)Math.Floor((double)(n / 2)) + 1] = f[(int)Math.Floor((double)(n / 2))].x + f[(int)Math.Floor((double)(n / 2))].y;
            }

            //
            // Use FFTR1D subroutine to perform reverse transform.
            //
            // Although thare are ways to perform reverse transformation
            // without full Hermite-conjugate part of the spectrum,
            // this function does not take advantage of these properties.
            //
            fftr1d(ref h1, n, ref h2);

            //
            // Extact values
            //
            for (k = 0; k <= n - 1; k++)
            {
                a[k] = (h2[k].x - h2[k].y) / n;
            }
        }

        /// <summary>
        /// Transforms an even number of reals in place into a packed layout: a[0] is F[0], a[1] is
        /// the real F[n/2], and a[2k], a[2k+1] hold the real and imaginary parts of F[k] for 1 ≤ k
        /// &lt; n/2. buf must hold at least n doubles and plan must be for n/2 points; [1, 2, 3, 4]
        /// becomes [10, -2, -2, 2].
        /// </summary>
        public static void fftr1dinternaleven(ref double[] a,
            int n,
            ref double[] buf,
            ref ftbase.ftplan plan)
        {
            double hre = 0;
            double him = 0;

            int k = 0;
            int n2 = 0;
            int i = 0;
            int j = 0;
            AP.Complex f1 = new AP.Complex();
            AP.Complex f2 = new AP.Complex();
            AP.Complex t = new AP.Complex();
            int i_ = 0;

            System.Diagnostics.Debug.Assert(n > 0 & n % 2 == 0, "FFTR1DEvenInplace: incorrect N!");

            //
            // Special case: N=2, FFT is simple.
            // Fast special code
            //
            if (n == 2)
            {
                hre = a[0] + a[1];
                him = a[0] - a[1];
                a[0] = hre;
                a[1] = him;
                return;
            }

            //
            // FFT
            //
            n2 = n / 2;
            for (i_ = 0; i_ <= n - 1; i_++)
            {
                buf[i_] = a[i_];
            }

            ftbase.ftbaseexecuteplan(ref buf, 0, n2, ref plan);
            // Re Z[0] is the sum of the even samples and Im Z[0] the sum of the odd ones, so their
            // sum is F[0] and their difference is F[n/2].
            a[0] = buf[0] + buf[1];
            for (k = 1; k <= n2 - 1; k++)
            {
                i = 2 * (k % n2);
                f1.x = buf[i + 0];
                f1.y = buf[i + 1];
                j = 2 * (n2 - k);
                f2.x = buf[j + 0];
                f2.y = -buf[j + 1];
                t.x = -Math.Sin(-(2 * Math.PI * k / n));
                t.y = Math.Cos(-(2 * Math.PI * k / n));
                t = (f1 + f2) - t * (f1 - f2);
                a[2 * k + 0] = 0.5 * t.x;
                a[2 * k + 1] = 0.5 * t.y;
            }
            a[1] = buf[0] - buf[1];
        }

        /// <summary>
        /// Inverts the packed layout of fftr1dinternaleven with the same h1 construction as
        /// fftr1dinv, swapping the roles of a and buf so a serves as scratch during the forward
        /// pass. For the packed [10, -2, -2, 2], buf becomes [10, -4, -2, 0], the forward pass
        /// packs it as [4, 12, 12, 4], and unpacking with division by 4 gives [1, 2, 3, 4].
        /// </summary>
        public static void fftr1dinvinternaleven(ref double[] a,
            int n,
            ref double[] buf,
            ref ftbase.ftplan plan)
        {
            double hre = 0;
            double him = 0;
            double v = 0;

            int k = 0;
            int n2 = 0;
            int i = 0;

            System.Diagnostics.Debug.Assert(n > 0 & n % 2 == 0, "FFTR1DInvInternalEven: incorrect N!");

            //
            // Special case: N=2
            //
            if (n == 2)
            {
                // Inverse of the two-point case: the sum and difference are halved, so [4, 2]
                // returns to [3, 1].
                hre = 0.5 * (a[0] + a[1]);
                him = 0.5 * (a[0] - a[1]);
                a[0] = hre;
                a[1] = him;
                return;
            }

            //
            // use existing FFT code
            //
            n2 = n / 2;
            buf[0] = a[0];
            for (i = 1; i <= n2 - 1; i++)
            {
                hre = a[2 * i + 0];
                him = a[2 * i + 1];
                buf[i] = hre - him;
                buf[n - i] = hre + him;
            }
            buf[n2] = a[1];
            fftr1dinternaleven(ref buf, n, ref a, ref plan);

            //
            // copy back and normalize
            //
            a[0] = buf[0] / n;
            v = 1.0 / n;
            for (i = 1; i <= n2 - 1; i++)
            {
                hre = buf[2 * i + 0];
                him = buf[2 * i + 1];
                a[i] = v * (hre - him);
                a[n - i] = v * (hre + him);
            }
            a[n2] = buf[1] / n;
        }
    }
}
