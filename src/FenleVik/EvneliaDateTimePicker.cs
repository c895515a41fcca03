/*
 * Binds a DateTimePicker's Value to a column of a table held by the owning EvneliaForm, chosen
 * through ControlSource. On each binding context change, ControlSource is split into an alias and
 * a field. The alias selects a table in the form's DataSetForm, and a Binding on Value is passed
 * to EvneliaPomocne.AddBinding.
 */
namespace FenleVik
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System;
    using System.Data;
    using PVConnectorLib;
    
    /// <summary>
    /// Vlastní EvneliaDateTimePicker 
    /// </summary>
    public class EvneliaDateTimePicker : DateTimePicker
    {
        /// <summary>
        /// Název pole na které se odkazuji
        /// </summary>
        private string controlSource = "";

        private System.ComponentModel.IContainer components = null;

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


        /// <summary>
        /// Při zjištění, že již existuje Binding a ControlSource, že načtu hodnoty.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            // Nothing is bound in the designer, or while ControlSource is null or empty, so the
            // picker then keeps whatever Value it already holds.
            if (!this.DesignMode && !string.IsNullOrEmpty(this.ControlSource))
            {
                string sfield = PVDBToolsforData.GetField(this.ControlSource);
                string salias = PVDBToolsforData.GetAlias(this.ControlSource);
                DataTable ctablerslt = null;
                // Outside an EvneliaForm the lookup gives null and no binding is made.
                EvneliaForm kelform = EvneliaPomocne.FindForm(this);
                if (kelform != null)
                {
                    ctablerslt = kelform.DataSetForm.Tables[salias];
                    // Value is bound rather than Text, so the column feeds the picker's DateTime
                    // Value.
                    Binding b = new Binding("Value", ctablerslt, sfield);
                    EvneliaPomocne.AddBinding(this, b);
                }
            }
        }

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
    }
}
