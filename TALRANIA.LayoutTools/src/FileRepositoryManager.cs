using System;
using System.IO;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Compression;
using System.Globalization;
using Janus.Windows.GridEX;

namespace TALRANIA.LayoutTools{
	
	/// <summary>
	/// The Layout Manager manages layouts.
	/// </summary>
	public class FileRepositoryManager:Component,IRepositoryManager{
        //the file to be opened
        private FileStream FStream;
        // zip is used to zip XML file
        private GZipStream zip;
        // unzip is used to unzip GZip file
        private GZipStream unzip;

        /// <summary>
        /// Shared by every instance. It selects the default file extension and also whether the
        /// file bytes pass through gzip on read and write.
        /// </summary>
        private static bool fCompressedLayout = false;

        private string _fname;

        //Dom hold all layouts
        private XmlDocument RepositoryDom = new XmlDocument();
        //Ldom holds layout for one control
        private XmlDocument ldom = new XmlDocument();

		public FileRepositoryManager(string layoutFile){
            load_fromfile(layoutFile);
            _fname = layoutFile;
        }

        

		public FileRepositoryManager(){
            string layoutFile;
            if (fCompressedLayout)
            {
                // The default file sits beside the executable, so C:\App\Tool.exe gives
                // C:\App\Tool.xml.
                layoutFile = Path.ChangeExtension(Application.ExecutablePath, "gz");
            }
            else
            {
                layoutFile = Path.ChangeExtension(Application.ExecutablePath, "xml");
            }
			load_fromfile(layoutFile);
            _fname = layoutFile;
		}

		/// <summary>
		/// Used to retrieve the layout data. Used in design-time.
		/// </summary>
		/// <param name="tv">The tree view.</param>
		public void ShowData(System.Windows.Forms.TreeView tv){
            // The tree is cleared for each top-level node of the repository and rebuilt from that
            // node's children.
            for (int i = 0; i < RepositoryDom.ChildNodes.Count; i++ )
            {
                ldom.LoadXml(RepositoryDom.ChildNodes[i].OuterXml);
                tv.Nodes.Clear();
                for (int j = 0; j < ldom.ChildNodes.Count; j++)
                {
                    TreeNode tnode = new TreeNode(ldom.ChildNodes[j].Name.ToString());
                    tv.Nodes.Add(tnode);
                    copy_mirror(ldom.ChildNodes[j], tnode);
                }
            }
		}
       
        /// <summary>
        /// Check-in the layout of an object. CheckIn, in the context of this 
        /// manager is the process to save the changes to the repository.
        /// </summary>
        /// <param name="owner">A managed object.</param>
		public void CheckInLayout(Control owner)
		{
            // Matching uses the exact runtime type name, so a class derived from GridEX or TextBox
            // falls to the default case and is ignored.
            switch(owner.GetType().ToString())
            {
                case "Janus.Windows.GridEX.GridEX":
                    checkin_JanusGridEX((GridEX)owner);
                    break;
                case "System.Windows.Forms.TextBox":
                    checkin_TextBox((TextBox)owner);
                    break;
                case "TALRANIA.LayoutTools.GridEXAdv":
                    checkin_JanusGridEX(((GridEXAdv)owner).GridEXObject);
                    break;
                default:
                    break;
            }
		}

        
        
		/// <exclude />
		/// <summary>
		/// Check-out the layout of an object. CheckOut, in the context of this 
        /// manager is the process to load the changes from the repository.
		/// </summary>
		/// <param name="owner">The object.</param>
		public void CheckoutLayout(Control owner)
		{
            // Uses the same exact-type matching as CheckInLayout. Controls that don't match keep
            // their current layout.
            switch (owner.GetType().ToString())
            {
                case "Janus.Windows.GridEX.GridEX":
                    checkout_JanusGridEX((GridEX)owner);
                    break;
                case "System.Windows.Forms.TextBox":
                    checkout_TextBox((TextBox)owner);
                    break;
                case "TALRANIA.LayoutTools.GridEXAdv":
                    checkout_JanusGridEX(((GridEXAdv)owner).GridEXObject);
                    break;
                default:
                    break;
            }
		}

        public void CheckInLayout(ILayout data)
        {
            // A layout id that contains '/' nests further, so "Main/Main" is stored at
            // Layouts/Main/Main.
            String nodeAddr = "Layouts/" + data.LayoutId;
            // Data must be a string that parses as an XML fragment; plain text is kept as the
            // node's text. Every check-in rewrites the whole file.
            get_node(nodeAddr).InnerXml = (string)data.Data;
            save_tofile(_fname);
        }

