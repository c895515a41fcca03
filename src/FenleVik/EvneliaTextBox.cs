namespace FenleVik
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System;
    using System.Data;
    using PVConnectorLib;
    /// <summary>
    /// Vlastní EvneliaTextBox pro spojení s PVDBSQLConnector
    /// </summary>
    public class EvneliaTextBox : TextBox
    {
        #region members
        /// <summary>
        /// Název pole na které se odkazuji
        /// </summary>
        private string controlSource = "";

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region properties
        /// <summary>
        /// Název pole s hodnotou kterou vracím.
        /// Kvůli zjištění datového typu
        /// </summary>
        [Browsable(true)]
        public string ControlSource
        {
            get
            {
                return this.controlSource;
            }
            set
            {
                this.controlSource = value;
            }
        }
        #endregion


        #region Bindings and controlsource
        /// <summary>
        /// Při zjištění, že již existuje Binding a ControlSource, že načtu hodnoty.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            // ControlSource is read as alias plus field. The field is bound to Text in the table
            // of that alias in the owning EvneliaForm's DataSetForm.
            if (!this.DesignMode && !string.IsNullOrEmpty(this.ControlSource))
            {
                string sfield = PVDBToolsforData.GetField(this.ControlSource);
                string salias = PVDBToolsforData.GetAlias(this.ControlSource);
                DataTable ctablerslt = null;
                EvneliaForm kelform = EvneliaPomocne.FindForm(this);
                // Nothing is bound when the control is not on a EvneliaForm. The table found by
                // the alias is not checked for null before the Binding is created.
                if (kelform != null)
                {
                    ctablerslt = kelform.DataSetForm.Tables[salias];
                    Binding b = new Binding("Text", ctablerslt, sfield);
                    EvneliaPomocne.AddBinding(this, b);
                }
            }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
