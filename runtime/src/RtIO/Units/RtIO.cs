using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using RtStyles;
using RtGDI;
using RtRichLabel;
using static Borland.Vcl.TComponentHelper;
using static Borland.Vcl.Units.Forms;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.IniFiles;
using static Borland.Vcl.Units.XmlIntf;
using static Borland.Vcl.Units.Controls;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.Graphics;
using static Borland.Delphi.Units.System;
using static RtStyles.Units.RtStyles;
using static RtRichLabel.Units.RtRichLabel;
using static RtLocalize.Units.RtLocalize;
using static RtGDI.Units.RtGDI;
using static RtStringFunctions.Units.RtStringFunctions;

namespace RtIO.Units {

/// <summary>
/// Some basic RT Library functionality.
/// </summary>
public sealed class RtIO
{
static RtIO() {
  Initialize();
}

/// <summary>
/// Read back temporary files folder path.
/// </summary>
public static string GetTemporaryPath()
{
  string result;
  result = Path.GetTempPath();
  return result;
}

/// <summary>Helper to get back the Name of the Owner of a component that can be identified by a Ref (OwnerName.ComponentName).
/// <para>Uses LastPointPos and Copy</para>
///</summary>
///<returns>The Name of the Owner</returns>
public static string OwnerName(
  string Ref
)
{
  string result;
  int P;
  // The part before the last dot names the owner. For example, "Form1.Panel1.Button1" gives
  // "Form1.Panel1". A ref with no dot gives an empty string.
  P = RtStringFunctions.Units.RtStringFunctions.LastPointPos(Ref);
  if (P > 0) {
    result = Borland.Delphi.Units.System.Copy(Ref, 1, P - 1);
  }
  else {
    result = "";
  };
  return result;
}
///<summary>Helper to get back the Name of a component that can be identified by a Ref (OwnerName.ComponentName).
/// <para>Uses LastPointPos and Copy</para>
///</summary>
///<returns>The Name of the component</returns>
public static string ComponentName(
  string Ref
)
{
  string result;
  int P;
  P = RtStringFunctions.Units.RtStringFunctions.LastPointPos(Ref);
  if (P > 0) {
    // The part after the last dot is the name. For example, "Form1.Button1" gives "Button1".
    // Without a dot, the whole ref is returned.
    result = Borland.Delphi.Units.System.Copy(Ref, P + 1, (Ref == null ? 0 : Ref.Length) - P);
  }
  else {
    result = Ref;
  };
  return result;
}
///<summary>Helper to get back the Owner of a component that can be identified by a Ref (OwnerName.ComponentName).
/// <para>Uses OwnerName and GetComponentFromRef</para>
///</summary>
///<returns>A component owning the Ref-component</returns>
public static Component RefOwner(
  string Ref
)
{
  Component result;
  string S;
  S = OwnerName(Ref);
  // A ref without an owner part is taken to be owned by Application.
  if (string.IsNullOrEmpty(S)) {
    result = Borland.Vcl.Units.Forms.Application;
  }
  else {
    result = GetComponentFromRef(S);
  };
  return result;
}
///<summary>Helper to get a unique Name for a component that can be identified by a Ref (OwnerName.ComponentName) starting at StartName + "1".
/// <para>Uses FindComponent</para>
///</summary>
///<returns>The Name of the unique component</returns>
public static string UniqueName(
  System.ComponentModel.Component AOwner, string StartName
)
{
  string result;
  int i;
  // Numbering starts at 1, so the first candidate is StartName + "1". With a null owner, that
  // candidate is returned without checking for a name clash.
  i = 1;
  result = StartName + Borland.Vcl.Units.SysUtils.IntToStr(i);
  if (AOwner != null) {
    // The loop stops at the first number whose name is not found in AOwner. For example, if Shape1
    // and Shape2 already exist, the result is Shape3.
    while (Borland.Vcl.TComponentHelper.FindComponent(AOwner, result) != null) {
      i++;
      result = StartName + Borland.Vcl.Units.SysUtils.IntToStr(i);
    };
  };
  return result;
}
///<summary>Create a ref to this component starting from the Application level: Owner1.Owner2...AComponent
/// </summary>
///<returns>The ref to AComponent</returns>
public static string GetComponentRef(
  System.ComponentModel.Component AComponent
)
{
  string result;
  Component o;
  if ((AComponent != null) && !string.IsNullOrEmpty(Borland.Vcl.TComponentHelper.get_Name(AComponent))) {
    result = Borland.Vcl.TComponentHelper.get_Name(AComponent);
    o = Borland.Vcl.TComponentHelper.get_Owner(AComponent);
    // The walk stops at Application, or at a component with no owner, so the ref starts at the
    // top-level form or data module.
    while ((o != null) && (!object.Equals(o, Application))) {
      // An unnamed component in the chain cannot be addressed by name, so no usable ref exists and
      // the result is empty.
      if (string.IsNullOrEmpty(Borland.Vcl.TComponentHelper.get_Name(o))) {
        return "";
      };
      result = Borland.Vcl.TComponentHelper.get_Name(o) + "." + result;
      o = Borland.Vcl.TComponentHelper.get_Owner(o);
    };
    // Strips a leading dot in case the topmost owner's name came out empty.
    if (Borland.Delphi.Units.System.Pos(".", result) == 1) {
      Borland.Delphi.Units.System.Delete(ref result, 1, 1);
    };
  }
  else {
    result = "";
  };
  return result;
}

///<summary>Returns the component defined by Ref or nil when it does not exist.
/// </summary>
///<returns>The component or nil if not found</returns>
public static Component GetComponentFromRef(
  string Ref
)
{
  Component result;
  int n;
  Component owner;
  int Field;
  int pp;
  string CName;
  string Work;
  // The first segment of the ref names a data module or a form. Each later segment is looked up
  // with FindComponent inside the component found for the previous one.
  Work = Ref;
  owner = null;
  pp = Borland.Delphi.Units.System.Pos(".", Work);
  if (pp > 0) {
    CName = Borland.Delphi.Units.System.Copy(Work, 1, pp - 1);
    Borland.Delphi.Units.System.Delete(ref Work, 1, pp);
  }
  else {
    CName = Work;
    Work = "";
  };
  Field = 0;
  // Data modules are searched before forms, so a data module and a form with the same name resolve
  // to the data module.
  n = Borland.Vcl.Units.Forms.Screen.DataModuleCount - 1;
  if (n >= Field)
  {
    n++;
    do
    {
      if ((Borland.Vcl.Units.Forms.Screen.get_DataModules(Field).Name ?? "") == (CName ?? "")) {
        owner = Borland.Vcl.Units.Forms.Screen.get_DataModules(Field);
        break;
      };
      Field = Field+1;
    } while (Field != n);
  }
  // Forms are searched only when no data module matched.
  if (owner == null) {
    Field = 0;
    n = Borland.Vcl.Units.Forms.Screen.FormCount - 1;
    if (n >= Field)
    {
      n++;
      do
      {
        if ((Borland.Vcl.Units.Forms.Screen.get_Forms(Field).Name ?? "") == (CName ?? "")) {
          owner = Borland.Vcl.Units.Forms.Screen.get_Forms(Field);
          break;
        };
        Field = Field+1;
      } while (Field != n);
    }
  };
  // A ref with only one segment returns the matched form or data module itself.
  if ((owner != null) && !string.IsNullOrEmpty(Work)) {
    do {
      pp = Borland.Delphi.Units.System.Pos(".", Work);
      if (pp > 0) {
        CName = Borland.Delphi.Units.System.Copy(Work, 1, pp - 1);
        Borland.Delphi.Units.System.Delete(ref Work, 1, pp);
      }
      else {
        CName = Work;
      };
      owner = Borland.Vcl.TComponentHelper.FindComponent(owner, CName);
    } while (!(pp == 0 || owner == null));
  };
  result = owner;
  return result;
}

/// <summary>Save a string to a Stream
/// <para>Uses Write</para>
///</summary>
public static void StringToStream(
  Borland.Vcl.TStream Stream, string Value
)
{
  // Writes a 32-bit character count and then that many bytes in the ANSI code page. The count is
  // taken from the string, not from the byte array, so one byte per character is assumed.
  // StringFromStream reads the same layout.
  int L;
  byte[] b;
  // A null Value is written as a count of 0 with no bytes after it, and it reads back as an empty
  // string.
  L = Value == null ? 0 : Value.Length;
  Stream.Write(L, 4);
  b= Borland.Delphi.Units.System.AnsiEncoding.GetBytes(Value ?? "");
  Stream.Write(b, L);
}

/// <summary>
/// Read a string from a stream
/// <para>
/// Uses Read
/// </para>
/// <para>Warning AnsiString version only.</para>
///</summary>
public static string StringFromStream(
  Borland.Vcl.TStream Stream
)
{
  // Reads the layout written by StringToStream: a 4-byte count, then that many ANSI bytes. A count
  // of 0 or less reads no further bytes and returns an empty string.
  string result;
  int L;
  byte[] B=default;
  result = "";
  L = default(int);
  Stream.Read(ref L, 4);
  if (L > 0) {
    B = new byte[L];
    Stream.Read(ref B, L);
    result = Borland.Delphi.Units.System.AnsiEncoding.GetString(B);
  }
  return result;
}

/// <summary>
/// Encode a string into Stream with UTF8 encoding
/// <para>
/// Uses UTF8Encode and StringToStream
/// </para>
///</summary>
public static void EncodeToStream(
  Borland.Vcl.TStream Stream, string Value
)
{
  // The UTF-8 bytes are wrapped one byte per character into an ANSI string, so StringToStream's
  // character count equals the UTF-8 byte count. For example, "é" is stored with a count of 2.
  StringToStream(Stream, Borland.Delphi.Units.System.AnsiEncoding.GetString(Borland.Delphi.Units.System.UTF8Encode(Value).Data));
}

/// <summary>
/// Decode a string from a stream with UTF8 encoding
/// <para>
/// Uses UTF8Decode and RtIO.StringFromStream
/// </para>
///</summary>
public static string DecodeFromStream(
  Borland.Vcl.TStream Stream
)
{
  string result;
  Borland.Delphi.AnsiString S = default(Borland.Delphi.AnsiString);
  // Reverses EncodeToStream: the ANSI bytes read back are the raw UTF-8 bytes, which UTF8Decode
  // turns into the text again.
  S.Data = Borland.Delphi.Units.System.AnsiEncoding.GetBytes(StringFromStream(Stream));
  result = Borland.Delphi.Units.System.UTF8Decode(S);
  return result;
}

/// <summary>
/// Encode a string in UTF8 for later use in a INI file
/// <para>
/// Uses UTF8Encode
/// </para>
///</summary>
public static string EncodeForIni(
  string Value
)
{
  string result;
  // Each UTF-8 byte becomes one character, so non-ASCII text becomes several characters that
  // survive as plain ANSI in an INI file. DecodeFomIni reverses this.
  result = Borland.Delphi.Units.System.AnsiEncoding.GetString(Borland.Delphi.Units.System.UTF8Encode(Value).Data);
  return result;
}

/// <summary>
/// Decode a string from UTF8
/// <para>
/// Uses UTF8Decode
/// </para>
///</summary>
public static string DecodeFomIni(
  Borland.Delphi.AnsiString Value
)
{
  string result;
  result = Borland.Delphi.Units.System.UTF8Decode(Value);
  return result;
}

/// <summary>
/// Saves a RtSimpleLineSetting to a stream.
/// <para>Uses Write</para>
///</summary>
public static void ToStream(
  Borland.Vcl.TStream Stream, TRtSimpleLineSettings Line
)
{
  // Record layout: color (4), width as single (4), dash style (1), a flag byte true (1), a
  // gradient record, then a closing flag byte false (1). FromStream reads the fields in exactly
  // this order, so any change here must be mirrored there.
  Stream.Write((long)Line.Color, 4);
  Stream.Write((float)Line.Width, 4);
  Stream.Write((byte)(int)Line.DashStyle, 1);
  {
    // The true flag tells the reader that a gradient record follows. Without it, FromStream would
    // skip the gradient and lose its place in the stream.
    bool temp = true;
    Stream.Write(temp, 1);
  }
  ToStream(Stream, Line.Gradient);
  {
    // The trailing false flag is read back and ignored by FromStream; it ends the record.
    bool temp = false;
    Stream.Write(temp, 1);
  }
}
/// <summary>
/// Reads a RtSimpleLineSetting from a stream.
/// <para>Uses Read.</para>
///</summary>
public static void FromStream(
  Borland.Vcl.TStream Stream, TRtSimpleLineSettings Line
)
{
  byte B;
  float Wd = default(float);
  int Cr = default(int);
  bool F=default;
  // Reads fields in the order ToStream writes them; the color occupies 4 bytes.
  Stream.Read(ref Cr, 4);
  Line.Color = Cr;
  Stream.Read(ref Wd, 4);
  Line.Width = (System.Single) Wd;
  B = default(byte);
  Stream.Read(ref B, 1);
  Line.DashStyle = (System.Drawing.Drawing2D.DashStyle)B;
  Stream.Read(ref F, 1);
  // When the flag is false, no gradient follows and the current Line.Gradient is left unchanged.
  // When it is true, the trailing flag byte after the gradient is consumed as well.
  if (F) {
    FromStream(Stream, Line.Gradient);
    Stream.Read(ref F, 1);
  };
}

/// <summary>
/// Saves a RtLineSetting to a stream.
/// <para>Uses Write.</para>
///</summary>
public static void ToStream(
  Borland.Vcl.TStream Stream, TRtLineSettings Line
)
{
  // Record layout: visible (1), color (4), width (4), dash style (1), closing flag false (1).
  // There is no nested gradient.
  Stream.Write(Line.Visible, 1);
  Stream.Write((long)Line.Color, 4);
  Stream.Write((float)Line.Width, 4);
  Stream.Write((byte)(int)Line.DashStyle, 1);
  {
    bool temp = false;
    Stream.Write(temp, 1);
  }
}
/// <summary>
/// Reads a RtLineSetting from a stream.
/// <para>Uses Read</para>
///</summary>
public static void FromStream(
  Borland.Vcl.TStream Stream, TRtLineSettings Line
)
{
  byte B;
  float Wd = default(float);
  int Cr = default(int);
  bool F = default(bool);
  // Reads in the same order as the matching ToStream. The last read only consumes the closing
  // flag.
  Stream.Read(ref F, 1);
  Line.Visible = F;
  Stream.Read(ref Cr, 4);
  Line.Color = Cr;
  Stream.Read(ref Wd, 4);
  Line.Width = (System.Single) Wd;
  B = default(byte);
  Stream.Read(ref B, 1);
  Line.DashStyle = (System.Drawing.Drawing2D.DashStyle)B;
  Stream.Read(ref F, 1);
}

/// <summary>
/// Save a RtGradientSetting to a stream
/// <para>
/// Uses Write
/// </para>
///</summary>
public static void ToStream(
  Borland.Vcl.TStream Stream, TRtGradientSettings Gradient
)
{
  // Record layout: visible (1), style (1), three colors (4 each), linear angle, linear center,
  // radial center X and Y (4-byte singles each), closing flag false (1), for 31 bytes in total.
  // Line, area and font records embed this record, so its size and order must stay fixed.
  Stream.Write(Gradient.Visible, 1);
  Stream.Write((byte)Gradient.Style, 1);
  Stream.Write((long)Gradient.FirstColor, 4);
  Stream.Write((long)Gradient.MiddleColor, 4);
  Stream.Write((long)Gradient.LastColor, 4);
  Stream.Write((float)Gradient.LinearAngle, 4);
  Stream.Write((float)Gradient.LinearCenter, 4);
  {
    float temp = (float) Gradient.RadialCenterX;
    Stream.Write(temp, 4);
  }
  {
    float temp = (float) Gradient.RadialCenterY;
    Stream.Write(temp, 4);
  }
  {
    bool temp = false;
    Stream.Write(temp, 1);
  }
}
/// <summary>
/// Reads a RtGradientSetting from a stream
/// <para>
/// Uses Read
/// </para>
///</summary>
public static void FromStream(
  Borland.Vcl.TStream Stream, TRtGradientSettings Gradient
)
{
  byte B = default(byte);
  bool F = default(bool);
  // Mirrors the gradient ToStream field by field, so the reader stays aligned with nested records
  // that follow.
  Stream.Read(ref F, 1);
  Gradient.Visible = F;
  Stream.Read(ref B, 1);
  Gradient.Style = (TRtGradientStyle) B;
  {
    int temp = default;
    Stream.Read(ref temp, 4);
    Gradient.FirstColor = temp;
  }
  {
    int temp = default;
    Stream.Read(ref temp, 4);
    Gradient.MiddleColor = temp;
  }
  {
    int temp = default;
    Stream.Read(ref temp, 4);
    Gradient.LastColor = temp;
  }
  {
    float temp = default;
    Stream.Read(ref temp, 4);
    Gradient.LinearAngle = (System.Single) temp;
  }
  {
    float temp = default;
    Stream.Read(ref temp, 4);
    Gradient.LinearCenter = (System.Single) temp;
  }
  {
    float temp = default;
    Stream.Read(ref temp, 4);
    Gradient.RadialCenterX = (System.Single) temp;
  }
  {
    float temp = default;
    Stream.Read(ref temp, 4);
    Gradient.RadialCenterY = (System.Single) temp;
  }
  Stream.Read(ref F, 1);
}

/// <summary>
/// Saves a RtAreaSetting to a stream.
/// <para>Uses Write</para>
///</summary>
public static void ToStream(
  Borland.Vcl.TStream Stream, TRtAreaSettings Area
)
{
  // Record layout: visible (1), fore color (4), back color (4), area style (1), flag true (1), a
  // gradient record, closing flag false (1).
  Stream.Write(Area.Visible, 1);
  Stream.Write((long)Area.ForeColor, 4);
  Stream.Write((long)Area.BackColor, 4);
  Stream.Write((byte)Area.AreaStyle, 1);
  {
    bool temp = true;
    Stream.Write(temp, 1);
  }
  ToStream(Stream, Area.Gradient);
  {
    bool temp = false;
    Stream.Write(temp, 1);
  }
}
/// <summary>
/// Reads a RtAreaSetting from a stream.
/// <para>Uses Read.</para>
///</summary>
public static void FromStream(
  Borland.Vcl.TStream Stream, TRtAreaSettings Area
)
{
  int Cr = default(int);
  byte B = default(byte);
  bool F=default;
  // Cr and F are reused across reads. Each read overwrites them completely before use.
  Stream.Read(ref F, 1);
  Area.Visible = F;
  Stream.Read(ref Cr, 4);
  Area.ForeColor = Cr;
  Stream.Read(ref Cr, 4);
  Area.BackColor = Cr;
  Stream.Read(ref B, 1);
  Area.AreaStyle = (RtGDI.TRtAreaStyle) B;
  Stream.Read(ref F, 1);
  // A false flag means no gradient follows, and Area.Gradient keeps its current values.
  if (F) {
    FromStream(Stream, Area.Gradient);
    Stream.Read(ref F, 1);
  };
}

/// <summary>
/// Saves a RtFont to a stream.
/// <para>Uses Write</para>
///</summary>
public static void ToStream(
  Borland.Vcl.TStream Stream, TRtFont Font
)
{
  // Record layout: name (length-prefixed ANSI string), size (4), style (1), flag true (1), draw
  // effects (1), rendering hint (1), fill color (4), a gradient record, closing flag false (1).
  StringToStream(Stream, Font.Name);
  byte B;
  bool F;
  int I;
  I = Font.Size;
  Stream.Write(I, 4);
  // The style set is stored in a single byte, so it must fit in 8 bits.
  B = (byte)(int)Font.Style;
  Stream.Write(B, 1);
  F = true;
  Stream.Write(F, 1);
  B = (byte) Font.DrawEffects;
  Stream.Write(B, 1);
  B = (byte)Font.RenderingHint;
  Stream.Write(B, 1);
  Stream.Write((long)Font.FillColor, 4);
  ToStream(Stream, Font.Gradient);
  F = false;
  Stream.Write(F, 1);
}

/// <summary>
/// Reads a RtFont from a stream.
/// <para>Uses Read</para>
///</summary>
public static void FromStream(
  Borland.Vcl.TStream Stream, TRtFont Font
)
{
  Font.Name = StringFromStream(Stream);
  {
    int temp = default;
    Stream.Read(ref temp, 4);
    Font.Size = temp;
  }
  byte B=default;
  Stream.Read(ref B, 1);
  Font.Style = (TFontStyles)B;
  bool F=default;
  Stream.Read(ref F, 1);
  int C=default;
  // The flag separates the basic name, size and style part from the extended part. When it is
  // false, only the basic part is read, and the draw effects, hint, fill color and gradient keep
  // their current values.
  if (F) {
    Stream.Read(ref B, 1);
    Font.DrawEffects = (TRtCharDrawEffects)B;
    Stream.Read(ref B, 1);
    Font.RenderingHint = (TRtTextRenderingHint) B;
    Stream.Read(ref C, 4);
    Font.FillColor = C;
    FromStream(Stream, Font.Gradient);
    Stream.Read(ref F, 1);
  };
}

/// <summary>
/// Save a RtSimpleLineSetting to a XML-node
/// </summary>
public static void ToNode(
  Borland.Vcl.IXMLNode Root, TRtSimpleLineSettings Line
)
{
  Borland.Vcl.IXMLNode N;
  // AddChild adds a new "Line" child on every call. Saving twice into the same Root therefore
  // creates two nodes, and FromNode reads the first one that GetNode returns.
  N = Root.AddChild("Line", -1);
  N.SetAttribute("Color", RtGDI.Units.RtGDI.ARGBToString(Line.Color, false));
  N.SetAttribute("Width", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Line.Width));
  N.SetAttribute("DashStyle", Borland.Vcl.Units.SysUtils.IntToStr((int)Line.DashStyle));
}

/// <summary>
/// Load a RtSimpleLineSetting from a XML-node
/// </summary>
public static void FromNode(
  Borland.Vcl.IXMLNode Root, TRtSimpleLineSettings Line
)
{
  Borland.Vcl.IXMLNode N;
  // GetNode looks up the child by name, so this expects the node written by ToNode under the same
  // Root.
  N = Root.GetChildNodes().GetNode("Line");
  Line.Color = RtGDI.Units.RtGDI.ColorToARGB(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Color")));
  Line.Width = (System.Single) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Width")));
  Line.DashStyle = (System.Drawing.Drawing2D.DashStyle)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("DashStyle")));
}

