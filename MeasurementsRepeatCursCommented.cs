using System;
using System.Windows.Forms;

namespace ElteMex
{
    //координаты курсоров на экране
    public struct X_Y
    { public double X, Y;
        public X_Y(double _X, double _Y)
        { X = _X; Y = _Y; }
    }
    //мгноранические
    public struct curs
    {
        public double xA, xB, yA, yB;
        public string Xa, Xb, Ya, Yb;
        public curs(double _xA, double _xB, double _yA, double _yB, string _Xa , string _Ya , string _Xb, string _Yb )
        {
            xA = _xA; xB = _xB; yA = _yA; yB = _yB;
            Xa = _Xa; Xb = _Xb; Ya = _Ya; Yb = _Yb;
        }
    }

    //структура для хранения значений гармоник
    public struct Harmonic
    { public double frencury, value;
        public Harmonic(double _X, double _Y)
        { frencury = _X; value = _Y; }
    }

    /// <summary>
    /// All state is static, so cursor pairs, scale factors and readout strings are shared by every
    /// caller.
    /// </summary>
    class Measurements
    {
        private const int SUCCESS = 0;
        private const int ERROR = 1;

        /// <summary>
        /// Holds the cursor being placed now. Cursors copies it by value into the ...1 or ...2
        /// pair.
        /// </summary>
        private static curs coord_Cursor = new curs();  
        public static curs pntCoordCursor = new curs();
        public static curs coord_Cursor1 = new curs();
        public static curs pntCoordCursor1 = new curs();
        public static curs coord_Cursor2 = new curs();
        public static curs pntCoordCursor2 = new curs();
        public static int FFTlength = 256;
        private static double[] FFT_Int_Buf = new double[FFTlength];            //промежуточный буфер для расчета фурье
        public static double[] FFT_Buf = new double[FFTlength];                 //главный буфер фурье
        public static float[] Harmonic_Value = new float[20];                   //значения 10 гармоник
        public static int SyncBuffer = 0;                           //синхронизация буфера отрисовки и буфера получения данных 

        public static int BufLength = 512;

        public static int Sweep_divisor = 1;                        //делитель развертки (при скоростях развертки которых нет у АЦП)

        public static int MaxSampleRate = 50000000;                 //50 MHz
        public static double ScreenH = 512;                         //размер экрана по высоте
        public static double ScreenW = 447;                         //размер экрана по ширине
        public static double devX = 0;                              //разница между размером экрана и реализованным графиком по X
        public static double devY = 0;                              //разница между размером экрана и реализованным графиком по Y
        public static double nsPoint = 20;                          //кол-во наносекунд на 1 отсчет (по умолчанию до измерений 20 - 50 MHz)

        public static double nsFFTPoint = 97656.25;                 //по умолчанию 97656.25

        public static float ScalingAX = 1, ScalingAY = 1, ScalingBX = 1, ScalingBY = 1;        //для определения масштабирования А и В, иначе нельзя посчитать "координату курсора
                                                                               //по умолчанию оба 1.

        public static float Volt_A_DIV = 1, Volt_B_DIV = 1;       //делитель версии А и В  
        public static float FFT_Frencuery = 0;                                                 //максимальная частота для быстрого преобразования Фурье

        public static string Mode = null;                                                       //режим работы осцилографа ("FFT")

        public static byte Cursor = 2;

        public static string time1A = " ns", time2A = " ns";
        public static string time1B = " ns", time2B = " ns";
        public static string frencuery_time_A = "0", frencuery_time_B = "0",
            frencuery_A = " kHz", frencuery_B = " kHz", TimeDeltaA = null, TimeDeltaB = null, VoltDeltaA = null, VoltDeltaB = null,
        timeA = null, timeB = null, Volts_A = null, Volts_B = null,

            A_Y2_Y1 = " V", B_Y2_Y1 = " V";

        //статус измерения 
        public static int Status = 0;
        /// <summary>
        /// сделано для того чтобы при изменении управления не сбрасывались курсоры, т.е приводится в порядок X_Y.X и X_Y.Y и выводятся
        /// значения
        /// </summary>


        public static X_Y tempCursCoord1, tempCursCoord2;

        //не используется

        public void main(ref byte[] lpBuffer, ref int lpdwBytesReturned)
        {
        }


