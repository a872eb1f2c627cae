/*
 * Holds the reflection helpers the other test classes share, plus tests of Form1's start state and
 * of how its controls react to choices. Field reads a private instance field, and Call invokes a
 * private instance method. Call unwraps the method's own exception so that Assert.Throws sees its
 * real type. The assembly attribute runs tests one at a time, because several of them bind UDP
 * port 50001 on loopback.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DorroVio;
using IPAddressControlLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorroVio.Tests {
    public class FormTests {
        internal static T Field<T>(Form1 form, String name) {
            // An unknown name makes GetField return null, so the test fails with a
            // NullReferenceException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
        internal static object Call(Form1 form, String method, params object[] args) {
            try {
                return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            }
            catch(TargetInvocationException e) {
                // Invoke wraps whatever the method throws in TargetInvocationException; rethrowing
                // the inner one lets tests assert FormatException or SocketException directly,
                // though the stack trace restarts here.
                throw e.InnerException;
            }
        }
        [Fact]
        public void StartListsThisMachinesIPv4InterfacesAndSelectsTheFirst() {
            // The machine's IPv4 addresses other than loopback, for checking each listed interface
            // against.
            String[] machineAddresses = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(networkInterface => networkInterface.GetIPProperties().UnicastAddresses)
                .Select(unicast => unicast.Address)
                .Where(address => address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                .Select(address => address.ToString()).ToArray();
            using(Form1 form = new Form1()) {
                ComboBox interfaces = Field<ComboBox>(form, "networkInterfacesList");
                // The test needs at least one such interface on the machine, or this fails.
                Assert.NotEmpty(interfaces.Items);
                Assert.Equal(0, interfaces.SelectedIndex);
                foreach(object item in interfaces.Items) {
                    Assert.Contains(item.ToString().Split(':')[0], machineAddresses);
                }
                // A click that opens and closes the list without a choice keeps the interface and the devices.
                ListView devices = Field<ListView>(form, "devicesListView");
                devices.Items.Add("70:53:3F:00:00:01");
                // Raising Click directly changes no selection, so any clearing here would come
                // from the form's click handling alone.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(interfaces, new object[] { EventArgs.Empty });
                Assert.Equal(0, interfaces.SelectedIndex);
                Assert.Single(devices.Items);
            }
        }
        [Fact]
        public void FormRulesFollowTheChosenModesInterfaceAndHover() {
            using(Form1 form = new Form1()) {
                form.Show();
                // As after a read: the panels are enabled, so each field's state is its own.
                Field<Panel>(form, "networkConfigurationPanel").Enabled = true;
                Field<Panel>(form, "operationModePanel").Enabled = true;
                IPAddressControl[] addressFields = { Field<IPAddressControl>(form, "localIp"), Field<IPAddressControl>(form, "maskIp"), Field<IPAddressControl>(form, "gatewayIp"), Field<IPAddressControl>(form, "dnsServerIp") };
                // DHCP turns the four address fields off, and static IP turns them back on.
                Field<RadioButton>(form, "dhcpRadioButton").Checked = true;
                Assert.All(addressFields, field => Assert.False(field.Enabled));
                Field<RadioButton>(form, "staticIpRadioButton").Checked = true;
                Assert.All(addressFields, field => Assert.True(field.Enabled));

                Control remoteIp = Field<IPAddressControl>(form, "remoteIp");
                Control remotePort = Field<TextBox>(form, "remotePort");
                // Before any mode is chosen, the remote fields start disabled; UDP enables them,
                // and TCP server disables them again.
                Assert.False(remoteIp.Enabled);
                Assert.False(remotePort.Enabled);
                Field<RadioButton>(form, "udpRadioButton").Checked = true;
                Assert.True(remoteIp.Enabled);
                Assert.True(remotePort.Enabled);
                Field<RadioButton>(form, "tcpServerRadioButton").Checked = true;
                Assert.False(remoteIp.Enabled);
                Assert.False(remotePort.Enabled);

                ComboBox interfaces = Field<ComboBox>(form, "networkInterfacesList");
                ListView devices = Field<ListView>(form, "devicesListView");
                Button apply = Field<Button>(form, "applyButton");
                Button restore = Field<Button>(form, "restoreButton");
                interfaces.Items.Add("127.0.0.1:lo");
                devices.Items.Add("70:53:3F:00:00:01");
                // Both buttons are switched on first, so the assertions below show the interface
                // change turning them off.
                apply.Enabled = true;
                restore.Enabled = true;
                // Whether the list held the machine's interfaces or none, the added item sits at a
                // new last index, so selecting it changes SelectedIndex and raises the change
                // handling.
                interfaces.SelectedIndex = interfaces.Items.Count - 1;
                Assert.Empty(devices.Items);
                Assert.False(apply.Enabled);
                Assert.False(restore.Enabled);
                Assert.False(Field<Panel>(form, "networkConfigurationPanel").Enabled);
                Assert.False(Field<Panel>(form, "operationModePanel").Enabled);

                Button search = Field<Button>(form, "searchButton");
                // Entering the button turns it orange, RGB 255,150,0, and leaving it turns it back
                // to Gray.
                typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, new object[] { EventArgs.Empty });
                Assert.Equal(Color.FromArgb(255, 150, 0), search.BackColor);
                typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, new object[] { EventArgs.Empty });
                Assert.Equal(Color.Gray, search.BackColor);
            }
        }
    }
}