/// <summary>
/// Save a RtLineSetting to a XML-node
/// <para>Uses ARGBToString, DoubleToStr and IntToStr</para>
///</summary>
public static void ToNode(
  Borland.Vcl.IXMLNode Root, TRtLineSettings Line, [DefaultParameterValue("Line")]
    string LocalName
)
{
  // LocalName lets several line settings be stored under one parent, each under its own element
  // name. FromNode must be given the same name.
  Borland.Vcl.IXMLNode N;
  N = Root.AddChild(LocalName, -1);
  N.SetAttribute("Visible", Line.Visible);
  N.SetAttribute("Color", RtGDI.Units.RtGDI.ARGBToString(Line.Color, false));
  N.SetAttribute("Width", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Line.Width));
  N.SetAttribute("DashStyle", Borland.Vcl.Units.SysUtils.IntToStr((int)Line.DashStyle));
}
/// <summary>
/// Loads a RtLineSetting from a XML-Node
/// <para>Uses ColorToARGB, DoubleFromStr and StrToInt</para>
///</summary>
public static void FromNode(
  Borland.Vcl.IXMLNode Root, TRtLineSettings Line, [DefaultParameterValue("Line")]
    string LocalName
)
{
  Borland.Vcl.IXMLNode N;
  N = Root.GetChildNodes().GetNode(LocalName);
  Line.Visible = Borland.Vcl.Units.SysUtils.StrToBool(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Visible")));
  Line.Color = RtGDI.Units.RtGDI.ColorToARGB(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Color")));
  Line.Width = (System.Single) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Width")));
  Line.DashStyle = (System.Drawing.Drawing2D.DashStyle)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("DashStyle")));
}

