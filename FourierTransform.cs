using System;

namespace ElteMex
{
    public class FourierTransform
    {
        /// <summary>
        /// 1-dimensional complex FFT.
        ///
        /// Input parameters:
        ///     A   -   array[0..N-1] - complex function to be transformed
        ///     N   -   problem size
        /// 
        /// Output parameters:
        ///     A   -   DFT of a input array, array[0..N-1]
        ///             A_out[j] = SUM(A_in[k]*exp(-2*pi*sqrt(-1)*j*k/N), k = 0..N-1)
        /// 
        /// </summary>
        public static void ComplexForward(ref AP.Complex[] a, int n)
        {
            ftbase.ftplan plan = new ftbase.ftplan();
            int i = 0;
            double[] buf = new double[0];
            System.Diagnostics.Debug.Assert(n > 0, "FFTC1D: incorrect N!");

            //
            // Special case: N=1, FFT is just copy
            //
            if (n == 1)
            {
                // a is left unchanged.
                return;
            }
            
            //
            // General case: N>1.
            // Buffer allocation.
            //
            buf = new double[2 * n];

            //
            // Prepare.
            //
            for (i = 0; i <= n - 1; i++) {
                // The plan takes interleaved re,im pairs, so buf holds 2n doubles.
                buf[2*i] = a[i].x;
                buf[2*i+1] = a[i].y;
            }
            
            ftbase.ftbasegeneratecomplexfftplan(n, ref plan);
            ftbase.ftbaseexecuteplan(ref buf, 0, n, ref plan);

            //
            // Result
            //
            for (i = 0; i <= n - 1; i++) {
                a[i].x = buf[2*i+0];
                a[i].y = buf[2*i+1];
            }
        }


        /// <summary>
        /// 1-dimensional complex inverse FFT.
        ///
        /// Input parameters:
        ///     A   -   array[0..N-1] - complex function to be transformed
        ///     N   -   problem size
        /// 
        /// Output parameters:
        ///     A   -   inversed DFT of a input array, array[0..N-1]
        ///             A_out[j] = SUM(A_in[k]*exp(+2*pi*sqrt(-1)*j*k/N), k = 0..N-1)/N
        /// 
        /// </summary>
        public static void fftc1dinv(ref AP.Complex[] a, int n)
        {
            int i = 0;
            System.Diagnostics.Debug.Assert(n > 0, "FFTC1DInv: incorrect N!");
            
            //
            // Conjugate input
            //
            for (i = 0; i <= n - 1; i++)
            {
                // Conjugating, running the forward transform, conjugating again and dividing by n
                // gives the inverse without a separate plan.
                a[i].y = -a[i].y;
            }
            
            //
            // Inverse DFT can be obtained by applying DFT to conjugate input
            //
            ComplexForward(ref a, n);

            //
            // Conjugate output
            //
            for (i = 0; i <= n - 1; i++)
            {
                a[i].x = a[i].x / n;
                a[i].y = -(a[i].y / n);
            }
        }


