/*
 * One lookup result with public fields; ctyp stays "?" unless a query row sets it, and ToString
 * joins the trimmed contact, company and name.
 */
using System;

namespace GalbeNia
{
    public class PVWhois
    {
        public string ctyp = "?";
        public string cmail;
        public string czkratka;
        public string codberkid;
        public string ckontaktid;
        public string cfirma = "";
        public string ckoncnazev = "";
        public string ckontakt="";
        public override string ToString()
        {
            return ckontakt.Trim() + " " + cfirma.Trim() + " " + ckoncnazev.Trim();
        }
    }
}
