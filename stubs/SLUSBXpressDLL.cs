// STAND-IN, not the vendor's code. It replaces SLUSBXpressDLL, the C# wrapper around Silicon Labs'
// USBXpress driver SiUSBXp.dll (a Windows DLL: [DllImport] externs of the same names, a UInt32
// device handle, "ref Byte lpBuffer" pointing at the first byte of the caller's array), together
// with the oscilloscope behind it. Only the members ElteMex calls are here.
//
// The device is present only when the environment variable ELTEMEX_SIGNAL names a readable text
// file of samples: one line per sample, channel A and channel B, 0..255, separated by whitespace;
// zero input = 128. Without it (or with a file that is not such a list) no device is found and the
// program starts in its demo mode.
//
// Commands are the program's 16-byte writes (notes/driver.md section 3). A start-acquisition
// command (b0 = 1, or b0 = 0 with b3 = 1 for channel B in the A+B mode; b3 names the channel)
// restarts the FIFO and queues one capture of that channel: 512 samples, then 64 padding bytes, 576
// in all; a capture not read before the next start is lost. A row of the file is one moment, taken
// by both inputs at once: b0 = 1 starts a new acquisition, whose 512 rows begin at a position shared
// by both channels that then moves on (wrapping at the end of the file), and the second read of the
// A+B mode (b0 = 0, b3 = 1) takes channel B from the rows of the acquisition just before it. Only
// this shared position is new; the rest of the stand-in is kept as it was. Each sample is shifted by
// the PWM duty last sent for its channel (b0 = 3 channel A, b0 = 2 channel B, b8 = duty) minus 128,
// clamped to 0..255. SMB writes (b2 = 1), the interleave toggle, the V2.2 attenuator write and the
// exit commands start no capture. The time base and the attenuators are not modelled.
// The ADC sends a sample as the complement of its two's complement value, ~(sample - 128): zero
// input goes out as 0xFF. The program reads the bytes as sbyte and complements them again.
// SI_Read hands out what is queued, at once, and returns short (fewer bytes than asked, or none,
// with SI_READ_TIMED_OUT) when the queue runs dry.
//
// SI_Read and SI_Write take the caller's buffer as "ref byte" like the DLL entry points, so they
// reach the bytes after the first one through a pointer, as the DLL does (AllowUnsafeBlocks).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ElteMex
{
    public static class SLUSBXpressDLL
    {
        // Коды возврата USBXpress
        public const int SI_SUCCESS = 0x00;
        public const int SI_INVALID_HANDLE = 0x01;
        public const int SI_READ_TIMED_OUT = 0x0D;
        public const int SI_DEVICE_NOT_FOUND = 0xFF;

        public static int Status;
        public static uint hUSBDevice;

        // ---- Осциллограф за драйвером ----
        private const string SIGNAL_VARIABLE = "ELTEMEX_SIGNAL";
        private const uint DEVICE_HANDLE = 1;
        private const int CAPTURE_SAMPLES = 512;     // отсчётов в одном захвате
        private const int CAPTURE_PADDING = 64;      // байты добивки после них (512 + 64 = 576)

        private static byte[][] samples;             // отсчёты файла: [0] канал A, [1] канал B
        private static bool opened = false;
        private static int position = 0;             // позиция в файле, общая для обоих каналов
        private static int acquisition = 0;          // первая строка последнего захвата
        private static byte[] pwm_duty = new byte[2];
        private static Queue<byte> fifo = new Queue<byte>();

        public static int SI_GetNumDevices(ref int lpdwNumDevices)
        {
            // Каждый поиск заново читает файл отсчётов
            samples = Load_Samples(Environment.GetEnvironmentVariable(SIGNAL_VARIABLE));
            lpdwNumDevices = (samples != null) ? 1 : 0;
            if (samples == null)
                return SI_DEVICE_NOT_FOUND;
            return SI_SUCCESS;
        }

        public static int SI_Open(int dwDevice, ref uint cyHandle)
        {
            if (samples == null || dwDevice != 0)
                return SI_DEVICE_NOT_FOUND;

            // Открытие - как включение питания: позиции с начала файла, ШИМ в середине (128),
            // очередь пуста
            position = 0;
            acquisition = 0;
            pwm_duty[0] = 128;
            pwm_duty[1] = 128;
            fifo.Clear();
            opened = true;
            cyHandle = DEVICE_HANDLE;
            return SI_SUCCESS;
        }

        public static int SI_Close(uint cyHandle)
        {
            if (!opened || cyHandle != DEVICE_HANDLE)
                return SI_INVALID_HANDLE;
            opened = false;
            fifo.Clear();
            return SI_SUCCESS;
        }

        // Чтение никогда не ждёт: отдаётся то, что уже в очереди, поэтому таймауты ни на что не
        // влияют
        public static int SI_SetTimeouts(int dwReadTimeout, int dwWriteTimeout)
        {
            return SI_SUCCESS;
        }

        public static unsafe int SI_Read(uint cyHandle, ref byte lpBuffer, int dwBytesToRead, ref int lpdwBytesReturned, int lpOverlapped)
        {
            lpdwBytesReturned = 0;
            if (!opened || cyHandle != DEVICE_HANDLE)
                return SI_INVALID_HANDLE;

            int count = Math.Min(dwBytesToRead, fifo.Count);
            fixed (byte* buffer = &lpBuffer)
            {
                for (int i = 0; i < count; i++)
                    buffer[i] = fifo.Dequeue();
            }
            lpdwBytesReturned = count;
            // Очередь иссякла раньше, чем набралось запрошенное
            if (count < dwBytesToRead)
                return SI_READ_TIMED_OUT;
            return SI_SUCCESS;
        }

        public static unsafe int SI_Write(uint cyHandle, ref byte lpBuffer, int dwBytesToWrite, ref int lpdwBytesWritten, int lpOverlapped)
        {
            byte[] command = new byte[16];

            lpdwBytesWritten = 0;
            if (!opened || cyHandle != DEVICE_HANDLE)
                return SI_INVALID_HANDLE;

            fixed (byte* buffer = &lpBuffer)
            {
                for (int i = 0; i < dwBytesToWrite && i < command.Length; i++)
                    command[i] = buffer[i];
            }
            Execute(command);
            lpdwBytesWritten = dwBytesToWrite;
            return SI_SUCCESS;
        }

        // Разбор 16-байтной команды (notes/driver.md, раздел 3)
        private static void Execute(byte[] command)
        {
            // b2 = 1: запись по внутренней шине SMB (делитель и предделитель DS1085, аттенюаторы
            // V1) - развёртка и аттенюаторы не моделируются
            if (command[2] != 0)
                return;
            // b14: команды выхода
            if (command[14] != 0)
                return;

            // ШИМ смещения нуля: b0 = 3 - канал A, b0 = 2 - канал B, b8 - скважность
            if (command[0] == 3)
            {
                pwm_duty[0] = command[8];
                return;
            }
            if (command[0] == 2)
            {
                pwm_duty[1] = command[8];
                return;
            }

            // Запуск захвата: b0 = 1 (Read FIFO) с каналом в b3, или b0 = 0 с b3 = 1 (второе чтение
            // в режиме A+B). Команда из одних нулей (переключение интерлива, первая запись
            // Change_divider), b9 = 1 (интерлив выключен) и аттенюаторы V2.2 (b12, b13) - не захват.
            if (command[3] > 1)
                return;
            if (command[0] == 1 || (command[0] == 0 && command[3] == 1))
            {
                fifo.Clear();   // запуск сбрасывает FIFO: несчитанный прежний захват пропадает
                // b0 = 1 - новый захват: его строки начинаются с общей позиции, и она сдвигается;
                // второе чтение режима A+B берёт канал B с тех же строк, что и канал A
                if (command[0] == 1)
                {
                    acquisition = position % samples[0].Length;
                    position = (acquisition + CAPTURE_SAMPLES) % samples[0].Length;
                }
                Capture(command[3]);
            }
        }

        // Ставит в очередь захват канала: 512 отсчётов со строк последнего захвата и 64 байта добивки
        private static void Capture(int chanel)
        {
            byte[] source = samples[chanel];
            int shift = pwm_duty[chanel] - 128;
            int pos = acquisition % source.Length;   // файл мог смениться при новом поиске

            for (int i = 0; i < CAPTURE_SAMPLES; i++)
            {
                int value = source[pos] + shift;
                if (value < 0) value = 0;
                else if (value > 255) value = 255;
                // АЦП отдаёт инверсный дополнительный код: 128 (ноль входа) -> 0xFF, 200 -> 0xB7
                fifo.Enqueue(unchecked((byte)~(value - 128)));
                pos = (pos + 1) % source.Length;
            }
            for (int i = 0; i < CAPTURE_PADDING; i++)
                fifo.Enqueue(0);
        }

        // Файл отсчётов: строка на отсчёт, "A B", 0..255. Пустые строки пропускаются; любая другая
        // строка не по формату, или пустой либо нечитаемый файл - устройства нет (null).
        private static byte[][] Load_Samples(string path)
        {
            string[] lines;
            List<byte> chanel_A = new List<byte>();
            List<byte> chanel_B = new List<byte>();

            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }

            foreach (string line in lines)
            {
                string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                byte a, b;

                if (fields.Length == 0)
                    continue;
                if (fields.Length != 2
                    || !byte.TryParse(fields[0], NumberStyles.None, CultureInfo.InvariantCulture, out a)
                    || !byte.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out b))
                    return null;
                chanel_A.Add(a);
                chanel_B.Add(b);
            }
            if (chanel_A.Count == 0)
                return null;
            return new byte[][] { chanel_A.ToArray(), chanel_B.ToArray() };
        }
    }
}
