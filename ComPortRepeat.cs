using System; 
using System.IO.Ports;

namespace ElteMex
{

    class ComPort
    {
        SerialPort Serial_Port = new SerialPort();

        int PortNum;
        int BaudRate;
        byte ByteSize;
        Parity parity;
        StopBits stopBits;

        /// <summary>
        /// Sets the port's parameters and opens it. Handshake and both control lines
        /// are fixed whatever the arguments are.
        /// </summary>
        public void CommPort(string PortNum, int BaudRate, byte ByteSize, Parity parity, StopBits stopBits)
        {
            Serial_Port.PortName = PortNum;
            Serial_Port.BaudRate = BaudRate;
            Serial_Port.Parity = parity;
            Serial_Port.DataBits = ByteSize;
            Serial_Port.StopBits = stopBits;
            // RTS is set before the handshake: SerialPort refuses RtsEnable under RTS handshaking.
            Serial_Port.RtsEnable = false;
            Serial_Port.Handshake = System.IO.Ports.Handshake.RequestToSend;
            Serial_Port.DtrEnable = false;
            Serial_Port.Open();
        }

        /// <summary>
        /// Читает заданное количество байт из порта
        /// </summary>
        public byte[] Read(int NumBytes)        
        {
            byte[] buf = new byte[NumBytes];
            // Throws when nothing is buffered yet. SerialPort.Read can return fewer than NumBytes,
            // so the array is cut to the count actually read.
            if (Serial_Port.BytesToRead > 0)
            {
                Array.Resize(ref buf, Serial_Port.Read(buf, 0,NumBytes));
            }
            else throw new ApplicationException("Нет данных для чтения");
            return buf;
        }
        /// <summary>
        /// Записывает в порт буфер данных WriteBytes
        /// </summary>
        public void Write(byte[] WriteBytes, int NumBytes)     
        {
            Serial_Port.Write(WriteBytes, 0, NumBytes);   
        }
    }
}
