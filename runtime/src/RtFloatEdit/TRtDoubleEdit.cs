/*
 * Publishes a double-valued edit control. Every property, stored_ method and event here uses new
 * to hide the matching member of TRtCustomDoubleEdit and forwards straight to base, adding only
 * Browsable and DefaultValue attributes. The class holds no state of its own, so every value lives
 * in the base control. Two nested classes tie a single shared instance to TRtDoubleEdit's type
 * handle. The event accessors are marked Synchronized, so for instance members they lock on the
 * control itself.
 */
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace RtFloatEdit {
/// <summary>
/// Because each member is declared with new rather than override, code holding a
/// TRtCustomDoubleEdit reference reaches the base member directly. Since every member here only
/// forwards, both paths give the same result; they differ only in the attributes a designer sees.
/// </summary>
[TUnitName("RtFloatEdit")]
public class TRtDoubleEdit : TRtCustomDoubleEdit
{
    /// <summary>
    /// Derives from Borland.Delphi.__na21253d601aa31a4612b438b and is bound to TRtDoubleEdit by the
    /// type handle its constructor stores.
    /// </summary>
    public class __ne5e86de86cc1293a19a974ff : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        /// <summary>
        /// The static initializer creates one instance when the type is first used, and every later
        /// read returns that same object.
        /// </summary>
        public static __ne5e86de86cc1293a19a974ff __nb235c1e93c71e7796b98d39c = new __ne5e86de86cc1293a19a974ff();

        public __ne5e86de86cc1293a19a974ff()
        {
            // Stores the handle of TRtDoubleEdit itself, not of this nested class, in
            // FInstanceTypeHandle, a field inherited from the base type.
            FInstanceTypeHandle = typeof(TRtDoubleEdit).TypeHandle;
        }
    }

    /// <summary>
    /// Adds no members apart from Instance and inherits the constructor above.
    /// </summary>
    public class MetaClass : __ne5e86de86cc1293a19a974ff
    {
        /// <summary>
        /// Points at the same object as __nb235c1e93c71e7796b98d39c, so both names reach one shared
        /// instance; new hides any inherited static member named Instance.
        /// </summary>
        public static new __ne5e86de86cc1293a19a974ff Instance = __nb235c1e93c71e7796b98d39c;
    }

    /// <summary>
    /// The getter and setter pass through unchanged; any conversion or validation tied to this flag
    /// happens in the base class.
    /// </summary>
    [Browsable(true)]
	new public bool AsDateTime 
    {
        get { return base.AsDateTime; }
        set { base.AsDateTime = value; }
    }
    [Browsable(true)]
	new public bool AsTimeSpan 
    {
        get { return base.AsTimeSpan; }
        set { base.AsTimeSpan = value; }
    }
    [Browsable(true)]
	new public bool DoHashes 
    {
        get { return base.DoHashes; }
        set { base.DoHashes = value; }
    }
    /// <summary>
    /// The string goes to the base as given. This class does not parse or check it.
    /// </summary>
    [Browsable(true)]
	new public string Format 
    {
        get { return base.Format; }
        set { base.Format = value; }
    }
    [Browsable(true)]
	new public double MinValue 
    {
        // No range check is done here. Whether MinValue may exceed MaxValue, and what happens to
        // Value when the bounds change, depends entirely on the base setters.
        get { return base.MinValue; }
        set { base.MinValue = value; }
    }
    [Browsable(true)]
	new public double MaxValue 
    {
        get { return base.MaxValue; }
        set { base.MaxValue = value; }
    }
    [Browsable(true)]
    new public RtPropertyLink.TRtPropertyLinks PropertyLinks{
        get{
            return base.PropertyLinks;
        }
        set{
            base.PropertyLinks = value;
        }
    }
    /// <summary>
    /// DefaultValue only tells designers and serializers which value counts as unchanged; it does
    /// not set the property. The starting value comes from the base constructor, and if the two
    /// differ the property is treated as modified.
    /// </summary>
    [DefaultValue(TAlign.alNone)]
    [Browsable(true)]
    new public TAlign Align
    {
        get { return base.Align; }
        set { base.Align = value; }
    }
    new public TAnchors Anchors
    {
        get { return base.Anchors; }
        set { base.Anchors = value; }
    }
    /// <summary>
    /// Returns the base decision unchanged. The other stored_ methods below follow the same pattern
    /// for their properties.
    /// </summary>
    new public bool stored_Anchors()
    {
        return base.stored_Anchors();
    }
    [DefaultValue(true)]
    [Browsable(true)]
    new public bool HideSelection
	{
		get { return base.HideSelection; }
		set { base.HideSelection = value; }
	}
    [DefaultValue(0)]
    [Browsable(true)]
    new public int MaxLength
    {
        get { return base.MaxLength; }
        set { base.MaxLength = value; }
    }
    [DefaultValue(true)]
    [Browsable(true)]
    new public bool AutoSelect
    {
        get { return base.AutoSelect; }
        set { base.AutoSelect = value; }
    }
    [Browsable(true)]
	[DefaultValue(true)]
	new public bool AutoSize 
    {
		get { return base.AutoSize; }
		set { base.AutoSize = value; }
	}
    [DefaultValue(TBorderStyle.bsSingle)]
    [Browsable(true)]
    new public TBorderStyle BorderStyle
    {
        get { return base.BorderStyle; }
        set { base.BorderStyle = value; }
    }
    new public TColor Color
    {
        get { return base.Color; }
        set { base.Color = value; }
    }
    new public bool stored_Color()
    {
        return base.stored_Color();
    }
    new public bool Ctl3D
    {
        get { return base.Ctl3D; }
        set { base.Ctl3D = value; }
    }
    new public bool stored_Ctl3D()
    {
        return base.stored_Ctl3D();
    }
    /// <summary>
    /// The default is given as a short literal, not as a TCursor value. The same applies to
    /// TabOrder below.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)(-12))]
    new public TCursor DragCursor
    {
        get { return base.DragCursor; }
        set { base.DragCursor = value; }
    }
    [DefaultValue(TDragMode.dmManual)]
    [Browsable(true)]
    new public TDragMode DragMode
    {
        get { return base.DragMode; }
        set { base.DragMode = value; }
    }
    new public bool Enabled
    {
        get { return base.Enabled; }
        set { base.Enabled = value; }
    }
    new public bool stored_Enabled()
    {
        return base.stored_Enabled();
    }
    new public TFont Font
    {
        get { return base.Font; }
        set { base.Font = value; }
    }
    new public bool stored_Font()
    {
        return base.stored_Font();
    }
    [Browsable(true)]
    [DefaultValue(false)]
    new public bool ParentColor
    {
        get { return base.ParentColor; }
        set { base.ParentColor = value; }
    }
    [Browsable(true)]
    [DefaultValue(true)]
    new public bool ParentCtl3D
    {
        get { return base.ParentCtl3D; }
        set { base.ParentCtl3D = value; }
    }
    [DefaultValue(true)]
    [Browsable(true)]
    new public bool ParentFont
    {
        get { return base.ParentFont; }
        set { base.ParentFont = value; }
    }
    [Browsable(true)]
    [DefaultValue(true)]
    new public bool ParentShowHint
    {
        get { return base.ParentShowHint; }
        set { base.ParentShowHint = value; }
    }
    [Browsable(true)]
    new public TPopupMenu PopupMenu
    {
        get { return base.PopupMenu; }
        set { base.PopupMenu = value; }
    }
    [DefaultValue(false)]
    [Browsable(true)]
    new public bool ReadOnly
    {
        get { return base.ReadOnly; }
        set { base.ReadOnly = value; }
    }
    new public bool ShowHint
    {
        get { return base.ShowHint; }
        set { base.ShowHint = value; }
    }
    new public bool stored_ShowHint()
    {
        return base.stored_ShowHint();
    }
    [Browsable(true)]
    [DefaultValue((short)(-1))]
    new public TTabOrder TabOrder
    {
        get { return base.TabOrder; }
        set { base.TabOrder = value; }
    }
    [Browsable(true)]
    [DefaultValue(true)]
    new public bool TabStop
    {
        get { return base.TabStop; }
        set { base.TabStop = value; }
    }
    /// <summary>
    /// Reads and writes the numeric value with no clamping here, so any use of MinValue and
    /// MaxValue happens in the base.
    /// </summary>
    [Browsable(true)]
    new public double Value
    {
        get { return base.Value; }
        set { base.Value = value; }
    }
    new public bool Visible
    {
        get { return base.Visible; }
        set { base.Visible = value; }
    }
    new public bool stored_Visible()
    {
        return base.stored_Visible();
    }
	/// <summary>
	/// Synchronized on an instance method locks on this object for the whole call. Callers on other
	/// threads therefore wait until the current get, set, add or remove on the same control
	/// finishes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	new public TNotifyEvent get_OnValueChanged()
	{
		return base.get_OnValueChanged();
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	new public void set_OnValueChanged(TNotifyEvent Value)
	{
		base.set_OnValueChanged(Value);
	}
	/// <summary>
	/// Unlike the handlers below, this is a real event, so callers attach with += and detach with
	/// -= through the base event. The get_ and set_ methods above reach the same base handler by a
	/// second route.
	/// </summary>
	new public event TNotifyEvent OnValueChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {base.OnValueChanged += value;}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {base.OnValueChanged -= value;}
	}
	/// <summary>
	/// These handlers are properties of delegate type, not events. Assigning one calls the base
	/// setter, and reading one returns whatever the base holds.
	/// </summary>
	new public TNotifyEvent OnClick
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnClick; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnClick = value; }
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	new public bool stored_OnClick()
	{
		return base.stored_OnClick();
	}
	new public TNotifyEvent OnDblClick
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnDblClick; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnDblClick = value; }
	}
	new public TDragDropEvent OnDragDrop
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnDragDrop; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnDragDrop = value; }
	}
	new public TDragOverEvent OnDragOver
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnDragOver; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnDragOver = value; }
	}
	new public TEndDragEvent OnEndDrag
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnEndDrag; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnEndDrag = value; }
	}
	new public TNotifyEvent OnEnter
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnEnter; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnEnter = value; }
	}
	new public TNotifyEvent OnExit
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnExit; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnExit = value; }
	}
	new public TKeyEvent OnKeyDown
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnKeyDown; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnKeyDown = value; }
	}
	new public TKeyPressEvent OnKeyPress
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnKeyPress; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnKeyPress = value; }
	}
	new public TKeyEvent OnKeyUp
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnKeyUp; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnKeyUp = value; }
	}
	new public TMouseEvent OnMouseDown
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnMouseDown; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnMouseDown = value; }
	}
	new public TMouseMoveEvent OnMouseMove
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnMouseMove; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnMouseMove = value; }
	}
	new public TMouseEvent OnMouseUp
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnMouseUp; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnMouseUp = value; }
	}
	new public TStartDragEvent OnStartDrag
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		get { return base.OnStartDrag; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { base.OnStartDrag = value; }
	}

        /// <summary>
        /// Passes AOwner to the base constructor and adds nothing, so every starting value of the
        /// properties above is set by TRtCustomDoubleEdit.
        /// </summary>
        public TRtDoubleEdit(System.ComponentModel.Component AOwner):base(AOwner)
        {
        }
    }
}