        public ILayout CheckoutLayout(string layoutId)
        {
            string nodeAddr = "Layouts/" + layoutId;
            // get_node creates any missing nodes, so an unknown id gives empty Data. The new nodes
            // stay in memory and are saved with the next check-in.
            XmlNode node = get_node(nodeAddr);
            return new XmlLayout(layoutId) { Data = node.InnerXml };
        }
        
        #region Private methods

        private XmlNode get_node(string nodeAddr)
        {
            // Walks the path one element at a time from the document and creates each missing
            // step, so "Layouts/Main" creates Layouts and then Main under it.
            string[] dirs = nodeAddr.Split('/');
            string addr = "";
            XmlNode dom = RepositoryDom;
            for (int i = 0; i < dirs.Length; i++)
            {
                if (i == 0)
                {
                    addr += dirs[i];
                }
                else
                {
                    addr = addr + "/" + dirs[i];
                }
                XmlNode node = dom.SelectSingleNode(dirs[i]);

                if (node == null)
                {
                    node = RepositoryDom.CreateNode(XmlNodeType.Element, dirs[i], "");
                    dom.AppendChild(node);
                }
                dom = node;
            }
            return dom;
        }

        public string XmlData
        {
            get
            {
                return this.RepositoryDom.OuterXml;
            }
        }

        /// <summary>
        /// Replaces only the in-memory repository. _fname stays the same, so the next check-in
        /// writes this content to the original file. Load throws on a missing or malformed file.
        /// </summary>
        public bool SetXmlFile(string value)
        {
            this.RepositoryDom.Load(value);
            return true;
        }

        /// <exclude />
        /// <summary>
        /// Default layout persistency method. Save the data to the layout file.
        /// The layout file is compressed only when compressed layouts are enabled.
        /// Normally, this file would be named as programName.xml.
        /// </summary>
		private void save_tofile(string fileName){
            if (!File.Exists(fileName))
            {
                // A null, empty or relative name has no path root, so it is replaced by the
                // default file beside the executable.
                if (string.IsNullOrEmpty(fileName) ||
                    string.IsNullOrEmpty(Path.GetPathRoot(fileName)))
                {
                    fileName = Path.ChangeExtension(Application.ExecutablePath, "xml");
                }
                if (!File.Exists(fileName)) {
                    File.Create(fileName).Dispose();
                    _fname = fileName;
                    return;
                }
            }
            // FileMode.Create truncates an existing file, so the file ends up holding exactly the
            // bytes written here.
            FStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            // leaveOpen is true, so closing zip flushes the gzip data without closing FStream,
            // which is closed below.
            zip = new GZipStream(FStream, CompressionMode.Compress, true);
            byte[] data = Encoding.UTF8.GetBytes(RepositoryDom.OuterXml);
            if (fCompressedLayout)
            {
                zip.Write(data, 0, data.Length);
                zip.Close();
            }
            else
            {
                FStream.Write(data, 0, data.Length);
            }

            FStream.Close();
		}
		/// <summary>
        /// Load the data from the layout file.
		/// </summary>
        /// <param name="fileName">File name of the layout file to open</param>
        private void load_fromfile(string fileName){
            // Stops LoadXml from resolving external resources that the file refers to.
            RepositoryDom.XmlResolver = null;
            if(!File.Exists(fileName)){
                if (string.IsNullOrEmpty(fileName) ||
                    string.IsNullOrEmpty(Path.GetPathRoot(fileName))){
                    fileName =
                        Path.ChangeExtension(Application.ExecutablePath, "xml");
                }
                if (!File.Exists(fileName)){
                    // A newly created empty file gives an empty repository. The Layouts root is
                    // added later by whichever lookup first needs it.
                    File.Create(fileName).Dispose();
					_fname = fileName;
					return;
                }
            }
            FStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
            unzip = new GZipStream(FStream, CompressionMode.Decompress);
            FStream.Position = 0;
            // The buffer is eight times the file length, so a 1,000-byte file gets 8,000 bytes. It
            // is filled by a single Read call.
            byte[] data = new byte[FStream.Length * 8];
            int len;
            if (fCompressedLayout)
            {
                len = unzip.Read(data, 0, data.Length);
            }
            else
            {
                len = FStream.Read(data, 0, data.Length);
            }

            FStream.Close();
            string g = Encoding.UTF8.GetString(data, 0, len);

            try
            {
                // An empty file is skipped and malformed XML is ignored. Either way the repository
                // is left as it was.
                if(!string.IsNullOrEmpty(g)) {
                    RepositoryDom.LoadXml(g);
                }
            }catch(XmlException){
            }catch{
                throw;
            }
            // Makes sure a "Layouts" root exists whenever the file held no element.
            if (RepositoryDom.DocumentElement==null){
                XmlNode n = RepositoryDom.CreateNode(XmlNodeType.Element, "Layouts", null);
                RepositoryDom.AppendChild(n);
            }
			_fname = fileName;
        }
   
