// Stand-in: the small part of the ALGLIB 2.x math library (ap.cs: AP.Complex, AP.Math.Conj;
// ftbase.cs: ftplan, ftbasegeneratecomplexfftplan, ftbaseexecuteplan) that fft.cs and
// FourierTransform.cs were written against. That library is not served by any registry, so
// these members are written from their callers: a forward, unnormalised complex FFT done in
// place on interleaved re/im pairs.
using System;

namespace AP
{
    public struct Complex
    {
        public double x;
        public double y;

        public Complex(double _x, double _y)
        {
            x = _x;
            y = _y;
        }

        public static implicit operator Complex(double _x)
        {
            return new Complex(_x, 0);
        }

        public static Complex operator +(Complex a, Complex b)
        {
            return new Complex(a.x + b.x, a.y + b.y);
        }

        public static Complex operator -(Complex a, Complex b)
        {
            return new Complex(a.x - b.x, a.y - b.y);
        }

        public static Complex operator *(Complex a, Complex b)
        {
            return new Complex(a.x * b.x - a.y * b.y, a.x * b.y + a.y * b.x);
        }
    }

    public class Math
    {
        public static Complex Conj(Complex z)
        {
            return new Complex(z.x, -z.y);
        }
    }
}

public class ftbase
{
    /// <summary>
    /// План преобразования: длина n и таблица поворотных множителей exp(-2*pi*i*k/n).
    /// </summary>
    public struct ftplan
    {
        public int n;
        public double[] w;
    }

    public static void ftbasegeneratecomplexfftplan(int n, ref ftplan plan)
    {
        plan.n = n;
        plan.w = new double[2 * n];
        for (int k = 0; k < n; k++)
        {
            plan.w[2 * k] = System.Math.Cos(-2 * System.Math.PI * k / n);
            plan.w[2 * k + 1] = System.Math.Sin(-2 * System.Math.PI * k / n);
        }
    }

    /// <summary>
    /// Прямое комплексное преобразование n точек a[offset..offset+2n-1] (пары re, im) на месте.
    /// Длина степени двойки идёт через Кули-Тьюки, иначе прямое ДПФ.
    /// </summary>
    public static void ftbaseexecuteplan(ref double[] a, int offset, int n, ref ftplan plan)
    {
        double[] w = plan.w;
        if ((n & (n - 1)) != 0)
        {
            double[] r = new double[2 * n];
            for (int k = 0; k < n; k++)
                for (int j = 0; j < n; j++)
                {
                    int m = (int)((long)j * k % n);
                    double re = a[offset + 2 * j], im = a[offset + 2 * j + 1];
                    r[2 * k] += re * w[2 * m] - im * w[2 * m + 1];
                    r[2 * k + 1] += re * w[2 * m + 1] + im * w[2 * m];
                }
            Array.Copy(r, 0, a, offset, 2 * n);
            return;
        }
        // перестановка с обратным порядком бит
        for (int i = 1, j = 0; i < n; i++)
        {
            int bit = n >> 1;
            for (; (j & bit) != 0; bit >>= 1)
                j ^= bit;
            j ^= bit;
            if (i < j)
            {
                double t = a[offset + 2 * i]; a[offset + 2 * i] = a[offset + 2 * j]; a[offset + 2 * j] = t;
                t = a[offset + 2 * i + 1]; a[offset + 2 * i + 1] = a[offset + 2 * j + 1]; a[offset + 2 * j + 1] = t;
            }
        }
        for (int len = 2; len <= n; len <<= 1)
        {
            int step = n / len;
            for (int i = 0; i < n; i += len)
                for (int k = 0; k < len / 2; k++)
                {
                    int p = offset + 2 * (i + k), q = offset + 2 * (i + k + len / 2);
                    double wr = w[2 * k * step], wi = w[2 * k * step + 1];
                    double vr = a[q] * wr - a[q + 1] * wi, vi = a[q] * wi + a[q + 1] * wr;
                    a[q] = a[p] - vr; a[q + 1] = a[p + 1] - vi;
                    a[p] += vr; a[p + 1] += vi;
                }
        }
    }
}