/// <summary>
/// Save a RtGradientSetting to a XML-node
/// <para>Uses ARGBToString, IntToStr and DoubleToStr</para>
///</summary>
public static void ToNode(
  Borland.Vcl.IXMLNode Root, TRtGradientSettings Gradient, [DefaultParameterValue("Gradient")]
    string LocalName
)
{
  Borland.Vcl.IXMLNode N;
  N = Root.AddChild(LocalName, -1);
  N.SetAttribute("Visible", Gradient.Visible);
  // The style is written as its byte value in decimal, matching the byte cast applied when it is
  // read back.
  N.SetAttribute("Style", Borland.Vcl.Units.SysUtils.IntToStr((byte)Gradient.Style));
  N.SetAttribute("FirstColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.FirstColor, false));
  N.SetAttribute("MiddleColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.MiddleColor, false));
  N.SetAttribute("LastColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.LastColor, false));
  N.SetAttribute("LinearAngle", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Gradient.LinearAngle));
  N.SetAttribute("LinearCenter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Gradient.LinearCenter));
  N.SetAttribute("RadialCenterX", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Gradient.RadialCenterX));
  N.SetAttribute("RadialCenterY", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Gradient.RadialCenterY));
}
/// <summary>
/// Loads a RtGradientSetting from a XML-node
/// <para>Uses ColorToARGB, StrToInt and DoubleFromStr</para>
///</summary>
public static void FromNode(
  Borland.Vcl.IXMLNode Root, TRtGradientSettings Gradient, [DefaultParameterValue("Gradient")]
    string LocalName
)
{
  Borland.Vcl.IXMLNode N;
  N = Root.GetChildNodes().GetNode(LocalName);
  Gradient.Visible = Borland.Vcl.Units.SysUtils.StrToBool(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Visible")));
  Gradient.Style = (TRtGradientStyle)(byte) Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Style")));
  Gradient.FirstColor = RtGDI.Units.RtGDI.ColorToARGB(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("FirstColor")));
  Gradient.MiddleColor = RtGDI.Units.RtGDI.ColorToARGB(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("MiddleColor")));
  Gradient.LastColor = RtGDI.Units.RtGDI.ColorToARGB(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("LastColor")));
  Gradient.LinearAngle = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("LinearAngle")));
  Gradient.LinearCenter = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("LinearCenter")));
  Gradient.RadialCenterX = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("RadialCenterX")));
  Gradient.RadialCenterY = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("RadialCenterY")));
}

