using System.ComponentModel;


using QUADATO.Harness.AppCore.Documents;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Drawing.Documents
{
    /// <summary>
    /// Base Document Class for 2D Drawings (Nailboards and Detail-Drawings)
    /// </summary>
    public class BaseDrawingDoc : BaseStudioDoc
    {
        private IContainer components;

        /// <summary>
        /// This constructor does not call InitializeComponent, so components stays null for
        /// documents built through it.
        /// </summary>
        public BaseDrawingDoc(QUADATO.Harness.AppCore.UIProvider.BaseUIProvider uiProv, bool isnewDoc) : base(uiProv, isnewDoc)
        {
        }

        /// <summary>
        /// Only this parameterless constructor creates the components container.
        /// </summary>
        public BaseDrawingDoc()
        {
            InitializeComponent();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers documents built through the UI provider constructor, where
            // components is never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
