/*
 * Provides the design-time behavior of GridEXAdv by hosting a Janus GridEXDesigner on the inner
 * grid and offering six verbs on the wrapper. Initialize must run first, because it sets the grid
 * and inner designer that every verb handler uses. The verbs open the Janus editor, rebuild or
 * reset the grid, load a .gxl layout, and check a layout in or out of a chosen XML file through
 * FileRepositoryManager. Before a check-in or check-out, the form, wrapper and grid names are
 * brought into line, so the stored layout is keyed by the same names the run-time code uses.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Design;
using System.IO;


namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// Design-time designer for GridEXAdv. It hosts a Janus GridEXDesigner on the inner grid to
    /// reuse that designer's editor.
    /// </summary>
    public class GridEXAdvDesigner : ControlDesigner 
    {
        /// <summary>
        /// Caches the verbs after the first request; the other two fields are set only in
        /// Initialize.
        /// </summary>
        private System.ComponentModel.Design.DesignerVerbCollection m_verbCollection;
            private GridEXDesigner grdExDsgr;
            private GridEX grdEx;
        
        public GridEXAdvDesigner()
        {
        }


        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // The Designer attribute ties this designer to GridEXAdv, whose constructor has
            // already created the grid.
            grdEx = ((GridEXAdv)(this.Control)).GridEX1;
            // The Janus designer needs its own Initialize on the grid before OnDesigner can invoke
            // its verbs.
            grdExDsgr = new GridEXDesigner();
            grdExDsgr.Initialize(grdEx);
        }

        /// <summary>
        /// Replaces the base designer's verbs with the six built below, so only these appear for
        /// the control.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                return getVerbs();
            }
        }

        private DesignerVerbCollection getVerbs()
        {
            // The verbs are built once and reused on every call.
            if (m_verbCollection == null)
            {
                m_verbCollection = new DesignerVerbCollection();
                m_verbCollection.Add(new DesignerVerb("GridEX Designer...", new EventHandler(OnDesigner)));
                m_verbCollection.Add(new DesignerVerb("Retrieve Structure", new EventHandler(OnRetrieve)));
                m_verbCollection.Add(new DesignerVerb("Reset Default", new EventHandler(OnReset)));
                m_verbCollection.Add(new DesignerVerb("Load GridEX Layout...", new EventHandler(OnLoadLayout)));
                m_verbCollection.Add(new DesignerVerb("Check in GridEX Layout...", new EventHandler(OnCheckInLayout)));
                m_verbCollection.Add(new DesignerVerb("Check out GridEX Layout...", new EventHandler(OnCheckOutLayout)));
            }

            return m_verbCollection;
        }

        private void OnDesigner(object sender, EventArgs e)
        {
            // The first verb of the inner Janus designer opens its editor.
            grdExDsgr.Verbs[0].Invoke();
        }

        private void OnRetrieve(object sender, EventArgs e)
        {
            grdEx.RetrieveStructure();
        }

        private void OnReset(object sender, EventArgs e)
        {
            grdEx.Reset(); 
        }

        /// <summary>
        /// Only .gxl files are offered. FileMode.Open throws if the chosen file has gone, and the
        /// stream is closed after LoadLayoutFile returns.
        /// </summary>
        private void OnLoadLayout(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "Layout File (*.gxl)|*.gxl";
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream theFile = new FileStream(theDialog.FileName, FileMode.Open);
                grdEx.LoadLayoutFile(theFile);
                theFile.Close();
            }
        }

        /// <summary>
        /// OpenFileDialog by default accepts only an existing file, so check-in needs the XML file
        /// to exist already.
        /// </summary>
        private void OnCheckInLayout(object sender, EventArgs e)
        {
            PropertyDescriptor prop;
            GridEXAdv sGrdEx = (GridEXAdv)this.Component;
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "Xml File (*.xml)|*.xml";
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                // FindForm gives the form the wrapper sits on in the design surface, and the name
                // steps below use it directly.
                Form theForm = sGrdEx.FindForm();
                prop = TypeDescriptor.GetProperties(theForm)["Name"];
                // At design time the type descriptor yields the designer's Name. Copying it onto
                // the form aligns the form's Name with the name used for layout ids.
                theForm.Name  = (string)prop.GetValue(theForm);
                
                // Only a string Name is copied; if the wrapper's property is missing or of another
                // type, the grid keeps its own name.
                prop = TypeDescriptor.GetProperties(sGrdEx)["Name"];
                if (prop != null && prop.PropertyType == typeof(string))
                {
                    string name;
                    name = (string)prop.GetValue(sGrdEx);
                    prop = TypeDescriptor.GetProperties(grdEx)["Name"];
                    // The grid takes the wrapper's name, as OnLoad does at run time.
                    prop.SetValue(grdEx, name);
                }
                
                FileRepositoryManager theRepoMgr = new FileRepositoryManager(theDialog.FileName);
                // Adding the manager to a container gives it a site, as a component normally has.
                Container x = new Container();
                x.Add(theRepoMgr);
                // The wrapper itself, not the inner grid, is handed to the manager.
                theRepoMgr.CheckInLayout(sGrdEx);
            }
        }

        /// <summary>
        /// Follows the same file choice and name alignment as check-in, then checks out into the
        /// inner grid.
        /// </summary>
        private void OnCheckOutLayout(object sender, EventArgs e)
        {
            PropertyDescriptor prop;
            GridEXAdv sGrdEx = (GridEXAdv)this.Component;
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "Xml File (*.xml)|*.xml";
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                Form theForm = sGrdEx.FindForm();
                prop = TypeDescriptor.GetProperties(theForm)["Name"];
                // Same name alignment as in check-in, so the lookup uses the designer's form name.
                theForm.Name = (string)prop.GetValue(theForm);
                
                prop = TypeDescriptor.GetProperties(sGrdEx)["Name"];
                if (prop != null && prop.PropertyType == typeof(string))
                {
                    string name;
                    name = (string)prop.GetValue(sGrdEx);
                    prop = TypeDescriptor.GetProperties(grdEx)["Name"];
                    prop.SetValue(grdEx, name);
                }
                
                FileRepositoryManager theRepoMgr = new FileRepositoryManager(theDialog.FileName);
                Container x = new Container();
                x.Add(theRepoMgr);
                // Here the inner grid, not the wrapper, is handed to the manager.
                theRepoMgr.CheckoutLayout(grdEx);
            }
        }
        
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Every message, after base handling, is also offered to the inner grid.
            grdEx.PreProcessMessage(ref m);
        }
    }

}
