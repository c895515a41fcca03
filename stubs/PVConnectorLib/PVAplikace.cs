// Stand-in for the maker's application object behind FenleVik.PVStatic.Aplikace: the agenda's
// parameters, read from its table parametry.
namespace PVConnectorLib
{
    using System;

    public class PVAplikace
    {
        public PVAplikace(PVDBSQLConnector connector)
        {
            this.Parameter = new PVParameter(connector);
        }

        public PVParameter Parameter { get; private set; }
    }

    public class PVParameter
    {
        private readonly PVDBSQLConnector connector;

        internal PVParameter(PVDBSQLConnector connector)
        {
            this.connector = connector;
        }

        /// <summary>
        /// lhodnota of the parameter name in modul; false when it is missing.
        /// </summary>
        public bool GetParameterBool(string name, string modul)
        {
            return Convert.ToInt32(this.connector.Scalar("select lhodnota from parametry" +
                " where lower(cnazev) = lower(@p0) and lower(cmodul) = lower(@p1)", name, modul)) != 0;
        }
    }
}