        /// <summary>
        /// рассчитывает координаты куросоров в экранной и масштабной системах координат 
        /// </summary>
        /// <param name="X_Y">координаты курсоров на экране</param>
        /// <param name="tmpBuf_A">буфер ацп1</param>
        /// <param name="tmpBuf_B">буфер ацп2</param>
        public static void Cursors(X_Y X_Y, ref short[] tmpBuf_A, ref short[] tmpBuf_B)
        {
            // Order matters. The labels are built into coord_Cursor before the switch below
            // copies it into a pair; in time mode the differences are built again after the store,
            // so they use the pair that includes this click.
            CursorCoordinate(X_Y, ref tmpBuf_A, ref tmpBuf_B, Mode);

            if (Mode == "FFT") CursorsValues_FFT();
            else CursorsValues();

            // Cursor cycles 2 -> 0 -> 1 -> 2. A value of 2 or 0 makes this click land in pair 1
            // and leaves Cursor at 1. A value of 1 lands in pair 2 and leaves it at 2. So clicks
            // alternate between the two cursors.
            switch (Cursor)
            {

                case 2:
                    Cursor = 0;
                    tempCursCoord2.X = X_Y.X;
                    tempCursCoord2.Y = X_Y.Y;
                    break;
                default:
                    tempCursCoord1.X = X_Y.X;
                    tempCursCoord1.Y = X_Y.Y;
                    break;
            }
            switch (Cursor)
            {
                case 0: coord_Cursor1 = coord_Cursor; pntCoordCursor1 = pntCoordCursor; Cursor = 1; break;
                case 1: coord_Cursor2 = coord_Cursor; pntCoordCursor2 = pntCoordCursor; Cursor = 2; break;
                default: break;
            }
            if (Mode != "FFT") CursorsValues();
        }

        /// <summary>
        /// рассчитывает значения по курсорам в масштабной системе координат
        /// </summary>
        public static void CursorCoordinate(X_Y X_Y, ref short[] tmpBuf_A, ref short[] tmpBuf_B, string Mode)
        {
            // Recomputed on every call, so the default field value is always overwritten. At 50
            // MHz this is 1e9 / 5e7 = 20 ns per sample.
            nsPoint = (1d / MaxSampleRate) * (Math.Pow(10, 9));
            pntCoordCursor.xA = devX * X_Y.X;
            // Flips the screen Y axis so the graph's Y grows upward from the bottom edge.
            pntCoordCursor.yA = ScreenH - (devY * X_Y.Y);

            if (Mode == "FFT")
            {
                // In FFT mode the result is a frequency in Hz. Pixel 10 with a divisor of 1 and
                // scaling of 1 gives 10 * 97656.25 / 2 = 488281.25 Hz. 97656.25 is 25000000 / 256,
                // the bin width FFT uses.
                coord_Cursor.xA = pntCoordCursor.xA * (nsFFTPoint / (2 * Sweep_divisor) / ScalingAX);
                coord_Cursor.xB = pntCoordCursor.xA * (nsFFTPoint / (2 * Sweep_divisor) / ScalingBX);

                //если канал выключен, то вместо 9,7, 19,5 и т.п. будут неизвестные значения (много или мало)
            }

            else
            {
                // Time in ns: pixels * Sweep_divisor * ns per sample / scaling. ScalingAX and
                // ScalingBX must be nonzero.
                coord_Cursor.xA = pntCoordCursor.xA * (Sweep_divisor / ScalingAX * nsPoint);
                coord_Cursor.xB = pntCoordCursor.xA * (Sweep_divisor / ScalingBX * nsPoint);
            }
            // The clamp comes after the time values, so only the buffer index is limited: X to
            // 1..511, and the index read (X divided by the channel's scaling) to at most 511.
            if (pntCoordCursor.xA < 1)
                pntCoordCursor.xA = 1;
            else
                if (pntCoordCursor.xA > 511)
                pntCoordCursor.xA = 511;
            
            // Double arithmetic, so large samples cannot overflow. A sample of 100 gives
            // 100 * 1000000 / 512 = 195312.5 uV, shown as "195.31mV".
            coord_Cursor.yA = tmpBuf_A[Math.Min((int)(pntCoordCursor.xA / ScalingAX), 511)] * 1000000d / 512;
            coord_Cursor.yB = tmpBuf_B[Math.Min((int)(pntCoordCursor.xA / ScalingBX), 511)] * 1000000d / 512;
        }

