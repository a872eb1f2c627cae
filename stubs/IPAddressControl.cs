/*===================================================================
 Stand-in for IPAddressControlLib.IPAddressControl, an outside control
 that no package registry serves: a single text box that holds an IPv4
 address in dotted form, with only the members that Form1 uses.
=====================================================================*/

using System;
using System.Globalization;
using System.Windows.Forms;
namespace IPAddressControlLib {
    public class IPAddressControl : TextBox {
        public bool AllowInternalTab { get; set; }
        public bool AutoHeight {
            get { return this.AutoSize; }
            set { this.AutoSize = value; }
        }
        /// <summary>
        /// The four bytes of the address shown; text that is no dotted IPv4 address throws a
        /// FormatException.
        /// </summary>
        public byte[] GetAddressBytes() {
            String[] parts = this.Text.Split('.');
            byte[] address = new byte[4];
            if(parts.Length != 4) {
                throw new FormatException("Endereço IP inválido");
            }
            for(int i = 0; i < 4; i++) {
                if(!Byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out address[i])) {
                    throw new FormatException("Endereço IP inválido");
                }
            }
            return address;
        }
    }
}
