/*
 * Supplies design-time property editors for chart components: dialog editors for style objects,
 * caption lists, fonts and double arrays, an unsorted enumeration list, and filtered
 * component-reference lists. Each editor has a nested MetaClass singleton that records the
 * editor's type handle and its parent metaclass, and its factory override builds the editor, so
 * the designer can create the right editor from the class reference. Dialog editors read the
 * current object with GetObjValue and fill a modal form. They write back only on OK, call
 * Modified, and free the form in a finally block. Reference editors keep the designer's callback
 * in a field only during GetValues, and a per-name filter passes accepted names on to it.
 */
namespace RtDesign {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Vcl.Design;
  using Borland.Vcl.Design.Units;
  using System.Drawing;
  using Borland.Delphi;
  
  /// <summary>
  /// Dialog editor for arrow settings. It also serves as the base of the other style editors, which
  /// inherit its sub-property, read-only, dialog and multi-select attributes.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtArrowSettingsEditor : TClassProperty {
    /// <summary>
    /// Class-reference object for this editor. The constructor stores the editor's own type handle
    /// and sets FClassParent to the base property metaclass, so the metaclass chain follows the
    /// editor's inheritance.
    /// </summary>
    public class MetaClass : TClassProperty.TClassPropertyClass {
      /// <summary>
      /// One shared metaclass per editor type, created during static initialisation. Derived
      /// editors hide it with their own Instance.
      /// </summary>
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtArrowSettingsEditor).TypeHandle;
        FClassParent = TClassProperty.TClassPropertyClass.Instance;
      }

      /// <summary>
      /// Factory the designer calls through the metaclass to build an editor for a designer and a
      /// property count. Each derived metaclass overrides it, so calling it on a derived Instance
      /// yields the derived editor and not this one.
      /// </summary>
      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtArrowSettingsEditor(ADesigner, APropCount);
      }
    }
    
    /// <summary>
    /// Adds no state. The designer and the property count go straight to the base class.
    /// </summary>
    public TRtArrowSettingsEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    public override TPropertyAttributes GetAttributes() {
      TPropertyAttributes result;
      // Each attribute's ordinal is used as a bit position, and the bits are OR-ed into one set.
      // For example, an attribute with ordinal 3 adds 1 << 3 = 8. The dialog flag makes the
      // inspector call Edit, and read-only stops the value from being typed as text.
      result = (TPropertyAttributes) ((1 << (int) TPropertyAttribute.paSubProperties) | (1 << (int) TPropertyAttribute.paReadOnly) | (1 << (int) TPropertyAttribute.paDialog) | (1 << (int) TPropertyAttribute.paMultiSelect));
      return result;
    }
    
    /// <summary>
    /// Copies the arrow settings into the form's own Settings object instead of handing over the
    /// live object. The dialog therefore works on a copy, and changes reach the component only
    /// through the copy-back on OK.
    /// </summary>
    public override void Edit() {
      RtArrowSettings.TArrowSettingsForm PropEditorForm = null;
      RtStyles.TRtArrowSettings TempArrowSettings = null;
      object TempValue;
      // Anything that is not an arrow settings object, null included, skips the whole edit and
      // shows no dialog.
      TempValue = this.GetObjValue();
      if (TempValue is RtStyles.TRtArrowSettings) {
        TempArrowSettings = (RtStyles.TRtArrowSettings)TempValue;
        // Created without an owner, so nothing else frees it. The finally block below frees it on
        // every path once the form exists.
        PropEditorForm = new RtArrowSettings.TArrowSettingsForm(null);
        try
        {
          // Values above these limits are clamped before they are handed to the dialog; values at
          // or below them pass unchanged. The stored settings change only if the user confirms
          // with OK.
          if (TempArrowSettings.PointLength > 11.53333333333333) {
            // Take a stored length of 20: the dialog shows the limit, and on OK the limit rather
            // than 20 is written back. Clamping can therefore change the stored value even when
            // the user does not touch that field.
            PropEditorForm.Settings.PointLength = (float)11.533334f;
          }
          else {
            PropEditorForm.Settings.PointLength = TempArrowSettings.PointLength;
          }
          
          if (TempArrowSettings.InnerLength > 11.53333333333333) {
            PropEditorForm.Settings.InnerLength = (float)11.533334f;
          }
          else {
            PropEditorForm.Settings.InnerLength = TempArrowSettings.InnerLength;
          }
          
          if (TempArrowSettings.PointHeight > 4.93333333333333) {
            PropEditorForm.Settings.PointHeight = (float)4.9333334f;
          }
          else {
            PropEditorForm.Settings.PointHeight = TempArrowSettings.PointHeight;
          }
          
          // Visibility, colour, width and dash style are copied without any limit.
          PropEditorForm.Settings.Visible = TempArrowSettings.Visible;
          PropEditorForm.Settings.Color = TempArrowSettings.Color;
          PropEditorForm.Settings.Width = TempArrowSettings.Width;
          PropEditorForm.Settings.DashStyle = TempArrowSettings.DashStyle;
          // Every field is copied back one by one, and only on OK. Cancelling leaves the stored
          // settings untouched.
          if (PropEditorForm.ShowModal() == Controls.mrOk) {
            TempArrowSettings.PointLength = PropEditorForm.Settings.PointLength;
            TempArrowSettings.InnerLength = PropEditorForm.Settings.InnerLength;
            TempArrowSettings.PointHeight = PropEditorForm.Settings.PointHeight;
            TempArrowSettings.Visible = PropEditorForm.Settings.Visible;
            TempArrowSettings.Color = PropEditorForm.Settings.Color;
            TempArrowSettings.Width = PropEditorForm.Settings.Width;
            TempArrowSettings.DashStyle = PropEditorForm.Settings.DashStyle;
            // Tells the designer that the property changed, so the form is marked as modified.
            // This step is skipped on Cancel.
            this.Modified();
          }
        }
        finally
        {
          // Runs whether ShowModal returns OK or Cancel, and also when an exception leaves the try
          // block.
          PropEditorForm.Free();
        }
      }
      
    }
    
    /// <summary>
    /// Forces the unit's class constructor to run before this type is used, so unit-level
    /// initialisation has happened first.
    /// </summary>
    static TRtArrowSettingsEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }
  
  /// <summary>
  /// Axis arrows take colour and width from their axis. Those controls are hidden, and only the
  /// shape and visibility are written back.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtAxisArrowEditor : TRtArrowSettingsEditor {
    /// <summary>
    /// Hides the base MetaClass with new and links FClassParent to the arrow editor's metaclass, so
    /// this editor's class chain runs through TRtArrowSettingsEditor. The same pattern repeats for
    /// every editor derived from it below.
    /// </summary>
    public new class MetaClass : TRtArrowSettingsEditor.MetaClass {
      public static new MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtAxisArrowEditor).TypeHandle;
        FClassParent = TRtArrowSettingsEditor.MetaClass.Instance;
      }

      /// <summary>
      /// Overridden so that this metaclass hands the designer an axis arrow editor.
      /// </summary>
      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtAxisArrowEditor(ADesigner, APropCount);
      }
    }
    
    public TRtAxisArrowEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    /// <summary>
    /// Replaces the base Edit entirely and does not call it. GetAttributes is still inherited, so
    /// the property keeps its sub-properties and dialog button.
    /// </summary>
    public override void Edit() {
      RtArrowSettings.TArrowSettingsForm PropEditorForm = null;
      RtStyles.TRtAxisArrowPoint TempArrowSettings = null;
      object TempValue;
      TempValue = this.GetObjValue();
      // A value of any other type, or null, leaves the method without opening the form.
      if (TempValue is RtStyles.TRtAxisArrowPoint) {
        TempArrowSettings = (RtStyles.TRtAxisArrowPoint)TempValue;
        PropEditorForm = new RtArrowSettings.TArrowSettingsForm(null);
        try
        {
          // The dash style, width and colour controls are hidden together with their labels before
          // the form is shown.
          PropEditorForm.DashLabel.Visible = false;
          PropEditorForm.DashStylesCombo.Visible = false;
          PropEditorForm.WidthUpDown.Visible = false;
          PropEditorForm.WidthLabel.Visible = false;
          PropEditorForm.ColorPick.Visible = false;
          PropEditorForm.ColorLabel.Visible = false;
          // Same clamping as the base editor: a value above the limit is shown as the limit, and
          // is stored as the limit on OK.
          if (TempArrowSettings.PointLength > 11.53333333333333) {
            PropEditorForm.Settings.PointLength = (float)11.533334f;
          }
          else {
            PropEditorForm.Settings.PointLength = TempArrowSettings.PointLength;
          }
          
          if (TempArrowSettings.InnerLength > 11.53333333333333) {
            PropEditorForm.Settings.InnerLength = (float)11.533334f;
          }
          else {
            PropEditorForm.Settings.InnerLength = TempArrowSettings.InnerLength;
          }
          
          if (TempArrowSettings.PointHeight > 4.93333333333333) {
            PropEditorForm.Settings.PointHeight = (float)4.9333334f;
          }
          else {
            PropEditorForm.Settings.PointHeight = TempArrowSettings.PointHeight;
          }
          
          PropEditorForm.Settings.Visible = TempArrowSettings.Visible;
          // Colour and width are filled in only so the preview matches the axis. They are not
          // copied back on OK.
          if (this.GetComponent(0) is RtAxis.TRtAxis) {
            RtAxis.TRtAxis Axis_1 = (RtAxis.TRtAxis)this.GetComponent(0);
            PropEditorForm.Settings.Color = Axis_1.ForeColor;
            PropEditorForm.Settings.Width = Axis_1.AxisThicknes;
          }
          
          if (PropEditorForm.ShowModal() == Controls.mrOk) {
            TempArrowSettings.PointLength = PropEditorForm.Settings.PointLength;
            TempArrowSettings.InnerLength = PropEditorForm.Settings.InnerLength;
            TempArrowSettings.PointHeight = PropEditorForm.Settings.PointHeight;
            TempArrowSettings.Visible = PropEditorForm.Settings.Visible;
            this.Modified();
          }
        }
        finally
        {
          PropEditorForm.Free();
        }
      }
      
    }
    
    static TRtAxisArrowEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }
  
  /// <summary>
  /// Dialog editor for area settings. It inherits the arrow editor's attributes and metaclass chain
  /// but replaces Edit.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtAreaSettingsEditor : TRtArrowSettingsEditor {
    public new class MetaClass : TRtArrowSettingsEditor.MetaClass {
      public static new MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtAreaSettingsEditor).TypeHandle;
        FClassParent = TRtArrowSettingsEditor.MetaClass.Instance;
      }

      /// <summary>
      /// Returns an area editor, so the designer creates this type through the chained metaclass.
      /// </summary>
      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtAreaSettingsEditor(ADesigner, APropCount);
      }
    }
    
    public TRtAreaSettingsEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    /// <summary>
    /// Only Edit is overridden. GetAttributes is inherited, so the property still expands into
    /// sub-properties and opens this dialog.
    /// </summary>
    public override void Edit() {
      object TempValue;
      TempValue = this.GetObjValue();
      // Values that are not area settings, null included, skip the dialog.
      if (TempValue is RtStyles.TRtAreaSettings) {
        RtAreaSettingsFm.TAreaSettingsForm AreaSettingsForm_1 = null;
        RtStyles.TRtAreaSettings AreaSettings = (RtStyles.TRtAreaSettings)TempValue;
        AreaSettingsForm_1 = new RtAreaSettingsFm.TAreaSettingsForm(null);
        try
        {
          // The dialog receives the live settings object. Assign copies the result back only on
          // OK, and Modified then tells the designer of the change.
          AreaSettingsForm_1.AreaSettings = AreaSettings;
          if (AreaSettingsForm_1.ShowModal() == Controls.mrOk) {
            AreaSettings.Assign(AreaSettingsForm_1.AreaSettings);
            this.Modified();
          }
        }
        finally
        {
          AreaSettingsForm_1.Free();
        }
      }
      
    }
    
    static TRtAreaSettingsEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }
  
  /// <summary>
  /// Dialog editor for gradient settings, built like the area editor.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtGradientSettingsEditor : TRtArrowSettingsEditor {
    public new class MetaClass : TRtArrowSettingsEditor.MetaClass {
      public static new MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtGradientSettingsEditor).TypeHandle;
        FClassParent = TRtArrowSettingsEditor.MetaClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtGradientSettingsEditor(ADesigner, APropCount);
      }
    }
    
    public TRtGradientSettingsEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    /// <summary>
    /// Same flow as the area editor: the live gradient goes to the form, Assign copies the form's
    /// gradient back on OK, and Modified follows.
    /// </summary>
    public override void Edit() {
      object TempValue;
      TempValue = this.GetObjValue();
      if (TempValue is RtStyles.TRtGradientSettings) {
        RtGradientSettingsFm.TGradientSettingsForm GradientSettingsForm_1 = null;
        RtStyles.TRtGradientSettings Gradient = (RtStyles.TRtGradientSettings)TempValue;
        GradientSettingsForm_1 = new RtGradientSettingsFm.TGradientSettingsForm(null);
        try
        {
          GradientSettingsForm_1.Gradient = Gradient;
          if (GradientSettingsForm_1.ShowModal() == Controls.mrOk) {
            Gradient.Assign(GradientSettingsForm_1.Gradient);
            this.Modified();
          }
        }
        finally
        {
          GradientSettingsForm_1.Free();
        }
      }
      
    }
    
    static TRtGradientSettingsEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }
  
  /// <summary>
  /// Dialog editor for simple line settings, built like the area editor.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtSimpleLineSettingsEditor : TRtArrowSettingsEditor {
    public new class MetaClass : TRtArrowSettingsEditor.MetaClass {
      public static new MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtSimpleLineSettingsEditor).TypeHandle;
        FClassParent = TRtArrowSettingsEditor.MetaClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtSimpleLineSettingsEditor(ADesigner, APropCount);
      }
    }
    
    public TRtSimpleLineSettingsEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    /// <summary>
    /// Same pattern for simple line settings, using the simple line form class.
    /// </summary>
    public override void Edit() {
      object TempValue;
      TempValue = this.GetObjValue();
      if (TempValue is RtStyles.TRtSimpleLineSettings) {
        RtSimpleLineSettingsFm.TSimpleLinesettingsForm PropEditorForm = null;
        RtStyles.TRtSimpleLineSettings LineSettings = (RtStyles.TRtSimpleLineSettings)TempValue;
        PropEditorForm = new RtSimpleLineSettingsFm.TSimpleLinesettingsForm(null);
        try
        {
          PropEditorForm.LineSettings = LineSettings;
          if (PropEditorForm.ShowModal() == Controls.mrOk) {
            LineSettings.Assign(PropEditorForm.LineSettings);
            this.Modified();
          }
        }
        finally
        {
          PropEditorForm.Free();
        }
      }
      
    }
    
    static TRtSimpleLineSettingsEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }
  
  /// <summary>
  /// Dialog editor for full line settings, built like the simple line editor.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtLineSettingsEditor : TRtArrowSettingsEditor {
    public new class MetaClass : TRtArrowSettingsEditor.MetaClass {
      public static new MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtLineSettingsEditor).TypeHandle;
        FClassParent = TRtArrowSettingsEditor.MetaClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtLineSettingsEditor(ADesigner, APropCount);
      }
    }
    
    public TRtLineSettingsEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    /// <summary>
    /// Same pattern as the simple line editor. Only the form type and the settings type differ.
    /// </summary>
    public override void Edit() {
      object TempValue;
      TempValue = this.GetObjValue();
      if (TempValue is RtStyles.TRtLineSettings) {
        RtLineSettingsFm.TLineSettingsForm PropEditorForm = null;
        RtStyles.TRtLineSettings LineSettings = (RtStyles.TRtLineSettings)TempValue;
        PropEditorForm = new RtLineSettingsFm.TLineSettingsForm(null);
        try
        {
          PropEditorForm.LineSettings = LineSettings;
          if (PropEditorForm.ShowModal() == Controls.mrOk) {
            LineSettings.Assign(PropEditorForm.LineSettings);
            this.Modified();
          }
        }
        finally
        {
          PropEditorForm.Free();
        }
      }
      
    }
    
    static TRtLineSettingsEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }
  
  /// <summary>
  /// Dialog editor for point symbol settings, built like the other style editors.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtPointSymbolSettingsEditor : TRtArrowSettingsEditor {
    public new class MetaClass : TRtArrowSettingsEditor.MetaClass {
      public static new MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtPointSymbolSettingsEditor).TypeHandle;
        FClassParent = TRtArrowSettingsEditor.MetaClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtPointSymbolSettingsEditor(ADesigner, APropCount);
      }
    }
    
    public TRtPointSymbolSettingsEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    /// <summary>
    /// Same pattern for point symbol settings. Non-matching values and null open no dialog.
    /// </summary>
    public override void Edit() {
      object TempValue;
      TempValue = this.GetObjValue();
      if (TempValue is RtStyles.TRtPointSymbolSettings) {
        RtPointSymbolSettingsFm.TPointSymbolSettingsForm PointSymbolSettingsForm_1 = null;
        RtStyles.TRtPointSymbolSettings PointSymbolSettings = (RtStyles.TRtPointSymbolSettings)TempValue;
        PointSymbolSettingsForm_1 = new RtPointSymbolSettingsFm.TPointSymbolSettingsForm(null);
        try
        {
          PointSymbolSettingsForm_1.PointSymbolSettings = PointSymbolSettings;
          if (PointSymbolSettingsForm_1.ShowModal() == Controls.mrOk) {
            PointSymbolSettings.Assign(PointSymbolSettingsForm_1.PointSymbolSettings);
            this.Modified();
          }
        }
        finally
        {
          PointSymbolSettingsForm_1.Free();
        }
      }
    }
    
    static TRtPointSymbolSettingsEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }
  
  /// <summary>
  /// Edits a string list as one multi-line caption in a string list dialog, then splits the text
  /// back into list entries. It derives from TClassProperty directly, not from the arrow editor, so
  /// its attribute set has no sub-properties and no multi-select.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtCaptionListEditor : TClassProperty {
    public class MetaClass : TClassProperty.TClassPropertyClass {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtCaptionListEditor).TypeHandle;
        FClassParent = TClassProperty.TClassPropertyClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtCaptionListEditor(ADesigner, APropCount);
      }
    }
    
    public TRtCaptionListEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    /// <summary>
    /// Shows a fixed label in the inspector instead of the list's contents.
    /// </summary>
    public override string GetValue() {
      string result;
      result = "(TRtCaptions)";
      return result;
    }
    
    public override TPropertyAttributes GetAttributes() {
      TPropertyAttributes result;
      // Read-only plus dialog: the value cannot be typed, and the ellipsis button runs Edit.
      result = (TPropertyAttributes) ((1 << (int) TPropertyAttribute.paReadOnly) | (1 << (int) TPropertyAttribute.paDialog));
      return result;
    }
    
    public override void Edit() {
      RtStringListEditor.TStringListEditor StringListEditorDialog = null;
      int LinkPos, SearchPos;
      TStrings CaptionList;
      object TempValue;
      TempValue = this.GetObjValue();
      // Any value that is not a string list, or null, ends the edit without a dialog.
      if (TempValue is TStrings) {
        CaptionList = (TStrings)TempValue;
        // The dialog has no owner, and the finally block below frees it.
        StringListEditorDialog = new RtStringListEditor.TStringListEditor(null);
        // The edit box takes the owner's font name, style and label colour, so the captions look
        // as they do on the chart. The background is a contrast colour derived from that text
        // colour.
        if (this.GetComponent(0) is RtBars.TRtBars) {
          RtBars.TRtBars aBars = (RtBars.TRtBars)this.GetComponent(0);
          StringListEditorDialog.CaptionEdit.Font.Name = aBars.Font.Name;
          StringListEditorDialog.CaptionEdit.Font.Style = aBars.Font.Style;
          StringListEditorDialog.CaptionEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(aBars.LabelColor);
          StringListEditorDialog.CaptionEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(StringListEditorDialog.CaptionEdit.Font.Color));
        }
        else if (this.GetComponent(0) is RtAxis.TRtAxis) {
          RtAxis.TRtAxis aAxis = (RtAxis.TRtAxis)this.GetComponent(0);
          StringListEditorDialog.CaptionEdit.Font.Name = aAxis.Font.Name;
          StringListEditorDialog.CaptionEdit.Font.Style = aAxis.Font.Style;
          StringListEditorDialog.CaptionEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(aAxis.NumbersColor);
          StringListEditorDialog.CaptionEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(StringListEditorDialog.CaptionEdit.Font.Color));
        }
        
        try
        {
          // The list is joined into one caption with carriage returns. The split after the dialog
          // closes relies on that same separator.
          if (CaptionList.Count > 0) {
            // The first entry goes in without a separator, and each later one is prefixed with a
            // carriage return, so the entries A, B and C become "A\rB\rC". An empty list leaves
            // the caption as the dialog set it.
            StringListEditorDialog.CaptionEdit.Caption = CaptionList.get_Strings(0);
            {
              int _Index1 = 1;
              int _Final1 = CaptionList.Count - 1;
              for (; (_Index1 <= _Final1); _Index1 ++) {
                StringListEditorDialog.CaptionEdit.Caption = StringListEditorDialog.CaptionEdit.Caption + "\r" + CaptionList.get_Strings(_Index1);
              }
            }
          }
          
          if (StringListEditorDialog.ShowModal() == Controls.mrOk) {
            // The list is rebuilt entirely from the edited text. It changes only when the dialog
            // returns OK.
            CaptionList.Clear();
            // SearchPos is 1-based. IndexOf is 0-based, so LinkPos is the 1-based position of the
            // next carriage return, or 0 when there is none. For "A\rB": LinkPos 2 adds "A",
            // SearchPos becomes 3, then LinkPos 0 adds "B".
            SearchPos=1;
            // The loop runs at least once, so an empty caption produces one empty entry, and a
            // trailing carriage return produces a trailing empty entry.
            do {
              // Read again on each pass. A null caption is treated as empty text, so IndexOf and
              // Substring always have a string to work on.
              string CaptionText = StringListEditorDialog.CaptionEdit.Caption ?? string.Empty;
              LinkPos = CaptionText.IndexOf('\r', SearchPos - 1) + 1;
              if (LinkPos == 0) {
                CaptionList.Add(CaptionText.Substring(SearchPos - 1));
              }
              else {
                // The length LinkPos - SearchPos stops just before the carriage return, so the
                // separator never enters the list.
                CaptionList.Add(CaptionText.Substring(SearchPos - 1, LinkPos - SearchPos));
              }
              
              // Moves the search to just past the carriage return that was found. When none was
              // found, LinkPos is 0 and the loop ends after this pass.
              SearchPos = LinkPos + 1;
            }
            while (LinkPos !=   0);
            // Called only after the list has been fully rebuilt.
            this.Modified();
          }
        }
        finally
        {
          StringListEditorDialog.Free();
        }
      }
      
    }
    
    static TRtCaptionListEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }

  /// <summary>
  /// Enumeration editor without the sort-list attribute, so values keep their declared order.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtNotSortedEnum : TEnumProperty {
    /// <summary>
    /// Derives from the enumeration editor's metaclass type __n5d2f161a97f4a093cc998533 and chains
    /// to the parent stored in its __nb235c1e93c71e7796b98d39c member.
    /// </summary>
    public class MetaClass : TEnumProperty.__n5d2f161a97f4a093cc998533 {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtNotSortedEnum).TypeHandle;
        FClassParent = TEnumProperty.__n5d2f161a97f4a093cc998533.__nb235c1e93c71e7796b98d39c;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtNotSortedEnum(ADesigner, APropCount);
      }
    }
    
    public TRtNotSortedEnum([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
    
    public override TPropertyAttributes GetAttributes() {
      TPropertyAttributes result;
      // The value list lets the inspector offer the enumeration's names as a drop-down.
      // Multi-select keeps the editor when several components are selected, and revertable keeps
      // the revert option.
      result = (TPropertyAttributes) ((1 << (int) TPropertyAttribute.paValueList) | (1 << (int) TPropertyAttribute.paMultiSelect) | (1 << (int) TPropertyAttribute.paRevertable));
      return result;
    }
    
    static TRtNotSortedEnum() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
  }
  
  /// <summary>
  /// Reference editor whose drop-down is filtered by IsAAxis. GetValues sends the designer's
  /// component names through that filter.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtMasterAxisProperty : TComponentProperty {
    public class MetaClass : TComponentProperty.TComponentPropertyClass {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtMasterAxisProperty).TypeHandle;
        FClassParent = TComponentProperty.TComponentPropertyClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtMasterAxisProperty(ADesigner, APropCount);
      }
    }
    
    /// <summary>
    /// Holds the callback that receives accepted names. Only GetValues sets and clears it.
    /// </summary>
    internal TGetStrProc FGetValuesStrProc;
    
    /// <summary>
    /// Called once per component name the designer lists. A name is passed on only while a
    /// GetValues call has a callback stored, and only for a different axis with the same
    /// orientation that is not itself a slave axis.
    /// </summary>
    internal void IsAAxis([In] string S) {
      Component TempAxis;
      // Resolves the listed name to its component. A name that resolves to nothing fails the null
      // check below.
      TempAxis = this.Designer.GetComponent(S);
      // The first selected component is the reference that each candidate is compared with.
      MarshalByRefObject RefereceComponent = this.GetComponent(0);
      // Both the candidate and the edited component must be TRtAxis before their Horizontal flags
      // are compared, so editing a non-axis component offers no names.
      if (FGetValuesStrProc != null && !System.Object.Equals(TempAxis, RefereceComponent) &&(TempAxis != null) && (TempAxis is RtAxis.TRtAxis) && (RefereceComponent is RtAxis.TRtAxis) && (((RtAxis.TRtAxis)TempAxis).Horizontal == ((RtAxis.TRtAxis)RefereceComponent).Horizontal) && !((RtAxis.TRtAxis)TempAxis).IsSlaveAxis) {
        this.FGetValuesStrProc(S);
      }
      
    }
    
    /// <summary>
    /// Always read-only, so the value can only be picked from the list. Sub-properties are shown
    /// only when expandable references are on, a component is referenced, and every selected
    /// component holds the same value.
    /// </summary>
    public override TPropertyAttributes GetAttributes() {
      TPropertyAttributes result;
      result = (TPropertyAttributes) (1 << (int) TPropertyAttribute.paValueList);
      result = result | (TPropertyAttributes) (1 << (int) TPropertyAttribute.paReadOnly);
      if (DesignIntf.GReferenceExpandable && (this.GetComponentReference() != null) && this.AllEqual()) {
        result = result | (TPropertyAttributes) ((1 << (int) TPropertyAttribute.paSubProperties) | (1 << (int) TPropertyAttribute.paVolatileSubProperties));
      }
      
      return result;
    }
    
    /// <summary>
    /// The callback is kept in a field only for the length of the enumeration, because the filter
    /// receives just the name. The finally block clears it even if enumeration throws, so a later
    /// stray call to the filter adds nothing.
    /// </summary>
    public override void GetValues(TGetStrProc Proc) {
      this.FGetValuesStrProc = Proc;
      try
      {
        // Asks the designer for the names of components that match the property's type data. Each
        // name goes to IsAAxis, which passes the accepted ones to the stored callback.
        this.Designer.GetComponentNames(TypInfo.GetTypeData(this.GetPropType()), IsAAxis);
      }
      finally
      {
        this.FGetValuesStrProc = null;
      }
    }
    
    
    static TRtMasterAxisProperty() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
    
    public TRtMasterAxisProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
  }
  
  /// <summary>
  /// Reference editor for a horizontal axis. GetValues sends each candidate name through IsAXAxis.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtXAxisProperty : TComponentProperty {
    public class MetaClass : TComponentProperty.TComponentPropertyClass {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtXAxisProperty).TypeHandle;
        FClassParent = TComponentProperty.TComponentPropertyClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtXAxisProperty(ADesigner, APropCount);
      }
    }
    
    /// <summary>
    /// Set by GetValues for the length of one enumeration, then cleared.
    /// </summary>
    internal TGetStrProc FGetValuesStrProc;
    
    /// <summary>
    /// A horizontal axis is offered when it sits in a parent with the same Left and Width as the
    /// edited graph or movable marker's parent, so it spans the same horizontal extent. It does not
    /// have to be the same parent control.
    /// </summary>
    internal void IsAXAxis([In] string S) {
      Component TempAxis;
      MarshalByRefObject RefereceComponent = this.GetComponent(0);
      TControl ReferenceParent;
      TempAxis = this.Designer.GetComponent(S);
      ReferenceParent = null;
      // A graph counts as its own reference parent. A movable marker uses its Parent. Any other
      // component has no reference parent, and then every horizontal axis is listed.
      if (RefereceComponent is RtGraph2D.TRtGraph2D) {
        ReferenceParent = (RtGraph2D.TRtGraph2D)RefereceComponent;
      }
      
      if (RefereceComponent is RtMarkers.TRtMovable) {
        // A marker whose Parent is null also leaves ReferenceParent null, which leads to the
        // unfiltered branch below.
        ReferenceParent = ((RtMarkers.TRtMovable)RefereceComponent).Parent;
      }
      
      if (ReferenceParent != null) {
        // The axis's Parent is dereferenced here, so this comparison relies on each listed axis
        // having a parent.
        if ((FGetValuesStrProc != null) && (TempAxis != null) && (TempAxis is RtAxis.TRtAxis) && (((RtAxis.TRtAxis)TempAxis).Horizontal) && ReferenceParent.Left == ((RtAxis.TRtAxis)TempAxis).Parent.Left && ReferenceParent.Width == ((RtAxis.TRtAxis)TempAxis).Parent.Width) {
          this.FGetValuesStrProc(S);
        }
        
      }
      else if ((FGetValuesStrProc != null) && (TempAxis != null) && (TempAxis is RtAxis.TRtAxis) && (((RtAxis.TRtAxis)TempAxis).Horizontal)) {
        this.FGetValuesStrProc(S);
      }
      
    }
    
    public override void GetValues(TGetStrProc Proc) {
      this.FGetValuesStrProc = Proc;
      try
      {
        // Same enumeration as the master axis editor, filtered by IsAXAxis instead.
        this.Designer.GetComponentNames(TypInfo.GetTypeData(this.GetPropType()), IsAXAxis);
      }
      finally
      {
        this.FGetValuesStrProc = null;
      }
    }
    
    static TRtXAxisProperty() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
    
    public TRtXAxisProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
  }
  
  /// <summary>
  /// Reference editor for a vertical axis, filtered by IsAYAxis.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtYAxisProperty : TComponentProperty {
    public class MetaClass : TComponentProperty.TComponentPropertyClass {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtYAxisProperty).TypeHandle;
        FClassParent = TComponentProperty.TComponentPropertyClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtYAxisProperty(ADesigner, APropCount);
      }
    }
    
    internal TGetStrProc FGetValuesStrProc;
    
    /// <summary>
    /// A vertical axis is offered only when its Parent is the reference parent itself, not just
    /// aligned with it. With no reference parent, every vertical axis is listed.
    /// </summary>
    internal void IsAYAxis([In] string S) {
      Component TempAxis;
      MarshalByRefObject RefereceComponent = this.GetComponent(0);
      TempAxis = this.Designer.GetComponent(S);
      TControl ReferenceParent;
      ReferenceParent = null;
      // The reference parent is found as in IsAXAxis: a graph stands for itself, and a movable
      // marker gives its Parent.
      if (RefereceComponent is RtGraph2D.TRtGraph2D) {
        ReferenceParent = (RtGraph2D.TRtGraph2D)RefereceComponent;
      }
      
      if (RefereceComponent is RtMarkers.TRtMovable) {
        ReferenceParent = ((RtMarkers.TRtMovable)RefereceComponent).Parent;
      }
      
      if (ReferenceParent != null) {
        // The axis's Parent is passed to Object.Equals and is not dereferenced, so an axis with no
        // parent simply fails the match.
        if ((FGetValuesStrProc != null) && (TempAxis != null) && (TempAxis is RtAxis.TRtAxis) && !((RtAxis.TRtAxis)TempAxis).Horizontal && System.Object.Equals(ReferenceParent, ((RtAxis.TRtAxis)TempAxis).Parent)) {
          this.FGetValuesStrProc(S);
        }
        
      }
      else if ((FGetValuesStrProc != null) && (TempAxis != null) && (TempAxis is RtAxis.TRtAxis) && !((RtAxis.TRtAxis)TempAxis).Horizontal) {
        this.FGetValuesStrProc(S);
      }
      
    }
    
    public override void GetValues(TGetStrProc Proc) {
      this.FGetValuesStrProc = Proc;
      try
      {
        // Same enumeration as the other reference editors, filtered by IsAYAxis.
        this.Designer.GetComponentNames(TypInfo.GetTypeData(this.GetPropType()), IsAYAxis);
      }
      finally
      {
        this.FGetValuesStrProc = null;
      }
    }
    
    static TRtYAxisProperty() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
    
    public TRtYAxisProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
  }
  
  /// <summary>
  /// Reference editor for properties that may point to any component of the property's type other
  /// than their own owner.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtNotMeComponentsProperty : TComponentProperty {
    public class MetaClass : TComponentProperty.TComponentPropertyClass {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtNotMeComponentsProperty).TypeHandle;
        FClassParent = TComponentProperty.TComponentPropertyClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtNotMeComponentsProperty(ADesigner, APropCount);
      }
    }
    
    internal TGetStrProc FGetValuesStrProc;
    
    /// <summary>
    /// Lists every component of the property's type except the one being edited, so it cannot
    /// reference itself.
    /// </summary>
    internal void IsNotMe([In] string S) {
      Component TempAxis;
      TempAxis = this.Designer.GetComponent(S);
      MarshalByRefObject RefereceComponent = this.GetComponent(0);
      // Only the first selected component is excluded. With several components selected, the
      // others can still appear in the list.
      if (FGetValuesStrProc != null && !System.Object.Equals(TempAxis, RefereceComponent) && (TempAxis != null) ) {
        this.FGetValuesStrProc(S);
      }
      
    }
    
    public override void GetValues(TGetStrProc Proc) {
      this.FGetValuesStrProc = Proc;
      try
      {
        // Enumerates the components that match the property's type and filters them through
        // IsNotMe.
        this.Designer.GetComponentNames(TypInfo.GetTypeData(this.GetPropType()), IsNotMe);
      }
      finally
      {
        this.FGetValuesStrProc = null;
      }
    }

    static TRtNotMeComponentsProperty() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
    
    public TRtNotMeComponentsProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
  }

  /// <summary>
  /// Reference editor for double vectors that shows indexer vectors under a fixed label.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtDoubleVectorProperty : TComponentProperty {
    public class MetaClass : TComponentProperty.TComponentPropertyClass {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtDoubleVectorProperty).TypeHandle;
        FClassParent = TComponentProperty.TComponentPropertyClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtDoubleVectorProperty(ADesigner, APropCount);
      }
    }
    
    public override string GetValue() {
      string result;
      RtVectors.TRtCustomDoubleVector TempValue = null;
      // The as cast gives null for a value that is not a custom double vector, an empty reference
      // included. Null fails the indexer test and falls through to the base text.
      TempValue = this.GetObjValue() as RtVectors.TRtCustomDoubleVector;
      // An indexer vector shows "(Index)" instead of a component name.
      if (TempValue is RtVectors.TRtIndexer) {
        result = "(Index)";
      }
      else {
        // Uses the text from TComponentProperty for every other vector.
        result = base.GetValue();
      }
      return result;
    }
    
    public override TPropertyAttributes GetAttributes() {
      TPropertyAttributes result;
      // Value list sorted alphabetically, and usable with several components selected.
      result = (TPropertyAttributes) ((1 << (int) TPropertyAttribute.paValueList) | (1 << (int) TPropertyAttribute.paMultiSelect) | (1 << (int) TPropertyAttribute.paSortList));
      return result;
    }
    
    static TRtDoubleVectorProperty() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
    
    public TRtDoubleVectorProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
  }
  
  /// <summary>
  /// Font editor that opens the TRtFontDialog from RtFontDialog instead of the inherited font
  /// editing.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtFontProperty : TFontProperty {
    public class MetaClass : TFontProperty.TFontPropertyClass {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtFontProperty).TypeHandle;
        FClassParent = TFontProperty.TFontPropertyClass.Instance;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtFontProperty(ADesigner, APropCount);
      }
    }
    
    /// <summary>
    /// The dialog edits the font object; the result is assigned back and re-set only when Execute
    /// returns true.
    /// </summary>
    public override void Edit() {
      // Created with no owner just before the try, and freed in the finally block.
      RtFontDialog.TRtFontDialog FontDialog = new RtFontDialog.TRtFontDialog(null);
      try
      {
        RtRichLabel.TRtFont TempFont = null;
        // The as cast gives null when the property does not hold a TRtFont, and the dialog then
        // receives null.
        TempFont = this.GetObjValue() as RtRichLabel.TRtFont;
        FontDialog.Font = TempFont;
        if (FontDialog.Execute()) {
          TempFont.Assign(FontDialog.Font);
          // Writes the same object back through the property, so the component's property setter
          // runs with the edited font.
          this.SetObjValue(TempFont);
          this.Modified();
        }
        
      }
      finally
      {
        FontDialog.Free();
      }
    }
    
    static TRtFontProperty() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
    
    public TRtFontProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
  }

  /// <summary>
  /// Dialog editor for a property that holds an array of doubles, edited in a double array form.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtVariablesPropEditor : TPropertyEditor {
    public class MetaClass : TPropertyEditor.__n669fd21aba9707c2e809415d {
      public static MetaClass Instance = new MetaClass();

      public MetaClass() {
        FInstanceTypeHandle = typeof(TRtVariablesPropEditor).TypeHandle;
        FClassParent = TPropertyEditor.__n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c;
      }

      public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount) {
        return new TRtVariablesPropEditor(ADesigner, APropCount);
      }
    }
    
    /// <summary>
    /// Lets the user edit the values in the form, then resizes or overwrites the stored array on
    /// OK.
    /// </summary>
    public override void Edit() {
      double[] FromDest, ToDest;
      int ToInit, ToHigh, toindex;
      RtDoubleArrayEditor.TDoubleArrayEditor VariablesForm = new RtDoubleArrayEditor.TDoubleArrayEditor(null);
      try
      {
        // A value that is not a double array gives null here, and the dialog then opens with no
        // values.
        double[] TempDoubleArray = this.GetObjValue() as double[];
        VariablesForm.Values = TempDoubleArray;
        // Called after Values is assigned, so the form's box is filled from the current array.
        VariablesForm.FillBox();
        if (VariablesForm.ShowModal() == Controls.mrOk) {
          // A new array is allocated only when the edited length differs from the stored one. It
          // keeps the common prefix of the old values; with 3 old and 5 new values, 3 are copied
          // and the last 2 start at zero.
          if ((VariablesForm.Values != null ? VariablesForm.Values.Length : 0) - 1 !=  (TempDoubleArray != null ? TempDoubleArray.Length : 0) - 1) {
            FromDest = TempDoubleArray;
            // The new size is the edited length. The Max guard keeps it from going below zero.
            ToDest = new double[System.Math.Max(((VariablesForm.Values != null ? VariablesForm.Values.Length : 0) - 1) + 1, 0)];
            ToInit = ((VariablesForm.Values != null ? VariablesForm.Values.Length : 0) - 1) + 1;
            if (ToInit > 0 && (FromDest != null)) {
              // Copies min(new length, old length) values. With 5 old values and 2 new ones, only
              // the first 2 are copied.
              ToHigh = System.Math.Min(ToInit, FromDest.Length);
              int _Index1 = 0;
              int _Final1 = ToHigh - 1;
              for (; (_Index1 <= _Final1); _Index1 ++) {
                ToDest[_Index1] = FromDest[_Index1];
              }
            }
            TempDoubleArray = ToDest;
          }
          
          {
            // Every edited value is then written over the array, so the copied prefix is replaced
            // as well. SetObjValue stores the array, which may be a new one.
            int _Final2 = (VariablesForm.Values != null ? VariablesForm.Values.Length : 0) - 1;
            // Runs once per edited value. With no edited values the bound is -1, and nothing is
            // written.
            for (toindex = 0; toindex <= _Final2; toindex ++) {
              TempDoubleArray[toindex] = VariablesForm.Values[toindex];
            }
          }
          this.SetObjValue(TempDoubleArray);
          this.Modified();
        }
      }
      finally
      {
        VariablesForm.Free();
      }
    }
    
    /// <summary>
    /// Shows fixed text in the inspector, whatever the array holds.
    /// </summary>
    public override string GetValue() {
      string result;
      result = "(Array of Double)";
      return result;
    }
    
    public override TPropertyAttributes GetAttributes() {
      TPropertyAttributes result;
      // Read-only text with an ellipsis button that runs Edit.
      result = (TPropertyAttributes) ((1 << (int) TPropertyAttribute.paReadOnly) | (1 << (int) TPropertyAttribute.paDialog));
      return result;
    }
    
    static TRtVariablesPropEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.RtDesign).TypeHandle);
    }
    
    public TRtVariablesPropEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
  }
}