        /// <summary>
        /// Check-in the layout of GridEX. CheckIn, in the context of this 
        /// manager is the process to save the changes to the repository.
        /// </summary>
        /// <param name="owner">GridEX object.</param>
		private void checkin_JanusGridEX(GridEX owner) {
            if (owner == null) { return; }
			// Sources are tried in this order: the grid's layout object, its design-time layout
			// string, its CurrentLayout string, and finally an empty GridEXLayoutData element.
			GridEXLayout gridlayout=owner.GetLayout();
			string data;
			if(gridlayout!=null){
				data=gridlayout.LayoutString;
			}else if(owner.DesignTimeLayout!=null&&!string.IsNullOrEmpty(owner.DesignTimeLayout.LayoutString)){
				data=owner.DesignTimeLayout.LayoutString;
			}else if(owner.CurrentLayout!=null && !string.IsNullOrEmpty(owner.CurrentLayout.LayoutString)){
				data = owner.CurrentLayout.LayoutString;
			}else {
				data="<GridEXLayoutData></GridEXLayoutData>";
			}
			ldom.LoadXml(data);
			// Only the layout's root element is stored, as the single child of the control's
			// PropBag.
			checkin_layout(owner,ldom.FirstChild);
		}

        /// <exclude />
        /// <summary>
        /// Check-out the layout of GridEX. 
        /// </summary>
        /// <param name="owner">GridEX object.</param>
        private void checkout_JanusGridEX(GridEX owner){
            XmlNode n = checkout_layout(owner);
			if (n == null) { return; }
			GridEXLayout g=new Janus.Windows.GridEX.GridEXLayout();
			// The PropBag's inner XML is the GridEXLayoutData element stored at check-in, which is
			// why the lookups below start from it.
			g.LayoutString=n.InnerXml;
            try
            {
                owner.LoadLayout(g);
                XmlNode tempNode = n.SelectSingleNode("GridEXLayoutData/View");
                if (tempNode != null)
                {
                    // View, ExpandableCards and HideSelection are reapplied from their stored text
                    // after LoadLayout. A value that fails to parse ends the sequence, so the
                    // later settings stay unchanged.
                    owner.View = (Janus.Windows.GridEX.View)Enum.Parse(typeof(Janus.Windows.GridEX.View), tempNode.FirstChild.Value);
                }

                tempNode = n.SelectSingleNode("GridEXLayoutData/ExpandableCards");
                if (tempNode != null)
                {
                    owner.ExpandableCards = Convert.ToBoolean(tempNode.FirstChild.Value, CultureInfo.InvariantCulture);
                }

                tempNode = n.SelectSingleNode("GridEXLayoutData/HideSelection");
                if (tempNode != null)
                {
                    owner.HideSelection = (Janus.Windows.GridEX.HideSelection)Enum.Parse(typeof(Janus.Windows.GridEX.HideSelection), tempNode.FirstChild.Value);
                }
            }
            catch (XPathException) { 
            }catch(XmlException){
            }catch(ArgumentNullException){
            }catch(ArgumentException){
            }catch{
                throw;
            }
		}

        /// <summary>
        /// Check-in the layout of TextBox. CheckIn, in the context of this 
        /// manager is the process to save the changes to the repository.
        /// </summary>
        /// <param name="owner">TextBox object.</param>
        private void checkin_TextBox(TextBox owner) {
            XmlNode locnode = RepositoryDom.CreateNode(XmlNodeType.Element, "Location", "");
            XmlNode propnode = RepositoryDom.CreateNode(XmlNodeType.Attribute, "X", "");
            // Invariant culture keeps the stored numbers readable under any locale.
            propnode.Value = owner.Location.X.ToString(CultureInfo.InvariantCulture);
            locnode.Attributes.SetNamedItem(propnode);
            propnode = RepositoryDom.CreateNode(XmlNodeType.Attribute, "Y", "");
            propnode.Value = owner.Location.Y.ToString(CultureInfo.InvariantCulture);
            locnode.Attributes.SetNamedItem(propnode);
            // Only the location is stored, and each check-in saves the whole file.
            checkin_layout(owner,locnode);

        }

        #region TextBox checkin/out

