using System;
using System.Windows.Forms;


namespace ElteMex
{
    #region структура Point2D
    /// <summary>
    /// простая структура, описывающая данные
    /// </summary>
    public struct Point2D
    {
        /// <summary>
        /// координата положения курсора по времени на графика
        /// </summary>
        public Double X;

        /// <summary>
        /// координата положения курсора по напряжению на графика
        /// </summary>
        public Double Y;

        public Point2D(Double _X, Double _Y)
        {
            this.X = _X;
            this.Y = _Y;
        }
    }
    #endregion

    #region структура координат и подписей курсоров
    /// <summary>
    /// простая структура, описывающая данные
    /// </summary>
    public struct CursorCoords
    {
        public Double xA;
        public Double xB;
        public Double yA;
        public Double yB;
        public string Xa;
        public string Xb;
        public string Ya;
        public string Yb;    

        public CursorCoords(Double _xA, Double _xB, Double _yA, Double _yB, string _Xa, string _Ya, string _Xb, string _Yb)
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
    #endregion

    #region структура для вывода процентным отношением состотляющих гармоник в сигнале
    /// <summary>
    /// простая структура, описывающая данные
    /// </summary>
    /// 
    public struct Harmonic
    {
        public Double frencury;
        public Double value;

        public Harmonic(Double _X, Double _Y)
        {
            this.frencury = _X;
            this.value = _Y;
        }
    }
    #endregion

    /// <summary>
    /// Shared static state for both channels. The UI thread is the only caller shown, and nothing
    /// here locks, so these calls are not meant to run in parallel.
    /// </summary>
    class Measurements
    {
        #region Объявление переменных коастанты
        private const int SUCCESS = 0;

        /// <summary>
        /// Instructs the library that an error occured 
        /// </summary>
        private const int ERROR = 1;
        #endregion

        #region переменные курсоров и координат размещения осциллограмм на графике
        /// <summary>
        /// Holds the latest click after conversion to ns and uV, or to Hz in FFT mode. Cursors
        /// copies it into coord_Cursor1 or coord_Cursor2.
        /// </summary>
        private static CursorCoords coord_Cursor = new CursorCoords(0, 0, 0, 0, null, null, null, null);
        public static CursorCoords pntCoordCursor = new CursorCoords(0, 0, 0, 0, null, null, null, null);

        /// <summary>
        /// First and second stored cursors. CursorsValues measures the distance between these two.
        /// </summary>
        public static CursorCoords coord_Cursor1 = new CursorCoords(0, 0, 0, 0, null, null, null, null);
        public static CursorCoords pntCoordCursor1 = new CursorCoords(0, 0, 0, 0, null, null, null, null);

        public static CursorCoords coord_Cursor2 = new CursorCoords(0, 0, 0, 0, null, null, null, null);
        public static CursorCoords pntCoordCursor2 = new CursorCoords(0, 0, 0, 0, null, null, null, null);        
        #endregion

        #region Переменные, задающие частоту, масштаб осциллограмм
        /// <summary>
        /// Sets the size of FFT_Int_Buf and FFT_Buf once, at type initialisation. Changing it later
        /// does not resize them.
        /// </summary>
        public static int FFTlength = 256;                              //Число точек анализа
        public static int BufLength = 512;                              //Размер памяти ПЛИС
        public static int Sweep_divisor = 1;                            //Коэффициент, учитывающий задержку
        public static int MaxSampleRate = 50000000;                     //Ограничение част.
        /// <summary>
        /// Recomputed on every click as 1e9 / MaxSampleRate. At 50 000 000 that gives 20 ns.
        /// </summary>
        public static double nsPoint = 20;                              //масштаб между точками в нс
        /// <summary>
        /// Equals 25 000 000 / 256, the same per-bin step FFT uses when FFT_DIV is 1.
        /// </summary>
        public static double nsFFTPoint = 97656.25;                     //масштаб между точками в нс (FFT)
        public static double FFT_Scaling = 1;                           //масштаб гистограммы

