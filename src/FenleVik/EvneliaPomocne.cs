namespace FenleVik
{
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Pomocné metody pro ovládací prvky FenleVik
    /// </summary>
    public static class EvneliaPomocne
    {
        /// <summary>
        /// Vrátí EvneliaForm, na kterém prvek leží, jinak null
        /// </summary>
        public static EvneliaForm FindForm(Control control)
        {
            return control.FindForm() as EvneliaForm;
        }

        /// <summary>
        /// Přidá binding; binding stejné vlastnosti nahradí
        /// </summary>
        public static void AddBinding(Control control, Binding binding)
        {
            Binding stary = control.DataBindings[binding.PropertyName];
            if (stary != null)
            {
                control.DataBindings.Remove(stary);
            }
            control.DataBindings.Add(binding);
        }

        /// <summary>
        /// Ošetří hodnotu pro LIKE v RowFilter: zdvojí apostrofy a znaky [ ] * % uzavře do závorek
        /// </summary>
        public static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
