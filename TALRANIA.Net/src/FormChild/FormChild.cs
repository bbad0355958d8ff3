/*
 * Base window for child forms, keeping their controls in step with the application's theme colors.
 * On Load it subscribes to the static back color and fore color events of FormMain, and it removes
 * both on FormClosed. A color event sets the form's own color, then setControlColor walks every
 * nested control and recolors the kinds it recognises. On each activation loadControlColor runs
 * the same walk twice, with the colors that Program.GetThemeColor returns. Fore color reaches only
 * grids, while back color reaches grids, panels, split containers, nested forms and a fixed set of
 * order controls.
 */
using System;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using Janus.Windows.GridEX;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
  public partial class FormChild : Form
  {
    protected GridMenu gridM = new GridMenu();
    /// <summary>
    /// Selects which property a walk sets; both walks branch on it in the same way.
    /// </summary>
    private enum eColorChanged
    {
      Forecolor,
      BackColor
    }
    #region Constructor
    public FormChild()
    {
      InitializeComponent();
    }
    #endregion

    /// <summary>
    /// The events are static on FormMain, so each subscription keeps this form reachable from
    /// FormMain until it is removed.
    /// </summary>
    private void FormChild_Load(object sender, EventArgs e)
    {
      FormMain.BaseForeColorChanged += new FormMain.ForeColorChangedEvent(FormMain_BaseForeColorChanged);
      FormMain.BaseBackColorChanged += new FormMain.BackColorChangedEvent(FormMain_BaseBackColorChanged);
    }

    /// <summary>
    /// Removing with fresh delegate instances works because delegate equality compares target and
    /// method.
    /// </summary>
    private void FormChild_FormClosed(object sender, FormClosedEventArgs e)
    {
      FormMain.BaseForeColorChanged -= new FormMain.ForeColorChangedEvent(FormMain_BaseForeColorChanged);
      FormMain.BaseBackColorChanged -= new FormMain.BackColorChangedEvent(FormMain_BaseBackColorChanged);
    }

    /// <summary>
    /// The form's own BackColor is set here because the walk only visits controls inside the form.
    /// </summary>
    void FormMain_BaseBackColorChanged(object sender, FormMain.ColorChangedEventArgs e)
    {
      this.BackColor = e.Color;
      setControlColor(this, eColorChanged.BackColor, e);
    }

    void FormMain_BaseForeColorChanged(object sender, FormMain.ColorChangedEventArgs e)
    {
      this.ForeColor = e.Color;
      setControlColor(this, eColorChanged.Forecolor, e);
    }

    /// <summary>
    /// Recursion follows HasChildren, so controls at every depth are reached, and each control's
    /// children are colored before the control itself.
    /// </summary>
    private void setControlColor(Control ctl, eColorChanged _ColorType, FormMain.ColorChangedEventArgs e)
    {
      foreach (Control ctlx in ctl.Controls)
        {
          // A SplitContainer's panels are SplitterPanel controls, so they get the color both
          // through recursion and through the container's own branch.
          if (ctlx.HasChildren)
            setControlColor(ctlx, _ColorType, e);
          if (_ColorType == eColorChanged.BackColor)
          {
            // Each check compares exact types, so a class derived from GridEXAdv, Panel,
            // SplitContainer or Form matches none of these branches. For a grid, the inactive
            // selection style copies the active selection's back color.
            if (ctlx.GetType() == typeof(GridEXAdv))
            {
              ((ScrollableBase)((GridEXAdv)ctlx).GridEXObject).BackColor = e.Color; //#1 Terkena efek dari GridEX1.BackColor
              //#2 Menyebabkan GridEX detail ke atas BacKcolornya jadi yang di rootgrid.
              ((GridEXAdv)ctlx).GridEXObject.AlternatingRowFormatStyle.BackColor = e.Color;
              ((GridEXAdv)ctlx).GridEXObject.RowFormatStyle.BackColor = e.Color;
              ((GridEXAdv)ctlx).GridEXObject.SelectedInactiveFormatStyle.BackColor = ((GridEXAdv)ctlx).GridEXObject.SelectedFormatStyle.BackColor;
              // Root-table styles are set only once a layout has defined a root table; before that
              // only the grid-wide styles change.
              if (((GridEXAdv)ctlx).GridEXObject.RootTable != null)
              {
                ((GridEXAdv)ctlx).GridEXObject.RootTable.RowFormatStyle.BackColor = e.Color;
                ((GridEXAdv)ctlx).GridEXObject.RootTable.AlternatingRowFormatStyle.BackColor = e.Color;
              }
            }
            else if (ctlx.GetType() == typeof(Panel))
            {
              ((Panel)ctlx).BackColor = e.Color;
            }
            else if (ctlx.GetType() == typeof(SplitterPanel))
            {
              ((SplitterPanel)ctlx).BackColor = e.Color;
            }
            else if (ctlx.GetType() == typeof(SplitContainer))
            {
              ((SplitContainer)ctlx).Panel1.BackColor = e.Color;
              ((SplitContainer)ctlx).Panel2.BackColor = e.Color;
            }

            
            #region Order 1
            else if (ctlx.GetType() == typeof(Form))
            {
              ((Form)ctlx).BackColor = e.Color;
            }
            else if (string.Equals(ctlx.GetType().Namespace, "TALRANIA.Net.CustomizedControl", StringComparison.OrdinalIgnoreCase))
            {
              // Custom controls are matched first by namespace, ignoring case, and then by their
              // upper-cased type name. For example, OrderBuy gives "ORDERBUY". A type in that
              // namespace with no case here keeps its color, and each case only casts and sets
              // BackColor.
              switch (ctlx.GetType().Name.ToUpper())
              {
                case "ORDERAMMENDBUY":
                  ((OrderAmmendBuy)ctlx).BackColor = e.Color;
                  break;
                case "ORDERAMMENDBUYBANG":
                  ((OrderAmmendBuyBang)ctlx).BackColor = e.Color;
                  break;
                case "ORDERAMMENDBUYMINI":
                  ((OrderAmmendBuyMini)ctlx).BackColor = e.Color;
                  break;
                case "ORDERAMMENDSELL":
                  ((OrderAmmendSell)ctlx).BackColor = e.Color;
                  break;
                case "ORDERAMMENDSELLBANG":
                  ((OrderAmmendSellBang)ctlx).BackColor = e.Color;
                  break;
                case "ORDERAMMENDSELLMINI":
                  ((OrderAmmendSellMini)ctlx).BackColor = e.Color;
                  break;
                case "ORDERBUY":
                  ((OrderBuy)ctlx).BackColor = e.Color;
                  break;
                case "ORDERBUYARMS":
                  ((OrderBuyArms)ctlx).BackColor = e.Color;
                  break;
                case "ORDERBUYMINI":
                  ((OrderBuyMini)ctlx).BackColor = e.Color;
                  break;
                case "ORDERSELL":
                  ((OrderSell)ctlx).BackColor = e.Color;
                  break;
                case "ORDERSELLARMS":
                  ((OrderSellArms)ctlx).BackColor = e.Color;
                  break;
                case "ORDERSELLMINI":
                  ((OrderSellMini)ctlx).BackColor = e.Color;
                  break;
                case "ORDERSELLPORTFOLIO":
                  ((OrderSellPortfolio)ctlx).BackColor = e.Color;
                  break;
                case "ORDERWITHDRAW":
                  ((OrderWithdraw)ctlx).BackColor = e.Color;
                  break;
                case "ORDERWITHDRAWMINI":
                  ((OrderWithdrawMini)ctlx).BackColor = e.Color;
                  break;
              }
            }
            #endregion
          }
          else
          {
            // Fore color is applied only to grids; labels, text boxes and other controls keep
            // their own. The inactive selection copies the active selection's fore color.
            if (ctlx.GetType() == typeof(GridEXAdv))
            {//#1 && #2
              ((GridEXAdv)ctlx).GridEXObject.RowFormatStyle.ForeColor = e.Color; 
              ((GridEXAdv)ctlx).GridEXObject.SelectedInactiveFormatStyle.ForeColor = ((GridEXAdv)ctlx).GridEXObject.SelectedFormatStyle.ForeColor;
              if (((GridEXAdv)ctlx).GridEXObject.RootTable != null)
              {
                ((GridEXAdv)ctlx).GridEXObject.RootTable.AlternatingRowFormatStyle.ForeColor = e.Color;
                ((GridEXAdv)ctlx).GridEXObject.RootTable.RowFormatStyle.ForeColor = e.Color;

                // mengatur lagi forecolor stock code dll
                string[] _c = new string[] { "Code", "Name", "StockID", "StockName", "BrokerID", "BrokerName", "ClientID", "ClientName", "BoardID", "BoardName" };
                // Identity columns such as Code, Name or BrokerID also get the color in their own
                // cell style; the null check skips any name that the root table does not have.
                for (int i = 0; i < _c.Length; i++)
                {
                  if (((GridEXAdv)ctlx).GridEX1.RootTable.Columns[_c[i]] != null)
                    ((GridEXAdv)ctlx).GridEX1.RootTable.Columns[_c[i]].CellStyle.ForeColor = e.Color;
                }
              }
            }

          }
          
        }
    }
	
	/// <summary>
	/// Repeats the setControlColor walk but takes a plain color instead of event arguments, and is
	/// used on activation; a change to one walk has to be made in the other as well, or theme
	/// events and activation will color controls differently.
	/// </summary>
	private void loadControlColor(Control ctl, eColorChanged _ColorType, System.Drawing.Color e)
    {
      foreach (Control ctlx in ctl.Controls)
       
        {
          // Children are colored before their parent, so every nested level receives the same
          // color.
          if (ctlx.HasChildren)
            loadControlColor(ctlx, _ColorType, e);
          if (_ColorType == eColorChanged.BackColor)
          {
            // Same grid handling as the event walk: grid-wide styles always, and root-table styles
            // only once a root table exists.
            if (ctlx.GetType() == typeof(GridEXAdv))
            {
              ((ScrollableBase)((GridEXAdv)ctlx).GridEXObject).BackColor = e; //#1 Terkena efek dari GridEX1.BackColor
              //#2 Menyebabkan GridEX detail ke atas BacKcolornya jadi yang di rootgrid.
              ((GridEXAdv)ctlx).GridEXObject.AlternatingRowFormatStyle.BackColor = e;
              ((GridEXAdv)ctlx).GridEXObject.RowFormatStyle.BackColor = e;
              ((GridEXAdv)ctlx).GridEXObject.SelectedInactiveFormatStyle.BackColor = ((GridEXAdv)ctlx).GridEXObject.SelectedFormatStyle.BackColor;
              if(((GridEXAdv)ctlx).GridEXObject.RootTable!=null){
              ((GridEXAdv)ctlx).GridEXObject.RootTable.RowFormatStyle.BackColor = e;
              ((GridEXAdv)ctlx).GridEXObject.RootTable.AlternatingRowFormatStyle.BackColor = e;
              }
            }
            else if (ctlx.GetType() == typeof(Panel))
            {
              ((Panel)ctlx).BackColor = e;
            }
            else if (ctlx.GetType() == typeof(SplitterPanel))
            {
              ((SplitterPanel)ctlx).BackColor = e;
            }
            else if (ctlx.GetType() == typeof(SplitContainer))
            {
              ((SplitContainer)ctlx).Panel1.BackColor = e;
              ((SplitContainer)ctlx).Panel2.BackColor = e;
            }

            #region Order 2
            else if (ctlx.GetType() == typeof(Form))
            {
              ((Form)ctlx).BackColor = e;
            }
            else if (string.Equals(ctlx.GetType().Namespace, "TALRANIA.Net.CustomizedControl", StringComparison.OrdinalIgnoreCase))
            {
              // Same namespace and type-name switch as in setControlColor; a control type added to
              // one list has to be added to the other.
              switch (ctlx.GetType().Name.ToUpper())
              {
                case "ORDERAMMENDBUY":
                  ((OrderAmmendBuy)ctlx).BackColor = e;
                  break;
                case "ORDERAMMENDBUYBANG":
                  ((OrderAmmendBuyBang)ctlx).BackColor = e;
                  break;
                case "ORDERAMMENDBUYMINI":
                  ((OrderAmmendBuyMini)ctlx).BackColor = e;
                  break;
                case "ORDERAMMENDSELL":
                  ((OrderAmmendSell)ctlx).BackColor = e;
                  break;
                case "ORDERAMMENDSELLBANG":
                  ((OrderAmmendSellBang)ctlx).BackColor = e;
                  break;
                case "ORDERAMMENDSELLMINI":
                  ((OrderAmmendSellMini)ctlx).BackColor = e;
                  break;
                case "ORDERBUY":
                  ((OrderBuy)ctlx).BackColor = e;
                  break;
                case "ORDERBUYARMS":
                  ((OrderBuyArms)ctlx).BackColor = e;
                  break;
                case "ORDERBUYMINI":
                  ((OrderBuyMini)ctlx).BackColor = e;
                  break;
                case "ORDERSELL":
                  ((OrderSell)ctlx).BackColor = e;
                  break;
                case "ORDERSELLARMS":
                  ((OrderSellArms)ctlx).BackColor = e;
                  break;
                case "ORDERSELLMINI":
                  ((OrderSellMini)ctlx).BackColor = e;
                  break;
                case "ORDERSELLPORTFOLIO":
                  ((OrderSellPortfolio)ctlx).BackColor = e;
                  break;
                case "ORDERWITHDRAW":
                  ((OrderWithdraw)ctlx).BackColor = e;
                  break;
                case "ORDERWITHDRAWMINI":
                  ((OrderWithdrawMini)ctlx).BackColor = e;
                  break;
              }
            }

           
            #endregion
          }
          else
          {
            // Only grids take the fore color here, matching the event walk.
            if (ctlx.GetType() == typeof(GridEXAdv))
            {//#1 && #2
              ((GridEXAdv)ctlx).GridEXObject.RowFormatStyle.ForeColor = e;
              ((GridEXAdv)ctlx).GridEXObject.SelectedInactiveFormatStyle.ForeColor = ((GridEXAdv)ctlx).GridEXObject.SelectedFormatStyle.ForeColor;
              if (((GridEXAdv)ctlx).GridEXObject.RootTable != null)
              {
                ((GridEXAdv)ctlx).GridEXObject.RootTable.AlternatingRowFormatStyle.ForeColor = e;
                ((GridEXAdv)ctlx).GridEXObject.RootTable.RowFormatStyle.ForeColor = e;

                // mengatur lagi forecolor stock code dll
                string[] _c = new string[] { "Code", "Name", "StockID", "StockName", "BrokerID", "BrokerName", "ClientID", "ClientName", "BoardID", "BoardName" };
                // The same ten identity column names are recolored, each only if present in the
                // root table.
                for (int i = 0; i < _c.Length; i++)
                {
                  if (((GridEXAdv)ctlx).GridEX1.RootTable.Columns[_c[i]] != null)
                    ((GridEXAdv)ctlx).GridEX1.RootTable.Columns[_c[i]].CellStyle.ForeColor = e;
                }
              }
            }

          }
     
    }
 }

    /// <summary>
    /// Runs on every activation, so each focus change walks the whole control tree twice, back
    /// color first and fore color second. The form's own BackColor and ForeColor are left unchanged
    /// here, because loadControlColor visits only the controls inside it.
    /// </summary>
    private void FormChild_Activated(object sender, EventArgs e)
    {
      loadControlColor(this, eColorChanged.BackColor, Program.GetThemeColor(Program.eColorType.BackColor));
      loadControlColor(this, eColorChanged.Forecolor, Program.GetThemeColor(Program.eColorType.ForeColor));
    }
  }
}