        /// <summary>
        /// 1-dimensional real FFT.
        /// Input parameters:
        ///     A   -   array[0..N-1] - real function to be transformed
        ///     N   -   problem size
        /// Output parameters:
        ///     F   -   DFT of a input array, array[0..N-1]
        ///             F[j] = SUM(A[k]*exp(-2*pi*sqrt(-1)*j*k/N), k = 0..N-1)
        /// 
        /// </summary>
        public static void RealForward(ref double[] a, int n, ref AP.Complex[] f)
        {
            int i = 0;
            int n2 = 0;
            int idx = 0;
            AP.Complex hk = 0;
            AP.Complex nhmk = 0;
            AP.Complex buf = 0;
            double[] bx = new double[0];
            ftbase.ftplan plan = new ftbase.ftplan();
            System.Diagnostics.Debug.Assert(n > 0, "FFTR1D: incorrect N!");
            
            //
            // Special cases:
            // * N=1, N=2
            //
            if (n == 1)
            {
                // f is always replaced, so the caller's array is not reused and comes back with
                // length n.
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
            
            //
            // Even N uses a half-length complex FFT,
            // odd N uses a full-length complex FFT.
            //
            if (n % 2 == 0)
            {
                
                //
                // Half-length complex FFT.
                //
                n2 = n / 2;
                // The n reals are read by the plan as n/2 complex values in interleaved re,im
                // pairs.
                bx = new double[n];
                for(i=0; i<n; i++) { bx[i] = a[i]; }
                ftbase.ftbasegeneratecomplexfftplan(n2, ref plan);
                ftbase.ftbaseexecuteplan(ref bx, 0, n2, ref plan);
                
                //
                // Reconstruction of real FFT.
                // 
                // HK = 1/2*(Zk + Conj(Z[N2-k])) -
                //      -1/2*I*Exp(-2*pi*sqrt(-1)*k/NN)*(Z[k] - Conj(Z[N2-k]))
                //
                // NHmK = Conj(HK)
                //
                f = new AP.Complex[n];
                
                //
                // calculate leftmost and rightmost Hk's
                //
                for (i = 0; i <= n2; i++)
                {
                    // i % n2 makes i = 0 and i = n2 both read Z[0], giving the DC and N/2 terms.
                    idx = 2 * (i % n2);
                    hk.x = bx[idx];
                    hk.y = bx[idx + 1];
                    idx = 2 * ((n2 - i) % n2);
                    nhmk.x = bx[idx];
                    nhmk.y = -bx[idx + 1];
                    buf.x = -Math.Sin(-(2 * Math.PI * i / n));
                    buf.y = Math.Cos(-(2 * Math.PI * i / n));
                    // buf equals i * exp(-2*pi*i*k/n), which supplies the -1/2*I*Exp(...) factor
                    // in the formula above.
                    f[i] = hk + nhmk - buf * (hk - nhmk);
                    f[i] = 0.5 * f[i];
                }

                //
                // restore last harmonics using conjugation properties
                //
                for (i = n2 + 1; i <= n - 1; i++)
                {
                    // Bins above n/2 mirror the lower bins as conjugates.
                    f[i] = AP.Math.Conj(f[n - i]);
                }
                return;
            }
            else
            {
                
                //
                // Odd length complex FFT
                //
                f = new AP.Complex[n];
                for (i = 0; i <= n - 1; i++)
                {
                    f[i] = a[i];
                }
                ComplexForward(ref f, n);
                return;
            }
        }


        /// <summary>
        /// 1-dimensional real inverse FFT.
        ///
        /// Input parameters:
        ///     F   -   array[0..N-1] - frequency-domain signal
        ///     N   -   problem size
        ///
        /// Output parameters:
        ///     A   -   inverse DFT of F, real array[0..N-1]
        ///
        /// </summary>
        public static void fftr1dinv(ref AP.Complex[] f, int n, ref double[] a)
        {
            int i = 0;
            double[] h = new double[0];
            AP.Complex[] fh = new AP.Complex[0];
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

            //
            // Build the real sequence whose forward FFT gives the inverse
            //
            h = new double[n];
            a = new double[n];
            // Only f[0..n/2] is read, so f must be conjugate-symmetric, such as the output of
            // RealForward.
            h[0] = f[0].x;
            for (i = 1; i <= n / 2 - 1; i++)
            {
                h[i] = f[i].x - f[i].y;
                h[n - i] = f[i].x + f[i].y;
            }
            if (n % 2 == 0)
            {
                h[n / 2] = f[n / 2].x;
            }
            else
            {
                h[n / 2] = f[n / 2].x - f[n / 2].y;
                h[n / 2 + 1] = f[n / 2].x + f[n / 2].y;
            }
            RealForward(ref h, n, ref fh);

            //
            // Result
            //
            for (i = 0; i <= n - 1; i++)
            {
                // The real forward transform of h, taking re - im and dividing by n, yields the
                // inverse.
                a[i] = (fh[i].x - fh[i].y) / n;
            }
        }


        /// <summary>
        /// In-place real FFT of even length N with a prepared half-length plan.
        ///
        /// On exit A[0] holds the DC term, A[1] the N/2 term, and
        /// A[2*K], A[2*K+1] the real and imaginary parts of the K-th harmonic.
        /// Buf must hold at least N elements.
        ///
        /// </summary>
        public static void fftr1dinternaleven(ref double[] a, int n, ref double[] buf, ref ftbase.ftplan plan)
        {
            double x = 0;
            double y = 0;
            int i = 0;
            int n2 = 0;
            int idx = 0;
            AP.Complex hn = 0;
            AP.Complex hmnc = 0;
            AP.Complex v = 0;
            System.Diagnostics.Debug.Assert(n > 0 && n % 2 == 0, "FFTR1DEvenInplace: incorrect N!");

            //
            // Special case: N=2
            //
            if (n == 2)
            {
                x = a[0] + a[1];
                y = a[0] - a[1];
                a[0] = x;
                a[1] = y;
                return;
            }

            //
            // Half-length complex FFT.
            //
            n2 = n / 2;
            for (i = 0; i <= n - 1; i++)
            {
                buf[i] = a[i];
            }
            // The plan must already be built for n/2 complex points. Buf is overwritten.
            ftbase.ftbaseexecuteplan(ref buf, 0, n2, ref plan);

            //
            // Reconstruction of real FFT.
            //
            a[0] = buf[0] + buf[1];
            for (i = 1; i <= n2 - 1; i++)
            {
                idx = 2 * (i % n2);
                hn.x = buf[idx];
                hn.y = buf[idx + 1];
                // i >= 1 here, so n2 - i stays within 1..n2-1 and needs no wrap.
                idx = 2 * (n2 - i);
                hmnc.x = buf[idx];
                hmnc.y = -buf[idx + 1];
                v.x = -Math.Sin(-(2 * Math.PI * i / n));
                v.y = Math.Cos(-(2 * Math.PI * i / n));
                v = hn + hmnc - v * (hn - hmnc);
                a[2 * i] = 0.5 * v.x;
                a[2 * i + 1] = 0.5 * v.y;
            }
            a[1] = buf[0] - buf[1];
        }


        /// <summary>
        /// In-place real inverse FFT of even length N, taking its input in the
        /// layout produced by fftr1dinternaleven.
        /// Buf must hold at least N elements.
        ///
        /// </summary>
        public static void fftr1dinvinternaleven(ref double[] a, int n, ref double[] buf, ref ftbase.ftplan plan)
        {
            double x = 0;
            double y = 0;
            double t = 0;
            int i = 0;
            int n2 = 0;
            System.Diagnostics.Debug.Assert(n > 0 && n % 2 == 0, "FFTR1DInvInternalEven: incorrect N!");

            //
            // Special case: N=2
            //
            if (n == 2)
            {
                x = 0.5 * (a[0] + a[1]);
                y = 0.5 * (a[0] - a[1]);
                a[0] = x;
                a[1] = y;
                return;
            }

            //
            // Prepare the sequence for the forward transform
            //
            n2 = n / 2;
            buf[0] = a[0];
            for (i = 1; i <= n2 - 1; i++)
            {
                x = a[2 * i];
                y = a[2 * i + 1];
                buf[i] = x - y;
                buf[n - i] = x + y;
            }
            buf[n2] = a[1];
            // a is passed as scratch and gets overwritten, which is why the result is read back
            // from buf below. a must hold at least n elements.
            fftr1dinternaleven(ref buf, n, ref a, ref plan);

            //
            // Result
            //
            a[0] = buf[0] / n;
            t = 1.0 / n;
            for (i = 1; i <= n2 - 1; i++)
            {
                x = buf[2 * i];
                y = buf[2 * i + 1];
                a[i] = t * (x - y);
                a[n - i] = t * (x + y);
            }
            a[n2] = buf[1] / n;
        }
    }
}
