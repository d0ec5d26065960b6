using System;
using System.IO.Ports;

namespace ElteMex
{
    class ComPort
    {
        private SerialPort Serial_Port = new SerialPort();

        private int PortNum;            //Номер порта 
        private int BaudRate;           //Скорость COM-порта 
        private byte ByteSize;          //Разрядность COM-порта 
        private Parity parity;          //Защита от ошибок 
        private StopBits stopBits;      //Стоп-биты 

        //Шаблон для открытия COM-порта 
        public void CommPort(string PortNum, int BaudRate, byte ByteSize, Parity parity, StopBits stopBits)
        {
            // Only sets the port parameters and does not open the port. The casts convert to the
            // same enum types the parameters already have.
            Serial_Port.PortName = PortNum;                                            //Номер порта 
            Serial_Port.BaudRate = BaudRate;                                           //Скорость COM-порта 
            Serial_Port.Parity = (System.IO.Ports.Parity)parity;                       //Защита от ошибок 
            Serial_Port.DataBits = ByteSize;                                           //Разрядность COM-порта 
            Serial_Port.StopBits = (System.IO.Ports.StopBits)stopBits;                 //Стоп-биты 
            // RTS/CTS hardware flow control is selected, while the DTR and RTS lines start
            // cleared.
            Serial_Port.Handshake = System.IO.Ports.Handshake.RequestToSend;           //Управление потоком 
            Serial_Port.DtrEnable = false;                                             //Сброс 
            Serial_Port.RtsEnable = false;                                             //Разрешение передачи 
        }


        //Функция чтения из COM-порта 
        public byte[] Read(int NumBytes)
        {
            // The array is always NumBytes long. When no byte is waiting, this throws instead of
            // blocking. The count Read actually returns is dropped, so any bytes it did not fill
            // stay zero.
            byte[] Read_All_byte = new byte[NumBytes];
            //Чтение из последовательного порта 
            if (Serial_Port.BytesToRead > 0)
            {
                Serial_Port.Read(Read_All_byte, 0, NumBytes);
            }
            else throw (new ApplicationException("Нет данных для чтения"));
            //Возврат считанных данных 
            return Read_All_byte;
        }


        //Функция записи в COM-порт 
        public void Write(byte[] WriteBytes, int NumBytes)
        {
            //Запись в последовательный порт 
            Serial_Port.Write(WriteBytes, 0, NumBytes);
        }


    }
}
