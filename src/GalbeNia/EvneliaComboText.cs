/*
 * Fills a combo box with the names of the texts stored for one key, and returns the chosen text
 * with a date placeholder filled in. FillBoxes must run first: it loads the rows into dttexty and
 * adds their names in row order. GetText then uses SelectedIndex as the row index into that table.
 */
namespace GalbeNia
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System;
    using System.Data;
    using FenleVik;
    
    public class EvneliaComboText : ComboBox
    {
        private string klic="";
        private DataTable dttexty;

        [Browsable(true)]
        public string Klic
        {
            get
            {
                return this.klic;
            }
            set
            {
                this.klic = value;
            }
        }

        public void FillBoxes()
        {
            if (PVStatic.SqlConnector == null)
            {
                return;
            }
            // Rows are ordered by itextykey, and the loop adds names in the same order, so item i
            // in the list matches row i of dttexty.
            this.dttexty = PVStatic.SqlConnector.GetTablebySQLCommand("textudp",
            "SELECT cnazev,itextykey,mtext FROM TEXTY " +
            " WHERE (texty.cklic = " + PVConnectorLib.PVDBToolsforData.Normalize(this.Klic, -1) + ")" +
            " ORDER BY TEXTY.ITEXTYKEY");
            
            for (int i = 0; i < this.dttexty.Rows.Count; i++)
            {
                this.Items.Add(this.dttexty.Rows[i]["cnazev"].ToString());
            }
        }

        public string GetText()
        {

            if (dttexty == null)
            {
                return "";
            }
            
            if (this.SelectedIndex > -1)
            {
                string nactenylistek = dttexty.Rows[this.SelectedIndex]["mtext"].ToString();

                // The placeholder is replaced by today's date in short form.
                if (nactenylistek.Contains("<<goapp.ddnes>>"))
                {
                    nactenylistek = nactenylistek.Replace("<<goapp.ddnes>>", System.DateTime.Now.ToShortDateString());
                }
                return nactenylistek;
            }
            
            return "";
        }
    }
}