/// <summary>
/// Save a RtAreaSetting to a XML-node
/// <para>Uses ARGBToString and IntToStr</para>
///</summary>
public static void ToNode(
  Borland.Vcl.IXMLNode Root, TRtAreaSettings Area
)
{
  Borland.Vcl.IXMLNode N;
  N = Root.AddChild("Area", -1);
  N.SetAttribute("Visible", Area.Visible);
  N.SetAttribute("ForeColor", RtGDI.Units.RtGDI.ARGBToString(Area.ForeColor, false));
  N.SetAttribute("BackColor", RtGDI.Units.RtGDI.ARGBToString(Area.BackColor, false));
  // The area style is passed as a raw byte value. FromNode parses it with StrToInt, so it must
  // come out as a decimal number.
  N.SetAttribute("AreaStyle", (byte) Area.AreaStyle);
  // The gradient is nested inside the "Area" element, not beside it. FromNode looks for it under
  // the same node.
  ToNode(N, Area.Gradient, "Gradient");
}
/// <summary>
/// Loads a RtAreaSetting from a XML-node
/// <para>Uses ColorToARGB and StrToInt</para>
///</summary>
public static void FromNode(
  Borland.Vcl.IXMLNode Root, TRtAreaSettings Area
)
{
  Borland.Vcl.IXMLNode N;
  N = Root.GetChildNodes().GetNode("Area");
  Area.Visible = Borland.Vcl.Units.SysUtils.StrToBool(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Visible")));
  Area.ForeColor = RtGDI.Units.RtGDI.ColorToARGB(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("ForeColor")));
  Area.BackColor = RtGDI.Units.RtGDI.ColorToARGB(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("BackColor")));
  Area.AreaStyle = (RtGDI.TRtAreaStyle)(byte) Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("AreaStyle")));
  // Reads the gradient from inside the Area node, mirroring ToNode.
  FromNode(N, Area.Gradient, "Gradient");
}