        /// <summary>
        /// Check-out the layout of TextBox.
        /// </summary>
        /// <param name="owner">TextBox object.</param>
        private void checkout_TextBox(TextBox owner) {
            XmlNode mynode = checkout_layout(owner);
            if (mynode == null) { return; }
            XmlNode loc = mynode.SelectSingleNode("Location");
            if (loc == null) { return; }
            Point temp = new Point(Convert.ToInt32(loc.Attributes["X"].Value, CultureInfo.InvariantCulture), Convert.ToInt32(loc.Attributes["Y"].Value, CultureInfo.InvariantCulture));
            owner.Location = temp;
		}
        #endregion TextBox checkin/out


        /// <summary>
        /// Add the layout of the control to the repository
        /// </summary>
        /// <param name="belonger"></param>
        /// <param name="dataLayout"></param>
        private void checkin_layout(Control belonger,XmlNode dataLayout) {
            // Replaces whatever the PropBag held, then writes the whole repository to disk.
            this.get_propertybag(belonger).InnerXml = dataLayout.OuterXml;
            this.save_tofile(_fname);
        }

        /// <summary>
        /// Retrieve the layout of the control
        /// </summary>
        /// <param name="owner">The control</param>
        /// <returns>The XmlNode of its layout</returns>
        private XmlNode checkout_layout(Control owner){
            // The PropBag is created if it is absent, so a control that was never stored gets an
            // empty node rather than null.
            return get_propertybag(owner);
        }

        /// <summary>
        /// Get the layout node of the control. if not exsists, create it.
        /// </summary>
        /// <param name="owner">the owner of the layout</param>
        /// <returns></returns>
        private XmlNode get_propertybag(Control owner) {
            // Layouts are stored at Layouts/<form name>/<control name>/PropBag. Both names become
            // element names, so they must be valid XML names. Two controls with the same Name on
            // one form share a node.
            string root = "Layouts/";
            XmlNode rtNode=this.RepositoryDom.SelectSingleNode("Layouts");
            if(rtNode==null){
                rtNode=RepositoryDom.CreateNode(XmlNodeType.Element,"Layouts","");
                RepositoryDom.AppendChild(rtNode);
            }

            // The control must be on a form, because FindForm returns null otherwise.
            string nodename = owner.FindForm().Name;
            XmlNode fNode=RepositoryDom.SelectSingleNode(root+nodename);
            if(fNode==null) {
                fNode=RepositoryDom.CreateNode(XmlNodeType.Element,nodename,"");
                rtNode.AppendChild(fNode);
            }

            nodename += "/";
            string address = owner.Name;
            XmlNode lNode=RepositoryDom.SelectSingleNode(root+nodename+address);
            if(lNode==null) {
                lNode=RepositoryDom.CreateNode(XmlNodeType.Element,address,"");
                fNode.AppendChild(lNode);
				// The Type attribute records the control's runtime type name. It is written only
				// when the control's node is first created.
				XmlNode propnode = RepositoryDom.CreateNode(XmlNodeType.Attribute, "Type", null);
				propnode.Value = owner.GetType().ToString();
				lNode.Attributes.SetNamedItem(propnode);
            } 

            XmlNode layoutNode=RepositoryDom.SelectSingleNode(root+nodename+address+"/PropBag");
            if(layoutNode==null) {
                layoutNode=RepositoryDom.CreateNode(XmlNodeType.Element,"PropBag","");
                lNode.AppendChild(layoutNode); 
            }
            return layoutNode;
        }
       
        /// <summary>
        /// For design time use. The layout of the control would be displayed in the
        /// tree-view window.
        /// </summary>
        /// <param name="xnode">The layout node of the control</param>
        /// <param name="tnode">The layout node of the tree-view control</param>
        private void copy_mirror(XmlNode xnode,TreeNode tnode){
            if(xnode==null || tnode==null) { return; }
            string temp;
            for(int i = 0;i<xnode.ChildNodes.Count;i++){
				// Each tree label is the node name, then its value, then its attributes: <Location
				// X="5" Y="7"/> shows as "Location X=5 Y=7", and a text node shows as "#text"
				// followed by its text.
				XmlNode newnode=xnode.ChildNodes[i];
				if(newnode.Name==null){temp="";}
                else{temp=newnode.Name.ToString();}
				if(newnode.Value!=null){	temp+=" "+newnode.Value.ToString();	}
				if(newnode.Attributes!=null){
					for(int j=0;j<xnode.ChildNodes[i].Attributes.Count;j++){
						temp+=" "+newnode.Attributes[j].Name+"="+newnode.Attributes[j].Value.ToString();
					}
				}
				TreeNode tempnode= tnode.Nodes.Add(temp);
				copy_mirror(newnode,tempnode);
			}
            
        }

        #endregion  
	}
}