        public static void CursorsValues()
        {
            //значения курсоров по осям 
            double dA = coord_Cursor2.xA - coord_Cursor1.xA,
                dB = coord_Cursor2.xB - coord_Cursor1.xB,
                dV1 = coord_Cursor2.yA - coord_Cursor1.yA,
                dV2 = coord_Cursor2.yB - coord_Cursor1.yB;
            // Deltas are made absolute, so it does not matter which cursor is to the left or
            // above.
            if (dA < 0) dA = Math.Abs(dA);
            if (dB < 0) dB = Math.Abs(dB);
            if (dV1 < 0) dV1 = Math.Abs(dV1);
            if (dV2 < 0) dV2 = Math.Abs(dV2);



            //координаты 
            if (dA > 1e6)
            {
                // dA is in ns. 2e6 ns gives "2 ms" and 1e9 / 2e6 = 500 (Hz). 5000 ns gives "5 us"
                // and 1e6 / 5000 = 200 (kHz).
                TimeDeltaA = Decimal.Round(Convert.ToDecimal((dA) / (1E6)), 2) + " ms";
                frencuery_A = Decimal.Round(Convert.ToDecimal((1E9) / (dA)), 2).ToString();
            }
            else if (dA > 1000)
            {
                TimeDeltaA = Decimal.Round(Convert.ToDecimal((dA) / (1E3)), 2) + " us";
                frencuery_A = Decimal.Round(Convert.ToDecimal((1E6) / (dA)), 2).ToString();
            }
            else
            {
                TimeDeltaA = Decimal.Round(Convert.ToDecimal((dA)), 2) + " ns";
                // The 0.001 keeps the divisor nonzero when both cursors share an X. Otherwise the
                // infinite result would make Convert.ToDecimal throw.
                frencuery_A = Decimal.Round(Convert.ToDecimal((1000) / (dA + 0.001)), 2).ToString();
            }

            if (dB > 1e6)
            {
                TimeDeltaB = Decimal.Round(Convert.ToDecimal((dB) / (1E6)), 2) + " ms";
                frencuery_B = Decimal.Round(Convert.ToDecimal((1E9) / (dB)), 2).ToString();
            }
            else if (dB > 1000)
            {
                TimeDeltaB = Decimal.Round(Convert.ToDecimal((dB) / (1E3)), 2) + " us";
                frencuery_B = Decimal.Round(Convert.ToDecimal((1E6) / (dB)), 2).ToString();
            }
            else
            {
                TimeDeltaB = Decimal.Round(Convert.ToDecimal((dB)), 2) + " ns";
                frencuery_B = Decimal.Round(Convert.ToDecimal((1000) / (dB + 0.001)), 2).ToString();
            }

            // Picks the unit that matches the number above. 50 ns gives 1000 / 50 = 20 > 1, which
            // is MHz.
            if (1000 / dA > 1) frencuery_time_A = " MHz";
            else if ((1000000 / dA) > 1) frencuery_time_A = " kHz";
            else frencuery_time_A = " Hz";
            if (1000 / dB > 1) frencuery_time_B = " MHz";
            else if ((1000000 / dB) > 1) frencuery_time_B = " kHz";
            else frencuery_time_B = " Hz";

            // Absolute position of the current cursor, rounded to one decimal, in ms, us or ns.
            if (coord_Cursor.xA > 1e6) coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal((coord_Cursor.xA) / (1E6)), 1) + " ms";
            else if (coord_Cursor.xA > 1000) coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal((coord_Cursor.xA) / (1E3)), 1) + " us";
            else coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal((coord_Cursor.xA)), 1) + " ns";


            if (coord_Cursor.xB > 1e6) coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal((coord_Cursor.xB) / (1E6)), 1) + " ms";
            else if (coord_Cursor.xB > 1000) coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal((coord_Cursor.xB) / (1E3)), 1) + " us";
            else coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal((coord_Cursor.xB)), 1) + " ns";


            // The thresholds are tested in both signs, so negative voltages get the same unit
            // steps as positive ones.
            if ((coord_Cursor.yA >= 1e6 || coord_Cursor.yA <= -1e6)) coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal((coord_Cursor.yA) / (1E6)), 2) + "V";
            else if ((coord_Cursor.yA >= 1000 || coord_Cursor.yA <= -1000)) coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal((coord_Cursor.yA) / (1E3)), 2) + "mV";
            else coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal((coord_Cursor.yA)), 2) + "uV";

            if ((coord_Cursor.yB >= 1e6 || coord_Cursor.yB <= -1e6)) coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal((coord_Cursor.yB) / (1E6)), 2) + "V";
            else if ((coord_Cursor.yB >= 1000 || coord_Cursor.yB <= -1000)) coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal((coord_Cursor.yB) / (1E3)), 2) + "mV";
            else coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal((coord_Cursor.yB)), 2) + "uV";

            // The differences are in uV. Above 1000 one is divided by 1000 and shown in mV.
            // Otherwise it is shown as is in uV, rounded to one decimal.
            if (dV1 > 1000)
            {
                A_Y2_Y1 = (Convert.ToDecimal(Decimal.Round(Convert.ToDecimal((dV1) / 1000), 1))).ToString() + " mV";

              
            }
            else
            {
                A_Y2_Y1 = (Convert.ToDecimal(Decimal.Round(Convert.ToDecimal((dV1)), 1))).ToString() + " uV";
                

            }
            if (dV2 > 1000)
            {
                B_Y2_Y1 = (Convert.ToDecimal(Decimal.Round(Convert.ToDecimal((dV2) / 1000), 1))).ToString() + " mV";


            }
            else
            {
                B_Y2_Y1 = (Convert.ToDecimal(Decimal.Round(Convert.ToDecimal((dV2)), 1))).ToString() + " uV";

            }
        }

        public static void CursorsValues_FFT()
        {
            // Cursor has not yet been advanced here. A value of 0 or 2 means this click goes to
            // cursor 1, so the A readout changes. A value of 1 changes the B readout.
            if (Cursor == 0 || Cursor == 2)
            {
                // coord_Cursor.xA is in Hz in this mode. 488281.25 gives "488.28" with "kHz".
                if ((coord_Cursor.xA) > 1e6) { frencuery_A = Decimal.Round(Convert.ToDecimal((coord_Cursor.xA) / (1E6)), 2).ToString(); frencuery_time_A = "MHz"; }
                else if ((coord_Cursor.xA) > 1000) { frencuery_A = Decimal.Round(Convert.ToDecimal((coord_Cursor.xA) / (1E3)), 2).ToString(); frencuery_time_A = "kHz"; }
                else { frencuery_A = Decimal.Round(Convert.ToDecimal((coord_Cursor.xA)), 2).ToString(); frencuery_time_A = "Hz"; }

            }   
            else
            {
                if ((coord_Cursor.xB) > 1e6) { frencuery_B = Decimal.Round(Convert.ToDecimal((coord_Cursor.xB) / (1E6)), 2).ToString(); frencuery_time_B = "MHz"; }
                else if ((coord_Cursor.xB) > 1000) { frencuery_B = Decimal.Round(Convert.ToDecimal((coord_Cursor.xB) / (1E3)), 2).ToString(); frencuery_time_B = "kHz"; }
                else { frencuery_B = Decimal.Round(Convert.ToDecimal((coord_Cursor.xB)), 2).ToString(); frencuery_time_B = "Hz"; }
            }
        }

        private static int Sync()
        {
            return SUCCESS;
        }

      
        /// <summary>
        /// реализация Быстрого преобразования Фурье
        /// </summary>
        /// <param name="N"> количество отсчетов - по умолчанию 256</param>
        /// <param name="Buf">Исходные данные - в FFT нуждается только канал А</param>
        /// <param name="Out_Buf">результат работы - выводится на экран</param>
        /// <param name="Harm">Высчитанные значения гармоник</param>

        public static void FFT(ref short[] Buf, int N, int FFT_DIV, ref short[] Out_Buf, ref Harmonic[] Harm)
        {
            // fftr1d replaces this array with one of length N. That is why mass[N/2] below is in
            // range.
            AP.Complex[] mass = new AP.Complex[(N / 2)];
            double[] Value = new double[(N / 2)];

            double[] inBuf = new double[N];

            double max = 0; double indexMax = 0;

            //значения в массив
            for (int i = 0; i < N; i++)
                inBuf[i] = Buf[i];

            fft.fftr1d(ref inBuf, N, ref mass);
            for (uint i = 1; i <= N / 2; i++)
            {
                // The DC bin 0 is skipped, so Value[j] holds the magnitude of bin j + 1.
                Value[i - 1] = Math.Sqrt((Math.Pow(mass[i].x, 2.0) + Math.Pow(mass[i].y, 2.0)));
            }

            //вычисляем гармоники
            for (int i = 0; i < N / 2; i++)
            {
                if (Value[i] > max)
                {
                    max = Value[i];
                    indexMax = i + 1;
                }//определяем максимальное значение 
            }
            // indexMax 10 with FFT_DIV 1 gives 10 * 25000000 / 256 = 976562.5 Hz. If every
            // magnitude is zero, indexMax stays 0 and all harmonics below are zeroed.
            Harm[0].frencury = (indexMax * 25000000 / FFT_DIV / 256);//находим максимальное значение частоты
            Harm[0].value = ((max / 65535) * 1000000);

            {
                // Fills Harm[1..8] with multiples 2..9 of the main index, so Harm needs at least 9
                // entries. A multiple past N/2 is reported as 0 Hz and 0 value. Bin need sits at
                // Value[need - 1].
                for (int i = 1; i < 9; i++)
                {
                    int need = (int)indexMax * (i + 1);
                    if (need > N / 2) need = 0;
                    Harm[i].frencury = Harm[0].frencury * (i + 1);
                    if (need != 0) Harm[i].value = ((Value[need - 1] / 65535) * 1000000);
                    if (need == 0) { Harm[i].frencury = 0; Harm[i].value = 0; }
                }
            }
           
           
            // Out_Buf must hold at least N/2 entries, and Buf at least N. Shifted by one so the
            // Out_Buf index equals the bin number, with DC shown as 0.
            Out_Buf[0] = 0;
            for (int i = 0; i < N / 2 - 1; i++)
                Out_Buf[i + 1] = (short)(Value[i] * 0.007812619211108568);
        }
    }
}
