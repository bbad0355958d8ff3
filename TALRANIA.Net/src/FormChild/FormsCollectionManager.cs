/*
 * Keeps one static list of the MDI child forms this code opens, and uses it to find, reuse,
 * create, close and hide those forms. It also saves and restores their window layout. DisplayForm
 * looks up a form number in a fixed table to get a category, and the category decides whether an
 * existing instance is reused, other order windows are closed first, or a new instance is made by
 * reflection. CheckIn writes the position, size and visibility of every visible tracked form to
 * the repository under the manager's name, and Checkout reads that layout back to recreate the
 * forms. The FormClosed handler removes a closed form from the shared list, and CloseAllForm
 * depends on that removal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;
using TALRANIA.LayoutTools;

namespace TALRANIA.Net.FormChild
{
	/// <summary>
	/// The form list is static, so every instance of this class shares one set of tracked forms.
	/// CheckIn on any instance saves all of them under that instance's name.
	/// </summary>
	public class FormsCollectionManager : IManagedControl
	{
		/// <summary>
		/// Holds Form objects in creation order. create_form adds to it, and HideForm and
		/// frmXXX_FormClosed remove from it. get_form depends on this order to pick the n-th
		/// instance of a type.
		/// </summary>
		private static ArrayList mArrayForm = new ArrayList();
		/// <summary>
		/// Set as MdiParent on every form that DisplayForm creates and every form that Checkout
		/// restores.
		/// </summary>
		private Form _MDIParent = null;
		/// <summary>
		/// Key for the layout that CheckIn stores, Checkout reads and the FormClosed handler edits
		/// in the repository.
		/// </summary>
		private string _Name;
		private IRepositoryManager _RepManager = null;

		public Form MdiParent { get {return this._MDIParent;} }
		public string Name { get { return _Name; } }

		public void CheckIn()
		{
			// Outer layout named after this manager. Each visible form becomes one entry, keyed by
			// its container's LayoutId and holding that container's serialized data.
			LayoutControl layout = new LayoutControl(this._Name);
			for (int i = 0; i < mArrayForm.Count; i++)
			{
				Form frm = (Form)mArrayForm[i];
				// Hidden forms are skipped, so the stored "Visible" value is always "True", and
				// hidden forms are missing from the next Checkout.
				if (frm.Visible)
				{
					// The container is named by the form's full runtime type name. Checkout later
					// passes that same name to get_form and create_form.
					LayoutControl frmContainer = new LayoutControl(frm.GetType().ToString());
					frmContainer.SetData("Top", frm.Top.ToString(CultureInfo.InvariantCulture));
					frmContainer.SetData("Left", frm.Left.ToString(CultureInfo.InvariantCulture));
					frmContainer.SetData("Height", frm.Height.ToString(CultureInfo.InvariantCulture));
					frmContainer.SetData("Width", frm.Width.ToString(CultureInfo.InvariantCulture));
					frmContainer.SetData("Visible", frm.Visible.ToString(CultureInfo.InvariantCulture));
					// Exact type test, so a subclass of Form600 would not save its StockId.
					if (frm.GetType() == typeof(Form600))
					{
						frmContainer.SetData("StockId", ((Form600)frm).StockId);
					}
					// Two visible instances of the same type build containers with the same name,
					// so they are stored under the same key.
					layout.SetData(frmContainer.LayoutId, (string)frmContainer.Data);
				}
			}
			_RepManager.CheckInLayout(layout);
		}

		public void Checkout()
		{

			// CheckoutLayout's Data is cast to string and parsed back into a LayoutControl with
			// this manager's name, the inverse of the CheckIn step.
			LayoutControl layout = new LayoutControl((string)_RepManager.CheckoutLayout(this._Name).Data, this._Name);

				string[] formNameList = layout.GetNameList();
				for (int i = 0; i < formNameList.Length; i++)
				{
					// Reuses the first tracked instance of the type. If none exists, the form is
					// built from its type name, and create_form already adds it to mArrayForm.
					Form frm = get_form(formNameList[i], 0);
					if (frm == null)
					{
						frm = create_form(formNameList[i]);
					}
					// Null when the name does not resolve to a type with a public parameterless
					// constructor; that entry is then skipped.
					if (frm != null)
					{
						frm.MdiParent = _MDIParent;
						frm.FormClosed += new FormClosedEventHandler(frmXXX_FormClosed);
						// Values are applied in order. If one fails to parse as Int32 or Boolean,
						// the values already set stay, the rest are skipped, and Show is not
						// called. The form still stays tracked and parented.
						try
						{
							LayoutControl frmContainer = new LayoutControl(layout.GetData(formNameList[i]), formNameList[i]);
							// Values are parsed with the invariant culture, matching how CheckIn
							// wrote them, so a machine culture with other digit rules cannot break
							// the round trip.
							frm.Top = Convert.ToInt32(frmContainer.GetData("Top"), CultureInfo.InvariantCulture);
							frm.Left = Convert.ToInt32(frmContainer.GetData("Left"), CultureInfo.InvariantCulture);
							frm.Height = Convert.ToInt32(frmContainer.GetData("Height"), CultureInfo.InvariantCulture);
							frm.Width = Convert.ToInt32(frmContainer.GetData("Width"), CultureInfo.InvariantCulture);
							frm.Visible = Convert.ToBoolean(frmContainer.GetData("Visible"), CultureInfo.InvariantCulture);
							if (frm.GetType() == typeof(Form600))
							{
								((Form600)frm).StockId = frmContainer.GetData("StockId");
							}
							frm.Show();
						}
						catch (FormatException)
						{}
						catch (OverflowException)
						{}
						catch
						{ throw; }
					}				
				}
		}

		/// <summary>
		/// Always returns null; this manager exposes no layouts of its own.
		/// </summary>
		public Collection<ILayout> Layouts { get { return (null); } }

		public Collection<IManagedControl> ManagedChildren
		{
			get
			{
				// Builds a new array from a copy of the list at this moment, so later opens and
				// closes do not change the returned collection. A tracked form that does not
				// implement IManagedControl makes the cast throw InvalidCastException.
				IManagedControl[] childs = new IManagedControl[mArrayForm.Count];
				for (int i = 0; i < mArrayForm.Count; i++)
				{
					childs[i] = (IManagedControl)mArrayForm[i];
				}
				return new Collection<IManagedControl>(childs);
			}
		}

		public IRepositoryManager RepositoryManager { get { return (this._RepManager); } set { this._RepManager = value; } }

		/// <summary>
		/// One row of the form table: the number used to build the type name, and the category that
		/// decides how DisplayForm opens it.
		/// </summary>
		struct StFormList
		{
			public int FormNumber;
			public string Name;
			public EnumS21FormType Type;
			public S21FormCategories Category;

			public StFormList(int formNumber, string name, EnumS21FormType theType, S21FormCategories categories)
			{
				FormNumber = formNumber;
				Name = name;
				Type = theType;
				Category = categories;
			}
		}
		/// <summary>
		/// Lookup table for DisplayForm(int). A number missing here makes that overload return null
		/// without opening anything. Only the category is read by the code shown here.
		/// </summary>
		private StFormList[] _formlist = new StFormList[]
		{
			new StFormList(0, typeof(Form000).ToString(), EnumS21FormType.Form000StockView, S21FormCategories.Singleton),
			new StFormList(1, typeof(Form001).ToString(), EnumS21FormType.Form001ChangePassword, S21FormCategories.Singleton),
			new StFormList(3, typeof(Form003).ToString(), EnumS21FormType.Form003ForgotPIN, S21FormCategories.Singleton),
			new StFormList(7, typeof(Form007).ToString(), EnumS21FormType.Form007AmendHit, S21FormCategories.IsOrderType),
			new StFormList(8, typeof(Form008).ToString(), EnumS21FormType.Form008BuySellAmendWithdraw, S21FormCategories.IsOrderType),
			new StFormList(9, typeof(Form009).ToString(), EnumS21FormType.Form009Buy, S21FormCategories.IsOrderType),
			new StFormList(10, typeof(Form010).ToString(), EnumS21FormType.Form010Sell, S21FormCategories.IsOrderType),
			new StFormList(11, typeof(Form011).ToString(), EnumS21FormType.Form011AmmendBuy, S21FormCategories.IsOrderType),
			new StFormList(12, typeof(Form012).ToString(), EnumS21FormType.Form012AmmendSell, S21FormCategories.IsOrderType),
			new StFormList(20, typeof(Form020).ToString(), EnumS21FormType.Form020OrderSend, S21FormCategories.Singleton),
			new StFormList(21, typeof(Form021).ToString(), EnumS21FormType.Form021Withdraw, S21FormCategories.IsOrderType),
			new StFormList(22, typeof(Form022).ToString(), EnumS21FormType.Form022BuyArms, S21FormCategories.IsOrderType),
			new StFormList(23, typeof(Form023).ToString(), EnumS21FormType.Form023SellArms, S21FormCategories.IsOrderType),
			new StFormList(24, typeof(Form024).ToString(), EnumS21FormType.Form024PortfolioArms, S21FormCategories.IsOrderType),
			new StFormList(25, typeof(Form025).ToString(), EnumS21FormType.Form025PortfolioSell, S21FormCategories.IsOrderType),
			new StFormList(69, typeof(Form069).ToString(), EnumS21FormType.Form69WithdrawCashStock, S21FormCategories.IsOrderType),
			new StFormList(101, typeof(Form101).ToString(), EnumS21FormType.Form101Portfolio, S21FormCategories.Singleton),
			new StFormList(200, typeof(Form200).ToString(), EnumS21FormType.Form200AllOrder, S21FormCategories.Singleton),
			new StFormList(204, typeof(Form204).ToString(), EnumS21FormType.Form204TradeList, S21FormCategories.Singleton),
			new StFormList(299, typeof(Form299).ToString(), EnumS21FormType.Form299ArmsList, S21FormCategories.Singleton),
			new StFormList(300, typeof(Form300).ToString(), EnumS21FormType.Form300NetBuySellBroker, S21FormCategories.Singleton),
			new StFormList(301, typeof(Form301).ToString(), EnumS21FormType.Form301TradeDoneByStock, S21FormCategories.Singleton),
			new StFormList(302, typeof(Form302).ToString(), EnumS21FormType.Form302PriceByTime, S21FormCategories.Singleton),
			new StFormList(303, typeof(Form303).ToString(), EnumS21FormType.Form303NetBuySellStock, S21FormCategories.Singleton),
			new StFormList(304, typeof(Form304).ToString(), EnumS21FormType.Form304BrokerTrxDetail, S21FormCategories.Singleton),
			new StFormList(305, typeof(Form305).ToString(), EnumS21FormType.Form305BrokerTrxByStock, S21FormCategories.Singleton),
			new StFormList(306, typeof(Form306).ToString(), EnumS21FormType.Form306StockFilter, S21FormCategories.Singleton),
			new StFormList(307, typeof(Form307).ToString(), EnumS21FormType.Form307Top20, S21FormCategories.Singleton),
			new StFormList(308, typeof(Form308).ToString(), EnumS21FormType.Form308IDXSpecialNotation, S21FormCategories.Singleton),
			new StFormList(309, typeof(Form309).ToString(), EnumS21FormType.Form309IDXWatchlist, S21FormCategories.Singleton),
			new StFormList(310, typeof(Form310).ToString(), EnumS21FormType.Form310CompanyProfiles, S21FormCategories.Singleton),
			new StFormList(311, typeof(Form311).ToString(), EnumS21FormType.Form311Top20VolRG_Stock, S21FormCategories.Singleton),
			new StFormList(312, typeof(Form312).ToString(), EnumS21FormType.Form312Top20ValRG_Stock, S21FormCategories.Singleton),
			new StFormList(313, typeof(Form313).ToString(), EnumS21FormType.Form313Top20ActRG_Stock, S21FormCategories.Singleton),
			new StFormList(314, typeof(Form314).ToString(), EnumS21FormType.Form314Top20GainerRG, S21FormCategories.Singleton),
			new StFormList(315, typeof(Form315).ToString(), EnumS21FormType.Form315Top20LoserRG, S21FormCategories.Singleton),
			new StFormList(316, typeof(Form316).ToString(), EnumS21FormType.Form316Top20PGainerRG, S21FormCategories.Singleton),
			new StFormList(317, typeof(Form317).ToString(), EnumS21FormType.Form317Top20PLoserRG, S21FormCategories.Singleton),
			new StFormList(318, typeof(Form318).ToString(), EnumS21FormType.Form318Top20VolNRG_Stock, S21FormCategories.Singleton),
			new StFormList(319, typeof(Form319).ToString(), EnumS21FormType.Form319Top20ValNRG_Stock, S21FormCategories.Singleton),
			new StFormList(320, typeof(Form320).ToString(), EnumS21FormType.Form320Top20ActNRG_Stock, S21FormCategories.Singleton),
			new StFormList(321, typeof(Form321).ToString(), EnumS21FormType.Form321Top20GainerNRG, S21FormCategories.Singleton),
			new StFormList(322, typeof(Form322).ToString(), EnumS21FormType.Form322Top20LoserNRG, S21FormCategories.Singleton),
			new StFormList(323, typeof(Form323).ToString(), EnumS21FormType.Form323Top20PGainerNRG, S21FormCategories.Singleton),
			new StFormList(324, typeof(Form324).ToString(), EnumS21FormType.Form324Top20PLoserNRG, S21FormCategories.Singleton),
			new StFormList(325, typeof(Form325).ToString(), EnumS21FormType.Form325Top20Vol_Broker, S21FormCategories.Singleton),
			new StFormList(326, typeof(Form326).ToString(), EnumS21FormType.Form326Top20Val_Broker, S21FormCategories.Singleton),
			new StFormList(327, typeof(Form327).ToString(), EnumS21FormType.Form327Top20Act_Broker, S21FormCategories.Singleton),
			new StFormList(350, typeof(Form350).ToString(), EnumS21FormType.Form350TradeList, S21FormCategories.Singleton),
			new StFormList(351, typeof(Form351).ToString(), EnumS21FormType.Form351VolumeByPrice, S21FormCategories.Singleton),
			new StFormList(352, typeof(Form352).ToString(), EnumS21FormType.Form352NetBuySell, S21FormCategories.Singleton),
			new StFormList(353, typeof(Form353).ToString(), EnumS21FormType.Form353NetBuySellStock, S21FormCategories.Singleton),
			new StFormList(355, typeof(Form355).ToString(), EnumS21FormType.Form355OrderTracking, S21FormCategories.Singleton),
			new StFormList(356, typeof(Form356).ToString(), EnumS21FormType.Form356BrokerTransactionDetail, S21FormCategories.Singleton),
			new StFormList(357, typeof(Form357).ToString(), EnumS21FormType.Form357BrokerTransactionByStock, S21FormCategories.Singleton),
			new StFormList(398, typeof(Form398).ToString(), EnumS21FormType.Form398BrandNewChart, S21FormCategories.Singleton),
			new StFormList(399, typeof(Form399).ToString(), EnumS21FormType.Form399NewChart, S21FormCategories.Singleton),
			new StFormList(600, typeof(Form600).ToString(), EnumS21FormType.Form600OrderBook, S21FormCategories.Generic),
			new StFormList(601, typeof(Form601).ToString(), EnumS21FormType.Form601AdvOrderBook, S21FormCategories.Generic),
			new StFormList(700, typeof(Form700).ToString(), EnumS21FormType.Form700LiveOrder, S21FormCategories.Singleton),
			new StFormList(704, typeof(Form704).ToString(), EnumS21FormType.Form704LiveTrade, S21FormCategories.Singleton),
			new StFormList(800, typeof(Form800).ToString(), EnumS21FormType.Form800BrowserWeb, S21FormCategories.Singleton),
			new StFormList(801, typeof(Form801).ToString(), EnumS21FormType.Form801JSXIndex, S21FormCategories.Singleton),
			new StFormList(802, typeof(Form802).ToString(), EnumS21FormType.Form802ForexIndex, S21FormCategories.Singleton),
			new StFormList(804, typeof(Form804).ToString(), EnumS21FormType.Form804RegionalIndex, S21FormCategories.Singleton),
			new StFormList(805, typeof(Form805).ToString(), EnumS21FormType.Form805AllBrokers, S21FormCategories.Singleton),
			new StFormList(806, typeof(Form806).ToString(), EnumS21FormType.Form806JSXIndexDetail, S21FormCategories.Singleton),
			new StFormList(808, typeof(Form808).ToString(), EnumS21FormType.Form808AllStockView, S21FormCategories.Singleton),
			new StFormList(810, typeof(Form810).ToString(), EnumS21FormType.Form810Research, S21FormCategories.Singleton),
			new StFormList(811, typeof(Form811).ToString(), EnumS21FormType.Form811Announcement, S21FormCategories.Singleton),
			new StFormList(812, typeof(Form812).ToString(), EnumS21FormType.Form812Hint, S21FormCategories.Singleton),
			new StFormList(813, typeof(Form813).ToString(), EnumS21FormType.Form813News, S21FormCategories.Singleton),
			new StFormList(814, typeof(Form814).ToString(), EnumS21FormType.Form814AccountInfo, S21FormCategories.Singleton),
			new StFormList(815, typeof(Form815).ToString(), EnumS21FormType.Form815ForgotPassword, S21FormCategories.Singleton),
			new StFormList(816, typeof(Form816).ToString(), EnumS21FormType.Form816SignUp, S21FormCategories.Singleton),
			new StFormList(817, typeof(Form817).ToString(), EnumS21FormType.Form817IPOSchedule, S21FormCategories.Singleton),
			new StFormList(818, typeof(Form818).ToString(), EnumS21FormType.Form818CorpActBonds, S21FormCategories.Singleton),
			new StFormList(819, typeof(Form819).ToString(), EnumS21FormType.Form819CorpActDeviden, S21FormCategories.Singleton),
			new StFormList(820, typeof(Form820).ToString(), EnumS21FormType.Form820CorpActRight, S21FormCategories.Singleton),
			new StFormList(821, typeof(Form821).ToString(), EnumS21FormType.Form821CorpActReverse, S21FormCategories.Singleton),
			new StFormList(822, typeof(Form822).ToString(), EnumS21FormType.Form822CorpActStockSplit, S21FormCategories.Singleton),
			new StFormList(823, typeof(Form823).ToString(), EnumS21FormType.Form823CorpActWarrant, S21FormCategories.Singleton),
			new StFormList(829, typeof(Form829).ToString(), EnumS21FormType.Form829SignalDisclaimer, S21FormCategories.Singleton),
			new StFormList(830, typeof(Form830).ToString(), EnumS21FormType.Form830SignalDetail, S21FormCategories.Singleton),
			new StFormList(831, typeof(Form831).ToString(), EnumS21FormType.Form831AutoChartist, S21FormCategories.Singleton),
			new StFormList(832, typeof(Form832).ToString(), EnumS21FormType.Form832OrderDetail, S21FormCategories.Singleton),
			new StFormList(833, typeof(Form833).ToString(), EnumS21FormType.Form833MarketSummary, S21FormCategories.Singleton),
			new StFormList(834, typeof(Form834).ToString(), EnumS21FormType.Form834Setting, S21FormCategories.Singleton),
			new StFormList(999, typeof(Form999).ToString(), EnumS21FormType.Form999Message, S21FormCategories.Singleton),
		};

        public FormsCollectionManager(string name, IRepositoryManager repositoryManager, Form parent)
        {
            this._Name = name;
            this._MDIParent = parent;
            this._RepManager = repositoryManager;
        }

		/// <summary>
		/// Scans the table in order and hands the first row whose number matches to the
		/// category-aware overload. For example, 600 finds category Generic; 5 matches no row and
		/// returns null.
		/// </summary>
		public Form DisplayForm(int formNumber)
		{
			for (int i = 0; i < _formlist.Length; i++)
			{
				if (formNumber == _formlist[i].FormNumber)
				{
					return(DisplayForm(formNumber, _formlist[i].Category));
				}
			}
			return(null);
		}


		/// <summary>
		/// The number is zero-padded to at least three digits to form the full type name, so 7
		/// becomes Form007, 69 becomes Form069 and 600 stays Form600.
		/// </summary>
		public Form DisplayForm(int formNumber, S21FormCategories category)
		{
			string formName = "TALRANIA.Net.FormChild.Form" + formNumber.ToString("D03", CultureInfo.InvariantCulture);
			Form frm = null;
			switch (category)
			{
				case S21FormCategories.Generic:
				{
					// Walks the instances of this type with growing indexes and stops at the first
					// hidden one, or at null when every instance is visible. For example, with two
					// visible Form600 instances, j=0 and j=1 are visible, j=2 returns null, and a
					// third instance is created.
					int j = 0;
					frm = get_form(formName, j++);
					while (frm != null && frm.Visible)
					{
						frm = get_form(formName, j++);
					}
					break;
				}
				case S21FormCategories.Singleton:
				{
					// Always the first tracked instance of this type. A second instance is created
					// only when none is tracked.
					frm = get_form(formName, 0);
					break;
				}
				case S21FormCategories.IsOrderType:
				{
					// These calls close and untrack the listed types, and Form020 is among them
					// although its table category is Singleton; frm is fetched after them, so a
					// closed form is never shown again.
					//hapus form/child lainya yg termasuk dlm catagories Order Window
					HideForm(typeof(Form009).ToString());
					HideForm(typeof(Form010).ToString());
					HideForm(typeof(Form011).ToString());
					HideForm(typeof(Form012).ToString());
					HideForm(typeof(Form020).ToString());
					HideForm(typeof(Form021).ToString());
					HideForm(typeof(Form022).ToString());
					HideForm(typeof(Form023).ToString());
					HideForm(typeof(Form024).ToString());
					HideForm(typeof(Form025).ToString());
					// For a type that HideForm just removed, such as Form009, this returns null
					// and a fresh instance is built. Form007, Form008 and Form069 are not closed
					// by these calls, so an existing instance of those is reused.
					frm = get_form(formName, 0);
					break;
				}
				default:
				{
					// A category value not handled above opens nothing.
					return (null);
				}
			};
			//kalau frm di atas tidak diisi dengan instant diatas,
			//maka ketika diklik kedua kalinya, grid tidak refresh,
			//tetap, cuman nambah lagi, bukan memperbaharui data.
			if (frm != null)
			{
				// The existing instance is shown, raised and given focus. Its position and data
				// are left as they are.
				frm.Show();
				frm.BringToFront();
				frm.Activate();
			}
			else
			{
				// Reflection creation also adds the form to mArrayForm. It fails, and the method
				// returns null, if the type is missing or has no public parameterless constructor.
				frm = create_form(formName);
				if (frm == null)
				{
					return(null);
				}
				frm.MdiParent = _MDIParent;
				// This subscription is what removes the form from mArrayForm and clears
				// Program.LastActiveForm when the user closes it.
				frm.FormClosed += new FormClosedEventHandler(frmXXX_FormClosed);
				
				frm.BringToFront();
				frm.Show();
			}

			return (frm);
		}
		
		/// <summary>
		/// Takes the short type name, such as "Form600", and adds the namespace itself. It shows
		/// the first tracked instance without raising or focusing it, and returns whether one was
		/// found.
		/// </summary>
		public static bool isFormActivate(string formName)
		{
				Form frm = get_form("TALRANIA.Net.FormChild."+formName, 0);
				if (frm != null)
				{
					frm.Show();
					return(true);
				}
				return(false);
		}

		/// <summary>
		/// Takes the full type name. Despite the name, it closes the first tracked instance of that
		/// type, after first removing it from the list, and returns false if none is tracked.
		/// </summary>
		public static bool HideForm(string formName)
		{
			Form frm = get_form(formName, 0);
			if (frm != null)
			{
				mArrayForm.Remove(frm);
				frm.Close();
				return(true);
			}
			return(false);
		}

		/// <summary>
		/// Hidden forms stay tracked, so a later Generic DisplayForm can reuse them, a Singleton
		/// DisplayForm shows them again, and CheckIn leaves them out.
		/// </summary>
		public static void  HideAllForm()
		{
			for (int i = 0; i < mArrayForm.Count; i++)
			{
				((Form)mArrayForm[i]).Hide();
			}
		}

		public static void CloseAllForm()
		{
			// Goes backwards because Close can raise FormClosed, whose handler removes the sender
			// from mArrayForm and shrinks the list while the loop runs.
			for (int i = mArrayForm.Count - 1; i >= 0; i--)
			{
				// Protects against indexing past the end when more than one element left the list
				// during an earlier Close.
				if (i < mArrayForm.Count)
				{
					((Form)mArrayForm[i]).Close();
				}
			}
		}

		/// <summary>
		/// Returns the index-th tracked form, counting from zero, whose runtime type full name
		/// equals formname, or null if there are fewer matches. For example, with [Form600 a,
		/// Form101 b, Form600 c] and index 1, it returns c.
		/// </summary>
		static private Form get_form(string formname, int index)
		{
			for (int i = 0; i < mArrayForm.Count; i++)
			{
				if (((Form)mArrayForm[i]).GetType().ToString() == formname)
				{
					if (index == 0)
					{
						return ((Form)mArrayForm[i]);
					}
					else
					{
						index--;
					}
				}
			}
			return null;
		}

		private static Form create_form(string formname)
		{
			// An unqualified name lets Type.GetType search only the calling assembly and the core
			// library.
			Type formType = Type.GetType(formname);
			if (formType == null || formType.GetConstructor(new Type[0]) == null)
			{
				return null;
			}
			Form frm = (Form)formType.GetConstructor(new Type[0]).Invoke(null);
			// The form is tracked as soon as it is built, before the caller sets MdiParent or
			// subscribes to FormClosed.
			mArrayForm.Add(frm);
			return frm;
		}

		/// <summary>
		/// Attached to every form created or restored through DisplayForm or Checkout. It drops the
		/// form's entry from a freshly checked-out copy of this manager's layout and stops tracking
		/// the sender. An ArrayList.Remove of a form already removed by HideForm does nothing.
		/// </summary>
		void frmXXX_FormClosed(object sender, FormClosedEventArgs e)
		{
			LayoutControl layout = new LayoutControl((string)_RepManager.CheckoutLayout(this._Name).Data, this._Name);

			layout.RemoveData(sender.GetType().ToString());
			mArrayForm.Remove(sender);
			// Mono raises no MdiChildActivate when the last child closes.
			if (Program.LastActiveForm == sender)
				Program.LastActiveForm = null;
		}
	}

}
