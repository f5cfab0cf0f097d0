/*
 * Declares design-time editors for the RtDesign unit. Most are property editors built on the VCL
 * design library's string, enum, class, component, font and generic property editor bases; the
 * last five are component editors built on TComponentEditor. Each class declares only a
 * constructor that passes its arguments unchanged to its base, so all editing behavior comes from
 * the base chain. TRtArrowSettingsEditor, TRtFieldProperty and TRtAxisEditor also serve as bases
 * for other classes here.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl.Design;

namespace RtDesign
{
    /// <summary>
    /// The attribute records RtDesign as the Delphi unit this type belongs to, and every class in
    /// this file carries the same tag.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtRichCaptionEditor : TStringProperty
	{
		/// <summary>
		/// ADesigner and APropCount go to the TStringProperty constructor as received, and every
		/// property editor below forwards them the same way.
		/// </summary>
		public TRtRichCaptionEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtContentAlignmentEditor : TEnumProperty
	{
		public TRtContentAlignmentEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    /// <summary>
    /// Base of six editors below (axis arrow, area, gradient, simple line, line and point symbol),
    /// so anything added to this class reaches all of them through TClassProperty's chain.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtArrowSettingsEditor : TClassProperty
	{
		public TRtArrowSettingsEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtAxisArrowEditor : TRtArrowSettingsEditor
	{
		/// <summary>
		/// This derives from TRtArrowSettingsEditor rather than from TClassProperty directly,
		/// unlike TRtCaptionListEditor.
		/// </summary>
		public TRtAxisArrowEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtAreaSettingsEditor : TRtArrowSettingsEditor
	{
		public TRtAreaSettingsEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtGradientSettingsEditor : TRtArrowSettingsEditor
	{
		public TRtGradientSettingsEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtSimpleLineSettingsEditor : TRtArrowSettingsEditor
	{
		public TRtSimpleLineSettingsEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtLineSettingsEditor : TRtArrowSettingsEditor
	{
		public TRtLineSettingsEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtPointSymbolSettingsEditor : TRtArrowSettingsEditor
	{
		public TRtPointSymbolSettingsEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtCaptionListEditor : TClassProperty
	{
		public TRtCaptionListEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    /// <summary>
    /// Like TRtContentAlignmentEditor, this derives from TEnumProperty directly rather than from
    /// another class in this file.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtNotSortedEnum : TEnumProperty
	{
		public TRtNotSortedEnum(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    /// <summary>
    /// The master, X and Y axis properties and the two that follow all share TComponentProperty as
    /// their direct base.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtMasterAxisProperty : TComponentProperty
	{
		public TRtMasterAxisProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtXAxisProperty : TComponentProperty
	{
		public TRtXAxisProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtYAxisProperty : TComponentProperty
	{
		public TRtYAxisProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtNotMeComponentsProperty : TComponentProperty
	{
		public TRtNotMeComponentsProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtDoubleVectorProperty : TComponentProperty
	{
		public TRtDoubleVectorProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtFontProperty : TFontProperty
	{
		public TRtFontProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    /// <summary>
    /// TRtVariablesPropEditor, TRtLegendOrderPropEditor and TRtFieldProperty start from the generic
    /// TPropertyEditor, not from a typed base such as TStringProperty.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtVariablesPropEditor : TPropertyEditor
	{
		public TRtVariablesPropEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtLegendOrderPropEditor : TPropertyEditor
	{
		public TRtLegendOrderPropEditor(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    /// <summary>
    /// TRtNumberFieldProperty extends this class, so it inherits whatever TRtFieldProperty gains.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtFieldProperty : TPropertyEditor
	{
		public TRtFieldProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtNumberFieldProperty : TRtFieldProperty
	{
		public TRtNumberFieldProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

    /// <summary>
    /// Component editors take the component first and the designer second, the reverse of the
    /// property editors' designer-first order, and forward both unchanged.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtGraphEditor : TComponentEditor
	{
		public TRtGraphEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

    /// <summary>
    /// Shared base of TRtLegendEditor and TRtSeriesEditor, which reach TComponentEditor only
    /// through this class.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtAxisEditor : TComponentEditor
	{
		public TRtAxisEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtLegendEditor : TRtAxisEditor
	{
		public TRtLegendEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

    [TUnitName("RtDesign")]
	public class TRtSeriesEditor : TRtAxisEditor
	{
		public TRtSeriesEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

    /// <summary>
    /// This derives straight from TComponentEditor, outside the TRtAxisEditor chain, as
    /// TRtGraphEditor does.
    /// </summary>
    [TUnitName("RtDesign")]
	public class TRtVectorsEditor : TComponentEditor
	{
		public TRtVectorsEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

}
