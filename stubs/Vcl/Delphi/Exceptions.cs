// Stands in for the exception classes (ERangeError, EConvertError, EExternal) and ExceptionHelper.
using System;
using Borland.Delphi;

namespace Borland.Delphi
{
	/// <summary>
	/// Derives straight from Exception here, whereas Delphi puts ERangeError under EIntError.
	/// </summary>
	public class ERangeError : Exception
	{
		public ERangeError(string Msg) : base(Msg)
		{
		}

		public class RangeErrorClass : ClassRef
		{
			public static RangeErrorClass __nb235c1e93c71e7796b98d39c = new RangeErrorClass();
			public static RangeErrorClass Instance = __nb235c1e93c71e7796b98d39c;
			public static RangeErrorClass Instance2 = __nb235c1e93c71e7796b98d39c;

			public RangeErrorClass()
			{
				FInstanceTypeHandle = typeof(ERangeError).TypeHandle;
			}
		}
	}

	public class EConvertError : Exception
	{
		public EConvertError(string Msg) : base(Msg)
		{
		}
	}
}

namespace Borland.Vcl
{
	public class EExternal : Exception
	{
		public EExternal(string Msg) : base(Msg)
		{
		}
	}

	public static class ExceptionHelper
	{
		public static Exception CreateFmt(TClass AClass, string Msg, object[] Args)
		{
			return (Exception)Activator.CreateInstance(AClass.InstanceType, Borland.Vcl.Units.SysUtils.Format(Msg, Args));
		}
	}
}
