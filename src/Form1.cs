/*===================================================================
 0007SP01: conversão de protocolos seriais de equipamentos para TCP/IP
=====================================================================
 Com este software as configurações de rede dos conversores "Serial-to-Ethernet" podem ser editados, buscando a informação por endereço IP ou endereço MAC.
=====================================================================*/

using IPAddressControlLib;
using ISEAGE.May610.Diagrammer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace DorroVio {
    /// <summary>
    /// Main window of a UDP configuration tool. It finds devices through the chosen local IPv4
    /// interface, reads one device's network settings into the panels, and writes edited settings
    /// or fixed defaults back. Every exchange binds a new UdpClient to port 50001 on the interface
    /// address and sends an ASCII request of CRLF-ended lines, the first of which carries the
    /// target MAC. Each reply is judged by how many '\n'-separated pieces it splits into. All
    /// network calls run synchronously on the UI thread, so the window stops responding until
    /// receive timeouts expire.
    /// </summary>
    public class Form1 : Form {
        /// <summary>
        /// Each row holds the MAC as item text (column 0), then the sender's IP and a status label.
        /// Apply, restore and the row click read the MAC back from SubItems[0] of the first
        /// selected row.
        /// </summary>
        private ListView devicesListView;
        private Button searchButton;
        private Button applyButton;
        private Button restoreButton;
        private RadioButton unicastMacRadioButton;
        private RadioButton unicastIpRadioButton;
        private RadioButton broadcastRadioButton;
        private RadioButton udpRadioButton;
        private RadioButton tcpServerRadioButton;
        private RadioButton dhcpRadioButton;
        private RadioButton staticIpRadioButton;
        private RadioButton tcpClientRadioButton;
        private ColumnHeader deviceIp;
        private ColumnHeader deviceMacAddress;
        private ComboBox networkInterfacesList;
        private ImageList imageList;
        /// <summary>
        /// Its Text gives the MAC used when a search targets one device by MAC, and the constructor
        /// presets it to "70:53:3F:00:00:00". Non-hex octets throw a FormatException, which is
        /// shown as is. Fewer than six parts, or an octet above FF, throw other exceptions that end
        /// in the generic interface-unavailable warning.
        /// </summary>
        private matb macAddressTextBox;
        private PictureBox logoSloganTorlafen;
        private TextBox localIpTextBox;
        /// <summary>
        /// Target of the unicast-by-IP search; its address bytes become the remote endpoint on port
        /// 50001.
        /// </summary>
        private IPAddressControl ipAddressControl;
        private IPAddressControl localIp;
        private TextBox dnsServerTextBox;
        private IPAddressControl gatewayIp;
        private TextBox gatewayTextBox;
        private IPAddressControl maskIp;
        private TextBox maskTextBox;
        private TextBox remotePortTextBox;
        private TextBox remoteIpTextBox;
        private TextBox localPortTextBox;
        private IPAddressControl remoteIp;
        private TextBox remotePort;
        private TextBox localPort;
        private TextBox macTextBox;
        private TextBox ipTextBox;
        private Panel searchPanel;
        private Panel operationModePanel;
        private Panel networkConfigurationPanel;
        private IPAddressControl dnsServerIp;
        private Panel buttonsPanel;
        private TextBox broadcastTextBox;
        private TextBox udpTextBox;
        private TextBox tcpClientTextBox;
        private TextBox tcpServerTextBox;
        private TextBox staticIpTextBox;
        private TextBox dhcpTextBox;
        private TextBox searchOptionsTextBox;
        private TextBox networkInterfaceTextBox;
        private TextBox operationModeTextBox;
        private TextBox networkConfigurationTextBox;
        private TextBox searchTextBox;
        private TextBox applyTextBox;
        private TextBox restoreTextBox;
        private ColumnHeader deviceStatus;
        private void ApplyButton_Click(object sender, EventArgs e) {
            // The nine slots follow the key order IM, LI, SM, GW, DS, OP, LP, RH, RP used by
            // BuildConfigMessage, which is also the order GetDeviceInfo fills. The same index
            // therefore means the same setting throughout.
            String[] configurations = new String[9];
            try {
                // IM code: "0" for static IP and "1" for DHCP; with neither button checked it
                // falls back to "0".
                if(staticIpRadioButton.Checked) {
                    configurations[0] = "0";
                }
                else if(dhcpRadioButton.Checked) {
                    configurations[0] = "1";
                }
                else {
                    configurations[0] = "0";
                }
                // Addresses are sent as the controls' text without checking here. An address the
                // device rejects comes back as an ERINVALIDPARAM code, which Validate turns into a
                // message.
                configurations[1] = this.localIp.Text;
                configurations[2] = this.maskIp.Text;
                configurations[3] = this.gatewayIp.Text;
                configurations[4] = this.dnsServerIp.Text;
                // OP code: "0" is TCP client, "1" TCP server and "3" UDP, with "1" when none is
                // checked. DevicesListView_Click maps the same codes back to the buttons.
                if(tcpClientRadioButton.Checked) {
                    configurations[5] = "0";
                }
                else if(tcpServerRadioButton.Checked) {
                    configurations[5] = "1";
                }
                else if(udpRadioButton.Checked) {
                    configurations[5] = "3";
                }
                else {
                    configurations[5] = "1";
                }
                // Convert.ToUInt16 accepts only 0 to 65535, so "70000", "-1", "abc" or an empty
                // box throw. The catch replaces whatever was thrown with a FormatException
                // carrying the port message. The outer handler then shows it as a warning before
                // anything is sent.
                try {
                    if(Convert.ToUInt16(localPort.Text) < 0) {
                        throw new FormatException("Valor da porta local inválida");
                    }
                }
                catch {
                    throw new FormatException("Valor da porta local inválida");
                }
                try {
                    if(Convert.ToUInt16(remotePort.Text) < 0) {
                        throw new FormatException("Valor da porta remota inválida");
                    }
                }
                catch {
                    throw new FormatException("Valor da porta remota inválida");
                }
                // Ports go out as typed, so "05000" passes the range check and is sent with its
                // leading zero.
                configurations[6] = this.localPort.Text;
                configurations[7] = this.remoteIp.Text;
                configurations[8] = this.remotePort.Text;
                IPAddress ip;
                IPAddress.TryParse(networkInterfacesList.SelectedItem.ToString().Split(':')[0], out ip);
                // Binding to port 50001, the same port the request goes to, is what lets replies
                // sent to that port reach this socket.
                IPEndPoint local = new IPEndPoint(ip, 50001);
                IPEndPoint remote = new IPEndPoint(IPAddress.Broadcast, 50001);
                // With no row selected, SelectedItems[0] throws and the flow also ends in the
                // interface-unavailable warning.
                String macAddress = devicesListView.SelectedItems[0].SubItems[0].Text;
                String returnValidation = SetDeviceConfig(local, remote, macAddress, configurations);
                // The five-second pause and the search that follows refresh the list after the
                // change. The result text appears only after that search finishes.
                Thread.Sleep(5000);
                // Forcing broadcast lets the refresh reach the device whatever address it now has,
                // instead of the unicast IP or MAC chosen earlier.
                broadcastRadioButton.Checked = true;
                // The search also disables the settings panels and the apply and restore buttons,
                // so another change needs the device clicked again.
                SearchButton_Click(null, null);
                MessageBox.Show(returnValidation, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(FormatException ex) {
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch {
                MessageBox.Show("Interface de rede indisponível", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Sends one configuration request and returns text for the user: Validate's success or
        /// error message, or an exception's code or source with its message. Both catches swallow
        /// every exception, so Close always runs and port 50001 is freed for the next operation.
        /// </summary>
        private String SetDeviceConfig(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, String macAddress, String[] configurations) {
            string readData = "";
            UdpClient udpClient = new UdpClient();
            try {
                udpClient.Client.Bind(localEndPoint);
                // A silent device makes the first Receive throw a timeout SocketException after
                // two seconds, and that exception becomes the returned text.
                udpClient.Client.ReceiveTimeout = 2000;
                // Sending to the broadcast address is refused unless broadcast is enabled on the
                // socket before Send.
                udpClient.EnableBroadcast = true;
                byte[] sendMessage = this.BuildConfigMessage(macAddress, configurations);
                udpClient.Send(sendMessage, sendMessage.Length, remoteEndPoint);
                // The first datagram received is discarded unread and only the second is parsed.
                // Both receives use the same timeout, and each one overwrites remoteEndPoint with
                // its sender.
                udpClient.Receive(ref remoteEndPoint);
                byte[] receivedMessage = udpClient.Receive(ref remoteEndPoint);
                // The piece count drives Validate. A reply of two CRLF-ended lines splits into 3
                // pieces, the last one empty, and three lines give 4 pieces.
                String[] receivedMessageString = Encoding.ASCII.GetString(receivedMessage).Split('\n');
                readData = this.Validate(receivedMessageString);
            }
            catch(SocketException s) {
                // For example, a timeout gives "TimedOut: " followed by the system's message.
                readData = s.SocketErrorCode + ": " + s.Message;
            }
            catch(Exception ex) {
                readData = ex.Source + ": " + ex.Message;
            }
            udpClient.Close();
            return readData;
        }
        /// <summary>
        /// Turns a split reply into a user message. 3 pieces means success, and 4 means the third
        /// line holds an error code. Any other count yields an empty string.
        /// </summary>
        private String Validate(String[] returnData) {
            String msg = "";
            if(returnData.Length == 3) {
                msg = "Configurações aplicadas";
            }
            else if(returnData.Length == 4) {
                // The line still ends in '\r' after the '\n' split. Cutting at '\r' leaves, for
                // example, "ERINVALIDPARAM:LP", which the cases below match exactly.
                String code = returnData[2].Split('\r')[0];
                switch(code) {
                    case "ERINVALIDPARAM:LI":
                    msg = "IP local inválido";
                    break;
                    case "ERINVALIDPARAM:SM":
                    msg = "Máscara de sub-rede inválida";
                    break;
                    case "ERINVALIDPARAM:GW":
                    msg = "Gateway padrão inválido";
                    break;
                    case "ERINVALIDPARAM:DS":
                    msg = "Servidor DNS inválido";
                    break;
                    case "ERINVALIDPARAM:LP":
                    msg = "Porta local inválida";
                    break;
                    case "ERINVALIDPARAM:RH":
                    msg = "IP remoto inválido";
                    break;
                    case "ERINVALIDPARAM:RP":
                    msg = "Porta remota inválida";
                    break;
                    default:
                    // Unmatched codes are shown from the uncut line, so the text keeps its
                    // trailing '\r'.
                    msg = "Código de erro: " + returnData[2];
                    break;
                }
            }
            return msg;
        }
        /// <summary>
        /// Builds the write request. It holds the MA line, a PW line, the nine user values after
        /// their keys in configurations order, seven keys with fixed values, and SV and RT with
        /// none. Every line ends in CRLF, and the six dots after MA are byte placeholders that are
        /// overwritten below.
        /// </summary>
        private Byte[] BuildConfigMessage(String macAddress, String[] configurations) {
            String message =
                "MA......\r\n" +
                "PW " + "\r\n" +
                "IM" + configurations[0] + "\r\n" +
                "LI" + configurations[1] + "\r\n" +
                "SM" + configurations[2] + "\r\n" +
                "GW" + configurations[3] + "\r\n" +
                "DS" + configurations[4] + "\r\n" +
                "OP" + configurations[5] + "\r\n" +
                "LP" + configurations[6] + "\r\n" +
                "RH" + configurations[7] + "\r\n" +
                "RP" + configurations[8] + "\r\n" +
                "BR" + "12" + "\r\n" +
                "DB" + "1" + "\r\n" +
                "PR" + "0" + "\r\n" +
                "SB" + "0" + "\r\n" +
                "PT" + "1" + "\r\n" +
                "TE" + "0" + "\r\n" +
                "DG" + "0" + "\r\n" +
                "SV" + "\r\n" +
                "RT" + "\r\n";
            // ASCII gives one byte per character, so "MA" fills bytes 0 and 1 and the dots fill
            // bytes 2 to 7. Each MAC octet is parsed as hex into one slot, e.g.
            // "70:53:3F:00:00:00" gives 0x70, 0x53, 0x3F, 0x00, 0x00, 0x00.
            Byte[] send_buffer = Encoding.ASCII.GetBytes(message);
            send_buffer[2] = Convert.ToByte(macAddress.Split(':')[0], 16);
            send_buffer[3] = Convert.ToByte(macAddress.Split(':')[1], 16);
            send_buffer[4] = Convert.ToByte(macAddress.Split(':')[2], 16);
            send_buffer[5] = Convert.ToByte(macAddress.Split(':')[3], 16);
            send_buffer[6] = Convert.ToByte(macAddress.Split(':')[4], 16);
            send_buffer[7] = Convert.ToByte(macAddress.Split(':')[5], 16);
            return send_buffer;
        }
        /// <summary>
        /// Picks the search target from the radio buttons: the broadcast address with the all-FF
        /// MAC, a typed IP with the all-FF MAC, or broadcast with the typed MAC. If the search does
        /// not throw, it then disables the settings panels and apply/restore until a row is
        /// clicked. Apply and restore also call it directly with null arguments.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e) {
            try {
                IPAddress ip;
                IPAddress.TryParse(networkInterfacesList.SelectedItem.ToString().Split(':')[0], out ip);
                IPEndPoint local = new IPEndPoint(ip, 50001);
                if(broadcastRadioButton.Checked) {
                    IPEndPoint remote = new IPEndPoint(IPAddress.Broadcast, 50001);
                    // "FF:FF:FF:FF:FF:FF" puts 0xFF in all six MA byte slots; this is the value
                    // used whenever no single MAC is targeted.
                    SearchDevices(local, remote, "FF:FF:FF:FF:FF:FF");
                }
                else if(unicastIpRadioButton.Checked) {
                    IPEndPoint remote = new IPEndPoint(new IPAddress(ipAddressControl.GetAddressBytes()), 50001);
                    SearchDevices(local, remote, "FF:FF:FF:FF:FF:FF");
                }
                else {
                    IPEndPoint remote = new IPEndPoint(IPAddress.Broadcast, 50001);
                    SearchDevices(local, remote, macAddressTextBox.Text);
                }
                networkConfigurationPanel.Enabled = false;
                operationModePanel.Enabled = false;
                restoreButton.Enabled = false;
                restoreTextBox.Enabled = false;
                restoreButton.BackgroundImage = Properties.Resources.restoreDisabled;
                applyButton.Enabled = false;
                applyTextBox.Enabled = false;
                applyButton.BackgroundImage = Properties.Resources.applyDisabled;
            }
            catch(FormatException ex) {
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch(SocketException s_ex) {
                MessageBox.Show(s_ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch {
                MessageBox.Show("Interface de rede indisponível", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Sends one search request and adds a row per valid reply until a receive fails. The list
        /// is emptied only after the send succeeds, so a send that throws leaves the previous rows.
        /// </summary>
        private void SearchDevices(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, String macAddress) {
            UdpClient udpClient = new UdpClient();
            bool sent = false;
            try {
                // Binding to the chosen interface's IPv4 address picks which network the broadcast
                // leaves through. If another program already holds port 50001, the SocketException
                // goes up to SearchButton_Click, which shows it, as it does a malformed MAC's error.
                udpClient.Client.Bind(localEndPoint);
                // The loop has no other exit, so this 3000 ms gap after the last reply is what
                // normally ends every search.
                udpClient.Client.ReceiveTimeout = 3000;
                udpClient.EnableBroadcast = true;
                byte[] sendMessage = this.BuildSearchMessage(macAddress);
                udpClient.Send(sendMessage, sendMessage.Length, remoteEndPoint);
                sent = true;
                devicesListView.Items.Clear();
                while(true) {
                    byte[] receivedMessage = udpClient.Receive(ref remoteEndPoint);
                    String[] receivedMessageString = Encoding.ASCII.GetString(receivedMessage).Split('\n');
                    // A datagram counts only if it is longer than the request and splits into 5
                    // pieces (four CRLF lines). A datagram identical to the request would fail the
                    // length test and be skipped.
                    if(receivedMessage.Length > sendMessage.Length && receivedMessageString.Length == 5) {
                        // The third line, minus its two-letter key, becomes the MAC text in column
                        // 0. In the request, that position holds MC.
                        ListViewItem item = new ListViewItem(receivedMessageString[2].Split('\r')[0].Substring(2));
                        ListViewItem.ListViewSubItem[] subItems = new ListViewItem.ListViewSubItem[]
                        {
                            new ListViewItem.ListViewSubItem(item, remoteEndPoint.Address.ToString()),
                            new ListViewItem.ListViewSubItem(item, GetStatus(receivedMessageString[3].Split('\r')[0].Substring(2)))
                        };
                        // "chip.png" is the key the designer gives the image in imageList.
                        item.ImageKey = "chip.png";
                        item.SubItems.AddRange(subItems);
                        devicesListView.Items.Add(item);
                    }
                }
            }
            catch when(sent) {
                // Any exception after the request is sent lands here, including parse errors in a
                // malformed reply, and ends the search early; the empty-list warning is shown only
                // when nothing was collected.
                if(devicesListView.Items.Count == 0) {
                    MessageBox.Show("Nenhum indicador encontrado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Columns are refitted to their headers once the search ends, whether or not rows
                // were found.
                devicesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            finally {
                // Close runs even when an exception escapes before sending, so port 50001 is
                // released for the next socket.
                udpClient.Close();
            }
        }
        /// <summary>
        /// Maps the device's state word to the Status column label. OPEN and CONNECT both show
        /// "TCP", and an unknown word gives an empty label.
        /// </summary>
        private String GetStatus(String wiznetStatus) {
            string status = "";
            switch(wiznetStatus) {
                case "BOOT":
                status = "Erro:BOOT";
                break;
                case "OPEN":
                status = "TCP";
                break;
                case "CONNECT":
                status = "TCP";
                break;
                case "UPGRADE":
                status = "Alocando IP";
                break;
                case "ATMODE":
                status = "Erro:ATMODE";
                break;
                case "UDP":
                status = "UDP";
                break;
                default:
                break;
            }
            return status;
        }
        /// <summary>
        /// The search request carries the MC and ST keys with no values. SearchDevices reads the
        /// reply's third and fourth lines, the positions these keys hold here.
        /// </summary>
        private byte[] BuildSearchMessage(String macAddress) {
            String message =
                "MA......\r\n" +
                "PW " + "\r\n" +
                "MC" + "\r\n" +
                "ST" + "\r\n";
            Byte[] send_buffer = Encoding.ASCII.GetBytes(message);
            // Same byte layout as the other builders: MAC octet n goes to byte n + 2.
            var mac = macAddress.Split(':');
            send_buffer[2] = Convert.ToByte(mac[0], 16);
            send_buffer[3] = Convert.ToByte(mac[1], 16);
            send_buffer[4] = Convert.ToByte(mac[2], 16);
            send_buffer[5] = Convert.ToByte(mac[3], 16);
            send_buffer[6] = Convert.ToByte(mac[4], 16);
            send_buffer[7] = Convert.ToByte(mac[5], 16);
            return send_buffer;
        }
        /// <summary>
        /// Reads the clicked device's settings into both panels, then enables them and the apply
        /// and restore buttons. The buttons panel is disabled and the wait cursor shown meanwhile,
        /// because GetDeviceInfo blocks for its receive timeouts.
        /// </summary>
        private void DevicesListView_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            buttonsPanel.Enabled = false;
            // Starts as nine nulls. If anything throws before GetDeviceInfo returns, the nulls
            // stay, so the code below unchecks the radio buttons and writes null text.
            string[] deviceInfo = new String[9];
            try {
                IPAddress ip;
                IPAddress.TryParse(networkInterfacesList.SelectedItem.ToString().Split(':')[0], out ip);
                IPEndPoint local = new IPEndPoint(ip, 50001);
                IPEndPoint remote = new IPEndPoint(IPAddress.Broadcast, 50001);
                String macAddress = devicesListView.SelectedItems[0].SubItems[0].Text;
                deviceInfo = GetDeviceInfo(local, remote, macAddress);
            }
            catch {
                MessageBox.Show("Interface de rede indisponível", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // IM "0" checks static IP and "1" checks DHCP. Any other value, null included,
            // unchecks both, which also disables the four address controls through the
            // constructor's bindings.
            if(deviceInfo[0] == "0") {
                staticIpRadioButton.Checked = true;
            }
            else if(deviceInfo[0] == "1") {
                dhcpRadioButton.Checked = true;
            }
            else {
                staticIpRadioButton.Checked = false;
                dhcpRadioButton.Checked = false;
            }
            localIp.Text = deviceInfo[1];
            maskIp.Text = deviceInfo[2];
            gatewayIp.Text = deviceInfo[3];
            dnsServerIp.Text = deviceInfo[4];
            // Uses the same OP codes ApplyButton_Click writes: "0" TCP client, "1" TCP server, "3"
            // UDP.
            if(deviceInfo[5] == "0") {
                tcpClientRadioButton.Checked = true;
            }
            else if(deviceInfo[5] == "1") {
                tcpServerRadioButton.Checked = true;
            }
            else if(deviceInfo[5] == "3") {
                udpRadioButton.Checked = true;
            }
            else {
                tcpClientRadioButton.Checked = false;
                tcpServerRadioButton.Checked = false;
                udpRadioButton.Checked = false;
            }
            localPort.Text = deviceInfo[6];
            remoteIp.Text = deviceInfo[7];
            remotePort.Text = deviceInfo[8];
            networkConfigurationPanel.Enabled = true;
            operationModePanel.Enabled = true;
            restoreButton.Enabled = true;
            restoreTextBox.Enabled = true;
            // The enabled images here are the counterparts of the disabled ones set by a search or
            // an interface change.
            restoreButton.BackgroundImage = Properties.Resources.restoreEnabled;
            applyButton.Enabled = true;
            applyTextBox.Enabled = true;
            applyButton.BackgroundImage = Properties.Resources.applyEnabled;
            buttonsPanel.Enabled = true;
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Sends the read request and returns the nine values in configurations order. If the reply
        /// is not 12 pieces, or anything throws, it returns nine nulls instead. Failures are shown
        /// here as message boxes rather than returned.
        /// </summary>
        private String[] GetDeviceInfo(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, String macAddress) {
            String[] deviceInfo = new String[9];
            UdpClient udpClient = new UdpClient();
            try {
                udpClient.Client.Bind(localEndPoint);
                udpClient.Client.ReceiveTimeout = 2000;
                udpClient.EnableBroadcast = true;
                byte[] sendMessage = this.BuildInfoMessage(macAddress);
                udpClient.Send(sendMessage, sendMessage.Length, remoteEndPoint);
                // As in SetDeviceConfig, the first datagram is discarded and only the second is
                // parsed.
                udpClient.Receive(ref remoteEndPoint);
                byte[] receivedMessage = udpClient.Receive(ref remoteEndPoint);
                String[] receivedMessageString = Encoding.ASCII.GetString(receivedMessage).Split('\n');
                // 12 pieces are the MA and PW lines, nine key lines and the empty piece after the
                // last CRLF. Pieces 2 to 10 hold IM through RP, and each is cut at '\r' and
                // stripped of its key, so "LP5000\r" gives "5000".
                if(receivedMessageString.Length == 12) {
                    Thread.Sleep(1000);
                    deviceInfo[0] = receivedMessageString[2].Split('\r')[0].Substring(2);
                    deviceInfo[1] = receivedMessageString[3].Split('\r')[0].Substring(2);
                    deviceInfo[2] = receivedMessageString[4].Split('\r')[0].Substring(2);
                    deviceInfo[3] = receivedMessageString[5].Split('\r')[0].Substring(2);
                    deviceInfo[4] = receivedMessageString[6].Split('\r')[0].Substring(2);
                    deviceInfo[5] = receivedMessageString[7].Split('\r')[0].Substring(2);
                    deviceInfo[6] = receivedMessageString[8].Split('\r')[0].Substring(2);
                    deviceInfo[7] = receivedMessageString[9].Split('\r')[0].Substring(2);
                    deviceInfo[8] = receivedMessageString[10].Split('\r')[0].Substring(2);
                }
            }
            catch(SocketException s) {
                // The socket error code is used as the title, e.g. TimedOut when no datagram
                // arrives within two seconds.
                MessageBox.Show(s.Message, s.SocketErrorCode.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch(Exception ex) {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            udpClient.Close();
            return deviceInfo;
        }
        /// <summary>
        /// The read request names the nine settings with empty values, in the order the reply is
        /// parsed.
        /// </summary>
        private Byte[] BuildInfoMessage(String macAddress) {
            String message =
                "MA......\r\n" +
                "PW " + "\r\n" +
                "IM" + "\r\n" +
                "LI" + "\r\n" +
                "SM" + "\r\n" +
                "GW" + "\r\n" +
                "DS" + "\r\n" +
                "OP" + "\r\n" +
                "LP" + "\r\n" +
                "RH" + "\r\n" +
                "RP" + "\r\n";
            Byte[] send_buffer = Encoding.ASCII.GetBytes(message);
            send_buffer[2] = Convert.ToByte(macAddress.Split(':')[0], 16);
            send_buffer[3] = Convert.ToByte(macAddress.Split(':')[1], 16);
            send_buffer[4] = Convert.ToByte(macAddress.Split(':')[2], 16);
            send_buffer[5] = Convert.ToByte(macAddress.Split(':')[3], 16);
            send_buffer[6] = Convert.ToByte(macAddress.Split(':')[4], 16);
            send_buffer[7] = Convert.ToByte(macAddress.Split(':')[5], 16);
            return send_buffer;
        }
        /// <summary>
        /// The color (255, 150, 0) painted by the MouseEnter handlers. MouseLeave restores gray,
        /// the buttons' initial BackColor.
        /// </summary>
        private System.Drawing.Color laranjaTorlafen = System.Drawing.Color.FromArgb(255, 150, 0);
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the controls, sets defaults and bindings, then fills and selects the interface
        /// list. Selecting an interface raises SelectedIndexChanged, which starts the form with the
        /// settings panels disabled.
        /// </summary>
        public Form1() {
            this.InitializeComponent();
            this.macAddressTextBox.Text = "70:53:3F:00:00:00";
            // The designer sets tcpServerRadioButton.Checked before attaching CheckedChanged, so
            // the handler never ran for that initial state. Calling it here disables the remote IP
            // and port to match.
            this.TcpServerRadioButton_CheckedChanged(null, null);
            // These four bindings keep the address controls enabled only while static IP is
            // checked, so choosing DHCP disables them.
            this.localIp.DataBindings.Add("Enabled", staticIpRadioButton, "Checked");
            this.maskIp.DataBindings.Add("Enabled", staticIpRadioButton, "Checked");
            this.gatewayIp.DataBindings.Add("Enabled", staticIpRadioButton, "Checked");
            this.dnsServerIp.DataBindings.Add("Enabled", staticIpRadioButton, "Checked");
            // Keeps the selected row highlighted after focus moves to the settings panels.
            this.devicesListView.HideSelection = false;
            this.NetworkInterfacesList_Click(null, null);
            try {
                // Throws ArgumentOutOfRangeException when no interface qualified, which shows the
                // error below instead.
                this.networkInterfacesList.SelectedIndex = 0;
            }
            catch {
                MessageBox.Show("Nenhuma interface de rede encontrada", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Runs on both check and uncheck, so the remote IP and port are disabled only while TCP
        /// server is checked.
        /// </summary>
        private void TcpServerRadioButton_CheckedChanged(object sender, EventArgs e) {
            this.remoteIp.Enabled = !tcpServerRadioButton.Checked;
            this.remotePort.Enabled = !tcpServerRadioButton.Checked;
        }
        /// <summary>
        /// Lists every IPv4 address of each interface that is up and neither loopback nor tunnel,
        /// as "address:description". An interface with two IPv4 addresses gives two entries. The
        /// constructor also calls it with null arguments.
        /// </summary>
        private void NetworkInterfacesList_Click(object sender, EventArgs e) {
            List<Object> entries = new List<Object>();
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach(NetworkInterface networkInterface in networkInterfaces) {
                if(networkInterface.OperationalStatus == OperationalStatus.Up && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel) {
                    try {
                        // An interface whose IP properties cannot be read is skipped by the empty
                        // catch below, without any message.
                        IPInterfaceProperties networkInterfaceProperties = networkInterface.GetIPProperties();
                        foreach(UnicastIPAddressInformation networkInterfaceProperty in networkInterfaceProperties.UnicastAddresses) {
                            // Only InterNetwork addresses are kept, so the part before the first
                            // ':' is always a whole IPv4 address when the other handlers split an
                            // entry.
                            if(networkInterfaceProperty.Address.AddressFamily == AddressFamily.InterNetwork) {
                                entries.Add(networkInterfaceProperty.Address.ToString() + ":" + networkInterface.Description);
                            }
                        }
                    }
                    catch {
                    }
                }
            }
            // A click that only opens and closes the list must not lose the chosen interface, so
            // the list is refilled only when the interfaces changed, keeping the choice if listed.
            if(!this.networkInterfacesList.Items.Cast<Object>().SequenceEqual(entries)) {
                // The selection is saved before Clear. Assigning it back restores it when the new
                // list contains an equal string.
                Object selectedItem = this.networkInterfacesList.SelectedItem;
                this.networkInterfacesList.Items.Clear();
                this.networkInterfacesList.Items.AddRange(entries.ToArray());
                this.networkInterfacesList.SelectedItem = selectedItem;
            }
        }
        /// <summary>
        /// Changing the interface invalidates the found devices. The list is emptied, and the
        /// settings and apply/restore stay disabled until a new search and a row click.
        /// </summary>
        private void NetworkInterfacesList_SelectedIndexChanged(object sender, EventArgs e) {
            this.operationModePanel.Enabled = false;
            this.networkConfigurationPanel.Enabled = false;
            this.devicesListView.Items.Clear();
            this.networkConfigurationPanel.Enabled = false;
            this.operationModePanel.Enabled = false;
            this.restoreButton.Enabled = false;
            this.restoreTextBox.Enabled = false;
            this.restoreButton.BackgroundImage = Properties.Resources.restoreDisabled;
            this.applyButton.Enabled = false;
            this.applyTextBox.Enabled = false;
            this.applyButton.BackgroundImage = Properties.Resources.applyDisabled;
        }
        /// <summary>
        /// Shared Click handler of the three buttons, which dispatches on the Name set in the
        /// designer; a button with any other name does nothing. The buttons panel is disabled and
        /// the wait cursor shown while the synchronous handler runs, then both are restored.
        /// </summary>
        private void Button_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            buttonsPanel.Enabled = false;
            Button button = sender as Button;
            switch(button.Name) {
                case "searchButton":
                this.SearchButton_Click(sender, e);
                break;
                case "restoreButton":
                this.RestoreButton_Click(sender, e);
                break;
                case "applyButton":
                this.ApplyButton_Click(sender, e);
                break;
            }
            buttonsPanel.Enabled = true;
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Both the button and its caption box are painted, because the caption box sits inside the
        /// button's area and the two must look like one control.
        /// </summary>
        private void SearchButton_Enter(object sender, EventArgs e) {
            this.searchButton.BackColor = laranjaTorlafen;
            this.searchTextBox.BackColor = laranjaTorlafen;
        }
        private void SearchButton_Leave(object sender, EventArgs e) {
            this.searchButton.BackColor = Color.Gray;
            this.searchTextBox.BackColor = Color.Gray;
        }
        private void RestoreButton_Enter(object sender, EventArgs e) {
            this.restoreButton.BackColor = laranjaTorlafen;
            this.restoreTextBox.BackColor = laranjaTorlafen;
        }
        private void RestoreButton_Leave(object sender, EventArgs e) {
            this.restoreButton.BackColor = Color.Gray;
            this.restoreTextBox.BackColor = Color.Gray;
        }
        private void ApplyButton_Enter(object sender, EventArgs e) {
            this.applyButton.BackColor = laranjaTorlafen;
            this.applyTextBox.BackColor = laranjaTorlafen;
        }
        private void ApplyButton_Leave(object sender, EventArgs e) {
            this.applyButton.BackColor = Color.Gray;
            this.applyTextBox.BackColor = Color.Gray;
        }
        /// <summary>
        /// Disposes components, which owns the ImageList created with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.devicesListView = new System.Windows.Forms.ListView();
            this.deviceMacAddress = new System.Windows.Forms.ColumnHeader();
            this.deviceIp = new System.Windows.Forms.ColumnHeader();
            this.deviceStatus = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.macAddressTextBox = new ISEAGE.May610.Diagrammer.matb();
            this.unicastMacRadioButton = new System.Windows.Forms.RadioButton();
            this.unicastIpRadioButton = new System.Windows.Forms.RadioButton();
            this.broadcastRadioButton = new System.Windows.Forms.RadioButton();
            this.networkInterfacesList = new System.Windows.Forms.ComboBox();
            this.tcpClientRadioButton = new System.Windows.Forms.RadioButton();
            this.udpRadioButton = new System.Windows.Forms.RadioButton();
            this.tcpServerRadioButton = new System.Windows.Forms.RadioButton();
            this.dhcpRadioButton = new System.Windows.Forms.RadioButton();
            this.staticIpRadioButton = new System.Windows.Forms.RadioButton();
            this.localIpTextBox = new System.Windows.Forms.TextBox();
            this.ipAddressControl = new IPAddressControlLib.IPAddressControl();
            this.localIp = new IPAddressControlLib.IPAddressControl();
            this.dnsServerTextBox = new System.Windows.Forms.TextBox();
            this.gatewayIp = new IPAddressControlLib.IPAddressControl();
            this.gatewayTextBox = new System.Windows.Forms.TextBox();
            this.maskIp = new IPAddressControlLib.IPAddressControl();
            this.maskTextBox = new System.Windows.Forms.TextBox();
            this.remotePortTextBox = new System.Windows.Forms.TextBox();
            this.remoteIpTextBox = new System.Windows.Forms.TextBox();
            this.localPortTextBox = new System.Windows.Forms.TextBox();
            this.remoteIp = new IPAddressControlLib.IPAddressControl();
            this.remotePort = new System.Windows.Forms.TextBox();
            this.localPort = new System.Windows.Forms.TextBox();
            this.macTextBox = new System.Windows.Forms.TextBox();
            this.ipTextBox = new System.Windows.Forms.TextBox();
            this.logoSloganTorlafen = new System.Windows.Forms.PictureBox();
            this.restoreButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.searchButton = new System.Windows.Forms.Button();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.searchOptionsTextBox = new System.Windows.Forms.TextBox();
            this.networkInterfaceTextBox = new System.Windows.Forms.TextBox();
            this.broadcastTextBox = new System.Windows.Forms.TextBox();
            this.operationModePanel = new System.Windows.Forms.Panel();
            this.operationModeTextBox = new System.Windows.Forms.TextBox();
            this.udpTextBox = new System.Windows.Forms.TextBox();
            this.tcpClientTextBox = new System.Windows.Forms.TextBox();
            this.tcpServerTextBox = new System.Windows.Forms.TextBox();
            this.networkConfigurationPanel = new System.Windows.Forms.Panel();
            this.networkConfigurationTextBox = new System.Windows.Forms.TextBox();
            this.dhcpTextBox = new System.Windows.Forms.TextBox();
            this.staticIpTextBox = new System.Windows.Forms.TextBox();
            this.dnsServerIp = new IPAddressControlLib.IPAddressControl();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.applyTextBox = new System.Windows.Forms.TextBox();
            this.restoreTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoSloganTorlafen)).BeginInit();
            this.searchPanel.SuspendLayout();
            this.operationModePanel.SuspendLayout();
            this.networkConfigurationPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // devicesListView
            // 
            this.devicesListView.BackColor = System.Drawing.Color.Gray;
            this.devicesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.deviceMacAddress,
            this.deviceIp,
            this.deviceStatus});
            this.devicesListView.ForeColor = System.Drawing.Color.White;
            this.devicesListView.FullRowSelect = true;
            this.devicesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.devicesListView.Location = new System.Drawing.Point(164, 169);
            this.devicesListView.Name = "devicesListView";
            this.devicesListView.Size = new System.Drawing.Size(296, 151);
            this.devicesListView.SmallImageList = this.imageList;
            this.devicesListView.TabIndex = 11;
            this.devicesListView.TabStop = false;
            this.devicesListView.UseCompatibleStateImageBehavior = false;
            this.devicesListView.View = System.Windows.Forms.View.Details;
            this.devicesListView.Click += new System.EventHandler(this.DevicesListView_Click);
            // 
            // deviceMacAddress
            // 
            this.deviceMacAddress.Text = "MAC Address";
            this.deviceMacAddress.Width = 83;
            // 
            // deviceIp
            // 
            this.deviceIp.Text = "IP";
            this.deviceIp.Width = 82;
            // 
            // deviceStatus
            // 
            this.deviceStatus.Text = "Status";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "chip.png");
            // 
            // macAddressTextBox
            // 
            this.macAddressTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.macAddressTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.macAddressTextBox.ForeColor = System.Drawing.Color.White;
            this.macAddressTextBox.Location = new System.Drawing.Point(114, 123);
            this.macAddressTextBox.Name = "macAddressTextBox";
            this.macAddressTextBox.Size = new System.Drawing.Size(171, 20);
            this.macAddressTextBox.TabIndex = 4;
            // 
            // unicastMacRadioButton
            // 
            this.unicastMacRadioButton.AutoSize = true;
            this.unicastMacRadioButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.unicastMacRadioButton.ForeColor = System.Drawing.Color.White;
            this.unicastMacRadioButton.Location = new System.Drawing.Point(8, 126);
            this.unicastMacRadioButton.Name = "unicastMacRadioButton";
            this.unicastMacRadioButton.Size = new System.Drawing.Size(14, 13);
            this.unicastMacRadioButton.TabIndex = 3;
            this.unicastMacRadioButton.TabStop = true;
            this.unicastMacRadioButton.UseVisualStyleBackColor = false;
            // 
            // unicastIpRadioButton
            // 
            this.unicastIpRadioButton.AutoSize = true;
            this.unicastIpRadioButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.unicastIpRadioButton.ForeColor = System.Drawing.Color.White;
            this.unicastIpRadioButton.Location = new System.Drawing.Point(8, 100);
            this.unicastIpRadioButton.Name = "unicastIpRadioButton";
            this.unicastIpRadioButton.Size = new System.Drawing.Size(14, 13);
            this.unicastIpRadioButton.TabIndex = 1;
            this.unicastIpRadioButton.TabStop = true;
            this.unicastIpRadioButton.UseVisualStyleBackColor = false;
            // 
            // broadcastRadioButton
            // 
            this.broadcastRadioButton.AutoSize = true;
            this.broadcastRadioButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.broadcastRadioButton.Checked = true;
            this.broadcastRadioButton.ForeColor = System.Drawing.Color.White;
            this.broadcastRadioButton.Location = new System.Drawing.Point(8, 74);
            this.broadcastRadioButton.Name = "broadcastRadioButton";
            this.broadcastRadioButton.Size = new System.Drawing.Size(14, 13);
            this.broadcastRadioButton.TabIndex = 0;
            this.broadcastRadioButton.TabStop = true;
            this.broadcastRadioButton.UseVisualStyleBackColor = false;
            // 
            // networkInterfacesList
            // 
            this.networkInterfacesList.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.networkInterfacesList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.networkInterfacesList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.networkInterfacesList.ForeColor = System.Drawing.Color.White;
            this.networkInterfacesList.FormattingEnabled = true;
            this.networkInterfacesList.Location = new System.Drawing.Point(8, 22);
            this.networkInterfacesList.Name = "networkInterfacesList";
            this.networkInterfacesList.Size = new System.Drawing.Size(277, 21);
            this.networkInterfacesList.TabIndex = 1;
            this.networkInterfacesList.TabStop = false;
            this.networkInterfacesList.SelectedIndexChanged += new System.EventHandler(this.NetworkInterfacesList_SelectedIndexChanged);
            this.networkInterfacesList.Click += new System.EventHandler(this.NetworkInterfacesList_Click);
            // 
            // tcpClientRadioButton
            // 
            this.tcpClientRadioButton.AutoSize = true;
            this.tcpClientRadioButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tcpClientRadioButton.ForeColor = System.Drawing.Color.White;
            this.tcpClientRadioButton.Location = new System.Drawing.Point(3, 42);
            this.tcpClientRadioButton.Name = "tcpClientRadioButton";
            this.tcpClientRadioButton.Size = new System.Drawing.Size(14, 13);
            this.tcpClientRadioButton.TabIndex = 13;
            this.tcpClientRadioButton.TabStop = true;
            this.tcpClientRadioButton.UseVisualStyleBackColor = false;
            // 
            // udpRadioButton
            // 
            this.udpRadioButton.AutoSize = true;
            this.udpRadioButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.udpRadioButton.ForeColor = System.Drawing.Color.White;
            this.udpRadioButton.Location = new System.Drawing.Point(140, 22);
            this.udpRadioButton.Name = "udpRadioButton";
            this.udpRadioButton.Size = new System.Drawing.Size(14, 13);
            this.udpRadioButton.TabIndex = 12;
            this.udpRadioButton.TabStop = true;
            this.udpRadioButton.UseVisualStyleBackColor = false;
            // 
            // tcpServerRadioButton
            // 
            this.tcpServerRadioButton.AutoSize = true;
            this.tcpServerRadioButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tcpServerRadioButton.Checked = true;
            this.tcpServerRadioButton.ForeColor = System.Drawing.Color.White;
            this.tcpServerRadioButton.Location = new System.Drawing.Point(3, 22);
            this.tcpServerRadioButton.Name = "tcpServerRadioButton";
            this.tcpServerRadioButton.Size = new System.Drawing.Size(14, 13);
            this.tcpServerRadioButton.TabIndex = 11;
            this.tcpServerRadioButton.TabStop = true;
            this.tcpServerRadioButton.UseVisualStyleBackColor = false;
            this.tcpServerRadioButton.CheckedChanged += new System.EventHandler(this.TcpServerRadioButton_CheckedChanged);
            // 
            // dhcpRadioButton
            // 
            this.dhcpRadioButton.AutoSize = true;
            this.dhcpRadioButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dhcpRadioButton.ForeColor = System.Drawing.Color.White;
            this.dhcpRadioButton.Location = new System.Drawing.Point(140, 22);
            this.dhcpRadioButton.Name = "dhcpRadioButton";
            this.dhcpRadioButton.Size = new System.Drawing.Size(14, 13);
            this.dhcpRadioButton.TabIndex = 6;
            this.dhcpRadioButton.TabStop = true;
            this.dhcpRadioButton.UseVisualStyleBackColor = false;
            // 
            // staticIpRadioButton
            // 
            this.staticIpRadioButton.AutoSize = true;
            this.staticIpRadioButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.staticIpRadioButton.Checked = true;
            this.staticIpRadioButton.ForeColor = System.Drawing.Color.White;
            this.staticIpRadioButton.Location = new System.Drawing.Point(3, 22);
            this.staticIpRadioButton.Name = "staticIpRadioButton";
            this.staticIpRadioButton.Size = new System.Drawing.Size(14, 13);
            this.staticIpRadioButton.TabIndex = 5;
            this.staticIpRadioButton.TabStop = true;
            this.staticIpRadioButton.UseVisualStyleBackColor = false;
            // 
            // localIpTextBox
            // 
            this.localIpTextBox.BackColor = System.Drawing.Color.Gray;
            this.localIpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.localIpTextBox.ForeColor = System.Drawing.Color.White;
            this.localIpTextBox.Location = new System.Drawing.Point(3, 45);
            this.localIpTextBox.Name = "localIpTextBox";
            this.localIpTextBox.ReadOnly = true;
            this.localIpTextBox.Size = new System.Drawing.Size(192, 20);
            this.localIpTextBox.TabIndex = 21;
            this.localIpTextBox.TabStop = false;
            this.localIpTextBox.Text = "IP local";
            // 
            // ipAddressControl
            // 
            this.ipAddressControl.AllowInternalTab = false;
            this.ipAddressControl.AutoHeight = true;
            this.ipAddressControl.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl.ForeColor = System.Drawing.Color.White;
            this.ipAddressControl.Location = new System.Drawing.Point(114, 97);
            this.ipAddressControl.Name = "ipAddressControl";
            this.ipAddressControl.ReadOnly = false;
            this.ipAddressControl.Size = new System.Drawing.Size(171, 20);
            this.ipAddressControl.TabIndex = 2;
            this.ipAddressControl.Text = "192.168.0.10";
            // 
            // localIp
            // 
            this.localIp.AllowInternalTab = false;
            this.localIp.AutoHeight = true;
            this.localIp.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.localIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.localIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.localIp.ForeColor = System.Drawing.Color.White;
            this.localIp.Location = new System.Drawing.Point(87, 45);
            this.localIp.Name = "localIp";
            this.localIp.ReadOnly = false;
            this.localIp.Size = new System.Drawing.Size(108, 20);
            this.localIp.TabIndex = 7;
            this.localIp.Text = "192.168.0.10";
            // 
            // dnsServerTextBox
            // 
            this.dnsServerTextBox.BackColor = System.Drawing.Color.Gray;
            this.dnsServerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dnsServerTextBox.ForeColor = System.Drawing.Color.White;
            this.dnsServerTextBox.Location = new System.Drawing.Point(3, 123);
            this.dnsServerTextBox.Name = "dnsServerTextBox";
            this.dnsServerTextBox.ReadOnly = true;
            this.dnsServerTextBox.Size = new System.Drawing.Size(192, 20);
            this.dnsServerTextBox.TabIndex = 25;
            this.dnsServerTextBox.TabStop = false;
            this.dnsServerTextBox.Text = "Servidor DNS";
            // 
            // gatewayIp
            // 
            this.gatewayIp.AllowInternalTab = false;
            this.gatewayIp.AutoHeight = true;
            this.gatewayIp.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gatewayIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gatewayIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.gatewayIp.ForeColor = System.Drawing.Color.White;
            this.gatewayIp.Location = new System.Drawing.Point(87, 97);
            this.gatewayIp.Name = "gatewayIp";
            this.gatewayIp.ReadOnly = false;
            this.gatewayIp.Size = new System.Drawing.Size(108, 20);
            this.gatewayIp.TabIndex = 9;
            this.gatewayIp.Text = "192.168.0.1";
            // 
            // gatewayTextBox
            // 
            this.gatewayTextBox.BackColor = System.Drawing.Color.Gray;
            this.gatewayTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gatewayTextBox.ForeColor = System.Drawing.Color.White;
            this.gatewayTextBox.Location = new System.Drawing.Point(3, 97);
            this.gatewayTextBox.Name = "gatewayTextBox";
            this.gatewayTextBox.ReadOnly = true;
            this.gatewayTextBox.Size = new System.Drawing.Size(192, 20);
            this.gatewayTextBox.TabIndex = 27;
            this.gatewayTextBox.TabStop = false;
            this.gatewayTextBox.Text = "Gateway";
            // 
            // maskIp
            // 
            this.maskIp.AllowInternalTab = false;
            this.maskIp.AutoHeight = true;
            this.maskIp.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.maskIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.maskIp.ForeColor = System.Drawing.Color.White;
            this.maskIp.Location = new System.Drawing.Point(87, 71);
            this.maskIp.Name = "maskIp";
            this.maskIp.ReadOnly = false;
            this.maskIp.Size = new System.Drawing.Size(108, 20);
            this.maskIp.TabIndex = 8;
            this.maskIp.Text = "255.255.255.0";
            // 
            // maskTextBox
            // 
            this.maskTextBox.BackColor = System.Drawing.Color.Gray;
            this.maskTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskTextBox.ForeColor = System.Drawing.Color.White;
            this.maskTextBox.Location = new System.Drawing.Point(3, 71);
            this.maskTextBox.Name = "maskTextBox";
            this.maskTextBox.ReadOnly = true;
            this.maskTextBox.Size = new System.Drawing.Size(192, 20);
            this.maskTextBox.TabIndex = 29;
            this.maskTextBox.TabStop = false;
            this.maskTextBox.Text = "Máscara";
            // 
            // remotePortTextBox
            // 
            this.remotePortTextBox.BackColor = System.Drawing.Color.Gray;
            this.remotePortTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remotePortTextBox.ForeColor = System.Drawing.Color.White;
            this.remotePortTextBox.Location = new System.Drawing.Point(3, 126);
            this.remotePortTextBox.Name = "remotePortTextBox";
            this.remotePortTextBox.ReadOnly = true;
            this.remotePortTextBox.Size = new System.Drawing.Size(192, 20);
            this.remotePortTextBox.TabIndex = 32;
            this.remotePortTextBox.TabStop = false;
            this.remotePortTextBox.Text = "Porta remota";
            // 
            // remoteIpTextBox
            // 
            this.remoteIpTextBox.BackColor = System.Drawing.Color.Gray;
            this.remoteIpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remoteIpTextBox.ForeColor = System.Drawing.Color.White;
            this.remoteIpTextBox.Location = new System.Drawing.Point(3, 100);
            this.remoteIpTextBox.Name = "remoteIpTextBox";
            this.remoteIpTextBox.ReadOnly = true;
            this.remoteIpTextBox.Size = new System.Drawing.Size(192, 20);
            this.remoteIpTextBox.TabIndex = 33;
            this.remoteIpTextBox.TabStop = false;
            this.remoteIpTextBox.Text = "IP remoto";
            // 
            // localPortTextBox
            // 
            this.localPortTextBox.BackColor = System.Drawing.Color.Gray;
            this.localPortTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.localPortTextBox.ForeColor = System.Drawing.Color.White;
            this.localPortTextBox.Location = new System.Drawing.Point(3, 74);
            this.localPortTextBox.Name = "localPortTextBox";
            this.localPortTextBox.ReadOnly = true;
            this.localPortTextBox.Size = new System.Drawing.Size(192, 20);
            this.localPortTextBox.TabIndex = 34;
            this.localPortTextBox.TabStop = false;
            this.localPortTextBox.Text = "Porta local";
            // 
            // remoteIp
            // 
            this.remoteIp.AllowInternalTab = false;
            this.remoteIp.AutoHeight = true;
            this.remoteIp.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.remoteIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remoteIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.remoteIp.ForeColor = System.Drawing.Color.White;
            this.remoteIp.Location = new System.Drawing.Point(87, 100);
            this.remoteIp.Name = "remoteIp";
            this.remoteIp.ReadOnly = false;
            this.remoteIp.Size = new System.Drawing.Size(108, 20);
            this.remoteIp.TabIndex = 15;
            this.remoteIp.Text = "192.168.0.2";
            // 
            // remotePort
            // 
            this.remotePort.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.remotePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remotePort.ForeColor = System.Drawing.Color.White;
            this.remotePort.Location = new System.Drawing.Point(87, 126);
            this.remotePort.Name = "remotePort";
            this.remotePort.Size = new System.Drawing.Size(108, 20);
            this.remotePort.TabIndex = 16;
            this.remotePort.Text = "5000";
            this.remotePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // localPort
            // 
            this.localPort.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.localPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.localPort.ForeColor = System.Drawing.Color.White;
            this.localPort.Location = new System.Drawing.Point(87, 74);
            this.localPort.Name = "localPort";
            this.localPort.Size = new System.Drawing.Size(108, 20);
            this.localPort.TabIndex = 14;
            this.localPort.Text = "5000";
            this.localPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // macTextBox
            // 
            this.macTextBox.BackColor = System.Drawing.Color.Gray;
            this.macTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.macTextBox.ForeColor = System.Drawing.Color.White;
            this.macTextBox.Location = new System.Drawing.Point(28, 123);
            this.macTextBox.Name = "macTextBox";
            this.macTextBox.ReadOnly = true;
            this.macTextBox.Size = new System.Drawing.Size(257, 20);
            this.macTextBox.TabIndex = 9;
            this.macTextBox.TabStop = false;
            this.macTextBox.Text = "Manual via MAC";
            // 
            // ipTextBox
            // 
            this.ipTextBox.BackColor = System.Drawing.Color.Gray;
            this.ipTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipTextBox.ForeColor = System.Drawing.Color.White;
            this.ipTextBox.Location = new System.Drawing.Point(28, 97);
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.ReadOnly = true;
            this.ipTextBox.Size = new System.Drawing.Size(257, 20);
            this.ipTextBox.TabIndex = 6;
            this.ipTextBox.TabStop = false;
            this.ipTextBox.Text = "Manual via IP";
            // 
            // logoSloganTorlafen
            // 
            this.logoSloganTorlafen.BackgroundImage = global::DorroVio.Properties.Resources.logoTorlafen;
            this.logoSloganTorlafen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.logoSloganTorlafen.Location = new System.Drawing.Point(0, 0);
            this.logoSloganTorlafen.Name = "logoSloganTorlafen";
            this.logoSloganTorlafen.Size = new System.Drawing.Size(142, 73);
            this.logoSloganTorlafen.TabIndex = 8;
            this.logoSloganTorlafen.TabStop = false;
            // 
            // restoreButton
            // 
            this.restoreButton.BackColor = System.Drawing.Color.Gray;
            this.restoreButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("restoreButton.BackgroundImage")));
            this.restoreButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.restoreButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.restoreButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.restoreButton.ForeColor = System.Drawing.Color.White;
            this.restoreButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.restoreButton.ImageKey = "(nenhum/a)";
            this.restoreButton.Location = new System.Drawing.Point(0, 235);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(142, 73);
            this.restoreButton.TabIndex = 7;
            this.restoreButton.TabStop = false;
            this.restoreButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.restoreButton.UseVisualStyleBackColor = false;
            this.restoreButton.Click += new System.EventHandler(this.Button_Click);
            this.restoreButton.MouseEnter += new System.EventHandler(this.RestoreButton_Enter);
            this.restoreButton.MouseLeave += new System.EventHandler(this.RestoreButton_Leave);
            // 
            // applyButton
            // 
            this.applyButton.BackColor = System.Drawing.Color.Gray;
            this.applyButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("applyButton.BackgroundImage")));
            this.applyButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.applyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.applyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.applyButton.ForeColor = System.Drawing.Color.White;
            this.applyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.applyButton.ImageKey = "(nenhum/a)";
            this.applyButton.Location = new System.Drawing.Point(0, 157);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(142, 73);
            this.applyButton.TabIndex = 5;
            this.applyButton.TabStop = false;
            this.applyButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.applyButton.UseVisualStyleBackColor = false;
            this.applyButton.Click += new System.EventHandler(this.Button_Click);
            this.applyButton.MouseEnter += new System.EventHandler(this.ApplyButton_Enter);
            this.applyButton.MouseLeave += new System.EventHandler(this.ApplyButton_Leave);
            // 
            // searchButton
            // 
            this.searchButton.BackColor = System.Drawing.Color.Gray;
            this.searchButton.BackgroundImage = global::DorroVio.Properties.Resources.searchEnabled1;
            this.searchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.searchButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.searchButton.ForeColor = System.Drawing.Color.White;
            this.searchButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchButton.ImageKey = "(nenhum/a)";
            this.searchButton.Location = new System.Drawing.Point(0, 78);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(142, 73);
            this.searchButton.TabIndex = 4;
            this.searchButton.TabStop = false;
            this.searchButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.searchButton.UseVisualStyleBackColor = false;
            this.searchButton.Click += new System.EventHandler(this.Button_Click);
            this.searchButton.MouseEnter += new System.EventHandler(this.SearchButton_Enter);
            this.searchButton.MouseLeave += new System.EventHandler(this.SearchButton_Leave);
            // 
            // searchPanel
            // 
            this.searchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchPanel.Controls.Add(this.searchOptionsTextBox);
            this.searchPanel.Controls.Add(this.networkInterfaceTextBox);
            this.searchPanel.Controls.Add(this.broadcastTextBox);
            this.searchPanel.Controls.Add(this.broadcastRadioButton);
            this.searchPanel.Controls.Add(this.unicastIpRadioButton);
            this.searchPanel.Controls.Add(this.unicastMacRadioButton);
            this.searchPanel.Controls.Add(this.ipAddressControl);
            this.searchPanel.Controls.Add(this.macAddressTextBox);
            this.searchPanel.Controls.Add(this.ipTextBox);
            this.searchPanel.Controls.Add(this.macTextBox);
            this.searchPanel.Controls.Add(this.networkInterfacesList);
            this.searchPanel.Location = new System.Drawing.Point(164, 12);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(296, 151);
            this.searchPanel.TabIndex = 41;
            this.searchPanel.Tag = "";
            // 
            // searchOptionsTextBox
            // 
            this.searchOptionsTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.searchOptionsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchOptionsTextBox.ForeColor = System.Drawing.Color.White;
            this.searchOptionsTextBox.Location = new System.Drawing.Point(8, 55);
            this.searchOptionsTextBox.Name = "searchOptionsTextBox";
            this.searchOptionsTextBox.ReadOnly = true;
            this.searchOptionsTextBox.Size = new System.Drawing.Size(86, 13);
            this.searchOptionsTextBox.TabIndex = 2;
            this.searchOptionsTextBox.TabStop = false;
            this.searchOptionsTextBox.Text = "Opções de busca";
            // 
            // networkInterfaceTextBox
            // 
            this.networkInterfaceTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.networkInterfaceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.networkInterfaceTextBox.ForeColor = System.Drawing.Color.White;
            this.networkInterfaceTextBox.Location = new System.Drawing.Point(8, 3);
            this.networkInterfaceTextBox.Name = "networkInterfaceTextBox";
            this.networkInterfaceTextBox.ReadOnly = true;
            this.networkInterfaceTextBox.Size = new System.Drawing.Size(86, 13);
            this.networkInterfaceTextBox.TabIndex = 0;
            this.networkInterfaceTextBox.TabStop = false;
            this.networkInterfaceTextBox.Text = "Interface de rede";
            // 
            // broadcastTextBox
            // 
            this.broadcastTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.broadcastTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.broadcastTextBox.ForeColor = System.Drawing.Color.White;
            this.broadcastTextBox.Location = new System.Drawing.Point(28, 74);
            this.broadcastTextBox.Name = "broadcastTextBox";
            this.broadcastTextBox.ReadOnly = true;
            this.broadcastTextBox.Size = new System.Drawing.Size(86, 13);
            this.broadcastTextBox.TabIndex = 4;
            this.broadcastTextBox.TabStop = false;
            this.broadcastTextBox.Text = "Automático";
            // 
            // operationModePanel
            // 
            this.operationModePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.operationModePanel.Controls.Add(this.operationModeTextBox);
            this.operationModePanel.Controls.Add(this.udpTextBox);
            this.operationModePanel.Controls.Add(this.localPort);
            this.operationModePanel.Controls.Add(this.remotePort);
            this.operationModePanel.Controls.Add(this.tcpClientTextBox);
            this.operationModePanel.Controls.Add(this.remoteIp);
            this.operationModePanel.Controls.Add(this.udpRadioButton);
            this.operationModePanel.Controls.Add(this.remotePortTextBox);
            this.operationModePanel.Controls.Add(this.tcpServerTextBox);
            this.operationModePanel.Controls.Add(this.localPortTextBox);
            this.operationModePanel.Controls.Add(this.remoteIpTextBox);
            this.operationModePanel.Controls.Add(this.tcpServerRadioButton);
            this.operationModePanel.Controls.Add(this.tcpClientRadioButton);
            this.operationModePanel.Location = new System.Drawing.Point(466, 169);
            this.operationModePanel.Name = "operationModePanel";
            this.operationModePanel.Size = new System.Drawing.Size(202, 151);
            this.operationModePanel.TabIndex = 42;
            this.operationModePanel.Tag = "";
            // 
            // operationModeTextBox
            // 
            this.operationModeTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.operationModeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.operationModeTextBox.ForeColor = System.Drawing.Color.White;
            this.operationModeTextBox.Location = new System.Drawing.Point(3, 3);
            this.operationModeTextBox.Name = "operationModeTextBox";
            this.operationModeTextBox.ReadOnly = true;
            this.operationModeTextBox.Size = new System.Drawing.Size(106, 13);
            this.operationModeTextBox.TabIndex = 44;
            this.operationModeTextBox.TabStop = false;
            this.operationModeTextBox.Text = "Modos de operação";
            // 
            // udpTextBox
            // 
            this.udpTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.udpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.udpTextBox.ForeColor = System.Drawing.Color.White;
            this.udpTextBox.Location = new System.Drawing.Point(160, 22);
            this.udpTextBox.Name = "udpTextBox";
            this.udpTextBox.ReadOnly = true;
            this.udpTextBox.Size = new System.Drawing.Size(35, 13);
            this.udpTextBox.TabIndex = 44;
            this.udpTextBox.TabStop = false;
            this.udpTextBox.Text = "UDP";
            // 
            // tcpClientTextBox
            // 
            this.tcpClientTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tcpClientTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tcpClientTextBox.ForeColor = System.Drawing.Color.White;
            this.tcpClientTextBox.Location = new System.Drawing.Point(23, 42);
            this.tcpClientTextBox.Name = "tcpClientTextBox";
            this.tcpClientTextBox.ReadOnly = true;
            this.tcpClientTextBox.Size = new System.Drawing.Size(86, 13);
            this.tcpClientTextBox.TabIndex = 43;
            this.tcpClientTextBox.TabStop = false;
            this.tcpClientTextBox.Text = "Cliente TCP";
            // 
            // tcpServerTextBox
            // 
            this.tcpServerTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tcpServerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tcpServerTextBox.ForeColor = System.Drawing.Color.White;
            this.tcpServerTextBox.Location = new System.Drawing.Point(23, 22);
            this.tcpServerTextBox.Name = "tcpServerTextBox";
            this.tcpServerTextBox.ReadOnly = true;
            this.tcpServerTextBox.Size = new System.Drawing.Size(86, 13);
            this.tcpServerTextBox.TabIndex = 42;
            this.tcpServerTextBox.TabStop = false;
            this.tcpServerTextBox.Text = "Servidor TCP";
            // 
            // networkConfigurationPanel
            // 
            this.networkConfigurationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.networkConfigurationPanel.Controls.Add(this.networkConfigurationTextBox);
            this.networkConfigurationPanel.Controls.Add(this.dhcpTextBox);
            this.networkConfigurationPanel.Controls.Add(this.staticIpTextBox);
            this.networkConfigurationPanel.Controls.Add(this.staticIpRadioButton);
            this.networkConfigurationPanel.Controls.Add(this.localIp);
            this.networkConfigurationPanel.Controls.Add(this.dhcpRadioButton);
            this.networkConfigurationPanel.Controls.Add(this.dnsServerIp);
            this.networkConfigurationPanel.Controls.Add(this.gatewayIp);
            this.networkConfigurationPanel.Controls.Add(this.maskIp);
            this.networkConfigurationPanel.Controls.Add(this.localIpTextBox);
            this.networkConfigurationPanel.Controls.Add(this.dnsServerTextBox);
            this.networkConfigurationPanel.Controls.Add(this.gatewayTextBox);
            this.networkConfigurationPanel.Controls.Add(this.maskTextBox);
            this.networkConfigurationPanel.Location = new System.Drawing.Point(466, 12);
            this.networkConfigurationPanel.Name = "networkConfigurationPanel";
            this.networkConfigurationPanel.Size = new System.Drawing.Size(202, 151);
            this.networkConfigurationPanel.TabIndex = 42;
            this.networkConfigurationPanel.Tag = "";
            // 
            // networkConfigurationTextBox
            // 
            this.networkConfigurationTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.networkConfigurationTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.networkConfigurationTextBox.ForeColor = System.Drawing.Color.White;
            this.networkConfigurationTextBox.Location = new System.Drawing.Point(3, 3);
            this.networkConfigurationTextBox.Name = "networkConfigurationTextBox";
            this.networkConfigurationTextBox.ReadOnly = true;
            this.networkConfigurationTextBox.Size = new System.Drawing.Size(106, 13);
            this.networkConfigurationTextBox.TabIndex = 45;
            this.networkConfigurationTextBox.TabStop = false;
            this.networkConfigurationTextBox.Text = "Configurações de rede";
            // 
            // dhcpTextBox
            // 
            this.dhcpTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dhcpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dhcpTextBox.ForeColor = System.Drawing.Color.White;
            this.dhcpTextBox.Location = new System.Drawing.Point(160, 22);
            this.dhcpTextBox.Name = "dhcpTextBox";
            this.dhcpTextBox.ReadOnly = true;
            this.dhcpTextBox.Size = new System.Drawing.Size(35, 13);
            this.dhcpTextBox.TabIndex = 45;
            this.dhcpTextBox.TabStop = false;
            this.dhcpTextBox.Text = "DHCP";
            // 
            // staticIpTextBox
            // 
            this.staticIpTextBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.staticIpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staticIpTextBox.ForeColor = System.Drawing.Color.White;
            this.staticIpTextBox.Location = new System.Drawing.Point(23, 22);
            this.staticIpTextBox.Name = "staticIpTextBox";
            this.staticIpTextBox.ReadOnly = true;
            this.staticIpTextBox.Size = new System.Drawing.Size(86, 13);
            this.staticIpTextBox.TabIndex = 45;
            this.staticIpTextBox.TabStop = false;
            this.staticIpTextBox.Text = "IP estático";
            // 
            // dnsServerIp
            // 
            this.dnsServerIp.AllowInternalTab = false;
            this.dnsServerIp.AutoHeight = true;
            this.dnsServerIp.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dnsServerIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dnsServerIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dnsServerIp.ForeColor = System.Drawing.Color.White;
            this.dnsServerIp.Location = new System.Drawing.Point(87, 123);
            this.dnsServerIp.Name = "dnsServerIp";
            this.dnsServerIp.ReadOnly = false;
            this.dnsServerIp.Size = new System.Drawing.Size(108, 20);
            this.dnsServerIp.TabIndex = 10;
            this.dnsServerIp.Text = "8.8.8.8";
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.searchTextBox);
            this.buttonsPanel.Controls.Add(this.applyTextBox);
            this.buttonsPanel.Controls.Add(this.restoreTextBox);
            this.buttonsPanel.Controls.Add(this.searchButton);
            this.buttonsPanel.Controls.Add(this.applyButton);
            this.buttonsPanel.Controls.Add(this.restoreButton);
            this.buttonsPanel.Controls.Add(this.logoSloganTorlafen);
            this.buttonsPanel.Location = new System.Drawing.Point(12, 12);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(142, 308);
            this.buttonsPanel.TabIndex = 43;
            // 
            // searchTextBox
            // 
            this.searchTextBox.BackColor = System.Drawing.Color.Gray;
            this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.searchTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.searchTextBox.ForeColor = System.Drawing.Color.White;
            this.searchTextBox.Location = new System.Drawing.Point(79, 108);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.ReadOnly = true;
            this.searchTextBox.Size = new System.Drawing.Size(60, 13);
            this.searchTextBox.TabIndex = 44;
            this.searchTextBox.TabStop = false;
            this.searchTextBox.Text = "Buscar";
            // 
            // applyTextBox
            // 
            this.applyTextBox.BackColor = System.Drawing.Color.Gray;
            this.applyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.applyTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.applyTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.applyTextBox.ForeColor = System.Drawing.Color.White;
            this.applyTextBox.Location = new System.Drawing.Point(79, 187);
            this.applyTextBox.Name = "applyTextBox";
            this.applyTextBox.ReadOnly = true;
            this.applyTextBox.Size = new System.Drawing.Size(60, 13);
            this.applyTextBox.TabIndex = 46;
            this.applyTextBox.TabStop = false;
            this.applyTextBox.Text = "Aplicar";
            // 
            // restoreTextBox
            // 
            this.restoreTextBox.BackColor = System.Drawing.Color.Gray;
            this.restoreTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.restoreTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.restoreTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.restoreTextBox.ForeColor = System.Drawing.Color.White;
            this.restoreTextBox.Location = new System.Drawing.Point(79, 265);
            this.restoreTextBox.Name = "restoreTextBox";
            this.restoreTextBox.ReadOnly = true;
            this.restoreTextBox.Size = new System.Drawing.Size(60, 13);
            this.restoreTextBox.TabIndex = 45;
            this.restoreTextBox.TabStop = false;
            this.restoreTextBox.Text = "Restaurar";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(678, 325);
            this.Controls.Add(this.buttonsPanel);
            this.Controls.Add(this.operationModePanel);
            this.Controls.Add(this.networkConfigurationPanel);
            this.Controls.Add(this.searchPanel);
            this.Controls.Add(this.devicesListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "0007SP01 Indicadores Ethernet TCP/IP Config Tool";
            ((System.ComponentModel.ISupportInitialize)(this.logoSloganTorlafen)).EndInit();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.operationModePanel.ResumeLayout(false);
            this.operationModePanel.PerformLayout();
            this.networkConfigurationPanel.ResumeLayout(false);
            this.networkConfigurationPanel.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.buttonsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Follows ApplyButton_Click with fixed values. It sends the restore request to the
        /// selected row's MAC, waits five seconds, runs a broadcast search, then shows the result.
        /// With no selected row or interface, the flow ends in the interface-unavailable warning.
        /// </summary>
        private void RestoreButton_Click(object sender, EventArgs e) {
            try {
                IPAddress ip;
                IPAddress.TryParse(networkInterfacesList.SelectedItem.ToString().Split(':')[0], out ip);
                IPEndPoint local = new IPEndPoint(ip, 50001);
                IPEndPoint remote = new IPEndPoint(IPAddress.Broadcast, 50001);
                String macAddress = devicesListView.SelectedItems[0].SubItems[0].Text;
                String returnValidation = RestoreDevice(local, remote, macAddress);
                Thread.Sleep(5000);
                broadcastRadioButton.Checked = true;
                SearchButton_Click(null, null);
                MessageBox.Show(returnValidation, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(FormatException ex) {
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch {
                MessageBox.Show("Interface de rede indisponível", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Same exchange as SetDeviceConfig with the restore request: bind to 50001, broadcast,
        /// discard the first datagram and parse the second with ValidateRestore. Exceptions become
        /// the returned text, and Close always runs.
        /// </summary>
        private String RestoreDevice(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, String macAddress) {
            String readData = "";
            UdpClient udpClient = new UdpClient();
            try {
                udpClient.Client.Bind(localEndPoint);
                udpClient.Client.ReceiveTimeout = 2000;
                udpClient.EnableBroadcast = true;
                byte[] sendMessage = this.BuildRestoreMessage(macAddress);
                udpClient.Send(sendMessage, sendMessage.Length, remoteEndPoint);
                udpClient.Receive(ref remoteEndPoint);
                byte[] receivedMessage = udpClient.Receive(ref remoteEndPoint);
                String[] receivedMessageString = Encoding.ASCII.GetString(receivedMessage).Split('\n');
                readData = this.ValidateRestore(receivedMessageString);
            }
            catch(SocketException s) {
                readData = s.SocketErrorCode + ": " + s.Message;
            }
            catch(Exception ex) {
                readData = ex.Source + ": " + ex.Message;
            }
            udpClient.Close();
            return readData;
        }
        /// <summary>
        /// Same piece-count rule as Validate. 3 pieces give the factory-restore message, 4 map the
        /// third line's code, and any other count gives an empty string.
        /// </summary>
        private String ValidateRestore(String[] returnData) {
            String msg = "";
            if(returnData.Length == 3) {
                msg = "Indicador restaurado para as condições de fábrica";
            }
            else if(returnData.Length == 4) {
                String code = returnData[2].Split('\r')[0];
                switch(code) {
                    case "ERINVALIDPARAM:LI":
                    msg = "IP local inválido";
                    break;
                    case "ERINVALIDPARAM:SM":
                    msg = "Máscara de sub-rede inválida";
                    break;
                    case "ERINVALIDPARAM:GW":
                    msg = "Gateway padrão inválido";
                    break;
                    case "ERINVALIDPARAM:DS":
                    msg = "Servidor DNS inválido";
                    break;
                    case "ERINVALIDPARAM:LP":
                    msg = "Porta local inválida";
                    break;
                    case "ERINVALIDPARAM:RH":
                    msg = "IP remoto inválido";
                    break;
                    case "ERINVALIDPARAM:RP":
                    msg = "Porta remota inválida";
                    break;
                    default:
                    msg = "Código de erro: " + returnData[2];
                    break;
                }
            }
            return msg;
        }
        /// <summary>
        /// Same layout as BuildConfigMessage with every value fixed: IM "0" (static IP), OP "1"
        /// (TCP server), and the addresses and ports the form shows at startup. It ends with the
        /// same trailing keys.
        /// </summary>
        private Byte[] BuildRestoreMessage(String macAddress) {
            String message =
                "MA......\r\n" +
                "PW " + "\r\n" +
                "IM" + "0" + "\r\n" +
                "LI" + "192.168.0.10" + "\r\n" +
                "SM" + "255.255.255.0" + "\r\n" +
                "GW" + "192.168.0.1" + "\r\n" +
                "DS" + "8.8.8.8" + "\r\n" +
                "OP" + "1" + "\r\n" +
                "LP" + "5000" + "\r\n" +
                "RH" + "192.168.0.2" + "\r\n" +
                "RP" + "5000" + "\r\n" +
                "BR" + "12" + "\r\n" +
                "DB" + "1" + "\r\n" +
                "PR" + "0" + "\r\n" +
                "SB" + "0" + "\r\n" +
                "PT" + "1" + "\r\n" +
                "TE" + "0" + "\r\n" +
                "DG" + "0" + "\r\n" +
                "SV" + "\r\n" +
                "RT" + "\r\n";
            Byte[] send_buffer = Encoding.ASCII.GetBytes(message);
            // MAC octets fill bytes 2 to 7 exactly as in the other builders.
            send_buffer[2] = Convert.ToByte(macAddress.Split(':')[0], 16);
            send_buffer[3] = Convert.ToByte(macAddress.Split(':')[1], 16);
            send_buffer[4] = Convert.ToByte(macAddress.Split(':')[2], 16);
            send_buffer[5] = Convert.ToByte(macAddress.Split(':')[3], 16);
            send_buffer[6] = Convert.ToByte(macAddress.Split(':')[4], 16);
            send_buffer[7] = Convert.ToByte(macAddress.Split(':')[5], 16);
            return send_buffer;
        }
    }
}
