/*
 * Two records of the same shape each pair an Id and a Comment text with a Component reference and
 * a getter, one of type TRtDoubleGetter and the other of type TRtStringGetter.
 */
namespace RtParseFkt
{
using Borland.Delphi;
using Borland.Vcl.Units;
using RtLocalize.Units;
using RtMath.Units;
using RtParseFkt.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
[Borland.Delphi.TUnitNameAttribute("RtParseFkt")]
public struct TRtDoubleGetterRec
{
    public string Id;
    public string Comment;
    public System.ComponentModel.Component Container;
    public TRtDoubleGetter AGetter;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
[Borland.Delphi.TUnitNameAttribute("RtParseFkt")]
public struct TRtStringGetterRec
{
    public string Id;
    public string Comment;
    public System.ComponentModel.Component Container;
    public TRtStringGetter AGetter;
}

}
