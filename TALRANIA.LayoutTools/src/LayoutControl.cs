using System;
using System.Xml.XPath;

namespace TALRANIA.LayoutTools{
	/// <summary>
	/// LayoutControl is responsible for managing layout data to be saved, 
	/// the uderlying structure of the data is a composite structure composed earlyer.
	/// </summary>
	public class LayoutControl:XmlLayout{

		System.Xml.XmlDocument lDom=new System.Xml.XmlDocument();
		/// <summary>
		/// Starts with one empty root element named after the layout, so "Main" gives Data
		/// "&lt;Main /&gt;". The name must be a valid XML element name.
		/// </summary>
		public LayoutControl(string name):base(""){
			System.Xml.XmlNode n=lDom.CreateNode(System.Xml.XmlNodeType.Element,name,null);
			lDom.AppendChild(n);
			base.LayoutId=name;
			this.Data = lDom.OuterXml;
		}

		public LayoutControl(IXPathNavigable dataSource):base("") {
			try {
				System.Xml.XmlNode src = dataSource as System.Xml.XmlNode;
				if(src == null || src is System.Xml.XmlDocument) {
					lDom.XmlResolver = null;
					lDom.LoadXml(dataSource.CreateNavigator().OuterXml);
				}else{
					lDom.AppendChild(lDom.ImportNode(src, true));
				}
			}catch(System.InvalidOperationException){
			}catch(System.ArgumentException){
			}catch{
				throw;
			}
			// The layout id is the name of the root element of lDom.
			base.LayoutId = lDom.DocumentElement.Name;
			this.Data = lDom.OuterXml;
		}

		public LayoutControl(string layoutData, string name):base(""){
			// Stops LoadXml from resolving external resources that the data refers to.
			lDom.XmlResolver = null;
			try {
				if(!string.IsNullOrEmpty(layoutData)) {
					lDom.LoadXml(layoutData);
				}
			}catch(System.Xml.XmlException){
			}catch(System.NullReferenceException){
			}catch{
				throw;
			}

			// Empty or malformed data leaves lDom empty, so a root named after name is used
			// instead: "" with "Main" gives "<Main />".
			if(lDom.DocumentElement==null) {
				System.Xml.XmlNode n=lDom.CreateNode(System.Xml.XmlNodeType.Element, name, null);
				lDom.AppendChild(n);
			}
			base.LayoutId = lDom.DocumentElement.Name;
			this.Data=lDom.OuterXml;
		}

		/// <summary>
		/// With the LayoutControl, you are free to place any type of data on it.
		/// You can create a data node and put the data under it(type of string or xml string)
		/// then you control all the other objects' layout inside one data layout.
		/// This also provide another level of flexsability.
		/// </summary>
		/// <param name="dataName"></param>
		/// <param name="data"></param>
		public void SetData(string dataName, string data){
			System.Xml.XmlNode dNode = get_data_node(dataName);
			// The value is stored as element text, so any markup in it is escaped rather than
			// parsed. Data is a string snapshot and has to be refreshed after each change.
			dNode.InnerText = data;
			this.Data=lDom.OuterXml;
		}

		public string GetData(string dataName){
			// An absent name is created as an empty element, so reading it returns an empty
			// string.
			System.Xml.XmlNode dNode = get_data_node(dataName);
			return dNode.InnerText;
		}

		/// <summary>
		/// Remove the the data named 'dataName' from the LayoutNode.
		/// </summary>
		/// <param name="dataName"></param>
		public void RemoveData(string dataName){
			System.Xml.XmlNode layoutNode=lDom.DocumentElement;
			// get_data_node adds the node if it is absent, so there is always a child to remove.
			System.Xml.XmlNode dataNode = get_data_node(dataName);

			if(layoutNode!=null){
				try {
					layoutNode.RemoveChild(dataNode);
				}catch(System.ArgumentException){
				}catch(System.NullReferenceException){
				}catch{
					throw;
				}
			}
			this.Data=lDom.OuterXml;
		}

		/// <summary>
		/// get a list of the layout data controlled by this LayoutControl
		/// </summary>
		/// <returns></returns>
		public string[] GetNameList() {
			System.Xml.XmlNode layoutNode=lDom.DocumentElement;
			string[] list;
			if(layoutNode==null) {
				list=new string[0];
			}else{
				list=new string[layoutNode.ChildNodes.Count];
			}

			for(int i=0;i<list.Length;i++){
				list[i]=layoutNode.ChildNodes[i].Name;
			}
			return list; 
		}

		#region Private members

		private System.Xml.XmlNode get_data_node(string dataName){
			System.Xml.XmlNode layoutNode=lDom.SelectSingleNode(LayoutId);
			if(layoutNode==null){
				System.Xml.XmlNode temp=lDom.CreateNode(System.Xml.XmlNodeType.Element, LayoutId,null);
				layoutNode=lDom.AppendChild(temp);
			}

			// dataName is used both as an XPath step and as an element name.
			System.Xml.XmlNode dataNode = lDom.SelectSingleNode(LayoutId + "/" +dataName);
			if(dataNode==null){
				dataNode = lDom.CreateNode(System.Xml.XmlNodeType.Element, dataName, null);
				layoutNode.AppendChild(dataNode);
			}
			return dataNode;
		}
		#endregion  
	}
}
