/*
 * Combo box with fixed display and value member names, set before any binding.
 */
using System.Windows.Forms;

namespace PFS
{
    public sealed class PairComboBox : ComboBox
    {
        public PairComboBox()
        {
            base.DisplayMember = StringTable.efe(805525576);
            base.ValueMember = StringTable.efe(805525572);
        }
    }
}
