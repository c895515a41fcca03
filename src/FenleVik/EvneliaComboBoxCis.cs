namespace FenleVik
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using PVConnectorLib;
    using System.Reflection;
    using System.ComponentModel;

    /// <summary>
    /// Vlastní EvneliaComboBoxCis pro spojení s PVDBSQLConnector
    /// </summary>
    public class EvneliaComboBoxCis: ComboBox
    {
        /// <summary>
        /// Property vrátí klíč vybraného elementu = this.SelectedValue
        /// </summary>
        public string Value
        {
            get 
            {
                // Value reads the key column named by ValueMember from the selected row; it stays
                // null until a table has been loaded and an item is selected.
                if (dtciselnik!=null && this.SelectedItem!=null)
                {
                    DataRowView drw = (DataRowView)SelectedItem;
                    if (drw!=null)
                    {
                        return drw[this.ValueMember].ToString();
                    }
                }
                return null;
            }
        }

        private string tableName;

        
  
        /// <summary>
        /// Property Filter
        /// </summary>
        public PVDBFilterCollection Filter
        {
            get
            {
                return this.filter;
            }
        }

        /// <summary>
        /// Property DataCiselnik - cislenik z pameti
        /// </summary>
        public DataTable DataCiselnik
        {
            get
            {
                return this.dtciselnik;
            }
        }

        private DataTable dtciselnik=null;

        private PVDBFilterCollection filter = new PVDBFilterCollection();
        private PVDBSortCollection order = new PVDBSortCollection();

        /// <summary>
        /// Název pole ze kterého přebírám hodnotu
        /// </summary>
        private string controlSource = "";

        private string fields;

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
        /// Returns a customized view of the data in the System.Data.DataTable.
        /// </summary>
        public DataView DefaultView
        {
            get 
            {
                if (this.dtciselnik==null)
                {
                    return null;
                }
                else
                return dtciselnik.DefaultView;
            }
        }

        /// <summary>
        /// Property Order
        /// </summary>
        public PVDBSortCollection Order
        {
            get
            {
                return this.order;
            }
        }

        /// <summary>
        /// Property Fields
        /// </summary>
        public string Fields
        {
            get
            {
                return this.fields;
            }
            set
            {
                this.fields = value;
            }
        }

        /// <summary>
        /// Property TableName
        /// </summary>
        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }
        #region Constructor
        /// <summary>
        /// The designer sets DropDownStyle to DropDownList, so the user can only choose from the
        /// loaded rows and cannot type a free value.
        /// </summary>
        public EvneliaComboBoxCis()
            : base()
		{
            this.InitializeComponent();
		}
        
        #endregion
        /// <summary>
        /// Provede sestavení číselníku a nastaví potřebné vlstnosti ComboBoxu
        /// </summary>
        /// <param name="tablename">tabulka se k ktoré číselník váže</param>
        /// <param name="fields">pole které se mají dostat do číselníku</param>
        /// <param name="fieldorder">pole podle kterého je setříděný</param>
        /// <param name="displaymember">pole co se v zobrazí</param>
        public void PopulatefromSQL(string tablename, string fields, string fieldorder, string displaymember)
        {
            TableName = tablename;
            Fields = fields;
            // Each call sorts only by the column passed as fieldorder, which also becomes ValueMember.
            Order.Clear();
            Order.Add(new PVDBSort(fieldorder, true));
            RequeryfromSQL();
            // ValueMember and DisplayMember are set only after a table has arrived, because those
            // columns exist only in the loaded result.
            if (dtciselnik != null)
            {
                ValueMember = fieldorder;
                DisplayMember = displaymember;
            }
        }
        
        /// <summary>
        /// Provede znovunačtení čislenika z definovaného základního SQL
        /// </summary>
        public void RequeryfromSQL()
        {
            // The command is built by plain string joining from Fields, TableName, the WHERE text
            // from Filter and the ORDER BY text from Order. Changing Filter or Order before
            // calling this changes the next query.
            string scommand = "Select " + Fields
                                + " from " + TableName + " "
                                + Filter.GetFilterWHERE() + " "
                                + Order.GetOrderBySQLColumnNameWithKeyword(true);
            // DataSource is cleared before Items.Clear, because WinForms does not allow the item
            // list to be changed while a data source is bound.
            this.DataSource = null;
            this.Items.Clear();
            dtciselnik = PVStatic.SqlConnector.GetTablebySQLCommand(tableName,scommand);
            // When the connector returns null, the combo box stays empty and unbound.
            if (dtciselnik != null)
            {
                this.DataSource = dtciselnik.DefaultView;
            }
            
        }


        #region Bindings and controlsource
        /// <summary>
        /// Při zjištění, že již existuje Binding a ControlSource, že načtu hodnoty.
        /// </summary>
        /// <param name="e"></param>
        protected override void  OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            // ControlSource is split into an alias and a field. The alias names a table in the
            // owning EvneliaForm's DataSetForm, and the field names the column bound to
            // SelectedValue.
            if (! this.DesignMode && ! string.IsNullOrEmpty(this.ControlSource))
            {
                string sfield=PVDBToolsforData.GetField(this.ControlSource);
                string salias = PVDBToolsforData.GetAlias(this.ControlSource);
                DataTable ctablerslt = null;
                EvneliaForm kelform = EvneliaPomocne.FindForm(this);
                if (kelform != null)
                {
                    ctablerslt = kelform.DataSetForm.Tables[salias];
                    // If DataSetForm has no table with that alias, no binding is added and the
                    // combo box stays unbound.
                    if (ctablerslt!= null)
                    {
                        Binding b=new Binding("SelectedValue", ctablerslt, sfield);
                        EvneliaPomocne.AddBinding(this,b);
                    }
                }
            }
        }

        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // EvneliaComboBoxCis
            this.ResumeLayout(false);
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