        public static float ScalingAX = 1;                              //масштаб X входа буфера отображения
        public static float ScalingAY = 1;                              //масштаб Y входа буфера отображения
        public static float ScalingBX = 1;                              //масштаб X входа буфера отображения
        public static float ScalingBY = 1;                              //масштаб Y входа буфера отображения
        public static float Interlive_on_cooficient = 1;                //Коэфф, учитывающий множ.

        public static float Volt_A_DIV = 1;                             //Расчётные В/дел Входа А
        public static float Volt_B_DIV = 1;                             //Расчётные В/дел Входа Б

        /// <summary>
        /// Cycles 2 -&gt; 1 -&gt; 2 between clicks. 0 exists only for a moment inside Cursors.
        /// </summary>
        public static byte Cursor = 2;                                  //курсор в какой точке находится 1 или 2
        #endregion

        #region Переменные для быстрого Фурье преобразования
        private static Double[] FFT_Int_Buf = new Double[FFTlength];    //Буфер Результата
        public static Double[] FFT_Buf = new Double[FFTlength];         //Буфер Результата
        public static Single[] Harmonic_Value = new Single[20];         //Буфер Результата
        #endregion

        public static string Sourse_Measurments = "NONE";
        public static int SyncBuffer;                   //Рассчёт синхронизации

        public static double ScreenH;                                   //Переменные для обозначения масштаба осциллограммы
        public static double ScreenW;
        public static double devX;                                      //Временное разрешение
        public static double devY;                                      //Вертикальное разрешение  
        public static Single FFT_Frencuery;             //Частота, на которой было сделано FFT преобразование

        /// <summary>
        /// Compared exactly against "FFT", so the check is case-sensitive. Any other value means
        /// time-domain mode.
        /// </summary>
        public static string Mode; 
        public static string TimeDeltaA;
        public static string TimeDeltaB;
        public static string VoltDeltaA;
        public static string VoltDeltaB;
        public static string timeA;
        public static string timeB;

        public static string Volts_A;
        public static string Volts_B;

        public static string A_Y2_Y1;
        public static string B_Y2_Y1;

        public static string time1A = " ns";                            //Если курсоры не активны
        public static string time2A = " ns";
        public static string time1B = " ns";
        public static string time2B = " ns";
        public static string frencuery_time_A = "0";
        public static string frencuery_time_B = "0";
        public static string frencuery_A = " kHz";
        public static string frencuery_B = " kHz";

        public static int Status;      // Опрос статуса ПЛИС
        public static int HorizontalScrollOffset = 0;   // первый рисуемый отсчёт (горизонтальная прокрутка)

        /// <summary>
        /// Raw screen points of the last two clicks, before any scaling.
        /// </summary>
        public static Point2D tempCursCoord1 = new Point2D(0,0);                //переменные для быстрого доступа к координатам курсоров
        public static Point2D tempCursCoord2 = new Point2D(0,0);

        public void main(ref byte[] lpBuffer, ref int lpdwBytesReturned)
        {
        }
        #region Выбор точек на осциллограмме с помощью управляющих курсоров

        /// <summary>
        /// The readouts run before the click is stored, so the labels written into coord_Cursor
        /// travel with it into coord_Cursor1 or coord_Cursor2. In time mode CursorsValues runs
        /// again after the store, so the differences use the pair that includes this click.
        /// </summary>
        public static void Cursors(Point2D X_Y, ref Int16[] tmpBuf_A, ref Int16[] tmpBuf_B)
        {            
            CursorCoordinate(X_Y, ref tmpBuf_A,  ref tmpBuf_B, Mode); //отправляем клик мыши во временные координаты
            if (Mode == "FFT")
                CursorsValues_FFT();        //вычисляем частоту и амплитуду определённой части режима FFT
            else
                CursorsValues();	    //вычисляем расстояния между курсорами и разность амплитуд
            
            // Cursor 2 means a pair is complete. This click restarts the pair: the screen point
            // goes to tempCursCoord2 and the converted values go to coord_Cursor1.
            if (Cursor == 2)		    // проверка какой курсор сейчас используется 1 или 2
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

            switch (Cursor) 
            {
                case 0: //переносим предыдущие значения жкоординат 2 курсора в 1
                    coord_Cursor1 = coord_Cursor;
                    pntCoordCursor1 = pntCoordCursor;
                    Cursor = 1; // перенос на 1 курсор
                    break;
                case 1: //сохраняем координаты 2 курсора
                    coord_Cursor2 = coord_Cursor;
                    pntCoordCursor2 = pntCoordCursor;
                    Cursor = 2; // комментировать, чтобы эта опция была неактивна
                    break;                    
            }
           
            if (Mode != "FFT")
                CursorsValues();    // разности по паре с этим кликом
        }

