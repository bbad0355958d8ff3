/*
 * Wraps a Janus GridEX grid that fills the control and re-raises its click, key, mouse, drag and
 * cell-value events as the wrapper's own. A context menu opens dialogs for fields, row and header
 * styles, grid colors and conditional formats, and the style and format dialogs keep the earlier
 * state on Cancel. For layout storage the control keeps one XmlLayout whose id OnLoad builds from
 * the form and control names. CheckIn writes the grid's layout string into it and passes it to the
 * repository manager, and Checkout replaces it with the repository's copy. OnLoad must have run
 * and RepositoryManager must be set before either call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using Janus.Windows.GridEX;
using System.Collections.ObjectModel;
using Janus.Windows.GridEX.Design;
using System.IO;

namespace TALRANIA.LayoutTools
{
    [Designer(typeof(GridEXAdvDesigner))]
    [Description("Wrapper Janus.GridEX 1")]
    [ToolboxBitmap("GRAPH15.ico")]
    public class GridEXAdv : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize, IManagedControl
    {
        private string _layoutid;
        /// <summary>
        /// Holds exactly one layout, and stays null until OnLoad calls InitializeLayouts, so
        /// Layouts, CheckIn and Checkout throw if called before the control loads.
        /// </summary>
        private XmlLayout[] _Layouts;
        /// <summary>
        /// Nothing in this class adds to this list, so ManagedChildren is always empty.
        /// </summary>
        private readonly Collection<IManagedControl> _ManagedChildren = new Collection<IManagedControl>();
        private IRepositoryManager _RepositoryManager;
        /// <summary>
        /// Null by default; while it is null, confirming the Grid Style dialog leaves every font as
        /// the dialog set it.
        /// </summary>
        private FontFamily appFontFamily;

        public GridEXAdv()
        {
            this.InitializeComponent();
            // InitializeComponent assigns its own container, and this replaces it with a new one
            // that holds gridEX1, so Dispose(bool) disposes the grid through it.
            this.components = new Container();
            this.components.Add(gridEX1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The inner grid takes the wrapper's name just before the layout id is built from that
            // same name.
            this.GridEX1.Name = this.Name;
            InitializeLayouts();
            // The handler is attached on load, so cell edits made before OnLoad are not forwarded.
            gridEX1.CellValueChanged += new ColumnActionEventHandler(gridEX1_CellValueChanged);
        }

        #region Event

        public event EventHandler<ColumnActionEventArgs> OnCellValueChanged;

        void gridEX1_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            // Re-raises with the wrapper, not the grid, as sender; nothing happens when no handler
            // is attached.
            if (OnCellValueChanged != null)
                OnCellValueChanged(this, e);
        }

        #endregion

        #region Property
        
        // mengambil data source dari grid
        [Category("Data")]
        [AttributeProvider(typeof(IListSource))]
        [DefaultValue("")]
        public object DataSource
        {
            // Reads and writes the inner grid's data source directly, so the wrapper keeps no copy
            // of it.
            get
            {
                return this.GridEX1.DataSource;
            }
            set
            {
                this.GridEX1.DataSource = value;
            }
        }
        
        // sebagai method pengganti this.GridEX1
        [Category("Data")]
        public GridEX GridEXObject
        {
            get {return this.GridEX1;}
        }
        
        #endregion

        #region Public Method

        public void CheckIn()
        {
            // Copies the grid's current layout string into the single stored layout before handing
            // that same object to the repository manager.
            GridEXLayout layout = gridEX1.GetLayout();
            _Layouts[0].Data = layout.LayoutString;
            _RepositoryManager.CheckInLayout(_Layouts[0]);
        }

        public void Checkout()
        {
            // Replaces the stored layout with the repository's result, which must be an XmlLayout
            // or the cast throws; the grid itself is not changed by this call.
            _Layouts[0] = ((XmlLayout)(_RepositoryManager.CheckoutLayout(_Layouts[0].LayoutId)));
        }

        private void InitializeLayouts()
        {
            // Example: a control named gridOrders on form FormOrder gets the id
            // "FormOrder/gridOrders", and with no parent form yet it gets "Common/gridOrders".
            var parentForm = FindForm();
            if (parentForm != null)
                _layoutid = parentForm.Name + @"/" + Name;
            else
                _layoutid = "Common/" + Name;

            _Layouts = new XmlLayout[1];
            _Layouts[0] = new XmlLayout(_layoutid);
        }

        #endregion

        #region IManagedControl Members

        public Collection<ILayout> Layouts
        {
            // Wraps the one-element array, and the Collection constructor throws on a null list,
            // as happens before OnLoad.
            get { return new Collection<ILayout>(_Layouts); }
        }

        public Collection<IManagedControl> ManagedChildren
        {
            get { return new Collection<IManagedControl>(_ManagedChildren); }
        }

        public IRepositoryManager RepositoryManager
        {
            get { return _RepositoryManager; }
            set { _RepositoryManager = value; }
        }

        #endregion

        #region ISupportInitialize Members

        /// <summary>
        /// Both are empty, so designer-generated BeginInit and EndInit calls on this control do
        /// nothing.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion

        // font family yang dipakai pada gridEX1.SelectedFormatStyle dan gridEX1.FocusCellFormatStyle
        public FontFamily AppFontFamily
        {
            set { appFontFamily = value; }
            get { return appFontFamily; }
        }


        private void tsmnChooseField_Click(object sender, EventArgs e)
        {
            // The field chooser opens only in table view with a root table; otherwise the click
            // does nothing.
            if (this.gridEX1.RootTable == null)
                return;
            if (this.gridEX1.View != Janus.Windows.GridEX.View.TableView)
                return;

            // Enabling column removal lets the chooser hide columns, and it stays enabled after
            // the chooser closes.
            this.gridEX1.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.ShowFieldChooser(this.FindForm());
        }

        private void tsmnGridStyle_Click(object sender, EventArgs e)
        {
            // A null RootTable or style, for example before data is bound, raises
            // NullReferenceException, which is swallowed so the menu item does nothing; any other
            // exception is rethrown.
            try
            {
                // The dialog edits RowFormatStyle in place, so this copy, taken first, is what
                // Cancel restores.
                GridEXFormatStyle prevFormatStyle = new GridEXFormatStyle(gridEX1.RootTable.RowFormatStyle);

                DialogResult result = FormSetProperties.Execute(gridEX1.RootTable.RowFormatStyle, this.FindForm(), "Grid Area Style");
                if (result == DialogResult.Cancel)
                {
                    gridEX1.RootTable.RowFormatStyle = prevFormatStyle;
                }
                else
                { //else jika tombol OK di klik
                    // Example: with AppFontFamily set and a 9-point row font, the selected,
                    // focused-cell, row and alternating-row styles all get that family at 9
                    // points; the row style is replaced before the alternating row reads its size,
                    // but the size is unchanged, so all four match.
                    if (appFontFamily != null)
                    {
                        gridEX1.SelectedFormatStyle.Font = new Font(appFontFamily, gridEX1.RootTable.RowFormatStyle.Font.Size);
                        gridEX1.FocusCellFormatStyle.Font = new Font(appFontFamily, gridEX1.RootTable.RowFormatStyle.Font.Size);
                        gridEX1.RootTable.RowFormatStyle.Font = new Font(appFontFamily, gridEX1.RootTable.RowFormatStyle.Font.Size);
                        gridEX1.RootTable.AlternatingRowFormatStyle.Font = new Font(appFontFamily, gridEX1.RootTable.RowFormatStyle.Font.Size);
                    }
                }
            }
            catch (NullReferenceException)
            {
            }
            catch
            {
                throw;
            }
        }

        private void tsmnHeaderStyle_Click(object sender, EventArgs e)
        {
            try
            {
                // Same snapshot-and-restore as the grid style handler, without the font step.
                GridEXFormatStyle prevFormatStyle = new GridEXFormatStyle(gridEX1.RootTable.HeaderFormatStyle);
                if (FormSetProperties.Execute(gridEX1.RootTable.HeaderFormatStyle, this.FindForm(), "Header Style") == DialogResult.Cancel)
                {
                    gridEX1.RootTable.HeaderFormatStyle = prevFormatStyle;
                }
            }
            catch (NullReferenceException)
            {
            }
            catch
            {
                throw;
            } 
            
        }

        private void tsmnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes a wrapper that exposes only three color properties; edits reach the grid
                // at once, and Cancel does not undo them.
                FormSetProperties.Execute(new GridEXAdvSettings(gridEX1), this.FindForm(), "Grid Setting");
            }
            catch (NullReferenceException)
            {
            }
            catch
            {
                throw;
            }
        }

        private void conditionalFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iFormatCondition = this.gridEX1.RootTable.FormatConditions.Count;
            // With no conditions the dialog is not shown at all.
            if (iFormatCondition == 0)
                return;

            // The dialog edits clones, so Cancel leaves the live conditions untouched, while OK
            // swaps the whole set for the edited clones.
            GridEXFormatCondition[] clone = new GridEXFormatCondition[iFormatCondition];
            for (int i=0; i<iFormatCondition; i++)
                clone[i] = gridEX1.RootTable.FormatConditions[i].Clone();

            // Through array covariance clone2 is the same array viewed as object[], so edits made
            // through it land in clone.
            object[] clone2 = clone;

            DialogResult result = FormSetPropertiesColl.Execute(clone2, this.FindForm(), "Format Condition");
            if (result == DialogResult.OK)
            {
                gridEX1.RootTable.FormatConditions.Clear();
                gridEX1.RootTable.FormatConditions.AddRange(clone);
            }
        }

        private void loadLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item has Visible set to false in InitializeComponent, so this runs only once
            // the item is shown.
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = @"GXL Files|*.gxl|All Files|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (var srmStream = new FileStream(openFileDialog.FileName, FileMode.Open))
                {
                    gridEX1.LoadLayoutFile(srmStream);
                }
            }
            openFileDialog.Dispose();
        }

        private void editLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the Janus design-time editor for the grid through the designer's first verb;
            // this menu item is also hidden by default.
            var d = new GridEXDesigner();
            d.Initialize(gridEX1);
            d.Verbs[0].Invoke();
            d.Dispose();
        }

        // bila ada click dari gridEx, control ini akan menghandle event tersebut
        private void gridEX1_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        /// <summary>
        /// The grid fills the whole control, so the wrapper gets no input of its own; each of these
        /// handlers re-raises the grid event through the wrapper's matching On method so the
        /// wrapper's subscribers see it.
        /// </summary>
        private void gridEX1_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        private void gridEX1_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);

        }

        private void gridEX1_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void gridEX1_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void gridEX1_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }


        private void gridEX1_DragDrop(object sender, DragEventArgs e)
        {
            OnDragDrop(e);
        }

        private void gridEX1_DragEnter(object sender, DragEventArgs e)
        {
            OnDragEnter(e);
        }

        private void gridEX1_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }
        

        
        // jika composition belum di destroy, compositon harus di destroy
        protected override void Dispose(bool disposing)
        {
            // components holds gridEX1, so this disposes the inner grid along with the wrapper.
            if(disposing && this.components!=null )
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.ctxmnGridEXAdv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmnChooseField = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnGridStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnHeaderStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conditionalFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.ctxmnGridEXAdv.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEX1
            // 
            this.gridEX1.AllowDrop = true;
            this.gridEX1.ContextMenuStrip = this.ctxmnGridEXAdv;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.SaveSettings = false;
            this.gridEX1.Size = new System.Drawing.Size(417, 295);
            this.gridEX1.TabIndex = 0;
            this.gridEX1.Click += new System.EventHandler(this.gridEX1_Click);
            this.gridEX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridEX1_KeyPress);
            this.gridEX1.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridEX1_DragEnter);
            this.gridEX1.MouseLeave += new System.EventHandler(this.gridEX1_MouseLeave);
            this.gridEX1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseDown);
            this.gridEX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridEX1_KeyDown);
            this.gridEX1.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridEX1_DragDrop);
            this.gridEX1.MouseEnter += new System.EventHandler(this.gridEX1_MouseEnter);
            this.gridEX1.DoubleClick += new System.EventHandler(this.gridEX1_DoubleClick);
            // 
            // ctxmnGridEXAdv
            // 
            this.ctxmnGridEXAdv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnChooseField,
            this.tsmnGridStyle,
            this.tsmnHeaderStyle,
            this.tsmnSetting,
            this.loadLayoutToolStripMenuItem,
            this.editLayoutToolStripMenuItem,
            this.conditionalFormatToolStripMenuItem});
            this.ctxmnGridEXAdv.Name = "ctxmnGridEXAdv";
            this.ctxmnGridEXAdv.Size = new System.Drawing.Size(192, 158);
            // 
            // tsmnChooseField
            // 
            this.tsmnChooseField.Name = "tsmnChooseField";
            this.tsmnChooseField.Size = new System.Drawing.Size(191, 22);
            this.tsmnChooseField.Text = "Choose Field";
            this.tsmnChooseField.Click += new System.EventHandler(this.tsmnChooseField_Click);
            // 
            // tsmnGridStyle
            // 
            this.tsmnGridStyle.Name = "tsmnGridStyle";
            this.tsmnGridStyle.Size = new System.Drawing.Size(191, 22);
            this.tsmnGridStyle.Text = "Grid Style";
            this.tsmnGridStyle.Click += new System.EventHandler(this.tsmnGridStyle_Click);
            // 
            // tsmnHeaderStyle
            // 
            this.tsmnHeaderStyle.Name = "tsmnHeaderStyle";
            this.tsmnHeaderStyle.Size = new System.Drawing.Size(191, 22);
            this.tsmnHeaderStyle.Text = "Header Style";
            this.tsmnHeaderStyle.Click += new System.EventHandler(this.tsmnHeaderStyle_Click);
            // 
            // tsmnSetting
            // 
            this.tsmnSetting.Name = "tsmnSetting";
            this.tsmnSetting.Size = new System.Drawing.Size(191, 22);
            this.tsmnSetting.Text = "Grid Setting";
            this.tsmnSetting.Click += new System.EventHandler(this.tsmnSettings_Click);
            // 
            // loadLayoutToolStripMenuItem
            // 
            this.loadLayoutToolStripMenuItem.Name = "loadLayoutToolStripMenuItem";
            this.loadLayoutToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.loadLayoutToolStripMenuItem.Text = "Load Layout From File";
            this.loadLayoutToolStripMenuItem.Visible = false;
            this.loadLayoutToolStripMenuItem.Click += new System.EventHandler(this.loadLayoutToolStripMenuItem_Click);
            // 
            // editLayoutToolStripMenuItem
            // 
            this.editLayoutToolStripMenuItem.Name = "editLayoutToolStripMenuItem";
            this.editLayoutToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.editLayoutToolStripMenuItem.Text = "Edit Layout";
            this.editLayoutToolStripMenuItem.Visible = false;
            this.editLayoutToolStripMenuItem.Click += new System.EventHandler(this.editLayoutToolStripMenuItem_Click);
            // 
            // conditionalFormatToolStripMenuItem
            // 
            this.conditionalFormatToolStripMenuItem.Name = "conditionalFormatToolStripMenuItem";
            this.conditionalFormatToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.conditionalFormatToolStripMenuItem.Text = "Conditional Format";
            this.conditionalFormatToolStripMenuItem.Click += new System.EventHandler(this.conditionalFormatToolStripMenuItem_Click);
            // 
            // GridEXAdv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridEX1);
            this.Name = "GridEXAdv";
            this.Size = new System.Drawing.Size(417, 295);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.ctxmnGridEXAdv.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The same grid that GridEX1 and GridEXObject return.
        /// </summary>
        internal Janus.Windows.GridEX.GridEX gridEX1;
        private System.Windows.Forms.ContextMenuStrip ctxmnGridEXAdv;
        private System.Windows.Forms.ToolStripMenuItem tsmnChooseField;
        private System.Windows.Forms.ToolStripMenuItem tsmnGridStyle;
        private System.Windows.Forms.ToolStripMenuItem tsmnHeaderStyle;
        private System.Windows.Forms.ToolStripMenuItem tsmnSetting;
        private System.Windows.Forms.ToolStripMenuItem loadLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem conditionalFormatToolStripMenuItem;

        // properti gridEX1 yang akan di masukkan kembali ke properti terbuka
        public GridEX GridEX1
                {
                    get
                    {
                        return gridEX1;
                }
                    set
                    {
                        gridEX1 = value;
                    }
                }
    }
}
