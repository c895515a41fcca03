// Stand-in for PVUtils.PVKelConnector of the KELSQL installation: the user's agenda from the
// registry, the server's connection setting and the lookups in kelsys. The licence server can't be
// had here, so the Outlook connector is never bought.
namespace PVUtils
{
    using System.Data;
    using System.IO;
    using Microsoft.Win32;
    using PVConnectorLib;

    public class PVKelConnector
    {
        private readonly PVDBSQLConnector kelsys = new PVDBSQLConnector();
        private readonly string user;

        /// <summary>
        /// Reads Database and Agenda of HKCU\Software\Rennedor Software\KELSQL\EvneliaOutlookAddIn\user;
        /// without Database the first active non-system firm of kelsys.firmy is taken.
        /// </summary>
        public PVKelConnector(string user)
        {
            this.user = user ?? "";
            string key = @"HKEY_CURRENT_USER\Software\Rennedor Software\KELSQL\EvneliaOutlookAddIn\" + this.user;
            this.Sqldatabase = Registry.GetValue(key, "Database", null) as string ?? "";
            this.SqlAgenda = Registry.GetValue(key, "Agenda", null) as string ?? "";
            this.kelsys.Connect(this.ConnectionString, this.SqldatabaseKelsys, this.user);
            if (this.Sqldatabase == "")
            {
                DataTable dt = this.kelsys.GetTablebySQLCommand("firmy",
                    "select cdatabase, cnazev from kelsys.firmy where lsystem = 0 and laktivni = 1 order by cnazev limit 1");
                if (dt != null && dt.Rows.Count > 0)
                {
                    this.Sqldatabase = dt.Rows[0]["cdatabase"].ToString().Trim();
                    this.SqlAgenda = dt.Rows[0]["cnazev"].ToString().Trim();
                }
            }
        }

        public string ConnectionString
        {
            get { return PVDBSQLConnector.DefaultConnection; }
        }

        public string NazevAplikace
        {
            get { return "EvneliaSQL"; }
        }

        public string GetTempPath
        {
            get { return Path.GetTempPath(); }
        }

        /// <summary>
        /// Always false: the licence can't be checked here and nothing may grant it.
        /// </summary>
        public bool IsBuyOutlookConnector
        {
            get { return false; }
        }

        public string Sqldatabase { get; set; }

        public string SqlAgenda { get; set; }

        public string SqldatabaseDoc
        {
            get { return this.kelsys.DatabaseDoc(this.Sqldatabase); }
        }

        public string SqldatabaseKelsys
        {
            get { return "kelsys"; }
        }

        public string UzivatelCis_osoba()
        {
            return System.Convert.ToString(this.kelsys.Scalar(
                "select ccis_osobaid from kelsys.uzivatel where lower(clogin) = lower(@p0)", this.user)).Trim();
        }
    }
}
