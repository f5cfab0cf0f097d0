// Stands in for the XmlIntf and XmlDoc units (IXMLNode, IXMLNodeList, IXMLDocument, TXMLDocument) over System.Xml.
using System;
using System.Globalization;
using System.Xml;

namespace Borland.Vcl
{
	public interface IXMLNode
	{
		string Text { get; set; }
		string GetText();
		void SetText(string Value);
		string GetNodeName();
		string NodeName { get; }
		IXMLNode GetParentNode();
		IXMLNodeList GetChildNodes();
		IXMLNodeList ChildNodes { get; }
		IXMLNode AddChild(string TagName, int Index);
		IXMLNode AddChild(string TagName);
		object GetAttribute(string AttrName);
		void SetAttribute(string AttrName, object Value);
		bool HasAttribute(string Name);
		bool HasChildNodes { get; }
		void DeleteChildren();
		XmlElement DOMNode { get; }
	}

	public interface IXMLNodeList
	{
		int GetCount();
		int Count { get; }
		IXMLNode GetNode(int Index);
		IXMLNode GetNode(string Name);
		IXMLNode GetNode(object IndexOrName);
		IXMLNode First();
		IXMLNode Last();
		int IndexOf(IXMLNode Node);
		void Delete(int Index);
		void Clear();
	}

	public interface IXMLDocument
	{
		IXMLNode DocumentElement { get; set; }
		IXMLNode GetDocumentElement();
		IXMLNode AddChild(string TagName);
		bool Active { get; set; }
		string XML { get; set; }
		void SaveToFile(string FileName);
		void LoadFromFile(string FileName);
		XmlDocument DOMDocument { get; }
	}

	class TXMLNode : IXMLNode
	{
		readonly XmlElement FElement;

		internal TXMLNode(XmlElement AElement)
		{
			FElement = AElement;
		}

		internal static IXMLNode Of(XmlNode AElement)
		{
			return AElement is XmlElement ? new TXMLNode((XmlElement)AElement) : null;
		}

		public XmlElement DOMNode { get { return FElement; } }
		public string Text { get { return FElement.InnerText; } set { FElement.InnerText = value ?? ""; } }
		public string GetText() { return Text; }
		public void SetText(string Value) { Text = Value; }
		public string NodeName { get { return FElement.Name; } }
		public string GetNodeName() { return FElement.Name; }
		public IXMLNode GetParentNode() { return Of(FElement.ParentNode); }
		public IXMLNodeList ChildNodes { get { return new TXMLNodeList(FElement); } }
		public IXMLNodeList GetChildNodes() { return ChildNodes; }
		public bool HasChildNodes { get { return FElement.HasChildNodes; } }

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

		XmlNodeList Items { get { return FOwner.SelectNodes("*"); } }

		public int Count { get { return Items.Count; } }
		public int GetCount() { return Count; }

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
			return new TXMLNode(FOwner).AddChild(Name);
		}

		public IXMLNode GetNode(object IndexOrName)
		{
			string s = Convert.ToString(IndexOrName, CultureInfo.InvariantCulture);
			int i;
			if (IndexOrName is int || IndexOrName is short || IndexOrName is long || IndexOrName is byte || int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
				return GetNode(int.Parse(s, CultureInfo.InvariantCulture));
			return GetNode(s);
		}

		public IXMLNode First() { return Count == 0 ? null : GetNode(0); }
		public IXMLNode Last() { int n = Count; return n == 0 ? null : GetNode(n - 1); }

		public int IndexOf(IXMLNode Node)
		{
			XmlNodeList l = Items;
			for (int i = 0; i < l.Count; i++)
				if (l[i] == Node.DOMNode)
					return i;
			return -1;
		}

		public void Delete(int Index) { FOwner.RemoveChild(Items[Index]); }

		public void Clear() { new TXMLNode(FOwner).DeleteChildren(); }
	}

	public class TXMLDocument : IXMLDocument
	{
		XmlDocument FDocument = new XmlDocument();

		public TXMLDocument() { }

		public XmlDocument DOMDocument { get { return FDocument; } }
		public bool Active { get { return true; } set { } }

		public IXMLNode DocumentElement
		{
			get { return TXMLNode.Of(FDocument.DocumentElement); }
			set
			{
				if (FDocument.DocumentElement != null)
					FDocument.RemoveChild(FDocument.DocumentElement);
				FDocument.AppendChild(FDocument.ImportNode(value.DOMNode, true));
			}
		}

		public IXMLNode GetDocumentElement() { return DocumentElement; }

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
			return new TXMLDocument();
		}

		public static IXMLDocument LoadXMLDocument(string FileName)
		{
			TXMLDocument d = new TXMLDocument();
			d.LoadFromFile(FileName);
			return d;
		}
	}
}