        /// <summary>
        /// функция поиска координаты курсоров и их координат осциллограммы
        /// </summary>
        /// <param name="X_Y"></param>
        /// <param name="tmpBuf_A"></param>
        /// <param name="tmpBuf_B"></param>
        /// <param name="Mode"></param>
        public static void CursorCoordinate(Point2D X_Y, ref Int16[] tmpBuf_A, ref Int16[] tmpBuf_B, string Mode)
        {
           // The cast makes this double division. Without it, 1 / MaxSampleRate would be integer
           // 0.
           nsPoint = (double) 1 / MaxSampleRate * Math.Pow(10, 9); // масштаб между точками в нс          

           //переводим координаты клика мыши в графические координаты осциллограммы
           pntCoordCursor.xA = X_Y.X * devX;            
           // Screen Y grows downward, so it is subtracted from ScreenH to make higher clicks give
           // larger values.
           pntCoordCursor.yA = ScreenH - X_Y.Y * devY;  

           // The X scalings are divisors below. Zero or negative values are forced to 1 before
           // use.
           if (ScalingAX <= 0)
              ScalingAX = 1;

           if (ScalingBX <= 0)
              ScalingBX = 1;

           if (Mode == "FFT")    //для преобразования Фурье
           {
               float tmpFFTlength = FFTlength;              //режим без интерлива 256 точки Интерлив х4 - 1024
               // In FFT mode the result is read as Hz by CursorsValues_FFT. Both channels take the
               // same click X and differ only by their own scaling.
               coord_Cursor.xA = pntCoordCursor.xA * ( nsFFTPoint/ FFT_Scaling / Sweep_divisor/ ScalingAX);
               coord_Cursor.xB = pntCoordCursor.xA * ( nsFFTPoint / FFT_Scaling / Sweep_divisor / ScalingBX);
           }
           else //для осциллограмм
           {
               float tmpBufLength = BufLength;              //режим без интерлива 512 точки Интерлив х4 - 2048
               // Sweep_divisor is an int, but the scalings are float, so this division does not
               // truncate. Example: X 100, all factors 1, nsPoint 20 gives 2000 ns.
               coord_Cursor.xA = pntCoordCursor.xA * ( Sweep_divisor / (ScalingAX * Interlive_on_cooficient) * nsPoint);
               coord_Cursor.xB = pntCoordCursor.xA * ( Sweep_divisor / (ScalingBX * Interlive_on_cooficient) * nsPoint );
           }
           // The level is read at the sample drawn under the click (SampleUnder limits that index
           // to 1..511); the time readout above is not limited.
           double tmpPntY_A = tmpBuf_A[(int)SampleUnder(pntCoordCursor.xA, ScalingAX)];   // задать координату АЦП по оси Х
           double tmpPntY_B = tmpBuf_B[(int)SampleUnder(pntCoordCursor.xA, ScalingBX)];   // задать координату АЦП по оси Х

           if (tmpPntY_A == 127) tmpPntY_A++;		//ок, если случайно совпадёт координата
           if (tmpPntY_B == 127) tmpPntY_B++;

           // Converts sample to uV: sample × V/div × 2 000 000 / 256. A sample of 64 at 1 V/div
           // gives 500 000 uV, or 0.5 V.
           coord_Cursor.yA = ((tmpPntY_A * Volt_A_DIV) * 2000000 / 256);   //пересчитываем в мкВ
           coord_Cursor.yB = ((tmpPntY_B * Volt_B_DIV) * 2000000 / 256);  //пересчитываем в мкВ
        }      

