/*
 * Two standard VCL controls, a check box and a radio group, each own a TRtPropertyLinks object
 * bound to one of their own properties, Checked or ItemIndex. The link is created in the
 * constructor. After streamed loading it is told the property changed and then asked to check its
 * link. Destroy frees it before the base control is torn down.
 */
namespace RtStdLinked
{
    [global::Borland.Delphi.TUnitName("RtStdLinked")]
public partial class TRtCheckBox : global::Borland.Vcl.TCheckBox
{
    protected internal override void Loaded()
    {
        base.Loaded();
        // Runs only after base.Loaded, so the streamed property value is in place before the link
        // is marked modified and checked.
        FLink.Modified();
        FLink.CheckLink();
    }
    
    public TRtCheckBox(global::System.ComponentModel.Component AOwner) : base(AOwner)
    {
        FLink = new global::RtPropertyLink.TRtPropertyLinks(this, "Checked");
    }
    
    public override void Destroy()
    {
        // Disposed_ makes a second Destroy call a no-op, so FLink is freed only once.
        if (!Disposed_)
        {
            FLink.Free();
            base.Destroy();
            Disposed_ = true;
        }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public global::RtPropertyLink.TRtPropertyLinks PropertyLinks
    {
        get
        {
            global::RtPropertyLink.TRtPropertyLinks result = FLink;
            return result;
        }
        set
        {
            FLink = value;
        }
    }
    
    static TRtCheckBox()
    {
        // Forces the RtStdLinked unit's class constructor to run before this type is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStdLinked.Units.RtStdLinked).TypeHandle);
    }
}
    [global::Borland.Delphi.TUnitName("RtStdLinked")]
public partial class TRtRadioGroup : global::Borland.Vcl.TRadioGroup
{
    protected internal override void Loaded()
    {
        base.Loaded();
        FLink.Modified();
        FLink.CheckLink();
    }
    
    public TRtRadioGroup(global::System.ComponentModel.Component AOwner) : base(AOwner)
    {
        FLink = new global::RtPropertyLink.TRtPropertyLinks(this, "ItemIndex");
    }
    
    public override void Destroy()
    {
        if (!Disposed_)
        {
            FLink.Free();
            base.Destroy();
            Disposed_ = true;
        }
    }
    
    [global::System.ComponentModel.Browsable(true)]
    public global::RtPropertyLink.TRtPropertyLinks PropertyLinks
    {
        get
        {
            global::RtPropertyLink.TRtPropertyLinks result = FLink;
            return result;
        }
        set
        {
            FLink = value;
        }
    }
    
    static TRtRadioGroup()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStdLinked.Units.RtStdLinked).TypeHandle);
    }
}
}
