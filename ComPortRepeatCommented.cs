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
            // Sets the port parameters, then opens the port.
            Serial_Port.PortName = PortNum;                                            //Номер порта 
            Serial_Port.BaudRate = BaudRate;                                           //Скорость COM-порта 
            Serial_Port.Parity = parity;                                               //Защита от ошибок 
            Serial_Port.DataBits = ByteSize;                                           //Разрядность COM-порта 
            Serial_Port.StopBits = stopBits;                                           //Стоп-биты 
            // DTR and RTS are cleared before RTS/CTS hardware flow control is selected:
            // SerialPort refuses to set RtsEnable while that handshake is in force.
            Serial_Port.DtrEnable = false;                                             //Сброс 
            Serial_Port.RtsEnable = false;                                             //Разрешение передачи 
            Serial_Port.Handshake = System.IO.Ports.Handshake.RequestToSend;           //Управление потоком 
            Serial_Port.Open();                                                        //Открытие порта 
        }


        //Функция чтения из COM-порта 
        public byte[] Read(int NumBytes)
        {
            // When no byte is waiting, this throws instead of blocking. The array is cut to the
            // count Read actually returns, which can be fewer than NumBytes.
            byte[] Read_All_byte = new byte[NumBytes];
            //Чтение из последовательного порта 
            if (Serial_Port.BytesToRead > 0)
            {
                Array.Resize(ref Read_All_byte, Serial_Port.Read(Read_All_byte, 0, NumBytes));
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
