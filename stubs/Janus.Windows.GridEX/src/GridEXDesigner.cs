// Stands in for the commercial Janus GridEX control: its designer, as a plain property editor.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.Design
{
    /// <summary>
    /// Its one verb opens a property grid on the grid it was initialized with.
    /// </summary>
    public class GridEXDesigner : IDisposable
    {
        private IComponent component;

        public DesignerVerbCollection Verbs { get; private set; }

        public void Initialize(IComponent component)
        {
            this.component = component;
            Verbs = new DesignerVerbCollection();
            Verbs.Add(new DesignerVerb("GridEX Designer...", OnDesigner));
        }

        private void OnDesigner(object sender, EventArgs e)
        {
            using (var form = new Form { Text = "GridEX Designer", Width = 400, Height = 500 })
            {
                form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = component });
                form.ShowDialog();
            }
        }

        public void Dispose()
        {
            component = null;
        }
    }
}
