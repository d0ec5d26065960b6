namespace ElteMex
{
    /// <summary>
    /// Слой драйвера осциллографа поверх USBXpress (SLUSBXpressDLL): поиск и открытие устройства,
    /// 16-байтные команды, чтение захватов каналов A и B в BufA и BufB.
    /// </summary>
    public static class DriverInterface
    {
        // Итог поиска устройства, хранится в Select_Status_Driver
        public enum hUBS_Find
        {
            DS1085_NOT_OPENED = 0,      // поиска ещё не было, или устройство найдено, но не открылось
            DS1085_OPENED = 2,          // устройство открыто
            DS1085_NOT_DETECTED = 4     // устройства нет: программа работает в демо режиме
        }

        // Успех операции: тот же ноль, что SI_SUCCESS у USBXpress
        public const int ft_OK = 0;

        public static int Status;
        public static int Select_Status_Driver = (int)hUBS_Find.DS1085_NOT_OPENED;

        // Захваты каналов A и B: 512 отсчётов и 64 байта добивки, 576 байт, как их шлёт устройство.
        // АЦП выдаёт отсчёт инверсным дополнительным кодом, ~(отсчёт - 128), поэтому массивы знаковые:
        // ноль входа (128) лежит здесь как -1, а главное окно при копировании снова инвертирует и
        // получает отсчёт - 128 (вход 200 -> здесь -73 -> в IOBuf 72). Массивы есть с самого начала,
        // и в демо режиме тоже, когда читать нечего.
        public static sbyte[] BufA = new sbyte[512 + 512 / 8];
        public static sbyte[] BufB = new sbyte[512 + 512 / 8];

        // Ищет устройство и открывает первое найденное. Повторный вызов сначала закрывает
        // открытое ранее устройство.
        public static void Select_Driver()
        {
            int num_devices = 0;

            if (Select_Status_Driver == (int)hUBS_Find.DS1085_OPENED)
                SLUSBXpressDLL.SI_Close(SLUSBXpressDLL.hUSBDevice);
            SLUSBXpressDLL.hUSBDevice = 0;
            Select_Status_Driver = (int)hUBS_Find.DS1085_NOT_OPENED;

            Status = SLUSBXpressDLL.SI_GetNumDevices(ref num_devices);
            if (Status != SLUSBXpressDLL.SI_SUCCESS || num_devices < 1)
            {
                if (Status == SLUSBXpressDLL.SI_SUCCESS)
                    Status = SLUSBXpressDLL.SI_DEVICE_NOT_FOUND;
                Select_Status_Driver = (int)hUBS_Find.DS1085_NOT_DETECTED;
                return;
            }

            // Ошибка открытия остаётся в Status, главное окно сообщит о ней
            Status = SLUSBXpressDLL.SI_Open(0, ref SLUSBXpressDLL.hUSBDevice);
            if (Status != SLUSBXpressDLL.SI_SUCCESS)
                return;

            Status = SLUSBXpressDLL.SI_SetTimeouts(100, 100);
            Select_Status_Driver = (int)hUBS_Find.DS1085_OPENED;
        }

        // Читает до count байт захвата канала: 0 - в BufA, 1 - в BufB. Сколько пришло, столько и
        // обновляется, остальное в буфере остаётся от прошлого чтения.
        public static int Read(int chanel, int count, ref int bytesRead)
        {
            byte[] data = new byte[count];
            sbyte[] Buf = (chanel == 0) ? BufA : BufB;
            int status;

            bytesRead = 0;
            status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref data[0], count, ref bytesRead, 0);
            for (int i = 0; i < bytesRead && i < Buf.Length; i++)
                Buf[i] = unchecked((sbyte)data[i]);
            return status;
        }

        // Отправляет устройству команду из count байт (у программы всегда 16)
        public static int Write(ref byte[] Buf, int count)
        {
            int bytesWritten = 0;

            return SLUSBXpressDLL.SI_Write(SLUSBXpressDLL.hUSBDevice, ref Buf[0], count, ref bytesWritten, 0);
        }
    }
}