/// <summary>
/// Save a RtFont to a XML-node
/// <para>Uses IntToStr, ARGBToString and ToNode</para>
///</summary>
public static void ToNode(
  Borland.Vcl.IXMLNode Root, TRtFont Font
)
{
  Borland.Vcl.IXMLNode N;
  N = Root.AddChild("Font", -1);
  // Round-tripping the name through the ANSI encoding means characters the code page cannot hold
  // are replaced before the name is stored.
  N.SetAttribute("Name", Borland.Delphi.Units.System.AnsiEncoding.GetString(Borland.Delphi.Units.System.AnsiEncoding.GetBytes(Font.Name)));
  N.SetAttribute("Size", Borland.Vcl.Units.SysUtils.IntToStr(Font.Size));
  N.SetAttribute("Style", Borland.Vcl.Units.SysUtils.IntToStr((int)Font.Style));
  N.SetAttribute("DrawEffects", Borland.Vcl.Units.SysUtils.IntToStr((int) Font.DrawEffects));
  N.SetAttribute("RenderingHint", Borland.Vcl.Units.SysUtils.IntToStr((int) Font.RenderingHint));
  N.SetAttribute("FillColor", RtGDI.Units.RtGDI.ARGBToString(Font.FillColor, false));
  // The gradient is nested inside the "Font" element.
  ToNode(N, Font.Gradient, "Gradient");
}
/// <summary>
/// Loads a RtFont from a XML-node
/// <para>Uses StrToInt and ColorToARGB</para>
///</summary>
public static void FromNode(
  Borland.Vcl.IXMLNode Root, TRtFont Font
)
{
  Borland.Vcl.IXMLNode N;
  N = Root.GetChildNodes().GetNode("Font");
  Font.Name = Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Name"));
  Font.Size = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Size")));
  Font.Style = (TFontStyles)(byte) Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("Style")));
  Font.DrawEffects = (TRtCharDrawEffects)(byte) Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("DrawEffects")));
  Font.RenderingHint = (TRtTextRenderingHint)(byte) Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("RenderingHint")));
  Font.FillColor = RtGDI.Units.RtGDI.ColorToARGB(Borland.Vcl.Units.Variants.VarToStr(N.GetAttribute("FillColor")));
  FromNode(N, Font.Gradient, "Gradient");
}

