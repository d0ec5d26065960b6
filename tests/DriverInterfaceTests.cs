using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ElteMex.Tests
{
    // DriverInterface over the SLUSBXpressDLL stand-in, called the way MainWindow and
    // Input_Correction_Zero call it: 16-byte commands, Read of 576 bytes, samples complemented on
    // copy. The driver state is static, so each test sets ELTEMEX_SIGNAL itself and selects the
    // driver again; Dispose puts the variable back and selects again.
    public class DriverInterfaceTests : IDisposable
    {
        const string Variable = "ELTEMEX_SIGNAL";
        const int ReadLength = 512 + 512 / 8;   // Measurements.BufLength + BufLength / 8

        readonly string saved = Environment.GetEnvironmentVariable(Variable);
        readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(Variable, saved);
            DriverInterface.Select_Driver();
            File.Delete(file);
        }

        // Writes a samples file of n lines, "A B" per line, and selects the driver on it.
        void Open(int n, Func<int, int> a, Func<int, int> b)
        {
            File.WriteAllLines(file, Enumerable.Range(0, n).Select(k => a(k) + " " + b(k)));
            Environment.SetEnvironmentVariable(Variable, file);
            DriverInterface.Select_Driver();
        }

        // MainWindow.Start_Chanels
        static int Start(byte interlive, byte read_fifo, byte start_chanel, byte read_packed)
        {
            byte[] buf = new byte[16];
            buf[0] = read_fifo; buf[3] = start_chanel; buf[9] = interlive; buf[10] = read_packed;
            buf[15] = 0x0d;
            return DriverInterface.Write(ref buf, 16);
        }

        // Input_Correction_Zero.Change_PWM_DUTY: b0 = 3 for A, 2 for B, b8 = duty
        static void Pwm(byte chanel, byte duty)
        {
            byte[] buf = new byte[16];
            buf[0] = chanel; buf[8] = duty; buf[15] = 13;
            DriverInterface.Write(ref buf, 16);
        }

        static int Read(int chanel)
        {
            int read = 0;
            DriverInterface.Status = DriverInterface.Read(chanel, ReadLength, ref read);
            return read;
        }

        // Sample i as the read timer leaves it in IOBuf (complemented on copy), moved back to the
        // file's scale where zero input is 128.
        static int Sample(sbyte[] buf, int i) { return (short)(~buf[i]) + 128; }

        static int[] Samples(sbyte[] buf) { return Enumerable.Range(0, 512).Select(i => Sample(buf, i)).ToArray(); }

        static int[] Expected(Func<int, int> f, int from, int n)
        {
            return Enumerable.Range(from, 512).Select(k => f(k % n)).ToArray();
        }

        // MainWindow.Clear_Bufer's loop; returns how many reads it took.
        static int Drain()
        {
            int bytes_read = 0, reads = 0;
            byte[] temp = new byte[512];
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(50, 50);
            do
            {
                SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_Read(SLUSBXpressDLL.hUSBDevice, ref temp[0], 512, ref bytes_read, 0);
                reads++;
            } while (bytes_read == 512 && reads < 100);
            SLUSBXpressDLL.Status = SLUSBXpressDLL.SI_SetTimeouts(100, 100);
            return reads;
        }

        [Fact]
        public void SelectDriver_NoSamplesFile_DemoModeWhereReadsGetNothingAndDrainEnds()
        {
            Environment.SetEnvironmentVariable(Variable, null);
            DriverInterface.Select_Driver();

            Assert.Equal((int)DriverInterface.hUBS_Find.DS1085_NOT_DETECTED, DriverInterface.Select_Status_Driver);
            Assert.True(DriverInterface.BufA.Length >= ReadLength && DriverInterface.BufB.Length >= ReadLength);
            Assert.NotEqual(DriverInterface.ft_OK, Start(0, 1, 0, 0));
            Assert.Equal(0, Read(0));
            Assert.Equal(1, Drain());
        }

        [Fact]
        public void SelectDriver_SamplesFile_OpensDevice()
        {
            Open(3, k => 128, k => 128);

            Assert.Equal(2, DriverInterface.Select_Status_Driver);
            Assert.Equal(DriverInterface.ft_OK, DriverInterface.Status);
        }

        [Fact]
        public void StartCommand_ReadGivesNext512SamplesOfThatChannel_WrappingAtFileEnd()
        {
            const int n = 700;
            Func<int, int> a = k => k % 256;
            Func<int, int> b = k => (k * 7 + 3) % 256;
            Open(n, a, b);

            // A only
            Assert.Equal(DriverInterface.ft_OK, Start(0, 1, 0, 0));
            Assert.Equal(ReadLength, Read(0));
            Assert.Equal(DriverInterface.ft_OK, DriverInterface.Status);
            Assert.Equal(Expected(a, 0, n), Samples(DriverInterface.BufA));

            // A and B: one acquisition goes on from 512 and wraps at 700, B from the same rows as A
            Start(2, 1, 0, 0);
            Assert.Equal(ReadLength, Read(0));
            Start(2, 0, 1, 1);
            Assert.Equal(ReadLength, Read(1));
            Assert.Equal(Expected(a, 512, n), Samples(DriverInterface.BufA));
            Assert.Equal(Expected(b, 512, n), Samples(DriverInterface.BufB));

            // B only: the next acquisition
            Start(0, 1, 1, 1);
            Assert.Equal(ReadLength, Read(1));
            Assert.Equal(Expected(b, 1024 % n, n), Samples(DriverInterface.BufB));
        }

        [Fact]
        public void PwmDuty_ShiftsSamplesOfItsChannelByDutyMinus128_Clamped()
        {
            const int n = 512;
            Func<int, int> a = k => k % 256;
            Func<int, int> b = k => 255 - k % 256;
            Open(n, a, b);

            Pwm(3, 138);
            Pwm(2, 100);
            Start(2, 1, 0, 0);
            Read(0);
            Start(2, 0, 1, 1);
            Read(1);

            Assert.Equal(Expected(k => Math.Min(a(k) + 10, 255), 0, n), Samples(DriverInterface.BufA));
            Assert.Equal(Expected(k => Math.Max(b(k) - 28, 0), 0, n), Samples(DriverInterface.BufB));

            // Back to 128: no shift
            Pwm(3, 128);
            Start(0, 1, 0, 0);
            Read(0);
            Assert.Equal(Expected(a, 0, n), Samples(DriverInterface.BufA));
        }

        [Fact]
        public void ClearBufer_DrainLoopEndsWhenQueueRunsDry()
        {
            Open(512, k => 200, k => 50);
            Start(2, 1, 0, 0);
            Start(2, 0, 1, 1);

            // a start restarts the FIFO: 576 bytes of B queued, 512 then 64 ends the loop
            Assert.Equal(2, Drain());
            Assert.Equal(0, Read(0));
        }
    }
}
