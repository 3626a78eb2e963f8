/*
 * Reads named item lists from a culture's XML file into memory and fills WinForms combo boxes from
 * them. Each box shows the item text and binds the stored value, and selection is set and read by
 * that value. ComboxItem is a value/text pair used by grids, and CtrlHandlers attaches KeyPress
 * filters that limit what can be typed.
 */
namespace System.Windows.Forms.Components
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Xml;

    /// <summary>The combo lists of one culture, read from Comb_&lt;culture&gt;.xml.</summary>
    public class ComboxUtil
    {
        /// <summary>Which field of an item a value is compared with: the item's value.</summary>
        public enum ComboFieldType { Value }

        /// <summary>
        /// List name to its (value, text) entries in file order; a later Comb with the same Name
        /// replaces the earlier one.
        /// </summary>
        private readonly Dictionary<string, List<DictionaryEntry>> lists = new Dictionary<string, List<DictionaryEntry>>();

        public ComboxUtil(string xmlPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath.Replace('\\', Path.DirectorySeparatorChar));
            // Only the root's direct Comb children and their direct Item children are read. For
            // example <Comb Name="X"><Item Value="1">High</Item></Comb> gives X → [("1", "High")];
            // a missing attribute reads as "".
            foreach (XmlElement comb in doc.DocumentElement.SelectNodes("Comb"))
            {
                List<DictionaryEntry> items = new List<DictionaryEntry>();
                foreach (XmlElement item in comb.SelectNodes("Item"))
                {
                    items.Add(new DictionaryEntry(item.GetAttribute("Value"), item.InnerText));
                }
                lists[comb.GetAttribute("Name")] = items;
            }
        }

        /// <summary>The items (value, text) of the list of that name.</summary>
        internal List<DictionaryEntry> GetList(string listName)
        {
            // Returns a copy, so a combo's data source never shares the stored list; an unknown
            // name throws KeyNotFoundException.
            return new List<DictionaryEntry>(lists[listName]);
        }

        public void ConstructCombox(ComboBox cmb, string listName, bool editable)
        {
            // An editable box lets the user type text that need not match any item.
            cmb.DropDownStyle = editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            cmb.DataSource = GetList(listName);
            // On a DictionaryEntry, Value is the item text, which is shown, and Key is the stored
            // value, which becomes the combo value.
            cmb.DisplayMember = "Value";
            cmb.ValueMember = "Key";
        }

        /// <summary>Selects the item whose value is that string (none when no item has it).</summary>
        public void SetSelectedItem(ComboBox cmb, ComboFieldType field, string value)
        {
            int index = -1;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                // Compares with ordinal string equality; the first match wins, and no match clears
                // the selection with -1.
                if (ItemValue(cmb, cmb.Items[i]) == value)
                {
                    index = i;
                    break;
                }
            }
            cmb.SelectedIndex = index;
        }

        /// <summary>The value of the selected item, "" when none is selected.</summary>
        public string GetSelectedValue(ComboBox cmb)
        {
            return cmb.SelectedIndex < 0 || cmb.SelectedItem == null ? "" : ItemValue(cmb, cmb.SelectedItem);
        }

        private static string ItemValue(ComboBox cmb, object item)
        {
            // Reads the ValueMember property (Key for the entries from ConstructCombox) off the
            // item; without a ValueMember the item itself is converted to text.
            PropertyDescriptor prop = string.IsNullOrEmpty(cmb.ValueMember) ? null : TypeDescriptor.GetProperties(item).Find(cmb.ValueMember, true);
            return Convert.ToString(prop == null ? item : prop.GetValue(item));
        }
    }

    public class ComboxItem
    {
        public ComboxItem(string value, string text)
        {
            this.Value = value;
            this.Text = text;
        }

        public string Value { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Input rules shared by the screens.</summary>
    public static class CtrlHandlers
    {
        public static void SetLetterOrDigitControl(Control[] ctrls)
        {
            foreach (Control c in ctrls)
            {
                // Letters, digits and control keys such as Backspace pass; every other typed
                // character is swallowed.
                c.KeyPress += (s, e) => e.Handled = !char.IsLetterOrDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            }
        }

        public static void SetDigitControl(params Control[] ctrls)
        {
            foreach (Control c in ctrls)
            {
                c.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            }
        }

        /// <summary>The boxes take no typed text: their value changes by the arrows only.</summary>
        public static void SetNumericStable(params NumericUpDown[] nupds)
        {
            foreach (NumericUpDown n in nupds)
            {
                // Marks every KeyPress handled; the arrow keys and the spin buttons still change
                // the value.
                n.KeyPress += (s, e) => e.Handled = true;
            }
        }

        /// <summary>
        /// The arguments come in max, min order.
        /// </summary>
        public static void SetNumericMaxMinum(NumericUpDown nupd, decimal max, decimal min)
        {
            nupd.Minimum = min;
            nupd.Maximum = max;
        }
    }
}
