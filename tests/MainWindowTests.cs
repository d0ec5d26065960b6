using System;
using System.Windows.Forms;
using Xunit;

namespace ElteMex.Tests
{
    [Collection("MainWindow")]
    public class MainWindowTests
    {
        readonly MainWindowFixture w;

        public MainWindowTests(MainWindowFixture fixture)
        {
            w = fixture;
            MainWindowFixture.UseDevice(w.SignalFile);
        }

        [Fact]
        public void ChannelA_button_starts_reading_and_the_tick_holds_the_file_samples()
        {
            if (w.Get<byte>("pressed_A") == 1) w.Click("ChanelAbutton");
            w.Click("ChanelAbutton");
            Assert.True(w.Get<Timer>("Read_USB_Timer").Enabled);

            w.Tick();

            short[] trace = w.Get<short[]>("IOBuf_A");
            // the read timer leaves sample - 128 in the trace buffer
            for (int k = 0; k < 446; k++)
                Assert.Equal(MainWindowFixture.A(k) - 128, trace[k]);
            w.Click("ChanelAbutton");
            Assert.False(w.Get<Timer>("Read_USB_Timer").Enabled);
        }
    }
}
