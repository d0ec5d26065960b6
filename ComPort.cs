using System;
using System.IO.Ports;

namespace ElteMex
{
    class ComPort
    {
        private int PortNum;
        private int BaudRate;
        private byte ByteSize;
        private Parity parity;
        private StopBits stopBits;
        private SerialPort Serial_Port = new SerialPort();
        public void CommPort( string PortNum, int BaudRate, byte ByteSize, Parity parity, StopBits stopBits )
        {
            Serial_Port.PortName = PortNum;
            Serial_Port.BaudRate = BaudRate;
            Serial_Port.Parity = parity;
            Serial_Port.DataBits = ByteSize;
            Serial_Port.StopBits = stopBits;
            Serial_Port.DtrEnable = false;  // выключаем бит управления DTR
            Serial_Port.RtsEnable = false;  // выключаем бит управления RTS
            // RTS задаётся до включения аппаратного квитирования, которое само управляет RTS
            Serial_Port.Handshake = Handshake.RequestToSend;
            Serial_Port.Open();
        }
        public byte[] Read( int NumBytes )
        {
            // The returned buffer holds only the bytes read, at most NumBytes, and NumBytes must
            // not be negative.
            byte[] buf = new byte[NumBytes];
            // Throws instead of blocking when nothing has been received yet, so callers must poll
            // or catch. One waiting byte is enough to pass this check.
            if( Serial_Port.BytesToRead > 0 )
            {
                Array.Resize( ref buf, Serial_Port.Read( buf, 0, NumBytes ) );
            }
            else
            {
                throw new ApplicationException("Нет данных для чтения");
            }
            return buf;
        }
        public void Write( byte[] WriteBytes, int NumBytes )
        {
            // NumBytes must not exceed the length of WriteBytes, or SerialPort.Write throws.
            Serial_Port.Write( WriteBytes, 0, NumBytes );
        }
    }
}
