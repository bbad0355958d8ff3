/*
 * Provides a base form that saves its own layout entry, and those of registered child managed
 * controls, through a repository manager. Loading the form builds one layout id from the form
 * names and checks that layout out. Closing the form checks the layout in, then asks each managed
 * child to do the same. Without a supplied repository it makes a FileRepositoryManager bound to
 * the default layout file, and OwnLayout records that case.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALRANIA.LayoutTools {
	/// <summary>
	/// 	Represents a windows form that can store and load layout data.
	/// </summary>
	public partial class FormLayoutBase : Form, IManagedControl {

        //if this form  implements its own layout repository
		private bool _own_layout=false;
		public bool OwnLayout
		{
			get{return _own_layout;}
		}

        /// <summary>
        /// Gets a ILayout collection.
        /// </summary>
		private XmlLayout[] _Layouts;

		private IRepositoryManager _RepositoryManager;

       	private List<IManagedControl> _ManagedChildren=new List<IManagedControl>();
		//ManagedChildren is used to store any possible child Manager.

		public FormLayoutBase(IRepositoryManager repository) {
			InitializeComponent();
			// A null repository falls back to a FileRepositoryManager on the layout file named
			// after the executable, the same as the parameterless constructor.
			if(repository==null){
                 _RepositoryManager=new FileRepositoryManager();
				_own_layout = true;
			}else{
                _RepositoryManager = repository;
				_own_layout = false;
			}
		}

		public FormLayoutBase() {
			InitializeComponent();
            
            _RepositoryManager = new FileRepositoryManager();
			_own_layout = true;
		}

        #region Events

        /// <summary>
        /// InitializeLayouts must run before Checkout, which reads _Layouts[0].LayoutId; calling
        /// CheckIn or Checkout before Load finds _Layouts null and throws NullReferenceException.
        /// </summary>
        private void FormLayoutBase_Load(object sender, EventArgs e) {
            InitializeLayouts();
            Checkout();
		}

		private void FormLayoutBase_FormClosing(object sender, FormClosingEventArgs e) {
            CheckIn();
		}

        #endregion
		#region Public Member

		protected void InitializeLayouts(){
			_Layouts=new XmlLayout[1];
            // For a top-level form named Main, FindForm returns the form itself, so the id is
            // "Main/Main", which FileRepositoryManager stores at Layouts/Main/Main.
            string nodename = FindForm().Name + "/" + Name;
            _Layouts[0] = new XmlLayout(nodename);
		}

        public Collection<ILayout> Layouts
		{
			get{
                return new Collection<ILayout>(_Layouts);
			}
		}
        public Collection<IManagedControl> ManagedChildren{
			 get{
                 // Collection wraps the list instead of copying it, so children added through this
                 // property are the ones CheckIn and Checkout visit.
                 return new Collection<IManagedControl>(_ManagedChildren);
			}
		}

		public IRepositoryManager RepositoryManager
		{
			get{return _RepositoryManager;}
			set{_RepositoryManager=value;}
		}

		public void CheckIn()
		{
			_Layouts[0].Data="Dummy Layout";
			_RepositoryManager.CheckInLayout(_Layouts[0]);
            if (_ManagedChildren != null)
            {
                for(int i=0;i<_ManagedChildren.Count;i++){
                    _ManagedChildren[i].CheckIn();
                }
            }
		}
		public void Checkout()
		{
			// The returned ILayout is cast to XmlLayout, so a repository that returns another
			// ILayout type throws InvalidCastException here.
			_Layouts[0] = (XmlLayout)_RepositoryManager.CheckoutLayout(_Layouts[0].LayoutId);
            if (_ManagedChildren != null)
            {
                for (int i = 0; i < _ManagedChildren.Count; i++)
                {
                    _ManagedChildren[i].Checkout();
                }
            }
		}

        public void CheckInControls()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                checkin_allcontrols(Controls[i]);
            }
        }
        public void CheckoutControls()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                checkout_allcontrols(Controls[i]);
            }
        }
		#endregion
		#region Helper Functions

		private void checkout_allcontrols(Control controls) {
			for(int i=0;i<controls.Controls.Count;i++) {
				checkout_allcontrols(controls.Controls[i]);
			}
		}

        private void checkin_allcontrols(Control controls)
        {
            for (int i = 0; i < controls.Controls.Count; i++)
            {
                checkin_allcontrols(controls.Controls[i]);
            }
        }
      
		#endregion      
      
	}
}