/// <summary>
/// Save a RtSimpleLineSetting to a INI-file
/// <para>Uses IniFile.WriteXxxx and ARGBToString</para>
///</summary>
public static void ToIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtSimpleLineSettings
    Line
)
{
  (Ini).WriteString(Section, Ident + ".Color", RtGDI.Units.RtGDI.ARGBToString(Line.Color, false));
  (Ini).WriteString(Section, Ident + ".Width", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Line.Width));
  (Ini).WriteInteger(Section, Ident + ".DashStyle", (int)Line.DashStyle);
}
/// <summary>
/// Loads a RtSimpleLineSetting from a INI-file
/// <para>Uses IniFile.ReadXxxx and ColorToARGB</para>
///</summary>
public static void FromIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtSimpleLineSettings
    Line
)
{
  // Each key is Ident plus a suffix, for example "Pen.Color". A missing color or dash-style key
  // leaves the current value unchanged, because the default passed in is that value.
  Line.Color = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, Ident + ".Color", RtGDI.Units.RtGDI.ARGBToString(Line.Color, false)));
  // Unlike the other fields, a missing width falls back to 1, not to the current width.
  Line.Width = (System.Single) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, Ident + ".Width", "1"));
  Line.DashStyle = (System.Drawing.Drawing2D.DashStyle)Ini.ReadInteger(Section, Ident + ".DashStyle", (int)Line.DashStyle);
}

