using Borland.Vcl;
using Borland.Vcl.SysUtils;
namespace RtUndoStack
{
//
// Specifies a principal kind of undo token.
//
public enum TRtUndoToken: byte { udProperty, udComponent, udFreeComponent, udEditState, udVectorState, udStartGroup, udStopGroup }
}
