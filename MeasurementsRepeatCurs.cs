/*
 * Turns clicks on a plot into two measurement cursors with text readouts, and computes a spectrum
 * with harmonics. Cursors drives the cursor path. CursorCoordinate maps the click to screen points
 * and then to a time or frequency and a sample value per channel in the shared coord_Cursor.
 * CursorsValues or CursorsValues_FFT formats these into static strings, and the reading is then
 * saved as cursor 1 or 2 according to the Cursor counter. All state is static and shared, so each
 * call builds on the cursors saved by earlier calls. FFT runs fft.fftr1d, finds the strongest bin
 * and fills nine harmonic entries and a scaled magnitude buffer.
 */
using System; 


namespace ElteMex
    {
    /// <summary>
    /// A pair of doubles that Cursors and CursorCoordinate read as the clicked position before devX
    /// and devY scale it.
    /// </summary>
    public struct X_Y
        {
        public double X;
        public double Y;

        public X_Y(double _X, double _Y)
            {
            this.X = _X;
            this.Y = _Y;
            }
        }

    /// <summary>
    /// One cursor reading for channels A and B: xA and xB hold a time in ns or a frequency in Hz,
    /// yA and yB hold sample values, and the strings hold their formatted text; pntCoordCursor
    /// reuses xA and yA for screen points. The constructor takes its strings in the order Xa, Ya,
    /// Xb, Yb, which differs from the field order.
    /// </summary>
    public struct curs
        {
        public double xA;
        public double xB;
            
        public double yA;
        public double yB;

        public string Xa;
        public string Xb;
        public string Ya;
        public string Yb;

        public curs(double _xA, double _xB, double _yA, double _yB, string _Xa, string _Ya, string _Xb, string _Yb)
            {
            this.xA = _xA;
            this.xB = _xB;
            this.yA = _yA;
            this.yB = _yB;
            this.Xa = _Xa;
            this.Xb = _Xb;
            this.Ya = _Ya;
            this.Yb = _Yb;
            }
        }

    /// <summary>
    /// One spectral line written by FFT: frencury is its frequency and value its scaled magnitude.
    /// </summary>
    public struct Harmonic
        {
        public double frencury;
        public double value;

        public Harmonic(double _X, double _Y)
            {
            this.frencury = _X;
            this.value = _Y;
            }
        }




    class Measurements // класс по измерениям напряжений
        {
        const int SUCCESS = 0;
        const int ERROR = 1;
        
        /// <summary>
        /// Синхронизационный буфер
        /// </summary>
        public static int SyncBuffer;

        public static int Status;


        /// <summary>
        /// Working reading for the latest click: CursorCoordinate fills its numbers, CursorsValues
        /// fills its strings, and Cursors then copies the whole struct by value into coord_Cursor1
        /// or coord_Cursor2.
        /// </summary>
        static curs coord_Cursor = new curs(0, 0, 0, 0, null, null, null, null);   //Структура
        /// <summary>
        /// Screen-point position of the latest click; its x is clamped to 1..511 only after the
        /// time or frequency has been taken from it.
        /// </summary>
        public static curs pntCoordCursor = new curs(0, 0, 0, 0, null, null, null, null);   //Структура

        public static curs coord_Cursor1 = new curs(0, 0, 0, 0, null, null, null, null); //Структура 
        public static curs pntCoordCursor1 = new curs(0, 0, 0, 0, null, null, null, null); //Структура

        public static curs coord_Cursor2 = new curs(0, 0, 0, 0, null, null, null, null); //Структура 
        public static curs pntCoordCursor2 = new curs(0, 0, 0, 0, null, null, null, null); //Структура

        static public int FFTlength = 256;  //256 точек - длина буфера в БПФ
        static double[] FFT_Int_Buf = new double[ FFTlength];//Инттегральные значения после Фурье преобразования

        public static double[] FFT_Buf = new double[FFTlength]; //Значение из буфера после Фурье преобразования

        /// <summary>
        /// Multipliers from the clicked X_Y to screen points in CursorCoordinate; while both are 0,
        /// every click maps to time 0 and to y ScreenH.
        /// </summary>
        public static double devX, devY;

        static public int BufLength = 512; //Длина буфера (эквивалентное количеству точек при 50 омах)
        static public int Sweep_divisor = 1;

        static public int MaxSampleRate = 50000000; //50 MHz

        static public double ScreenH = 512; //Высота экрана
        static public double ScreenW = 447; //Ширина экрана ( 512D/1.145F ) для 1024х768

        
        /// <summary>
        /// CursorCoordinate recomputes this from MaxSampleRate on every call, so the starting value
        /// holds only until the first click.
        /// </summary>
        static public double nsPoint = 20; //Длительность одной точки в наносекундах при 50 MHz
        static public double nsFFTPoint = 97656.25; //Шаг частоты БПФ (25x10^6 / 256)

        static public float ScalingAX = 1; //Масштаб по X (Амплитуда)
        static public float ScalingAY = 1; //Масштаб по Y (Частота)

        static public float ScalingBX = 1; //Масштаб по X (Амплитуда)
        static public float ScalingBY = 1; //Масштаб по Y (Частота)

        static public float Volt_A_DIV = 1; //Значение Вольт/дел Канал А
        static public float Volt_B_DIV = 1; //Значение Вольт/дел Канал B

        public static float FFT_Frencuery;      //Выбранная частота на графике

        /// <summary>
        /// Chooses which saved cursor the next click replaces: at 2 the click goes to coord_Cursor1
        /// and the value becomes 1; at 1 it goes to coord_Cursor2 and the value returns to 2. With
        /// any value other than 0, 1 or 2, Cursors saves neither cursor.
        /// </summary>
        static public byte Cursor = 2;
        static public string time1A = " ns";
        static public string time2A = " ns";

        static public string time1B = " ns";
        static public string time2B = " ns";



        static public string Mode;
        static public string TimeDeltaA;
        static public string TimeDeltaB;
        static public string VoltDeltaA;
        static public string VoltDeltaB;
        static public string timeA; //Изменение частоты на канале А
        static public string timeB; //Изменение частоты на канале В

        static public string Volts_A;  //Значения напряжения на курсорах (Канал А)
        static public string Volts_B;  //Значения напряжения на курсорах (Канал B)

        static public string frencuery_time_A = "0"; //Размерность частоты Канал A
        static public string frencuery_time_B = "0"; //Размерность частоты Канал B

        static public string frencuery_A = " kHz";  //Значения частоты Канала А
        static public string frencuery_B = " kHz";  //Значения частоты Канала В

        
        static public string A_Y2_Y1;
        static public string B_Y2_Y1;

        public static float[] Harmonic_Value = new float[20];

        public void main(ref byte[] lpBuffer, ref int lpdwBytesReturned)
            {
            }

        /// <summary>
        /// // Устанавливает значение курсоров
        /// </summary>  
        static public void Cursors(X_Y X_Y, ref short[] tmpBuf_A, ref short[] tmpBuf_B)
            {
            // В структуре CursorsCoordinate содержатся значения курсоров
            CursorCoordinate(X_Y, ref tmpBuf_A, ref tmpBuf_B, Mode);


            // Readouts are formatted before the copy below, so CursorsValues measures between the
            // cursors saved on earlier clicks, not this one; in FFT mode only the frequency of
            // this click is formatted.
            switch (Mode)
                {
                case "FFT":
                    CursorsValues_FFT();
                    break;
                default:
                    CursorsValues();
                    break;
                }

            // The raw click is saved according to Cursor before this call: at 2 into
            // tempCursCoord2, otherwise into tempCursCoord1. Setting Cursor to 0 here sends the
            // switch below to coord_Cursor1.
            if (Cursor == 2)
                {
                Cursor = 0;

                tempCursCoord2.X = X_Y.X;
                tempCursCoord2.Y = X_Y.Y;
                }
            else
                {
                tempCursCoord1.X = X_Y.X;
                tempCursCoord1.Y = X_Y.Y;
                }



        // Saving and advancing Cursor together makes clicks alternate: the first goes to cursor 1,
        // the second to cursor 2, and the third to cursor 1 again.
        switch (Cursor)
            {
            case 0:          
                coord_Cursor1 = coord_Cursor;

                pntCoordCursor1 = pntCoordCursor;


                Cursor = 1;
                break;
            case 1:
                coord_Cursor2 = coord_Cursor;
                pntCoordCursor2 = pntCoordCursor;

                Cursor = 2;
                break;
            }
        }

        public static X_Y tempCursCoord1;
        public static X_Y tempCursCoord2;


        /// <summary>
        /// // Вычисляем координаты курсоров
        /// </summary> 
        public static void CursorCoordinate(X_Y X_Y, ref short[] tmpBuf_A, ref short[] tmpBuf_B, string Mode)
            {
            // 10^(-9)
            nsPoint = (double) 1 / MaxSampleRate * System.Math.Pow(10, 9);
            // The y axis is flipped, so a click at Y 0 lands at ScreenH.
            pntCoordCursor.xA = devX * X_Y.X;
            pntCoordCursor.yA = ScreenH - devY * X_Y.Y;

            if (Mode == "FFT")
            {
                // In FFT mode each screen point is worth half a frequency step, divided by
                // Sweep_divisor and the channel scale. With 100 points, Sweep_divisor 1 and scale
                // 1, xA is 100 × 97656.25 / 2 = 4,882,812.5 Hz.
                coord_Cursor.xA = pntCoordCursor.xA * (nsFFTPoint / 2 / Sweep_divisor / ScalingAX);
                coord_Cursor.xB = pntCoordCursor.xA * (nsFFTPoint / 2 / Sweep_divisor / ScalingBX);
            }
            else
            {
                // In time mode each point is nsPoint ns times Sweep_divisor over the scale.
                // Sweep_divisor is divided by a float, so nothing is truncated. With 100 points,
                // 50 MHz sampling (nsPoint 20), Sweep_divisor 1 and scale 1, xA is 2000 ns.
                coord_Cursor.xA = pntCoordCursor.xA * (Sweep_divisor / ScalingAX * nsPoint);
                coord_Cursor.xB = pntCoordCursor.xA * (Sweep_divisor / ScalingBX * nsPoint);
            }

            // Because the clamp runs after xA and xB are computed, it limits only the sample index
            // read below.
            if (pntCoordCursor.xA < 1)
                pntCoordCursor.xA = 1;
            else if (pntCoordCursor.xA > 511)
                pntCoordCursor.xA = 511;

            // The index is capped at 511, so each buffer needs at least 512 entries. The
            // arithmetic is integer: a sample of 256 gives 256 × 1000000 / 512 = 500000, which
            // CursorsValues shows as 500mV.
            coord_Cursor.yA = tmpBuf_A[(int)Math.Min(pntCoordCursor.xA / ScalingAX, 511)] * 1000000 / 512;
            coord_Cursor.yB = tmpBuf_B[((int)Math.Min(pntCoordCursor.xA / ScalingBX, 511))] * 1000000 / 512;


            }

        /// <summary>
        /// //Измеряем расстояния между курсорами 
        /// </summary>  
        public static void CursorsValues()
        {
            // Spans between the two saved cursors are turned into absolute values below, so the
            // order in which the cursors were placed does not change the readouts.
            double X1A = coord_Cursor2.xA - coord_Cursor1.xA;
            double X1B = coord_Cursor2.xB - coord_Cursor1.xB;

            double Y1A = coord_Cursor2.yA - coord_Cursor1.yA;
            double Y1B = coord_Cursor2.yB - coord_Cursor1.yB;

            //Алгоритм определения отрицательных значений по модулю
            if (X1A < 0) X1A = Math.Abs(X1A);
            if (X1B < 0) X1B = Math.Abs(X1B);

            if (Y1A < 0) Y1A = Math.Abs(Y1A);
            if (Y1B < 0) Y1B = Math.Abs(Y1B);

            //Для Канала А
            if (X1A > 1000000)
            {
                // The time unit is picked by the size of the ns span, and the frequency is its
                // reciprocal on a matching scale. A span of 2000 ns gives "2 us" and 1000000 /
                // 2000 = 500, which the unit choice further down labels kHz.
                TimeDeltaA = (decimal.Round(Convert.ToDecimal(X1A / 1000000), 2)).ToString() + " ms";
                frencuery_A = (decimal.Round(Convert.ToDecimal(1000000000 / X1A), 2)).ToString();
            }
            else if (X1A > 1000)
            {
                TimeDeltaA = (decimal.Round(Convert.ToDecimal(X1A / 1000), 2)).ToString() + " us";
                frencuery_A = (decimal.Round(Convert.ToDecimal(1000000 / X1A), 2)).ToString();
            }
            else
            {
                TimeDeltaA = (decimal.Round(Convert.ToDecimal(X1A), 2)).ToString() + " ns";
                // The added 0.001 keeps the division finite when both cursors are at the same
                // time: a span of 0 gives 1000 / 0.001 = 1000000.
                frencuery_A = (decimal.Round(Convert.ToDecimal(1000 / (X1A + 0.001)), 2)).ToString(); //Изменение частоты на канале А
            }

            //Для Канала B
            if (X1B > 1000000)
            {
                TimeDeltaB = (decimal.Round(Convert.ToDecimal(X1B / 1000000), 2)).ToString() + " ms";
                frencuery_B = (decimal.Round(Convert.ToDecimal(1000000000 / X1B), 2)).ToString();
            }
            else if (X1B > 1000)
            {
                TimeDeltaB = (decimal.Round(Convert.ToDecimal(X1B / 1000), 2)).ToString() + " us";
                frencuery_B = (decimal.Round(Convert.ToDecimal(1000000 / X1B), 2)).ToString();
            }
            else
            {
                TimeDeltaB = (decimal.Round(Convert.ToDecimal(X1B), 2)).ToString() + " ns";
                frencuery_B = (decimal.Round(Convert.ToDecimal(1000 / (X1B + 0.001)), 2)).ToString(); //Изменение частоты на канале В
            }

            // The frequency unit is chosen apart from the number above, by comparing the ns span
            // with 1000 and 1000000. A span of 0 divides to infinity and selects MHz.
            if ((1000 / X1A) > 1)
                frencuery_time_A = " MHz";
            else if ((1000000 / X1A) > 1)
                frencuery_time_A = " kHz";
            else
                frencuery_time_A = " Hz";

            if ((1000 / X1B) > 1)
                frencuery_time_B = " MHz";
            else if ((1000000 / X1B) > 1)
                frencuery_time_B = " kHz";
            else
                frencuery_time_B = " Hz";
            //Для Канала А
            if (coord_Cursor.xA > 1000000) coord_Cursor.Xa = (decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000000), 1)).ToString() + " ms";
            else if (coord_Cursor.xA > 1000) coord_Cursor.Xa = (decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000), 1)).ToString() + " us";
            else coord_Cursor.Xa = (decimal.Round(Convert.ToDecimal(coord_Cursor.xA), 1)).ToString() + " ns";

            //Для Канала B
            if (coord_Cursor.xB > 1000000) coord_Cursor.Xb = (decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000000), 1)).ToString() + " ms";
            else if (coord_Cursor.xB > 1000) coord_Cursor.Xb = (decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000), 1)).ToString() + " us";
            else coord_Cursor.Xb = (decimal.Round(Convert.ToDecimal(coord_Cursor.xB), 1)).ToString() + " ns";

            // Sample values keep their sign and take V, mV or uV by magnitude. These strings, like
            // Xa and Xb, are written into coord_Cursor before Cursors copies it into a saved
            // cursor.
            if (coord_Cursor.yA >= 1000000 || coord_Cursor.yA <= -1000000) coord_Cursor.Ya = (decimal.Round(Convert.ToDecimal(coord_Cursor.yA / 1000000), 2)).ToString() + "V";
            else if (coord_Cursor.yA >= 1000 || coord_Cursor.yA <= -1000) coord_Cursor.Ya = (decimal.Round(Convert.ToDecimal(coord_Cursor.yA / 1000), 2)).ToString() + "mV";
            else coord_Cursor.Ya = (decimal.Round(Convert.ToDecimal(coord_Cursor.yA), 2)).ToString() + "uV";

            if (coord_Cursor.yB >= 1000000 || coord_Cursor.yB <= -1000000) coord_Cursor.Yb = (decimal.Round(Convert.ToDecimal(coord_Cursor.yB / 1000000), 2)).ToString() + "V";
            else if (coord_Cursor.yB >= 1000 || coord_Cursor.yB <= -1000) coord_Cursor.Yb = (decimal.Round(Convert.ToDecimal(coord_Cursor.yB / 1000), 2)).ToString() + "mV";
            else coord_Cursor.Yb = (decimal.Round(Convert.ToDecimal(coord_Cursor.yB), 2)).ToString() + "uV";

            //Delta Y1 and Y2
            if (Y1A > 1000000)
            {
                // Voltage spans never use uV; anything up to 1000000 is shown in mV, so 250000
                // becomes "250 mV".
                A_Y2_Y1 = (decimal.Round(Convert.ToDecimal(Y1A / 1000000), 1)).ToString() + " V";
            }
            else
            {
                A_Y2_Y1 = (decimal.Round(Convert.ToDecimal(Y1A / 1000), 1)).ToString() + " mV";
            }

            if (Y1B > 1000000)
            {
                B_Y2_Y1 = (decimal.Round(Convert.ToDecimal(Y1B / 1000000), 1)).ToString() + " V";
            }
            else
            {
                B_Y2_Y1 = (decimal.Round(Convert.ToDecimal(Y1B / 1000), 1)).ToString() + " mV";
            }
        }

        public static void CursorsValues_FFT()
        {
            // The channel is chosen from Cursor before Cursors advances it: at 0 or 2, channel A
            // from coord_Cursor.xA; otherwise channel B from xB. An xA of 4,882,812.5 Hz gives
            // 4.88 with unit MHz.
            if ((Cursor == 0) || (Cursor == 2))
                {
                if (coord_Cursor.xA > 1000000)
                    {
                    frencuery_A = (decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000000), 2)).ToString();
                    frencuery_time_A = "MHz";
                    }
                else if (coord_Cursor.xA > 1000)
                    {
                    frencuery_A = (decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000), 2)).ToString();
                    frencuery_time_A = "kHz";
                    }
                else
                    {
                    frencuery_A = (decimal.Round(Convert.ToDecimal(coord_Cursor.xA), 2)).ToString();
                    frencuery_time_A = "Hz"; 
                    }
                }
            else
                {
                if (coord_Cursor.xB > 1000000)
                    {
                    frencuery_B = (decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000000), 2)).ToString();
                    frencuery_time_B = "MHz";
                    }
                else if (coord_Cursor.xB > 1000)
                    {
                    frencuery_B = (decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000), 2)).ToString();
                    frencuery_time_B = "kHz"; 
                    }
                else
                    {
                    frencuery_B = (decimal.Round(Convert.ToDecimal(coord_Cursor.xB), 2)).ToString();
                    frencuery_time_B = "Hz";
                    }
                }

            }

        /// <summary>
        /// // Сихронизация сигнала
        /// </summary>  
        static int Sync() { return 0; }

        /// <summary>
        /// // Быстрое преобразование фурье
        /// </summary>  
