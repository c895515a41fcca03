namespace FenleVik
{
    using System.Data;
    using System.Windows.Forms;
    
    /// <summary>
    /// Vlastní EvneliaForm
    /// </summary>
    public class EvneliaForm : Form
    {
        /// <summary>
        /// DataSetForm holds the tables that the Evnelia controls look up by alias in their
        /// ControlSource when their binding context changes.
        /// </summary>
        private DataSet dataSetForm = new DataSet();

        private System.ComponentModel.IContainer components = null;

        public DataSet DataSetForm
        {
            get
            {
                return this.dataSetForm;
            }
        }
        
        /// <summary>
        /// Konstruktor formulare
        /// </summary>
        public EvneliaForm()
        {
            this.InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "EvneliaForm";
        }
        #endregion
    }

}
