namespace FenleVik
{
    using PVConnectorLib;

    /// <summary>
    /// Společné objekty, se kterými pracují ovládací prvky FenleVik
    /// </summary>
    public static class PVStatic
    {
        /// <summary>
        /// Připojení k databázi EvneliaSQL
        /// </summary>
        public static PVDBSQLConnector SqlConnector { get; set; }

        /// <summary>
        /// Aplikace s parametry zvolené agendy
        /// </summary>
        public static PVAplikace Aplikace { get; set; }
    }
}
