/*===================================================================
 Stand-in for one serial-to-Ethernet converter, a device that is not
 rebuilt here: it answers the search, read, write and restore requests
 that Form1 sends over UDP port 50001, keeping its nine network
 settings in memory while it runs.
 Usage: mono Converter.exe MAC [bind address, default 0.0.0.0]
=====================================================================*/

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
namespace Converter {
    public class Program {
        private static readonly String[] addressKeys = { "LI", "SM", "GW", "DS", "RH" };
        private static readonly String[] portKeys = { "LP", "RP" };
        public static void Main(String[] args) {
            byte[] mac = new byte[6];
            String[] macParts = args[0].Split(':');
            for(int i = 0; i < 6; i++) {
                mac[i] = Convert.ToByte(macParts[i], 16);
            }
            String macText = BitConverter.ToString(mac).Replace('-', ':');
            IPAddress bindAddress = args.Length > 1 ? IPAddress.Parse(args[1]) : IPAddress.Any;
            // The factory values are the ones BuildRestoreMessage sends.
            Dictionary<String, String> settings = new Dictionary<String, String> {
                { "IM", "0" }, { "LI", "192.168.0.10" }, { "SM", "255.255.255.0" }, { "GW", "192.168.0.1" },
                { "DS", "8.8.8.8" }, { "OP", "1" }, { "LP", "5000" }, { "RH", "192.168.0.2" }, { "RP", "5000" }
            };
            UdpClient udpClient = new UdpClient(new IPEndPoint(bindAddress, 50001));
            udpClient.EnableBroadcast = true;
            Console.WriteLine("Conversor " + macText + " em " + bindAddress + ":50001");
            while(true) {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] request = udpClient.Receive(ref sender);
                if(request.Length < 8 || !(IsAddressedTo(request, mac) || IsAddressedTo(request, new byte[] { 255, 255, 255, 255, 255, 255 }))) {
                    continue;
                }
                // Windows hands the sender a copy of its own broadcast, and Form1 reads and discards
                // it before the answer, so that copy is sent first.
                udpClient.Send(request, request.Length, sender);
                byte[] answer = Answer(Encoding.ASCII.GetString(request, 8, request.Length - 8), mac, macText, settings);
                udpClient.Send(answer, answer.Length, sender);
            }
        }
        private static bool IsAddressedTo(byte[] request, byte[] mac) {
            for(int i = 0; i < 6; i++) {
                if(request[i + 2] != mac[i]) {
                    return false;
                }
            }
            return true;
        }
        private static byte[] Answer(String requestLines, byte[] mac, String macText, Dictionary<String, String> settings) {
            StringBuilder lines = new StringBuilder();
            Dictionary<String, String> writes = new Dictionary<String, String>();
            // The first line is the rest of the MA line and the second the PW line.
            String[] keyLines = requestLines.Split(new String[] { "\r\n" }, StringSplitOptions.None);
            for(int i = 2; i < keyLines.Length; i++) {
                if(keyLines[i].Length < 2) {
                    continue;
                }
                String key = keyLines[i].Substring(0, 2);
                String value = keyLines[i].Substring(2);
                if(value.Length == 0 && key == "MC") {
                    lines.Append("MC" + macText + "\r\n");
                }
                else if(value.Length == 0 && key == "ST") {
                    lines.Append("ST" + (settings["OP"] == "3" ? "UDP" : "OPEN") + "\r\n");
                }
                else if(value.Length == 0 && settings.ContainsKey(key)) {
                    lines.Append(key + settings[key] + "\r\n");
                }
                else if(settings.ContainsKey(key)) {
                    if((Array.IndexOf(addressKeys, key) >= 0 && !IsAddress(value)) || (Array.IndexOf(portKeys, key) >= 0 && !IsPort(value))) {
                        return Header(mac, "ERINVALIDPARAM:" + key + "\r\n");
                    }
                    writes[key] = value;
                }
            }
            foreach(KeyValuePair<String, String> write in writes) {
                settings[write.Key] = write.Value;
            }
            return Header(mac, lines.ToString());
        }
        private static byte[] Header(byte[] mac, String lines) {
            byte[] body = Encoding.ASCII.GetBytes("MA......\r\nPW \r\n" + lines);
            Array.Copy(mac, 0, body, 2, 6);
            return body;
        }
        private static bool IsAddress(String value) {
            String[] parts = value.Split('.');
            byte part;
            if(parts.Length != 4) {
                return false;
            }
            foreach(String text in parts) {
                if(!Byte.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out part)) {
                    return false;
                }
            }
            return true;
        }
        private static bool IsPort(String value) {
            ushort port;
            return UInt16.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out port);
        }
    }
}
