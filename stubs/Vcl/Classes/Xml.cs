// Stands in for the XmlIntf and XmlDoc units (IXMLNode, IXMLNodeList, IXMLDocument) over System.Xml.
using System;
using System.Globalization;
using System.Xml;

namespace Borland.Vcl
{
	public interface IXMLNode
	{
		string GetText();
		void SetText(string Value);
		string GetNodeName();
		IXMLNode GetParentNode();
		IXMLNodeList GetChildNodes();
		IXMLNode AddChild(string TagName);
		IXMLNode AddChild(string TagName, int Index);
		object GetAttribute(string AttrName);
		void SetAttribute(string AttrName, object Value);
		bool HasAttribute(string Name);
		void DeleteChildren();
	}

	public interface IXMLNodeList
	{
		int GetCount();
		IXMLNode GetNode(int Index);
		IXMLNode GetNode(string Name);
		IXMLNode GetNode(object IndexOrName);
		IXMLNode GetNode(OleVariant IndexOrName);
		IXMLNode Last();
	}

	public interface IXMLDocument
	{
		IXMLNode DocumentElement { get; }
		IXMLNode AddChild(string TagName);
		string XML { get; set; }
		void SaveToFile(string FileName);
		void LoadFromFile(string FileName);
	}

	class TXMLNode : IXMLNode
	{
		readonly XmlElement FElement;

		internal TXMLNode(XmlElement AElement)
		{
			FElement = AElement;
		}

		internal static IXMLNode Of(XmlNode ANode)
		{
			return ANode is XmlElement ? new TXMLNode((XmlElement)ANode) : null;
		}

		/// <summary>
		/// InnerText joins the text of all descendants. Delphi's IXMLNode.Text instead raises
		/// EXMLDocError for an element that does not hold a single text node.
		/// </summary>
		public string GetText() { return FElement.InnerText; }
		public void SetText(string Value) { FElement.InnerText = Value ?? ""; }
		public string GetNodeName() { return FElement.Name; }
		public IXMLNode GetParentNode() { return Of(FElement.ParentNode); }
		public IXMLNodeList GetChildNodes() { return new TXMLNodeList(FElement); }

		public IXMLNode AddChild(string TagName)
		{
			return AddChild(TagName, -1);
		}

		public IXMLNode AddChild(string TagName, int Index)
		{
			XmlElement e = FElement.OwnerDocument.CreateElement(TagName);
			XmlNodeList l = FElement.SelectNodes("*");
			if (Index < 0 || Index >= l.Count)
				FElement.AppendChild(e);
			else
				FElement.InsertBefore(e, l[Index]);
			return new TXMLNode(e);
		}

		public object GetAttribute(string AttrName)
		{
			XmlAttribute a = FElement.GetAttributeNode(AttrName);
			return a == null ? null : a.Value;
		}

		public void SetAttribute(string AttrName, object Value)
		{
			if (Value == null)
				FElement.RemoveAttribute(AttrName);
			else
				FElement.SetAttribute(AttrName, Convert.ToString(Value, CultureInfo.CurrentCulture));
		}

		public bool HasAttribute(string Name) { return FElement.HasAttribute(Name); }

		public void DeleteChildren()
		{
			foreach (XmlNode n in FElement.SelectNodes("*"))
				FElement.RemoveChild(n);
		}

		public override bool Equals(object obj)
		{
			return obj is TXMLNode && ((TXMLNode)obj).FElement == FElement;
		}

		public override int GetHashCode()
		{
			return FElement.GetHashCode();
		}
	}

	class TXMLNodeList : IXMLNodeList
	{
		readonly XmlElement FOwner;

		internal TXMLNodeList(XmlElement AOwner)
		{
			FOwner = AOwner;
		}

		/// <summary>
		/// Only element children are listed here. Delphi's ChildNodes also holds text, comment and
		/// other node types.
		/// </summary>
		XmlNodeList Items { get { return FOwner.SelectNodes("*"); } }

		public int GetCount() { return Items.Count; }

		public IXMLNode GetNode(int Index)
		{
			XmlNodeList l = Items;
			if (Index < 0 || Index >= l.Count)
				throw new ArgumentOutOfRangeException("Index");
			return TXMLNode.Of(l[Index]);
		}

		public IXMLNode GetNode(string Name)
		{
			foreach (XmlNode n in Items)
				if (n.Name == Name)
					return TXMLNode.Of(n);
			return new TXMLNode(FOwner).AddChild(Name, -1);
		}

		public IXMLNode GetNode(object IndexOrName)
		{
			string s = Convert.ToString(IndexOrName, CultureInfo.InvariantCulture);
			int i;
			if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
				return GetNode(i);
			return GetNode(s);
		}

		public IXMLNode GetNode(OleVariant IndexOrName)
		{
			return GetNode((object)IndexOrName);
		}

		public IXMLNode Last()
		{
			int n = GetCount();
			return n == 0 ? null : GetNode(n - 1);
		}
	}

	class TXMLDocument : IXMLDocument
	{
		XmlDocument FDocument = new XmlDocument();

		public IXMLNode DocumentElement { get { return TXMLNode.Of(FDocument.DocumentElement); } }

		public IXMLNode AddChild(string TagName)
		{
			if (FDocument.DocumentElement != null)
				FDocument.RemoveChild(FDocument.DocumentElement);
			return TXMLNode.Of(FDocument.AppendChild(FDocument.CreateElement(TagName)));
		}

		public string XML { get { return FDocument.OuterXml; } set { FDocument.LoadXml(value); } }
		public void SaveToFile(string FileName) { FDocument.Save(FileName); }
		public void LoadFromFile(string FileName) { FDocument.Load(FileName); }
	}
}

namespace Borland.Vcl.Units
{
	public static class XmlIntf
	{
	}

	public static class XmlDoc
	{
		public static IXMLDocument NewXMLDocument()
		{
			// Delphi's NewXMLDocument starts the document with a version 1.0 XML declaration; this
			// stub returns an empty XmlDocument with no declaration.
			return new TXMLDocument();
		}
	}
}
