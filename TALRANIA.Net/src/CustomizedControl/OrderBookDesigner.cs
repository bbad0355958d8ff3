/*
 * Design-time designer for the OrderBook control that adds four verbs to its context menu.
 * Initialize takes the control's inner GridEXAdv and builds a separate GridEXAdvDesigner for it,
 * and the first verb hands off to that designer. The verb collection is built once and cached. The
 * load verb reads a chosen .gxl file into the grid's GridEX object. The check-in and check-out
 * verbs show an XML file picker, then read and reassign the Name property of the hosting form and
 * of the grid through TypeDescriptor.
 */
using TALRANIA.LayoutTools;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TALRANIA.Net.CustomizedControl
{
    public class OrderBookDesigner : ControlDesigner
    {
        /// <summary>
        /// Built on first access to Verbs and reused afterwards.
        /// </summary>
        DesignerVerbCollection m_verbCollection;
        GridEXAdv GrdOrderBook;
        GridEXAdvDesigner gdOrderBook;

        /// <summary>
        /// Must run before any verb is invoked, because the verb handlers use the fields set here;
        /// the component must be an OrderBook or the cast throws.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            GrdOrderBook = ((OrderBook)component).GridEXAdvOrderBook;
            // A separate designer for the inner grid, so its own verbs can be called from this
            // control's menu.
            gdOrderBook = new GridEXAdvDesigner();
            gdOrderBook.Initialize(GrdOrderBook);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                return getVerbs();
            }
        }

        private DesignerVerbCollection getVerbs()
        {
            if (m_verbCollection == null)
            {
                m_verbCollection = new DesignerVerbCollection();
                m_verbCollection.Add(new DesignerVerb("GridEX Desiger...", OnDesigner));
                m_verbCollection.Add(new DesignerVerb("Load GridEX Bid Layout...", OnLoadLayout));
                m_verbCollection.Add(new DesignerVerb("Check in GridEX Bid Layout...", OnCheckInLayout));
                m_verbCollection.Add(new DesignerVerb("Check out GridEX Bid Layout...", OnCheckOutLayout));
            }
            return m_verbCollection;
        }
        private void OnDesigner(object sender, EventArgs e)
        {
            // Calls the nested designer's first verb, so changing the verb order in
            // GridEXAdvDesigner changes what this menu item opens.
            gdOrderBook.Verbs[0].Invoke();
        }
        private void OnLoadLayout(object sender, EventArgs e)
        {
            var OrderBook = GrdOrderBook;

            var layoutDialog = new OpenFileDialog();
            layoutDialog.Filter = "Layout File (*.gxl)|*.gxl";

            if (layoutDialog.ShowDialog()==DialogResult.OK)
            {
                // FileMode.Open throws if the file no longer exists; the stream is closed once the
                // layout has been read.
                var reader = new System.IO.FileStream(layoutDialog.FileName,System.IO.FileMode.Open);
                OrderBook.GridEXObject.LoadLayoutFile(reader);
                reader.Close();
            }

        }
        private void OnCheckInLayout(object sender, EventArgs e)
        {
            var OrderBook = GrdOrderBook;

            var openDialog = new OpenFileDialog();
            openDialog.Filter = "Xml File (*.xml)|*.xml";

            if (openDialog.ShowDialog()==DialogResult.OK)
            {
                var form = OrderBook.FindForm();
                var property = TypeDescriptor.GetProperties(form)["Name"];
                form.Name = (string)property.GetValue(form);

                property = TypeDescriptor.GetProperties(OrderBook)["Name"];
                // Skips the reassignment when the grid has no Name descriptor or it is not a
                // string, so the cast below cannot fail.
                if (property != null && property.PropertyType == typeof(String))
                {
                    var name = (string)property.GetValue(OrderBook);
                    property = TypeDescriptor.GetProperties(OrderBook)["Name"];
                    // Setting the value through the descriptor, rather than assigning the property
                    // directly, lets the design host see the change.
                    property.SetValue(OrderBook, name);
                }
            }
        }
        private void OnCheckOutLayout(object sender, EventArgs e)
        {
            var OrderBook = GrdOrderBook;

            var openDialog = new OpenFileDialog();
            openDialog.Filter = "Xml File (*.xml)|*.xml";

            if (openDialog.ShowDialog()==DialogResult.OK)
            {
                var form = OrderBook.FindForm();
                var property = TypeDescriptor.GetProperties(form)["Name"];
                form.Name = (string)property.GetValue(form);

                property = TypeDescriptor.GetProperties(OrderBook)["Name"];
                if (property != null&&property.PropertyType==typeof(String))
                {
                    var name = (string)property.GetValue(OrderBook);
                    property = TypeDescriptor.GetProperties(OrderBook)["Name"];
                    property.SetValue(OrderBook, name);
                }
            }
        }

    }
}