/// <summary>
/// Save a RtLineSetting to a INI-file
/// <para>Uses IniFile.WriteXxxx</para>
///</summary>
public static void ToIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtLineSettings Line
)
{
  (Ini).WriteBool(Section, Ident + ".Visible", Line.Visible);
  (Ini).WriteString(Section, Ident + ".Color", RtGDI.Units.RtGDI.ARGBToString(Line.Color, false));
  (Ini).WriteString(Section, Ident + ".Width", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Line.Width));
  (Ini).WriteInteger(Section, Ident + ".DashStyle", (int)Line.DashStyle);
}
/// <summary>
/// Loads a RtLineSetting from a INI-file
/// <para>Uses IniFile.ReadXxxx</para>
///</summary>
public static void FromIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtLineSettings Line
)
{
  // A missing key keeps the current value for every field except Width, which falls back to 1.
  Line.Visible = Ini.ReadBool(Section, Ident + ".Visible", Line.Visible);
  Line.Color = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, Ident + ".Color", RtGDI.Units.RtGDI.ARGBToString(Line.Color, false)));
  Line.Width = (System.Single) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, Ident + ".Width", "1"));
  Line.DashStyle = (System.Drawing.Drawing2D.DashStyle)Ini.ReadInteger(Section, Ident + ".DashStyle", (int)Line.DashStyle);
}

/// <summary>
/// Save a RtGradientSetting to a INI-file
/// <para>
/// Uses IniFile.WriteXxxx, ARGBToString and DoubleToStr
/// </para>
///</summary>
public static void ToIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtGradientSettings
    Gradient
)
{
  (Ini).WriteBool(Section, Ident + ".Visible", Gradient.Visible);
  (Ini).WriteInteger(Section, Ident + ".Style", (byte)Gradient.Style);
  (Ini).WriteString(Section, Ident + ".FirstColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.FirstColor, false));
  (Ini).WriteString(Section, Ident + ".MiddleColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.MiddleColor, false));
  (Ini).WriteString(Section, Ident + ".LastColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.LastColor, false));
  (Ini).WriteString(Section, Ident + ".LinearAngle", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Gradient.LinearAngle));
  (Ini).WriteString(Section, Ident + ".LinearCenter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Gradient.LinearCenter));
  (Ini).WriteString(Section, Ident + ".RadialCenterX", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Gradient.RadialCenterX));
  (Ini).WriteString(Section, Ident + ".RadialCenterY", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Gradient.RadialCenterY));
}
/// <summary>
/// Loads a RtGradientSetting from a INI-file
/// <para>Uses IniFile.ReadXxxx, ColorToARGB and DoubleFromStr</para>
///</summary>
public static void FromIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtGradientSettings
    Gradient
)
{
  Gradient.Visible = Ini.ReadBool(Section, Ident + ".Visible", Gradient.Visible);
  Gradient.Style = (TRtGradientStyle)(byte) Ini.ReadInteger(Section, Ident + ".Style", (byte)Gradient.Style);
  Gradient.FirstColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, Ident + ".FirstColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.FirstColor, false)));
  Gradient.MiddleColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, Ident + ".MiddleColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.MiddleColor, false)));
  Gradient.LastColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, Ident + ".LastColor", RtGDI.Units.RtGDI.ARGBToString(Gradient.LastColor, false)));
  // A missing angle falls back to 90, and a missing centre falls back to 0.5, whatever the current
  // values are. The other fields keep their current values when their keys are missing.
  Gradient.LinearAngle = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, Ident + ".LinearAngle", "90"));
  Gradient.LinearCenter = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, Ident + ".LinearCenter", "0.5"));
  Gradient.RadialCenterX = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, Ident + ".RadialCenterX", "0.5"));
  Gradient.RadialCenterY = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, Ident + ".RadialCenterY", "0.5"));
}

