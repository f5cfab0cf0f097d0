/*
 * Extends a check box and a radio group with a property link, each bound by name to the property
 * that holds its value: "Checked" for the check box and "ItemIndex" for the radio group. In both,
 * a click runs the inherited handling and then passes the current value to the link, Loaded calls
 * the link once streaming is finished, and Destroy frees the link once.
 */
namespace RtStdLinked
{
	using Borland.Delphi;
	using Borland.Vcl;
	using RtPropertyLink;
	using System.ComponentModel;
	
	/// <summary>
	/// TCheckBox expanded about PropertyLinks
	/// </summary>
#pragma warning disable 1591
	[Borland.Delphi.TUnitNameAttribute("RtStdLinked")]
	public partial class TRtCheckBox : Borland.Vcl.TCheckBox
	{
		/// <summary>
		/// Descriptor whose single static instance records the TRtCheckBox type handle.
		/// </summary>
		public class __nfb1c2962f295c927b9e563b3 : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static __nfb1c2962f295c927b9e563b3 __nb235c1e93c71e7796b98d39c = new __nfb1c2962f295c927b9e563b3();

			public __nfb1c2962f295c927b9e563b3()
			{
				FInstanceTypeHandle = typeof(TRtCheckBox).TypeHandle;
			}
		}

		internal RtPropertyLink.TRtPropertyLinks FLink;
		/// <summary>
		/// Set after the first Destroy so repeated calls do nothing.
		/// </summary>
		internal bool Disposed_;
		public TRtCheckBox(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{ 
			// Binds the link to the "Checked" property that Click reports.
			this.FLink = new RtPropertyLink.TRtPropertyLinks(this, "Checked");
		}

		/// <summary>
		/// Destroy
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FLink.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		protected internal override void Click()
		{
			base.Click();
			// Runs after base.Click so the link receives the state as it stands after the
			// inherited click handling.
			FLink.SetLink(Checked);
		}
		
		protected internal override void Loaded()
		{
			// Called after the base Loaded, when property values from the stream are in place.
			base.Loaded();
			FLink.Modified();
			FLink.CheckLink();
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public RtPropertyLink.TRtPropertyLinks PropertyLinks
		{
			get
			{
				RtPropertyLink.TRtPropertyLinks Result = default(RtPropertyLink.TRtPropertyLinks);
				Result = FLink;
				return Result;
			}
			set
			{
				FLink = value;
			}
		}
		/// <summary>
		/// Forces the RtStdLinked unit class's static constructor to run before this type is first
		/// used.
		/// </summary>
		static TRtCheckBox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStdLinked.Units.RtStdLinked).TypeHandle);
		}
	}
	
	/// <summary>
	/// TRadioGroup expanded about PropertyLinks
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtStdLinked")]
	public partial class TRtRadioGroup : Borland.Vcl.TRadioGroup
	{
		public class __n048a66e718ec3c7e70f3e8bb : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static __n048a66e718ec3c7e70f3e8bb __nb235c1e93c71e7796b98d39c = new __n048a66e718ec3c7e70f3e8bb();

			public __n048a66e718ec3c7e70f3e8bb()
			{
				FInstanceTypeHandle = typeof(TRtRadioGroup).TypeHandle;
			}
		}

		internal RtPropertyLink.TRtPropertyLinks FLink;
		internal bool Disposed_;
		public TRtRadioGroup(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
			// Binds the link to "ItemIndex", the value Click reports.
			this.FLink = new RtPropertyLink.TRtPropertyLinks(this, "ItemIndex");
		}

		/// <summary>
		/// Destroy
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FLink.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		protected internal override void Click()
		{
			base.Click();
			// The index is read after the base click handling has run.
			FLink.SetLink(ItemIndex);
		}
		
		protected internal override void Loaded()
		{
			base.Loaded();
			FLink.Modified();
			FLink.CheckLink();
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public RtPropertyLink.TRtPropertyLinks PropertyLinks
		{
			get
			{
				RtPropertyLink.TRtPropertyLinks Result = default(RtPropertyLink.TRtPropertyLinks);
				Result = FLink;
				return Result;
			}
			set
			{
				FLink = value;
			}
		}
		/// <summary>
		/// Same unit initialization as TRtCheckBox.
		/// </summary>
		static TRtRadioGroup()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStdLinked.Units.RtStdLinked).TypeHandle);
		}
	}
#pragma warning restore 1591
}
