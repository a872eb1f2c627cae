/*===================================================================
 Stand-in for ISEAGE.May610.Diagrammer.matb, an outside MAC address box
 that no package registry serves: a text box whose Text holds six
 colon-separated hex pairs, e.g. "70:53:3F:00:00:00".
=====================================================================*/

using System.Windows.Forms;
namespace ISEAGE.May610.Diagrammer {
    public class matb : TextBox {
        public matb() {
            this.CharacterCasing = CharacterCasing.Upper;
            this.MaxLength = 17;
        }
    }
}
