using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DorroVio.Tests {
    /// <summary>
    /// Search, read, apply and restore through Form1's own methods, over unicast on loopback only:
    /// the form's socket on 127.0.0.1:50001, a converter stand-in on 127.0.0.2:50001.
    /// </summary>
    public class ConverterJobsTests {
        const String Mac = "70:53:3F:00:00:01";
        static readonly String[] FactorySettings = { "0", "192.168.0.10", "255.255.255.0", "192.168.0.1", "8.8.8.8", "1", "5000", "192.168.0.2", "5000" };
        static readonly String[] NewSettings = { "1", "10.1.2.3", "255.255.0.0", "10.1.0.1", "1.1.1.1", "3", "6000", "10.1.0.9", "7000" };
        readonly IPEndPoint local = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 50001);
        readonly IPEndPoint converter = new IPEndPoint(IPAddress.Parse("127.0.0.2"), 50001);

        /// <summary>Runs the converter stand-in on 127.0.0.2:50001 until disposed.</summary>
        sealed class StandIn : IDisposable {
            readonly Process process;
            public StandIn() {
                String exe = typeof(Converter.Program).Assembly.Location;
                // The path is quoted so a path with spaces stays one argument; output redirection
                // needs UseShellExecute off.
                process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Mac + " 127.0.0.2") { UseShellExecute = false, RedirectStandardOutput = true });
                // The stand-in prints its first line once its socket is bound.
                Assert.NotNull(process.StandardOutput.ReadLine());
            }
            public void Dispose() {
                process.Kill();
                process.WaitForExit();
            }
        }
        String[] Read(Form1 form) {
            return (String[])FormTests.Call(form, "GetDeviceInfo", local, converter, Mac);
        }

        [Fact]
        public void SearchListsTheConverter() {
            using(new StandIn())
            using(Form1 form = new Form1()) {
                FormTests.Call(form, "SearchDevices", local, converter, "FF:FF:FF:FF:FF:FF");
                ListViewItem item = Assert.Single(FormTests.Field<ListView>(form, "devicesListView").Items.Cast<ListViewItem>());
                Assert.Equal(new[] { Mac, "127.0.0.2", "TCP" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text));
                // With that list still shown, a malformed MAC and a port held elsewhere reach SearchButton_Click's warnings.
                Assert.Throws<FormatException>(() => FormTests.Call(form, "SearchDevices", local, converter, "70:53:3F:00:00:0G"));
                using(UdpClient holder = new UdpClient()) {
                    holder.ExclusiveAddressUse = true;
                    holder.Client.Bind(local);
                    Assert.Throws<SocketException>(() => FormTests.Call(form, "SearchDevices", local, converter, "FF:FF:FF:FF:FF:FF"));
                }
            }
        }
        [Fact]
        public void ReadReturnsTheConvertersSettings() {
            using(new StandIn())
            using(Form1 form = new Form1()) {
                Assert.Equal(FactorySettings, Read(form));
            }
        }
        [Fact]
        public void ApplyWritesTheSettingsOrAnswersTheErrorCode() {
            using(new StandIn())
            using(Form1 form = new Form1()) {
                // Clone hands the method a copy, so NewSettings keeps the expected values for the
                // read that follows.
                Assert.Equal("Configurações aplicadas", FormTests.Call(form, "SetDeviceConfig", local, converter, Mac, NewSettings.Clone()));
                Assert.Equal(NewSettings, Read(form));
                String[] badLocalIp = (String[])NewSettings.Clone();
                badLocalIp[1] = "10.1.2.300";
                Assert.Equal("IP local inválido", FormTests.Call(form, "SetDeviceConfig", local, converter, Mac, badLocalIp));
            }
        }
        [Fact]
        public void RestoreSendsTheFactorySettings() {
            using(new StandIn())
            using(Form1 form = new Form1()) {
                FormTests.Call(form, "SetDeviceConfig", local, converter, Mac, NewSettings.Clone());
                Assert.Equal("Indicador restaurado para as condições de fábrica", FormTests.Call(form, "RestoreDevice", local, converter, Mac));
                Assert.Equal(FactorySettings, Read(form));
            }
        }
    }
}