static public void FFT(ref short[] Buf, int N, int FFT_DIV, ref short[] Out_Buf, ref Harmonic[] Harm)
            {
            // Buf needs at least N entries, Out_Buf at least N/2 and Harm at least 9. For even N
            // above 2, fftr1d replaces F with a new array of N values, so this size is not the
            // one indexed below.
            AP.Complex[] F = new AP.Complex[N / 2];
            
            double[] Sp = new double[N / 2];
            
            double[] Buf_FFT = new double[N];

            double Max = 0;

            double Max_X = 0;


            for (int i = 0; i < N; i++)
                {
                Buf_FFT[i] = Buf[i];
                }

            fft.fftr1d(ref Buf_FFT, N, ref F); // Быстрое Фурье преобразование

            // Sp[j] holds the magnitude of bin j+1, so bin 0 is left out. Index N/2 is valid
            // because F has N entries after the transform.
            for (uint i = 1; i <= N / 2; i++)
                {
                Sp[i - 1] = Math.Sqrt(Math.Pow(F[i].x, 2) + Math.Pow(F[i].y, 2)); // Модуль спектральной составляющей
                }

            // Only a strictly larger value replaces Max, so the first of equal peaks wins; if
            // every magnitude is 0, Max_X stays 0.
            for (int i = 0; i < N / 2; i++) //Отыскиваем первую гармонику
                {
                if (Sp[i] > Max)
                    {
                    Max = Sp[i];
                    Max_X = i;
                    }
                }

            // The divisor is a fixed 256 rather than N, and Max_X is an Sp index, one below its
            // bin number: Max_X 10 with FFT_DIV 1 gives 10 × 25000000 / 256 = 976562.5.
            Harm[0].frencury = (Max_X * 25000000 / FFT_DIV) / 256;
            Harm[0].value = (Max / 65535) * 1000000;

            // Harmonic i+1 reads Sp at Max_X × (i+1), so Max_X 10 reads Sp[20] for the second. An
            // index at or past N/2, or a Max_X of 0, turns into 0 and zeroes that entry. Its
            // frequency is Harm[0].frencury × (i+1), not taken from the bin it reads.
            for (int i = 1; i < 9; i++) //Вычисляем остаьные гарнмоники
                {
                int k = (int)Max_X * (i + 1);
                if (k >= N / 2) k = 0;
                Harm[i].frencury = Harm[0].frencury * (i + 1);
                Harm[i].value = (Sp[k] / 65535) * 1000000;
                if (k == 0)
                    {
                    Harm[i].frencury = 0;
                    Harm[i].value = 0;
                    }
                }

            // Out_Buf follows the same one-bin shift as Sp, and the cast to short drops the
            // fraction.
            for (int i = 0; i < N / 2; i++)
                {
               Out_Buf[i] = (short)(Sp[i] * 0.007812619211108568);
                }
            
            }
        }
    }