/// <summary>
/// Save a RtAreaSetting to a INI-file
/// <para>Uses IniFile.WriteXxxx and ToIni</para>
///</summary>
public static void ToIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtAreaSettings Area
)
{
  (Ini).WriteBool(Section, Ident + ".Visible", Area.Visible);
  (Ini).WriteString(Section, Ident + ".ForeColor", RtGDI.Units.RtGDI.ARGBToString(Area.ForeColor, false));
  (Ini).WriteString(Section, Ident + ".BackColor", RtGDI.Units.RtGDI.ARGBToString(Area.BackColor, false));
  (Ini).WriteInteger(Section, Ident + ".Style", (byte)Area.AreaStyle);
  // Gradient keys are nested under Ident + ".Gradient", giving for example
  // "Back.Gradient.FirstColor". These names must not clash with the area's own keys.
  ToIni(Ini, Section, Ident + ".Gradient", Area.Gradient);
}
/// <summary>
/// Loads a RtAreaSetting from a INI-file.
///<para>Uses ReadXxxx, ColorToARGB and FromIni</para>
///</summary>
public static void FromIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtAreaSettings Area
)
{
  Area.Visible = Ini.ReadBool(Section, Ident + ".Visible", Area.Visible);
  Area.ForeColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, Ident + ".ForeColor", RtGDI.Units.RtGDI.ARGBToString(Area.ForeColor, false)));
  Area.BackColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, Ident + ".BackColor", RtGDI.Units.RtGDI.ARGBToString(Area.BackColor, false)));
  // The area style is stored under the key ".Style", not ".AreaStyle". This must match the key
  // that ToIni writes.
  Area.AreaStyle = (RtGDI.TRtAreaStyle)(byte) Ini.ReadInteger(Section, Ident + ".Style", (byte)Area.AreaStyle);
  FromIni(Ini, Section, Ident + ".Gradient", Area.Gradient);
}

/// <summary>
/// Save a RtFont to a INI-file.
/// <para>Uses IniFile.WriteXxxx and ToIni</para>
///</summary>
public static void ToIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtFont Font
)
{
  (Ini).WriteString(Section, Ident + ".Name", (Font.Name));
  (Ini).WriteInteger(Section, Ident + ".Size", Font.Size);
  (Ini).WriteInteger(Section, Ident + ".Style", (int)Font.Style);
  (Ini).WriteInteger(Section, Ident + ".DrawEffects", (int) Font.DrawEffects);
  (Ini).WriteInteger(Section, Ident + ".RenderingHint", (int) Font.RenderingHint);
  (Ini).WriteString(Section, Ident + ".FillColor", RtGDI.Units.RtGDI.ARGBToString(Font.FillColor, false));
  // Gradient keys are nested under Ident + ".Gradient".
  ToIni(Ini, Section, Ident + ".Gradient", Font.Gradient);
}
/// <summary>
/// Loads a RtFont from a INI-file.
/// <para>Uses IniFile.ReadXxxx and FromIni</para>
/// </summary>
public static void FromIni(
  Borland.Vcl.TCustomIniFile Ini, string Section, string Ident, TRtFont Font
)
{
  Font.Name = Ini.ReadString(Section, Ident + ".Name", Font.Name);
  Font.Size = Ini.ReadInteger(Section, Ident + ".Size", Font.Size);
  // The style is cast to a byte, so only the lowest 8 bits of the stored integer are kept.
  Font.Style = (TFontStyles)(byte) Ini.ReadInteger(Section, Ident + ".Style", (int)Font.Style);
  Font.DrawEffects = (TRtCharDrawEffects)(byte) Ini.ReadInteger(Section, Ident + ".DrawEffects", (int) Font.DrawEffects);
  Font.RenderingHint = (TRtTextRenderingHint)(byte) Ini.ReadInteger(Section, Ident + ".RenderingHint", (int) Font.RenderingHint);
  Font.FillColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, Ident + ".FillColor", RtGDI.Units.RtGDI.ARGBToString(Font.FillColor, false)));
  FromIni(Ini, Section, Ident + ".Gradient", Font.Gradient);
}

public static void Initialize()
{
}
}
}