        /// <summary>
        /// The sample drawn at scene X with a channel's X scale: DrawDiagram draws sample
        /// (HorizontalScrollOffset + i) at i * scaling. The index is kept within 1..511.
        /// </summary>
        public static float SampleUnder(double x, float scaling)
        {
            double index = HorizontalScrollOffset + x / scaling;
            if (index < 1)									// если координата по оси Х меньше начала
                index = 1;
            else if (index > 511)							// если координата по оси Х больше конца
                index = 511;
            return (float)index;
        }

        //Функция вычисления значения между курсорами
        public static void CursorsValues()
        {
            // Both time and voltage deltas end up as magnitudes, so it does not matter which
            // cursor is placed first.
            double A1 = coord_Cursor2.xA - coord_Cursor1.xA;
            double B1 = coord_Cursor2.xB - coord_Cursor1.xB;

            double Ca1 = coord_Cursor2.yA - coord_Cursor1.yA;
            Ca1 = Ca1 * -1;
            double Ca2 = coord_Cursor2.yB - coord_Cursor1.yB;
            Ca2 = Ca2 * -1;

            //если координаты вышли за диапазоны
            if (A1 < 0) A1 = Math.Abs(A1);
            if (B1 < 0) B1 = Math.Abs(B1);

            if (Ca1 < 0) Ca1 = Math.Abs(Ca1);
            if (Ca2 < 0) Ca2 = Math.Abs(Ca2);


            //Вывод измерений горизонтали по АО
            if (A1 > 1000000)
            {
                // A1 is in ns, and 1e9 / A1 gives Hz. A1 = 2 000 000 gives "2 ms" and 500.
                TimeDeltaA = Decimal.Round(Convert.ToDecimal(A1 / 1000000), 2) + " ms";
                frencuery_A = Decimal.Round(Convert.ToDecimal(1000 * Math.Pow(10, 6) / A1), 2).ToString();
            }
            else if (A1 > 1000)
            {
                TimeDeltaA = Decimal.Round(Convert.ToDecimal(A1/1000), 2) + " us";
                // 1e6 / A1 gives kHz. A1 = 2000 gives "2 us" and 500.
                frencuery_A = Decimal.Round(Convert.ToDecimal(1000 * Math.Pow(10, 3) / A1), 2).ToString();
            }
            else
            {
                TimeDeltaA = Decimal.Round(Convert.ToDecimal(A1), 2) + " ns";
                // A zero delta shows a blank frequency instead of dividing by zero.
                if (A1 == 0)
                    frencuery_A = " ";
                else
                    frencuery_A = Decimal.Round(Convert.ToDecimal(1000 / (A1 + 0.001)), 2).ToString();
            }

            //Вывод измерений горизонтали по В0
            if (B1 > 1000000)
            {
                TimeDeltaB = Decimal.Round(Convert.ToDecimal(B1 / 1000000), 2) + " ms";
                frencuery_B = Decimal.Round(Convert.ToDecimal(1000 * Math.Pow(10, 6) / B1), 2).ToString();
 
            }
            else if (B1 > 1000)
            {
                TimeDeltaB = Decimal.Round(Convert.ToDecimal(B1 / 1000), 2) + " us";
                frencuery_B = Decimal.Round(Convert.ToDecimal(1000 * Math.Pow(10, 3) / B1), 2).ToString();
            }
            else
            {
                TimeDeltaB = Decimal.Round(Convert.ToDecimal(B1), 2) + " ns";
                if (B1 == 0)
                    frencuery_B = " ";
                else                
                    frencuery_B = Decimal.Round(Convert.ToDecimal(1000 / (B1 + 0.001)), 2).ToString();
            }

            //Вывод измерений Частоты по АО
            if (A1 == 0 || B1 == 0)
            {
                // Both unit labels are blanked if either delta is zero, although the number
                // strings are set per channel.
                frencuery_time_A = " ";
                frencuery_time_B = " ";
            }
            else 
            {
                // Below 1000 ns the unit is MHz, below 1 000 000 ns it is kHz, otherwise Hz. This
                // follows the branches above.
                if (1000 / A1 > 1)
                    frencuery_time_A = " MHz";
                else
                    if(1000 * Math.Pow(10, 3) / A1 > 1)
                        frencuery_time_A = " kHz";    
                    else
                        frencuery_time_A = " Hz";


                if (1000 / B1 > 1)
                    frencuery_time_B = " MHz";
                else
                    if (1000 * Math.Pow(10, 3) / B1 > 1)
                        frencuery_time_B = " kHz";
                    else
                        frencuery_time_B = " Hz"; 
            }


            //Вывод времени по ВО - 1

            if (coord_Cursor.xA > 1000000)
                coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000000), 1) + " ms";
            else if (coord_Cursor.xA > 1000)
                coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000), 1) + " us";
            else 
                coord_Cursor.Xa = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA), 1) + " ns";

            //Вывод времени по ВО - 2
            if (coord_Cursor.xB > 1000000)
                coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000000), 1) + " ms";
            else if (coord_Cursor.xB >1000)
                coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000), 1) + " us";
            else
                coord_Cursor.Xb = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB), 1) + " ns";


            //Вывод амплитуд по ВО - 1
            if (coord_Cursor.yA >= 1000000 || coord_Cursor.yA <= -1000000)
                coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal(coord_Cursor.yA / 1000000), 2) + "V";
            else if (coord_Cursor.yA >= 1000 || coord_Cursor.yA <= -1000)
                coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal(coord_Cursor.yA / 1000), 2) + "mV";
            else
                coord_Cursor.Ya = Decimal.Round(Convert.ToDecimal(coord_Cursor.yA), 2) + "uV";

            //Вывод амплитуд по ВО - 2
            if (coord_Cursor.yB >= 1000000 || coord_Cursor.yB <= -1000000)
                coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal(coord_Cursor.yB / 1000000), 2) + "V";
            else if (coord_Cursor.yB >= 1000 || coord_Cursor.yB <= -1000)
                coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal(coord_Cursor.yB / 1000), 2) + "mV";
            else
                coord_Cursor.Yb = Decimal.Round(Convert.ToDecimal(coord_Cursor.yB), 2) + "uV";

            // Ca1 is in uV. Volts get three decimals; mV and uV get two.
            if (Ca1 > 1000000)
                A_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca1 / 1000000), 3) + " V";
            else if (Ca1 > 1000)
                A_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca1 / 1000), 2) + " mV";
            else
                A_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca1), 2) + " uV";


            if (Ca2 > 1000000)
                B_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca2 / 1000000), 3) + " V";
            else if (Ca2 > 1000)
                B_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca2 / 1000), 2) + " mV";
            else
                B_Y2_Y1 = Decimal.Round(Convert.ToDecimal(Ca2), 2) + " uV";
        }

        //Функция вычисления результатов измерений FFT
        public static void CursorsValues_FFT()
        {
            // Runs before Cursor advances. A value of 2 means this click becomes the first stored
            // cursor and fills the A readout; 1 fills the B readout.
            if (Cursor == 0 || Cursor == 2)
            {
                if (coord_Cursor.xA > 1000000)
                {
                    // xA already holds Hz here, as set in FFT mode.
                    frencuery_A = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000000), 2).ToString();
                    frencuery_time_A = "MHz";
                }
                else if (coord_Cursor.xA > 1000)
                {
                    frencuery_A = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA / 1000), 2).ToString();
                    frencuery_time_A = "kHz";
                }
                else
                {
                    frencuery_A = Decimal.Round(Convert.ToDecimal(coord_Cursor.xA), 2).ToString();
                    frencuery_time_A = "Hz";
                }


            }
            else
            {
                if (coord_Cursor.xB > 1000000)
                {
                    frencuery_B = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000000), 2).ToString();
                    frencuery_time_B = "MHz";
                }
                else if (coord_Cursor.xB > 1000)
                {
                    frencuery_B = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB / 1000), 2).ToString();
                    frencuery_time_B = "kHz";
                }
                else
                {
                    frencuery_B = Decimal.Round(Convert.ToDecimal(coord_Cursor.xB), 2).ToString();
                    frencuery_time_B = "Hz";
                }
            }
        }
        #endregion

        #region Синхронизация

        //Попытка Синхронизации

        static private int Sync()
        {
            return 0;
        }

        #endregion

        #region Функция FFT

        /// <summary>
        /// Requires an even N, Buf with at least N samples, Out_Buf with at least N - 1 entries and
        /// Harm with at least 9 entries.
        /// </summary>
        public static void FFT(ref Int16[] Buf,    //Буфер
                               int N,              //Размерность 128,256,512...
                               int FFT_DIV,        //Необходимо для корректного практического приложения
                               ref Int16[] Out_Buf,
                               ref Harmonic[] Harm)  //Отдельно для осцилограмм и альтер измерений
        {


            AP.Complex[] F = new AP.Complex[N/2];
                        
            Double[] Sp = new Double[N/2];
            Double[] Buf_FFT = new Double[N];

            Double Max = 0;    //Максимум
            Double Max_X = 0;  //Согласовано с номером гармоники

            //Преобразуем массив для библиотеки
            for (int i = 0; i < N; i++)
            {
                Buf_FFT[i] = Buf[i];
            }

            //Выполняем FFT_Real
            fft.fftr1d(ref Buf_FFT, N, ref F);

            //ЦИКЛ БПФ
            for (int i = 1; i <= N / 2; i++)
            {
                // Bin 0 (DC) is skipped, so Sp[k - 1] holds the magnitude of bin k.
                Sp[i - 1] = Math.Sqrt(Math.Pow(F[i].x, 2) + Math.Pow(F[i].y, 2));
            }

            //ЦИКЛ ПОИСКА МАКСИМУМА
            for (int i = 0; i < N / 2; i++)
            {
                if (Sp[i] > Max) //Если больше, то мы нашли частоту
                {
                    Max = Sp[i];
                    // Adding 1 turns the Sp index back into a bin number. If every magnitude is
                    // zero, Max_X stays 0 and all harmonic frequencies come out 0.
                    Max_X = i + 1;
                }
            }


            //Выводим на СО результаты
            Harm[0].frencury = Max_X * 1000000 * 25 / FFT_DIV / 256;
            // The frequency above is bin × 25 000 000 / FFT_DIV / 256. For example, bin 4 with
            // FFT_DIV 1 gives 390 625 Hz. This line scales the peak by 2 000 000 / 34 500 into the
            // uV units that harm_raz expects.
            Harm[0].value = ((Max / 34500) * 2000000);

            // Fills Harm[1..8] with multiples 2 to 9 of the peak frequency.
            for (int i = 1; i < 9; i++)
            {
                int bin = (int)Max_X * (i + 1);
                // An index past the spectrum is set to 0. The check below then zeroes that entry
                // instead of reading past Sp. That bin sits at Sp[bin - 1].
                if (bin > N / 2) bin = 0;
                Harm[i].frencury = Harm[0].frencury * (i + 1);
                if (bin != 0) Harm[i].value = ((Sp[bin - 1] / 34500) * 2000000);
                if (bin == 0)
                {
                    Harm[i].frencury = 0;
                    Harm[i].value = 0;
                }

            }

            // Shifted by one so the Out_Buf index equals the bin number, with DC shown as 0.
            Out_Buf[0] = 0;
            for (int i = 0; i < N / 2 - 1; i++)
            {
                Out_Buf[i + 1] = (Int16)(Sp[i] * 0.015625238422217136);
            }

            // Clears indices N/2 through N - 2.
            for (int i = N / 2; i < N - 1; i++)
            {
                Out_Buf[i] = 0;
            }



        }

        //Раскладывает число по полкам с единицами измерения
        public static string harm_raz(string mode, int i, byte chanel, 
                                      ref Harmonic[] Harm_A, ref Harmonic[] Harm_A1, 
                                      ref Harmonic[] Harm_B, ref Harmonic[] Harm_B1)
        {
            // Channel 0 selects the A arrays; any other value selects B. Only the chosen field of
            // the *1 entry is written; its other field keeps its value.
            if (chanel == 0)
            {
                // Any mode other than "frequency" is treated as amplitude in uV.
                if (mode == "frequency")
                {
                    if (Harm_A[i].frencury >= 1000000)
                    {
                        Harm_A1[i].frencury = Harm_A[i].frencury / 1000000;
                        return "MHz";
                    }
                    else if (Harm_A[i].frencury >= 1000)
                    {
                        Harm_A1[i].frencury = Harm_A[i].frencury / 1000;
                        return "kHz";
                    }
                    else
                    {
                        Harm_A1[i].frencury = Harm_A[i].frencury;
                        return "Hz";
                    }
                }
                else
                {
                    if (Harm_A[i].value >= 1000000)
                    {
                        Harm_A1[i].value = Harm_A[i].value / 1000000;
                        return "V";
                    }

                    else if (Harm_A[i].value >= 1000)
                    {
                        Harm_A1[i].value = Harm_A[i].value / 1000;
                        return "mV";
                    }
                    else
                    {
                        Harm_A1[i].value = Harm_A[i].value;
                        return "uV";
                    }
                }
            }
            else
            {
                if (mode == "frequency")
                {
                    if (Harm_B[i].frencury >= 1000000)
                    {
                        Harm_B1[i].frencury = Harm_B[i].frencury / 1000000;
                        return "MHz";
                    }
                    else if (Harm_B[i].frencury >= 1000)
                    {
                        Harm_B1[i].frencury = Harm_B[i].frencury / 1000;
                        return "kHz";
                    }
                    else
                    {
                        Harm_B1[i].frencury = Harm_B[i].frencury;
                        return "Hz";
                    }
                }
                else
                {
                    if (Harm_B[i].value >= 1000000)
                    {
                        Harm_B1[i].value = Harm_B[i].value / 1000000;
                        return "V";
                    }

                    else if (Harm_B[i].value >= 1000)
                    {
                        Harm_B1[i].value = Harm_B[i].value / 1000;
                        return "mV";
                    }
                    else
                    {
                        Harm_B1[i].value = Harm_B[i].value;
                        return "uV";
                    }
                }
            }
        }
        #endregion

        #region Коэфф заполнения

        /// <summary>
        /// Counts samples above and below the mean found by Null_Max_Min. Samples equal to the mean
        /// count for neither side. X1 is inclusive, so IOBuf needs X1 + 1 elements.
        /// </summary>
        public static float Duty_Cycle(int channel, float X0, float X1, ref Int16[] IOBuf)
        {
            double Counter_H = 0;            //Количество отсчетов, когда сигнал выше Vavg
            double Counter_L = 0;            // ниже Vavg
            double temp = 0;         //Буферная переменная
            float Coeff_of_fill = 0.0F;     //Коэффициент заполнения или скважность

            float[] Max_Min_Half = new float[3] { 0, 0, 0 };
            int[] Nulls = new int[10];
            Null_Max_Min(channel, X0, X1, 3, ref IOBuf, ref Nulls, ref Max_Min_Half);
            for (int i = (int)X0; i <= (int)X1; i++)
            {
                if (IOBuf[i] > Max_Min_Half[2])
                    Counter_H++;
                else if (IOBuf[i] < Max_Min_Half[2])
                    Counter_L++;
            }

            // Returns 0 when either count is zero. Otherwise it returns H / (H + L) × 100, which is
            // 50 for equal counts and 75 for 300 against 100.
            if (Counter_H != 0 && Counter_L != 0)
                Coeff_of_fill = (float)(Counter_H / (Counter_H + Counter_L) * 100);

            return Coeff_of_fill;
        }
        #endregion

        #region Вавг
        public static void MeasureAverage(int channel, float X0, float X1, ref Int16[] IOBuf, ref string vavg_razm)
        {
            float[] Max_Min_Half = new float[3] { 0, 0, 0 };
            int[] Nulls = new int[10];

            // Equal bounds return early and leave vavg_razm as it was. A zero span would otherwise
            // divide by zero when Null_Max_Min takes the mean.
            if (X1 != X0)
            {
                Null_Max_Min(channel, X0, X1, 4, ref IOBuf, ref Nulls, ref Max_Min_Half);

                // Index 2 holds the mean in raw sample units. razm_string_result turns it into
                // volts.
                vavg_razm = razm_string_result(Max_Min_Half[2], channel);
            }
        }

        #endregion

        #region Max Min Половина
        /// <summary>
        /// Max_Min_Half[2] is never cleared here; it only accumulates. Callers must pass it zeroed,
        /// as both callers shown do. Nulls needs at least scan_step entries.
        /// </summary>
        public static void Null_Max_Min(int channel, float start, float stop, int scan_step, ref Int16[] IOBuf, ref int[] Nulls, ref float[] Max_Min_Half)

        {
            float Vdiv;
            if (channel == 0)
                Vdiv = Volt_A_DIV;
            else
                Vdiv = Volt_B_DIV;

            // Both extremes start from the window's first sample.
            Max_Min_Half[0] = IOBuf[(int)start];
            Max_Min_Half[1] = IOBuf[(int)start];
            //Ищем максимум
            for (int i = (int)start; i < stop; i++)

                if (IOBuf[i] > Max_Min_Half[0])
                    Max_Min_Half[0] = IOBuf[i];
            //Ищем минимум
            for (int i = (int)start; i < stop; i++)
                if (IOBuf[i] < Max_Min_Half[1])
                    Max_Min_Half[1] = IOBuf[i];

            //Ишем среднее
            for (int i = (int)start; i <= (int)stop; i++)
                Max_Min_Half[2] = Max_Min_Half[2] + (IOBuf[i] + 128 / Vdiv);

            // The divisor is the number of samples summed, start..stop inclusive.
            Max_Min_Half[2] = Max_Min_Half[2] / ((int)stop - (int)start + 1) - 128 / Vdiv;


            //Ищем точки пересечения нуля
            if (scan_step != 0)
                for (int j = 0; j < scan_step; j++)
                {
                    // Records indices where the sample lies within ±4. With a positive Vdiv, the
                    // Vdiv factors cancel.
                    for (int i = (int)start; i < (int)stop; i++)
                        if (IOBuf[i] * Vdiv < 4 * Vdiv && IOBuf[i] * Vdiv > -4 * Vdiv)
                        {
                            Nulls[j] = i;
                            if (j < scan_step - 1) j++; else break;
                        }

                }
        }
        #endregion

        #region Перевод в отдельные осмысленные единицы измерения

        public static string razm_string_result(float input, int channel)
        {
            float Vdiv;
            if (channel == 0)
                Vdiv = Volt_A_DIV;
            else
                Vdiv = Volt_B_DIV;

            // Converts to uV with 1 000 000 / 128 per unit. This is the same ratio as 2 000 000 /
            // 256 in CursorCoordinate. For example, 64 at 1 V/div gives 500 000 uV, shown in V.
            input = input * Vdiv * 1000000 / 128;

            string Output;
            if (input >= 1000000 || input <= -1000000)
                Output = Decimal.Round(Convert.ToDecimal(input / 1000000), 2) + "V";
            else if (input >= 1000 || input <= -1000)
                Output = Decimal.Round(Convert.ToDecimal(input / 1000), 2) + "mV";
            else
                Output = Decimal.Round(Convert.ToDecimal(input), 2) + "uV";

            return Output;
        }
        #endregion

        #region Математика

        /// <summary>
        /// N is not used; every operation always processes 447 samples. All three buffers need at
        /// least 447 elements. An operation code outside 1–4 leaves the output untouched.
        /// </summary>
        internal static void MATH(ref Int16[] IOBuf_A, ref Int16[] IOBuf_B, int N, int Math_Operation, ref Int16[] IOBuf_AplusB)
        {
            switch (Math_Operation)
            {
                case 1:
                    for (int i = 0; i < 447; i++)
                        IOBuf_AplusB[i] = (Int16)((Single)IOBuf_A[i] + IOBuf_B[i]);
                    break;
                case 2:
                    for (int i = 0; i < 447; i++)
                        IOBuf_AplusB[i] = (Int16)((Single)IOBuf_A[i] - IOBuf_B[i]);
                    break;
                case 3:
                    for (int i = 0; i < 447; i++)
                        IOBuf_AplusB[i] = (Int16)((Single)IOBuf_A[i] * IOBuf_B[i]);
                    break;
                case 4:
                    for (int i = 0; i < 447; i++)
                        IOBuf_AplusB[i] = (Int16)((Single)IOBuf_A[i] / IOBuf_B[i]);
                    break;
            }
        }
        #endregion
    }
}
