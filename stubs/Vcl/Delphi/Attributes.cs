// Stands in for the attributes and marker types of the Borland.Delphi and Borland.Vcl namespaces.
using System;

namespace Borland.Delphi
{
	public enum MethodKind { mkSelector }

	public enum TMethodKind { mkProcedure, mkFunction, mkConstructor, mkDestructor, mkClassProcedure, mkClassFunction }

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class TUnitNameAttribute : Attribute
	{
		public string UnitName;

		public TUnitNameAttribute(string UnitName)
		{
			this.UnitName = UnitName;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TResourceKeyStringAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TMethodAttribute : Attribute
	{
		public uint Kind;

		public TMethodAttribute(uint Kind)
		{
			this.Kind = Kind;
		}

		public TMethodAttribute(MethodKind Kind)
		{
			this.Kind = (uint)Kind;
		}

		public TMethodAttribute(TMethodKind Kind)
		{
			this.Kind = (uint)Kind;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TAliasTypeAttribute : Attribute
	{
		public Type AliasType;

		public TAliasTypeAttribute(Type AliasType)
		{
			this.AliasType = AliasType;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TAliasAttribute : Attribute
	{
		public Type AliasType;

		public TAliasAttribute(Type AliasType)
		{
			this.AliasType = AliasType;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class MessageMethodAttribute : Attribute
	{
		public int Message;

		public MessageMethodAttribute(int Msg)
		{
			this.Message = Msg;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TSetElementTypeAttribute : Attribute
	{
		public Type ElementType;

		public TSetElementTypeAttribute(Type ElementType)
		{
			this.ElementType = ElementType;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TIdentifierAttribute : Attribute
	{
		public string Identifier;

		public TIdentifierAttribute(string Identifier)
		{
			this.Identifier = Identifier;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class IInterfaceAttribute : Attribute
	{
	}

	public class TUniqueTypeModifier : Attribute
	{
	}
}

namespace Borland.Vcl
{
	[AttributeUsage(AttributeTargets.All)]
	public class TComponentNameAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public class VariantAttribute : Attribute
	{
	}

	public enum EditorBrowsableState { Always, Never, Advanced }

	[AttributeUsage(AttributeTargets.All)]
	public class EditorBrowsableAttribute : Attribute
	{
		public EditorBrowsableState State;

		public EditorBrowsableAttribute(EditorBrowsableState State)
		{
			this.State = State;
		}
	}
}

namespace Borland.Delphi.System
{
	static class UnitNamespace
	{
	}
}

namespace Borland.Delphi.Classes
{
	static class UnitNamespace
	{
	}
}

namespace Borland.Delphi.SysUtils
{
	static class UnitNamespace
	{
	}
}

namespace Borland.Delphi.Runtime
{
	static class UnitNamespace
	{
	}
}

namespace Borland.Delphi.Sequences
{
	static class UnitNamespace
	{
	}
}

namespace Borland.Delphi.Interop.ActiveX
{
	static class UnitNamespace
	{
	}
}

namespace Borland.Vcl.SysUtils
{
	static class UnitNamespace
	{
	}
}

namespace Borland.Vcl.Types
{
	static class UnitNamespace
	{
	}
}
