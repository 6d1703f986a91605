/*
 * xUnit tests that drive Fro's private handlers through reflection helpers. The transfer test
 * swaps MyDevice.DeviceList for a list whose one HID device records each data byte. It then checks
 * the framed program, the run command, button states and the error path when the device
 * disappears. The other tests write Com_Info entries directly and check Program_Check, byte
 * counts, addresses and parseText.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using StandInDevice;
using Xunit;

namespace SF21.Tests
{
    /// <summary>
    /// Sharing a collection name keeps these tests from running in parallel with each other,
    /// because MyDevice.DeviceList is static.
    /// </summary>
    [Collection("Program")]
    public class DeviceTests
    {
        [Fact]
        public void Transfer_sends_the_framed_program_and_run_sends_the_run_command()
        {
            StandInDeviceList list = new StandInDeviceList();
            MyDevice.DeviceList = list;
            try
            {
                using (Fro fro = new Fro())
                {
                    fro.Call("Read_File", FroAccess.Demo("demo3"));
                    fro.Call("プログラム転送ToolStripMenuItem_Click", null, EventArgs.Empty);
                    string[] file = File.ReadAllLines(FroAccess.Demo("demo3"), Encoding.Default);
                    // Expected bytes are 240, then every line after the SEND line parsed as a
                    // byte, then 250. For example, lines SEND, 5, 6 give 240, 5, 6, 250.
                    byte[] expected = new[] { "240" }.Concat(file.SkipWhile(l => l != "SEND").Skip(1)).Concat(new[] { "250" }).Select(byte.Parse).ToArray();
                    Assert.Equal(expected, list.Device.Received);
                    Assert.True(fro.Get<System.Windows.Forms.Button>("SendBtn").Enabled);

                    list.Device.Received.Clear();
                    fro.Call("プログラム実行ToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { MyDevice.Execute_Command }, list.Device.Received);
                    Assert.False(fro.Get<System.Windows.Forms.Button>("Playbtn").Enabled);
                    // Raises Click through OnClick, so the wired PlayCloseBtn_Click handler runs
                    // as it would for a real click.
                    FroAccess.Raise(fro.Get<System.Windows.Forms.Button>("PlayCloseBtn"), "OnClick", EventArgs.Empty);
                    Assert.True(fro.Get<System.Windows.Forms.Button>("Playbtn").Enabled);
                    Assert.False(fro.Get<bool>("Jikko_Flag"));

                    // unplugged after two bytes of the transfer, and again before the run command
                    MyDevice.DeviceList = new UnpluggedDeviceList(4);
                    // Answer closes the modal box and returns its title. So a lost device must
                    // show a box titled エラー, and SendBtn must come back enabled.
                    Assert.Equal("エラー", FroAccess.Answer(() => fro.Call("プログラム転送ToolStripMenuItem_Click", null, EventArgs.Empty)));
                    Assert.True(fro.Get<System.Windows.Forms.Button>("SendBtn").Enabled);
                    MyDevice.DeviceList = new UnpluggedDeviceList(2);
                    Assert.Equal("エラー", FroAccess.Answer(() => fro.Call("プログラム実行ToolStripMenuItem_Click", null, EventArgs.Empty)));
                    Assert.True(fro.Get<System.Windows.Forms.Button>("Playbtn").Enabled);
                    Assert.False(fro.Get<bool>("Jikko_Flag"));
                }
            }
            finally
            {
                MyDevice.DeviceList = null;
            }
        }

        // The stand-in SF-21, found by the first lookups only, as if it were then unplugged.
        class UnpluggedDeviceList : StandInDeviceList
        {
            private int lookups;

            public UnpluggedDeviceList(int lookups)
            {
                this.lookups = lookups;
            }

            public override IEnumerable<HidSharp.Device> GetAllDevices()
            {
                // Post-decrement: with 4, the first four calls return the device and every later
                // call returns an empty list.
                return lookups-- > 0 ? base.GetAllDevices() : new HidSharp.Device[0];
            }
        }

        [Fact]
        public void Program_Check_finds_open_links_a_missing_start_and_unbalanced_loops()
        {
            using (Fro fro = new Fro())
            {
                // Put takes routine, slot, name, Next_No, Next_No2 and Para. Here start links to
                // end, a closed program, so the result is 0.
                fro.Put(0, 0, "start", "1", "", "0,0,0,0,0,0");
                fro.Put(0, 1, "end", "", "", "0,0,0,0,0,0");
                Assert.Equal("0", fro.Call("Program_Check", 0));

                fro.Put(0, 2, "timer", "", "", "0,1,0,0,0,0");
                fro.Put(0, 0, "start", "2", "", "0,0,0,0,0,0");
                // Start now leads to a timer with no Next_No, which is an open link.
                Assert.Equal("-1", fro.Call("Program_Check", 0));
                fro.Put(0, 2, "if", "1", "", "0,1,0,0,0,0");
                // An if needs both Next_No and Next_No2, so with only one set it is still open.
                Assert.Equal("-1", fro.Call("Program_Check", 0));
                fro.Put(0, 2, "if", "1", "1", "0,1,0,0,0,0");
                Assert.Equal("0", fro.Call("Program_Check", 0));

                // A loop whose Para fields don't balance gives -3, first with the first field set
                // and then with the second.
                fro.Put(0, 2, "loop", "1", "", "1,0,0,0,0,0");
                Assert.Equal("-3", fro.Call("Program_Check", 0));
                fro.Put(0, 2, "loop", "1", "", "0,3,0,0,0,0");
                Assert.Equal("-3", fro.Call("Program_Check", 0));

                fro.Put(0, 0, null, null, null, null);
                // Clearing slot 0 removes the start block, which gives -2.
                Assert.Equal("-2", fro.Call("Program_Check", 0));

                // a subroutine that calls itself is checked once, and the check ends
                fro.Put(0, 0, "start", "2", "", "0,0,0,0,0,0");
                fro.Put(0, 2, "routine", "1", "", "0,1,0,0,0,0");
                fro.Put(1, 0, "start", "1", "", "0,0,0,0,0,0");
                fro.Put(1, 1, "routine", "2", "", "0,1,0,0,0,0");
                fro.Put(1, 2, "end", "", "", "0,0,0,0,0,0");
                // Runs on a task with a 10 second wait, so a check that recursed without end fails
                // the test instead of hanging.
                Task<object> check = Task.Run(() => fro.Call("Get_Error_St"));
                Assert.True(check.Wait(10000));
                Assert.Equal("0", check.Result);
            }
        }

        [Fact]
        public void Byte_count_and_addresses_run_through_the_subroutines()
        {
            using (Fro fro = new Fro())
            {
                fro.Put(0, 0, "start", "1", "", "0,0,0,0,0,0");
                fro.Put(0, 1, "routine", "3", "", "0,1,0,0,0,0");
                fro.Put(0, 3, "end", "", "", "0,0,0,0,0,0");
                fro.Put(1, 0, "start", "1", "", "0,0,0,0,0,0");
                fro.Put(1, 1, "full_time", "2", "", "0,9,9,9,4,0");
                fro.Put(1, 2, "end", "", "", "0,0,0,0,0,0");
                // Main is start 2 + routine 3 + end 1, and subroutine 1 is start 2 + full_time 6 +
                // end 1, so 15 in all.
                Assert.Equal(2 + 3 + 1 + 2 + 6 + 1, fro.Call("Get_Total_Byte_Count"));
                // Main's end follows start and routine: 2 + 3 = 5. Subroutine 1 starts after
                // main's 6 bytes, and its end is at 6 + 2 + 6 = 14.
                Assert.Equal(5, fro.Call("Get_Byte_Adrress", 0, 3));
                Assert.Equal(6, fro.Call("Get_Byte_Adrress", 1, 0));
                Assert.Equal(14, fro.Call("Get_Byte_Adrress", 1, 2));
            }
        }

        [Fact]
        public void parseText_reads_decimal_and_hex_lines_and_refuses_values_over_255()
        {
            using (Fro fro = new Fro())
            {
                System.Windows.Forms.TextBox text = fro.Get<System.Windows.Forms.TextBox>("textBox2");
                text.Text = "240" + Environment.NewLine + "0x1F" + Environment.NewLine + Environment.NewLine + "7" + Environment.NewLine;
                // Empty lines are skipped, and 0x1F is read as hex, giving 31.
                Assert.Equal(new byte[] { 240, 31, 7 }, (byte[])fro.Call("parseText"));
                text.Text = "256" + Environment.NewLine;
                // One value over 255 makes the whole parse return null.
                Assert.Null(fro.Call("parseText"));
            }
        }
    }
}
